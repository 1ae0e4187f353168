using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The product's captioned frame.
    /// </summary>
    public class DevExpressGroupControl : GroupControl
    {
    }
}
