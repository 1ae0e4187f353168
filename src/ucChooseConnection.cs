/*
 * Loads connection profiles through TConnectionManager.RetrieveConnectionProfile into
 * dtConnection, binds them (optionally filtered by Expr) to the lookup editor, and copies the
 * chosen row's columns into the public SelectedConnection* fields. InitConnection reloads and
 * rebinds the list; it runs on Load, on every Expr assignment at run time, on mouse enter or
 * focus, and from GetConnectionInfo and EnsureMatch. A change of edit value refreshes those fields
 * unless IsProfileValuesUpdated is true, then raises OnSelectedGroupChanged. The second editor
 * button opens frmConnectionManager as a dialog, takes its data table back and, on OK, selects the
 * returned profile and raises OnProfileUpdated.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Preferences;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucChooseConnection : BaseXtraUserControl
    {
        /// <summary>
        /// Holds every loaded profile, unfiltered: when Expr is set, the list is bound to a
        /// filtered copy, so NumberOfProfiles, UpdateProfileValues, isContainConnectionProfile and
        /// EnsureMatch still see rows the list hides. The amend dialog replaces this table with its
        /// own.
        /// </summary>
        private DataTable dtConnection = new DataTable();
        /// <summary>
        /// Shown as the editor's NullText; SetPromptHint chooses between these two, so a changed
        /// hint shows only after the next InitConnection.
        /// </summary>
        private string FCreateHint = rcConnection.CreateAConnectionToUse;
        private string FSelectHint = rcConnection.SelectAConnectionToUse;
        private bool FIsAllowAmendConnection = true;
        private bool FIsConnectionListReadOnly;
        private frmConnectionManager ConnectionManager;
        /// <summary>
        /// These SelectedConnection* fields are written only by UpdateProfileValues and keep their
        /// previous values when no row matches the current edit value.
        /// </summary>
        public string SelectedConnectionMessage = String.Empty;
        public string SelectedConnectionPIN = "";
        public string SelectedConnectionUser = "";
        public string SelectedConnectionDBMessage = String.Empty;
        public string SelectedConnectionConnectAs = String.Empty;
        public string SelectedConnectionConnectMethod = String.Empty;
        public string SelectedConnectionErrorMessage = String.Empty;
        public string SelectedConnectionDisplayText = "";
        public string SelectedConnectionLastConnectionTime = String.Empty;
        public bool SelectedConnectionSavePassword;

        public const string FileChooseConnectionDefaultXML = "ChooseConnection.xml";

        /// <summary>
        /// Empty means no filtering; any other value is passed to DataTable.Select and, in the
        /// amend path, to a DataView row filter.
        /// </summary>
        private string FExpr = String.Empty;

        [Category("Quest")]
        [Description("Enables you to measure blah blah.")]
        public event SelectedGroupEventHandler OnSelectedGroupChanged;

        [Category("Quest")]
        [Description("Enables you to measure blah blah.")]
        public event SelectedGroupEventHandler OnProfileUpdated;

        /// <summary>
        /// Parameterless, so handlers read CurrentProfileString, CurrentProfileCaption or the
        /// SelectedConnection* fields for details.
        /// </summary>
        public delegate void SelectedGroupEventHandler();

        [Category("Quest")]
        [Description("Define a text to tell user to create a connection when didnot has connection.")]
        [DefaultValue("Create a connection to use.")]
        [System.ComponentModel.Localizable(true)]
        public string CreateHint
        {
            get { return FCreateHint; }
            set { FCreateHint = value; }
        }

        [Category("Quest")]
        [Description("Define a text to tell user to choose a connection.")]
        [DefaultValue("<Select a connection>")]
        [System.ComponentModel.Localizable(true)]
        public string SelectHint
        {
            get { return FSelectHint; }
            set { FSelectHint = value; }
        }

        [Category("Quest")]
        [Description("Define whether check connection when user changing select item.")]
        [DefaultValue(false)]
        public bool CheckConnectionOnChanging
        { get; set; }

        [Category("Quest")]
        [Description("Define whether allow user change connection.")]
        [DefaultValue(false)]
        public bool IsConnectionListReadOnly
        {
            get { return FIsConnectionListReadOnly; }
            set
            {
                FIsConnectionListReadOnly = value;
                // Reapplies button and read-only state on every assignment, including the one the
                // designer makes during initialisation.
                SetConnectionControlEnable();
            }
        }

        [Category("Quest")]
        [Description("Define whether allow user create a connection.")]
        [DefaultValue(true)]
        public bool IsAllowAmendConnection
        {
            get { return FIsAllowAmendConnection; }
            set
            {
                FIsAllowAmendConnection = value;
                SetConnectionControlEnable();
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public string CurrentProfileString
        { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public string CurrentProfileCaption
        { get; private set; }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public int NumberOfProfiles
        {
            // Counts the unfiltered table, not the rows visible under Expr.
            get { return this.dtConnection.Rows.Count; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public string Expr // ADO.NET '.Select' 'expresion'.  An expression used to filter rows 
        {
            get { return FExpr; }
            set
            {
                FExpr = value;
                // At design time the value is only stored, so the filter takes effect on the next
                // reload.
                if (!base.DesignMode)
                {
                    InitConnection();
                }
            }
        }

        /// <summary>
        /// While true, EditValueChanged skips UpdateProfileValues; the only code here that sets it
        /// back to false is the amend dialog's OK path.
        /// </summary>
        public bool IsProfileValuesUpdated;

        public ucChooseConnection()
        {
            InitializeComponent();
            CustomFontUtil.Subscribe(CustomFontUserType.TextDefault, this.lkpConnection);
        }

        private void SetPromptHint()
        {
            // With zero rows, or no table, the user is told to create a connection instead of to
            // select one. The hint is drawn blue; EditValueChanged turns it black once a non-empty
            // text is chosen.
            if (dtConnection != null && dtConnection.Rows.Count > 0)
            {
                this.lkpConnection.Properties.NullText = FSelectHint;
            }
            else
            {
                this.lkpConnection.Properties.NullText = FCreateHint;
            }
            lkpConnection.ForeColor = Color.Blue;
        }

        private void InitConnection()
        {
            // The call takes the table by reference and may replace it; on a null table or one
            // without a LookupDisplay column the method returns and the previous binding stays.
            TConnectionManager.RetrieveConnectionProfile(ref dtConnection);
            if (dtConnection == null || dtConnection.Columns["LookupDisplay"] == null) { return; }

            if (!String.IsNullOrEmpty(FExpr))
            {
                // Clone copies the schema only; rows are added from each match's ItemArray, so the
                // bound rows are copies, separate from dtConnection.
                DataTable clone = dtConnection.Clone();
                clone.Clear();

                var filteredRows = dtConnection.Select(FExpr);
                foreach (var filteredRow in filteredRows)
                {
                    clone.Rows.Add(filteredRow.ItemArray);
                }

                this.lkpConnection.Properties.DataSource = clone;
                // Both branches need a ProfileString column, which becomes the edit value.
                this.lkpConnection.Properties.DisplayMember = clone.Columns["LookupDisplay"].ColumnName;
                this.lkpConnection.Properties.ValueMember = clone.Columns["ProfileString"].ColumnName;
            }
            else
            {
                this.lkpConnection.Properties.DataSource = dtConnection;
                this.lkpConnection.Properties.DisplayMember = dtConnection.Columns["LookupDisplay"].ColumnName;
                this.lkpConnection.Properties.ValueMember = dtConnection.Columns["ProfileString"].ColumnName;
            }
            SetPromptHint();
        }

        private void UpdateProfileValues()
        {
            // Compares each row's ProfileString with the edit value converted to a string, where a
            // null edit value becomes an empty string; the first match fills all fields and stops
            // the scan.
            for(int i = 0; i < dtConnection.Rows.Count; i++)
            {
                DataRow aRow = dtConnection.Rows[i];
                if (aRow["ProfileString"].ToString() == Convert.ToString(this.lkpConnection.EditValue))
                {
                    SelectedConnectionMessage = aRow["Privileges"].ToString();
                    SelectedConnectionPIN = TConnectionManager.GetPassword(Convert.ToString(this.lkpConnection.EditValue));
                    // The cast needs SavePassword to hold a boolean, not DBNull.
                    SelectedConnectionSavePassword = (bool)aRow["SavePassword"];
                    SelectedConnectionConnectAs = aRow["ConnectAs"].ToString();
                    SelectedConnectionDBMessage = aRow["Message"].ToString();
                    SelectedConnectionUser = aRow["LoginName"].ToString();
                    // The stored method text is parsed into the connect-method enum and then
                    // turned into its display text.
                    SelectedConnectionConnectMethod = TOracleCommonString.ToDisplayText(TOracleCommonString.StringToOraConnectMethod(
                        aRow["Method"].ToString()));
                    SelectedConnectionErrorMessage = aRow["ErrorMessage"].ToString();
                    SelectedConnectionDisplayText = aRow["LookupDisplay"].ToString();
                    SelectedConnectionLastConnectionTime = aRow["LastConnectionTime"].ToString();
                    break;
                }
            }
        }

        /// <summary>
        /// Enable or disable controls.
        /// </summary>
        private void SetConnectionControlEnable()
        {
            try
            {
                // Buttons 0 and 1 are the two designer buttons; read-only mode disables both and
                // locks the editor, while IsAllowAmendConnection only hides or shows button 1.
                this.lkpConnection.Properties.Buttons[0].Enabled = !this.IsConnectionListReadOnly;
                this.lkpConnection.Properties.Buttons[1].Enabled = !this.IsConnectionListReadOnly;
                this.lkpConnection.Properties.ReadOnly = this.IsConnectionListReadOnly;
                this.lkpConnection.Properties.Buttons[1].Visible = this.IsAllowAmendConnection;
            }
            catch (Exception ex)
            {
                // Errors here are shown in a message box instead of being thrown to the property
                // setter.
                ShowMessage.Error(ex.Message, MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Reloads the connection profiles and updates the selected profile values.
        /// </summary>
        public void GetConnectionInfo()
        {
            // Reloading first makes UpdateProfileValues read fresh rows.
            this.InitConnection();
            UpdateProfileValues();
        }

        public void RefleshConnectionInfo()
        {
            // Re-reads fields from the current dtConnection without reloading profiles.
            UpdateProfileValues();
        }

        /// <summary>
        /// Determines whether the loaded connection profiles contain the given profile.
        /// </summary>
        public bool isContainConnectionProfile(string aConnectionProfile)
        {
            foreach (DataRow row in dtConnection.Rows)
            {
                // Exact, case-sensitive match, unlike EnsureMatch.
                if (row["ProfileString"].ToString() == aConnectionProfile)
                {
                    return true;
                }
            }
            return false;
        }

        private void lkpConnection_EditValueChanged(object sender, EventArgs e)
        {
            if (IsProfileValuesUpdated == false)
            {
                UpdateProfileValues();
            }

            // The current profile string and caption are recorded only when a handler is
            // subscribed; an empty text leaves the previous caption in place.
            if (this.OnSelectedGroupChanged != null)
            {
                CurrentProfileString = Convert.ToString(this.lkpConnection.EditValue);

                if (this.lkpConnection.Text != "")
                {
                    CurrentProfileCaption = this.lkpConnection.Text;
                    this.lkpConnection.ForeColor = Color.Black;
                }
                this.OnSelectedGroupChanged();
            }
        }

        private void lkpConnection_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // Validation runs only when enabled and for a non-null new value; the wait cursor is
            // set on the parent control.
            if (this.CheckConnectionOnChanging && e.NewValue != null)
            {
                this.Parent.Cursor = Cursors.WaitCursor;
                try
                {
                    this.lkpConnection.Refresh();
                    // Result 0 accepts the value and records it; 2 cancels the change so the
                    // editor keeps its old value; any other result lets the change through without
                    // recording anything.
                    int nResult = TConnectionManager.IsConnectionProfileValid(new string[] {Convert.ToString(e.NewValue)},Quest.Tuning.Common.Business.TBaseCommon.ProductModule.Analysis  );
                    switch (nResult)
                    {
                        case 0:
                            this.CurrentProfileString = Convert.ToString(e.NewValue);
                            this.CurrentProfileCaption = (string)this.lkpConnection.EditValue;
                            break;
                        case 2:
                            e.Cancel = true;
                            break;
                    }
                }
                finally
                {
                    // Restores the cursor even when validation throws.
                    this.Parent.Cursor = Cursors.Default;
                }
            }
        }

        private void lkpConnection_MouseEnter(object sender, EventArgs e)
        {
            // Reloads dtConnection and rebinds the list, applying Expr, on every mouse enter.
            this.lkpConnection.SuspendLayout();
            // The manager is created and disposed without being shown; the ConnectionManager field
            // still refers to it afterwards.
            frmConnectionManager manager = ConnectionManager = new frmConnectionManager(frmConnectionManager.CallingFrom.cfChooseConnection);
            try
            {
                // InitConnection paints the prompt hint's colour; a chosen profile keeps its own.
                Color foreColor = this.lkpConnection.ForeColor;
                this.InitConnection();
                this.lkpConnection.ForeColor = foreColor;
            }
            finally
            {
                if (manager != null) { manager.Dispose(); }
            }
            this.lkpConnection.ResumeLayout();
        }

        private void lkpConnection_Enter(object sender, EventArgs e)
        {
            // Focus by keyboard does the same reload as mouse entry.
            lkpConnection_MouseEnter(sender, e);
        }

        private void lkpConnection_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            LookUpEdit edit = sender as LookUpEdit;
            // Buttons are told apart by position in the editor's collection; button 0 does nothing
            // here.
            int index = edit.Properties.Buttons.IndexOf(e.Button);

            switch (index)
            {
                case 0:
                    break;
                case 1: //Amend Profile...
                    frmConnectionManager manager = ConnectionManager = new frmConnectionManager(
                        frmConnectionManager.CallingFrom.cfChooseConnection);
                    try
                    {
                        // After the dialog closes, dtConnection and the binding are replaced
                        // whatever the result, so a cancelled dialog still refreshes the list,
                        // with Expr applied as a row filter.
                        ConnectionManager.ShowDialog(this);
                        dtConnection = ConnectionManager.CurrentDataTable;
                        this.lkpConnection.Properties.DataSource = new DataView(dtConnection, FExpr, String.Empty, DataViewRowState.CurrentRows);
                        if (ConnectionManager.DialogResult == DialogResult.OK)
                        {
                            // Cleared before EditValue is assigned so the resulting
                            // EditValueChanged refreshes the SelectedConnection* fields; if an
                            // OnSelectedGroupChanged handler exists, that event may overwrite the
                            // caption set next with the editor text.
                            IsProfileValuesUpdated = false;
                            CurrentProfileCaption = ConnectionManager.CurrentLookup;
                            this.lkpConnection.EditValue = ConnectionManager.SelectProfileString;
                            if (this.OnProfileUpdated != null)
                            {
                                // Refreshes the fields again before notifying OnProfileUpdated,
                                // and only when a handler is subscribed.
                                UpdateProfileValues();
                                this.OnProfileUpdated();
                            }
                        }
                    }
                    finally
                    {
                        // The field is cleared before disposal so no later code reaches the
                        // disposed dialog through it.
                        ConnectionManager = null;
                        if (manager != null) { manager.Dispose(); }
                    }
                    break;
                default:
                    break;
            }
        }

        private void ChooseConnectionControl_Load(object sender, EventArgs e)
        {
            // Runs only at run time and when ShowMessage.OwnerForm is set; otherwise the list
            // stays empty until mouse enter, focus, an Expr assignment or GetConnectionInfo.
            if (!this.DesignMode && ShowMessage.OwnerForm != null)
            {
                this.InitConnection();
            }
        }

        [Browsable(false)]
        public ILookUpEditLayout ConnectionLayout
        {
            // Exposes the editor itself through the ILookUpEditLayout interface.
            get { return this.lkpConnection; }
        }

        public string EnsureMatch(string cp)
        {
            // Reloads, then matches case-insensitively with invariant culture and returns the
            // stored spelling: for "SCOTT@ORCL" with a stored "scott@orcl" it returns
            // "scott@orcl"; with no match, cp comes back unchanged.
            InitConnection();
            for (int i = 0; i < dtConnection.Rows.Count; i++)
                if (String.Equals(dtConnection.Rows[i]["ProfileString"] as string ,cp,StringComparison.InvariantCultureIgnoreCase)  )
                {
                    return dtConnection.Rows[i]["ProfileString"] as string;
                }

            return cp;
        }
    }
}
