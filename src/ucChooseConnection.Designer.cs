namespace Quest.Tuning.Oracle.Common
{
    partial class ucChooseConnection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucChooseConnection));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lkpConnection = new Quest.Tuning.Common.DevExpressLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.lkpConnection.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lkpConnection
            // 
            resources.ApplyResources(this.lkpConnection, "lkpConnection");
            this.lkpConnection.Name = "lkpConnection";
            this.lkpConnection.Properties.Appearance.Options.UseFont = true;
            this.lkpConnection.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lkpConnection.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lkpConnection.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.lkpConnection.Properties.AppearanceFocused.Options.UseFont = true;
            this.lkpConnection.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.lkpConnection.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpConnection.Properties.Buttons"))), resources.GetString("lkpConnection.Properties.Buttons1"), ((int)(resources.GetObject("lkpConnection.Properties.Buttons2"))), ((bool)(resources.GetObject("lkpConnection.Properties.Buttons3"))), ((bool)(resources.GetObject("lkpConnection.Properties.Buttons4"))), ((bool)(resources.GetObject("lkpConnection.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lkpConnection.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("lkpConnection.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("lkpConnection.Properties.Buttons8"), resources.GetObject("lkpConnection.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("lkpConnection.Properties.Buttons10"))), ((bool)(resources.GetObject("lkpConnection.Properties.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkpConnection.Properties.Buttons12"))), resources.GetString("lkpConnection.Properties.Buttons13"), ((int)(resources.GetObject("lkpConnection.Properties.Buttons14"))), ((bool)(resources.GetObject("lkpConnection.Properties.Buttons15"))), ((bool)(resources.GetObject("lkpConnection.Properties.Buttons16"))), ((bool)(resources.GetObject("lkpConnection.Properties.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("lkpConnection.Properties.Buttons18"))), ((System.Drawing.Image)(resources.GetObject("lkpConnection.Properties.Buttons19"))), new DevExpress.Utils.KeyShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.OemPeriod)), serializableAppearanceObject2, resources.GetString("lkpConnection.Properties.Buttons20"), resources.GetObject("lkpConnection.Properties.Buttons21"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("lkpConnection.Properties.Buttons22"))), ((bool)(resources.GetObject("lkpConnection.Properties.Buttons23"))))});
            this.lkpConnection.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpConnection.Properties.Columns"), resources.GetString("lkpConnection.Properties.Columns1")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpConnection.Properties.Columns2"), resources.GetString("lkpConnection.Properties.Columns3")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpConnection.Properties.Columns4"), resources.GetString("lkpConnection.Properties.Columns5")),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpConnection.Properties.Columns6"), resources.GetString("lkpConnection.Properties.Columns7"), ((int)(resources.GetObject("lkpConnection.Properties.Columns8"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpConnection.Properties.Columns9"))), resources.GetString("lkpConnection.Properties.Columns10"), ((bool)(resources.GetObject("lkpConnection.Properties.Columns11"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpConnection.Properties.Columns12")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpConnection.Properties.Columns13"), resources.GetString("lkpConnection.Properties.Columns14"), ((int)(resources.GetObject("lkpConnection.Properties.Columns15"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpConnection.Properties.Columns16"))), resources.GetString("lkpConnection.Properties.Columns17"), ((bool)(resources.GetObject("lkpConnection.Properties.Columns18"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpConnection.Properties.Columns19")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkpConnection.Properties.Columns20"), resources.GetString("lkpConnection.Properties.Columns21"), ((int)(resources.GetObject("lkpConnection.Properties.Columns22"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkpConnection.Properties.Columns23"))), resources.GetString("lkpConnection.Properties.Columns24"), ((bool)(resources.GetObject("lkpConnection.Properties.Columns25"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkpConnection.Properties.Columns26"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkpConnection.Properties.Columns27"))))});
            this.lkpConnection.Properties.NullText = resources.GetString("lkpConnection.Properties.NullText");
            this.lkpConnection.Properties.SortColumnIndex = 5;
            this.lkpConnection.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.lkpConnection_ButtonClick);
            this.lkpConnection.EditValueChanged += new System.EventHandler(this.lkpConnection_EditValueChanged);
            this.lkpConnection.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.lkpConnection_EditValueChanging);
            this.lkpConnection.Enter += new System.EventHandler(this.lkpConnection_Enter);
            this.lkpConnection.MouseEnter += new System.EventHandler(this.lkpConnection_MouseEnter);
            // 
            // ucChooseConnection
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ucChooseConnection.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lkpConnection);
            this.MinimumSize = new System.Drawing.Size(300, 0);
            this.Name = "ucChooseConnection";
            this.Load += new System.EventHandler(this.ChooseConnectionControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lkpConnection.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        public Quest.Tuning.Common.DevExpressLookUpEdit lkpConnection;
    }
}
