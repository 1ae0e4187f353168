using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.DevExpressCtrls
{
    /// <summary>
    /// The product's combo box editor.
    /// </summary>
    public class DevExpressComboBoxEdit : ComboBoxEdit
    {
    }
}
