// Stand-in for DevExpress WinForms controls, built on System.Windows.Forms.
// PopupContainerEdit: a box whose arrow (or ShowPopup) shows Properties.PopupControl in a
// drop-down under the box, offset by Properties.PopupOffset. QueryPopUp may cancel the showing and
// QueryCloseUp the closing; ClosePopup closes it accepting the value (CloseUp and Closed are raised),
// CancelPopup closes it without. The box's KeyDown, Enter and MouseHover are also raised on
// Properties, as the real editor does. The text is free.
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
        private bool accepted;

        public PopupContainerEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
        }

        /// <summary>Raised before the popup shows.</summary>
        public event EventHandler Popup;

        public event CancelEventHandler QueryCloseUp;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public event EventHandler EditValueChanged;

        protected override RepositoryItemButtonEdit CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        /// <summary>The box's text.</summary>
        [Browsable(false)]
        public object EditValue
        {
            get => Text;
            set => Text = value?.ToString() ?? "";
        }

        [Browsable(false)]
        public bool IsPopupOpen => Properties.PopupControl?.IsPopupOpen == true && ReferenceEquals(Properties.PopupControl.OwnerEdit, this);

        /// <summary>Shows the popup control under the box unless QueryPopUp cancels it.</summary>
        public void ShowPopup()
        {
            PopupContainerControl popup = Properties.PopupControl;
            if (popup == null || IsPopupOpen || !RaiseQueryPopUp()) return;
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
            accepted = false;
            popup.OwnerEdit = this;
            if (!Properties.PopupFormSize.IsEmpty) popup.Size = Properties.PopupFormSize;
            Point at = PointToScreen(new Point(Properties.PopupOffset.X, Height + Properties.PopupOffset.Y));
            popup.ShowPopup(this, at, (s, e) => OnPopupClosed());
        }

        /// <summary>Closes the popup, accepting the value, unless QueryCloseUp cancels it.</summary>
        public void ClosePopup()
        {
            if (!IsPopupOpen) return;
            var query = new CancelEventArgs();
            QueryCloseUp?.Invoke(this, query);
            if (query.Cancel) return;
            accepted = true;
            Properties.PopupControl.ClosePopup();
        }

        /// <summary>Closes the popup without accepting the value.</summary>
        public void CancelPopup()
        {
            if (!IsPopupOpen) return;
            accepted = false;
            Properties.PopupControl.ClosePopup();
        }

        private void OnPopupClosed()
        {
            CloseUp?.Invoke(this, new CloseUpEventArgs(EditValue, accepted));
            Closed?.Invoke(this, new ClosedEventArgs(accepted ? PopupCloseMode.Normal : PopupCloseMode.Cancel));
            Properties.RaiseClosed(this);
        }

        protected override void OnDropDown(EventArgs e)
        {
            // The box's own list is never shown: its arrow shows the popup control instead, and
            // ShowPopup asks QueryPopUp, so the base editor's asking is not done here too.
            if (IsHandleCreated)
                BeginInvoke(new Action(() => { DroppedDown = false; ShowPopup(); }));
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) Properties.RaiseKeyDown(this, e);
            if (!e.Handled && e.KeyData == Properties.CloseUpKey.Key && IsPopupOpen) ClosePopup();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Properties.RaiseEnter(this, e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            Properties.RaiseMouseHover(this, e);
        }
    }
}
