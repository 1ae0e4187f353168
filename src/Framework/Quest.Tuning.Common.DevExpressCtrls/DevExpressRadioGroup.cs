using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The product's group of radio buttons.
    /// </summary>
    public class DevExpressRadioGroup : RadioGroup
    {
    }
}
