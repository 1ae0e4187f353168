using DevExpress.XtraEditors;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's popup container editor.
    /// </summary>
    public class DevExpressPopupContainerEdit : PopupContainerEdit
    {
    }
}
