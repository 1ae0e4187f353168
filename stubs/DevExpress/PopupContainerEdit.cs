// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// PopupContainerEdit: a drop-down editor whose drop-down is the panel Properties.PopupControl.
// Opening it (the arrow, F4 or ShowPopup) raises Popup and shows the panel under the editor;
// when the panel closes (ClosePopup, or a click outside) Closed is raised. The text is free.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class PopupContainerEdit : PopupBaseEdit
    {
        private PopupCloseMode FCloseMode = PopupCloseMode.Immediate;

        public PopupContainerEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        protected override RepositoryItemButtonEdit CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        /// <summary>Raised before the panel shows.</summary>
        public event EventHandler Popup;

        /// <summary>Raised after the panel closed.</summary>
        public event ClosedEventHandler Closed;

        public void ShowPopup()
        {
            PopupContainerControl panel = Properties.PopupControl;
            if (panel == null || panel.IsPopupOpen) return;
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
            panel.OwnerEdit = this;
            FCloseMode = PopupCloseMode.Immediate;
            panel.ShowPopup(PointToScreen(new Point(0, Height)), (s, e) =>
            {
                Closed?.Invoke(this, new ClosedEventArgs(FCloseMode));
                Properties.RaiseClosed(this);
            });
        }

        public void ClosePopup()
        {
            FCloseMode = PopupCloseMode.Normal;
            Properties.PopupControl?.ClosePopup();
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // The combo box's own (empty) list closes; the panel opens in its place.
            if (IsHandleCreated) BeginInvoke(new Action(() => { DroppedDown = false; ShowPopup(); }));
        }
    }
}
