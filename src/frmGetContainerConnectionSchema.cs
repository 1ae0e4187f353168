/*
 * A dialog that takes a job's containers (ID to name) and schemas (container ID to list) and asks
 * the user to pick a container, a schema within it and, when needed, a connection before SQL is
 * sent to a target module. Load filters the connection chooser to the given profile string, then
 * Populate fills the container lookup and PopulateSchema fills the schema combo for the chosen
 * container. Endisable then sets the title, panel visibility and order, hint texts and whether OK
 * is enabled. Changing the container, schema or connection group reruns Endisable, and OK copies
 * the chosen schema and container into the fields behind the public getters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.Preferences;

namespace Quest.Tuning.Oracle.Common
{
    public partial class frmGetContainerConnectionSchema : BaseXtraForm
    {
        /// <summary>
        /// Drives whether the connection panel is shown and, in Load, whether the first connection
        /// is picked automatically.
        /// </summary>
        bool FHasDiffContainer;
        /// <summary>
        /// Compared with the container lookup's value to decide whether a different connection must
        /// be chosen; the name only feeds hint texts.
        /// </summary>
        string FGroupContainerID;
        string FGroupContainerName;
        /// <summary>
        /// Embedded in the connection chooser's filter expression in Load.
        /// </summary>
        string FConProfiles;
        string FSelectedSchema;
        string FSelectedContainer;
        /// <summary>
        /// Both maps are keyed by container ID, and the constructor makes sure neither is null.
        /// </summary>
        Dictionary<string, string> FContainers;
        Dictionary<string, List<string>> FSchemas;

        private TDBAccessHelper FDBAccessHelper;
        private const string FileDefaultXML = "GetConnectionSchema.xml";
        private TOracleCommon.Layouts FCurrentModule;
        private TMessageLocation FFromModule;
        private TMessageLocation FTargetModule;

        public string SelectedConProfile
        {
            get { return ucChooseConnection1.CurrentProfileString; }
        }

        public string SelectedSchema
        {
            get { return FSelectedSchema; }
        }

        public string SelectedContainer
        {
            get { return FSelectedContainer; }
        }

        /// <summary>
        /// Created on first use with the chooser's current profile; later reads reassign the
        /// profile, so the helper always follows the current selection.
        /// </summary>
        private TDBAccessHelper DBAccessHelper
        {
            get 
            {
                if (FDBAccessHelper == null)
                    FDBAccessHelper = new TDBAccessHelper(SelectedConProfile);
                else
                    FDBAccessHelper.ConnProfileStr = SelectedConProfile;

                return FDBAccessHelper; 
            }
        }

        DataTable dtConnection = new DataTable();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aGrpContainer">If available, the container of current connection group</param>
        /// <param name="aContainers">Containers involved in current job. If null, container selecting is not applied</param>
        /// <param name="aSchemas">Schemas involved in current job. If null, schema selecting is not applied</param>
        public frmGetContainerConnectionSchema(bool aHasDiffContainer, string aGrpContainer, string aGrpContainerName, string aConProfiles, Dictionary<string, string> aContainers, Dictionary<string, List<string>> aSchemas, TMessageLocation aFromModule, TMessageLocation aTargetModule)
        {
            InitializeComponent();
            FHasDiffContainer = aHasDiffContainer;
            FConProfiles = aConProfiles;
            FGroupContainerID = aGrpContainer;
            FGroupContainerName = aGrpContainerName;
            // Null arguments become empty maps, so Populate and PopulateSchema can enumerate and
            // look up without null checks; a null container map just leaves the lookup empty.
            FContainers = aContainers ?? new Dictionary<string, string>();
            FSchemas = aSchemas ?? new Dictionary<string, List<string>>();

            FFromModule = aFromModule;
            FTargetModule = aTargetModule;

            // Paired with the Unsubscribe call in Dispose, which runs before the base class
            // releases the form.
            CustomFontUtil.Subscribe(CustomFontUserType.ApplicationText, this);
        }

        protected override void Dispose(bool disposing)
        {
            CustomFontUtil.Unsubscribe(this);

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public override void UseCustomFont(CustomFontUserType type, Font font)
        {
            // Other font types are ignored.
            if (type == CustomFontUserType.ApplicationText)
            {
                lkpContainer.UseCustomFont(type, font);
                this.ucChooseConnection1.UseCustomFont(type, font);
                this.comboSchema.Font = font;
            }
        }

        private void frmGetContainerConnectionSchema_Load(object sender, EventArgs e)
        {
            SuspendLayout();

            // With a profile value of P the filter becomes "ProfileString = 'P'".
            string sExpression = "{0} = '{1}'";
            StringBuilder sbExpre = new StringBuilder();
            sbExpre.Append(string.Format(sExpression, "ProfileString", FConProfiles));

            ucChooseConnection1.Expr = sbExpre.ToString();

            // When no connection has to be chosen the first matching row is selected, so
            // SelectedConProfile has a value even though the chooser may stay hidden.
            if (!FHasDiffContainer && ((DataTable)ucChooseConnection1.lkpConnection.Properties.DataSource).Rows.Count >= 1)
                ucChooseConnection1.lkpConnection.ItemIndex = 0;

            // Populate must run before Endisable, which reads the schema item count and the
            // container lookup's value.
            Populate();
            Endisable();

            ResumeLayout();
        }


        private void Populate()
        {
            List<Container> Items = new List<Container>();

            foreach (KeyValuePair<string, string> kvp in FContainers)
            {
                Container item = new Container();
                item.ID = kvp.Key;
                item.Name = kvp.Value;

                // A container with a blank name, say ID "5", is shown as "<CON_ID: 5>".
                if (string.IsNullOrWhiteSpace(item.Name))
                    item.Name = string.Format("<CON_ID: {0}>", item.ID);
                
                Items.Add(item);
            }

            lkpContainer.Properties.DataSource = Items;
            lkpContainer.Properties.DisplayMember = "Name";
            lkpContainer.Properties.ValueMember = "ID";
            // A single container is selected automatically; with several, nothing is selected
            // until the user picks one.
            lkpContainer.ItemIndex = FContainers.Count == 1 ? 0 : -1;
            // With one or zero containers the lookup is styled as a plain label rather than a
            // dropdown.
            PretendAppearance(lkpContainer, FContainers.Count > 1);

            PopulateSchema();
        }

        private void lkpContainer_EditValueChanged(object sender, EventArgs e)
        {
            PopulateSchema();
            Endisable();
        }

        private void PopulateSchema()
        {
            // With no container selected EditValue is null and the key becomes the empty string,
            // so schemas stored under "" are used in that case.
            string sContainerID = this.lkpContainer.EditValue as string;

            sContainerID = sContainerID ?? string.Empty;

            // Items are cleared first; when the key has no entry the combo stays empty and
            // Endisable sees a schema count of 0.
            comboSchema.Properties.Items.Clear();
            List<string> lstSchemas;
            if (FSchemas.TryGetValue(sContainerID, out lstSchemas))
            {
                comboSchema.Properties.Items.AddRange(lstSchemas);
                // One schema is selected automatically, several leave the choice to the user.
                comboSchema.SelectedIndex = lstSchemas.Count == 1 ? 0 : -1;   
                PretendAppearance(comboSchema, lstSchemas.Count > 1);
            }
        }

        private void Endisable()
        {
            string strProcess = string.Empty;
            // Any target module other than these four leaves the process name empty in the title
            // and hint texts.
            switch (FTargetModule)
            {
                case TMessageLocation.AnalyzeImpact:
                    strProcess = rsOracleCommon.AnalyzeImpact;
                    break;
                case TMessageLocation.IndexOptimization:
                    strProcess = rsOracleCommon.OptimizeIndexes;
                    break;
                case TMessageLocation.JobOptimize:
                    strProcess = rsOracleCommon.BatchOptimize;
                    break;
                case TMessageLocation.OptimizeSQL:
                    strProcess = rsOracleCommon.OptimizeSQL;
                    break;
            }

            this.Text = string.Format(rsOracleCommon.SendingSQLTo0, strProcess);

            int grpContainerCount = this.FContainers.Count;
            int schemaCount = this.comboSchema.Properties.Items.Count;

            bool needSelectConnection = FHasDiffContainer;
            // True whenever the lookup value differs from the group's container, including when
            // nothing is selected while the group has a container ID.
            bool needSelectContainer = FGroupContainerID != this.lkpContainer.EditValue as string;

            #region Section: Set Visble

            if (pnlConnection.Visible != needSelectConnection)
                pnlConnection.Visible = needSelectConnection;

            // When no connection has to be chosen, only a job with several schemas changes the
            // layout: the container panel is hidden and the schema panel moves to the top; with
            // one or no schema the panels and texts keep their previous state.
            if (!needSelectConnection)
            {
                if (schemaCount > 1)
                {
                    if (pnlContainer.Visible)
                    {
                        pnlContainer.Visible = false;
                        lblContainerDesc.Text = string.Empty;
                    }

                    comboSchema.Enabled = true;
                    lblSchemaDesc.Text = string.Format(rsOracleCommon.YourJobContainsSQLFromDifferentSchemasWhile0CanOnlyAcceptSQLFromTheSameSchemaSelectASchemaToSendItsSQL, strProcess);
                    SetPanelOrder(pnlSchema, pnlContainer);
                }  
            }
            else
            {
                if (!pnlContainer.Visible)
                    pnlContainer.Visible = true;

                comboSchema.Enabled = schemaCount > 1;
                lkpContainer.Enabled = grpContainerCount > 1;
                                
                // The connection chooser and its labels are shown only once a container is
                // selected and it differs from the group's container.
                this.lblConnectionDesc.Visible = this.ucChooseConnection1.Visible = this.label2.Visible = 
                    needSelectContainer && ( this.lkpContainer.EditValue != null);
                this.lblConnectionDesc.Text =
                    string.Format(rsOracleCommon.YouHaveSelectedAContainerDifferentFromThatOfYourCurrentConnection0SelectTheCorrespondingConnectionForThisContainer, FGroupContainerName);
                
                // With at most one container the connection hint is hidden again; the hint texts
                // then depend on whether there are several schemas.
                if (grpContainerCount <= 1)
                {
                    lblConnectionDesc.Visible = false;
                    if (schemaCount <= 1)
                    {
                        lblSchemaDesc.Text = string.Empty;
                        lblContainerDesc.Text =
                            string.Format(rsOracleCommon.TheContainerOfTheSQLInYourJobIsDifferentFromThatOfYourCurrentConnection0SelectTheCorrespondingConnectionForThatContainer, FGroupContainerName);
                        SetPanelOrder(pnlContainer, pnlSchema);
                    }
                    else
                    {
                        lblSchemaDesc.Text =
                            string.Format(rsOracleCommon.YouJobContainsSQLFromDifferentSchemasWhile0CanOnlyAcceptSQLFromTheSameSchemaSelectASchemaToSendItsSQL, strProcess);
                        lblContainerDesc.Text =
                            string.Format(rsOracleCommon.AlsoTheContainerOfTheSQLInYourJobIsDifferentFromThatOfYourCurrentConnection0SelectTheCorrespondingConnectionForThatContainer, FGroupContainerName);
                        SetPanelOrder(pnlSchema, pnlContainer);
                    }                   
                }
                else
                {
                    // With several containers the container panel always comes first and the
                    // schema hint is cleared; only the wording of the container hint depends on
                    // the schema count.
                    if (schemaCount <= 1)
                    {
                        lblContainerDesc.Text =
                            string.Format(rsOracleCommon.YourJobContainsSQLFromDifferentContainersWhile0CanOnlyAcceptSQLFromTheSameContainerSelectAContainerToSendItsSQL, strProcess);
                        SetPanelOrder(pnlContainer, pnlSchema);
                    }
                    else
                    {
                        lblContainerDesc.Text =
                            string.Format(rsOracleCommon.YourJobContainsSQLFromDifferentContainersAndSchemasWhile0CanOnlyAcceptSQLFromTheSameContainerAndSchemaSelectAContainerAndSchemaToSendItsSQL, strProcess);
                        SetPanelOrder(pnlContainer, pnlSchema);
                    }
                    lblSchemaDesc.Text = string.Empty;
                }
            }

            // A hint label is visible only when its text is not blank, so setting a text to empty
            // is how the branches above hide it.
            lblContainerDesc.Visible = !string.IsNullOrWhiteSpace(lblContainerDesc.Text);
            lblSchemaDesc.Visible = !string.IsNullOrWhiteSpace(lblSchemaDesc.Text);

            #endregion Section: Set Visble

            // Example: two containers with none selected gives false; one container, a matching
            // connection and a single schema gives true.
            this.btnOk.Enabled = 
                (grpContainerCount <= 1 || lkpContainer.EditValue != null) && //Container selected, 
                (!needSelectContainer || ucChooseConnection1.CurrentProfileString != null) &&  //Connection exists
                (schemaCount <= 1 || comboSchema.EditValue != null); //Schema selection
        }

        private void SetPanelOrder(DevExpress.XtraEditors.PanelControl first, DevExpress.XtraEditors.PanelControl second)
        {
            // Returns early when the rows already match, so the layout is not redone on every
            // call.
            if (tableLayoutPanel1.GetRow(first) == 0 && tableLayoutPanel1.GetRow(second) == 1 && tableLayoutPanel1.GetRow(this.pnlConnection) == 2)
                return;

            this.SuspendLayout();
            tableLayoutPanel1.SetRow(first, 0);
            tableLayoutPanel1.SetRow(second, 1);
            tableLayoutPanel1.SetRow(this.pnlConnection, 2);
            this.ResumeLayout();
        }

        /// <summary>
        /// When the flag is false the editor, if disabled, looks like blue text with no border and
        /// no dropdown button; Buttons[0] relies on the designer having added one button to each
        /// editor passed in.
        /// </summary>
        private void PretendAppearance(DevExpress.XtraEditors.PopupBaseAutoSearchEdit control, bool dropdownInsteadOfLabel)
        {
            if (dropdownInsteadOfLabel)
            {
                control.Properties.AppearanceDisabled.ForeColor = Color.Black;
                control.Properties.AppearanceDisabled.Options.UseForeColor = false;
                control.Properties.Appearance.BackColor = Color.White;
                control.Properties.Appearance.Options.UseBackColor = false;
                control.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default;
                control.Properties.Buttons[0].Visible = true;
            }
            else
            {
                control.Properties.AppearanceDisabled.ForeColor = Color.DodgerBlue;
                control.Properties.AppearanceDisabled.Options.UseForeColor = true;
                control.Properties.Appearance.BackColor = Color.Transparent;
                control.Properties.Appearance.Options.UseBackColor = true;
                control.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                control.Properties.Buttons[0].Visible = false;
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler; values that are
        /// not strings are stored as null.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            FSelectedSchema = this.comboSchema.EditValue as string;
            FSelectedContainer = this.lkpContainer.EditValue as string;
        }

        [Browsable(true),
         Category("Layout"),
         Description("Save layout by the module name, except the module name is None."),
         DefaultValue(typeof(TOracleCommon.Layouts), "None")]
        public TOracleCommon.Layouts CurrentModule
        {
            set
            {
                FCurrentModule = value;
                // Skipped at design time; otherwise a module M gives the file name M +
                // ConnectionSchema + "ChooseConnection.xml", and None switches layout saving off
                // and clears its file and resources.
                if (!DesignMode)
                {
                    if (FCurrentModule != TOracleCommon.Layouts.None)
                        ucChooseConnection1.ConnectionLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.ConnectionSchema.ToString() + "ChooseConnection.xml";
                    else
                    {
                        this.ucChooseConnection1.ConnectionLayout.UseLayout = false;
                        this.ucChooseConnection1.ConnectionLayout.LayoutFileName = string.Empty;
                        this.ucChooseConnection1.ConnectionLayout.LayoutResourceManager = null;
                    }
                
                }
            }
            get { return FCurrentModule; }
        }

        /// <summary>
        /// Deletes both the chooser's layout file and the module's default file; the result reports
        /// only the second deletion.
        /// </summary>
        public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
        {
            SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.ConnectionSchema.ToString() + "ChooseConnection.xml");
            return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule + FileDefaultXML);
        }

        private void comboSchema_EditValueChanged(object sender, EventArgs e)
        {
            Endisable();
        }

        private void ucChooseConnection1_OnSelectedGroupChanged()
        {
            Endisable();
        }
    }
}
