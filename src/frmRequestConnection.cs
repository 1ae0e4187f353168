/*
 * A dialog picks an Oracle connection profile and a tab caption, checks them, and reports the
 * outcome through ConnectionProfile, ConnectionProfileCaption and ActionCanceled. There are two
 * paths into CheckConnectionProfileAndExit. Constructors that take tryProfile check that profile
 * at once, during construction. Otherwise the OK button checks the picker's choice and the
 * caption. Both paths refuse profiles in the restricted list, then ask
 * TDBAccessHelper.IsConnectionProfileValid. Only a result of 0 stores the profile, clears
 * FCanceled and sets DialogResult.OK. Because the constructor check runs before any property
 * setter, FCaller is still its default value on that path.
 */
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.DevExpressCtrls;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
	public class frmRequestConnection : BaseXtraForm
	{
        /// <summary>
        /// Only stores the restricted list; nothing is checked until the user presses OK.
        /// </summary>
        public frmRequestConnection(List<string> aRestrictedConnectionProfiles) : this()
        {
            FRestrictedConnectionProfiles = aRestrictedConnectionProfiles;
            CustomFontUtil.Subscribe(CustomFontUserType.Forms, this);
        }

        /// <summary>
        /// Checks tryProfile inside the constructor, so ActionCanceled and ConnectionProfile
        /// already hold the result when the constructor returns.
        /// </summary>
        public frmRequestConnection(string tryProfile, List<string> aRestrictedConnectionProfiles) : this()
		{
			FRestrictedConnectionProfiles = aRestrictedConnectionProfiles;
			FtryProfile = tryProfile;
			CheckConnectionProfileAndExit(RequestSource.QAIT);
			CustomFontUtil.Subscribe(CustomFontUserType.Forms, this);
		}

		/// <summary>
		/// Same immediate check as the single-profile constructor; the restricted list stays null
		/// here, so the restriction test is skipped.
		/// </summary>
		public frmRequestConnection(string tryProfile, string Pin) : this()
		{
			FPin = Pin;
			FtryProfile = tryProfile;
			CheckConnectionProfileAndExit(RequestSource.QAIT);
			CustomFontUtil.Subscribe(CustomFontUserType.Forms, this);
		}

		public frmRequestConnection(string tryProfile) : this()
		{
			FtryProfile = tryProfile;
			CheckConnectionProfileAndExit(RequestSource.QAIT);
			CustomFontUtil.Subscribe(CustomFontUserType.Forms, this);
		}


		/// <summary>
		/// FCanceled starts true, so any close other than a check that returns 0 reports the action
		/// as canceled.
		/// </summary>
		public frmRequestConnection() : base()
        {
			InitializeComponent();
			FtryProfile = "";
			FRestrictedConnectionProfiles = null;
			FCanceled = true;
			CustomFontUtil.Subscribe(CustomFontUserType.Forms, this);
		}

		public override void UseCustomFont(CustomFontUserType type, Font font)
		{
			if (!IsDisposed)
			{
				edtTabCaption.Font = font;
			}
		}

        /// <summary>
        /// Existing tab captions used to number default names; AssignTabList replaces this
        /// reference with the caller's list rather than a copy.
        /// </summary>
        private List<string> FTabList = new List<string>();
		private bool FCanceled;
		private List<string> FRestrictedConnectionProfiles;
		private string FtryProfile;
		private string FPin;
		/// <summary>
		/// Set only when the check returns 0; stays null otherwise.
		/// </summary>
		private string FConfirmedProfile;
		private string FConfirmedProfileCaption;
		private DevExpress.XtraTab.XtraTabPageCollection FTabPages;
		private TBaseCommon.ProductModule FCaller;

		private System.ComponentModel.IContainer components;
		private ucChooseConnection ucConnection;
		private DevExpressSimpleButton btnOK;
		private DevExpressSimpleButton btnCancel;
		private System.Windows.Forms.Label lblNewTabName;
		private System.Windows.Forms.Label lblConnectionProfile;
		public DevExpress.XtraEditors.TextEdit edtTabCaption;
		private System.Windows.Forms.HelpProvider hpOptions;
		private VSFlowLayoutPanel vsFlowLayoutPanel1;
		private BaseTableLayoutPanel baseTableLayoutPanel1;

		private void btnOK_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			CheckConnectionProfileAndExit(RequestSource.Normal);
			Cursor = Cursors.Default;
		}  

		public string TabName
		{
			get
			{
				return edtTabCaption.Text;
			}
			set
			{
				edtTabCaption.Text = value;
			}
		}

		public string ConnectionProfile
		{
			get
			{
				return FConfirmedProfile;
			}
		}

		public string ConnectionProfileCaption
		{
			get
			{
				return FConfirmedProfileCaption;
			}
		}

		public bool ActionCanceled
		{
			get
			{
				return FCanceled;
			}
		}

		public string FormCaption
		{
			set
			{
				Text = value;
			}
		}

		public DevExpress.XtraTab.XtraTabPageCollection TabPages
		{
			set
			{
				FTabPages = value;
			}
		}

		public TBaseCommon.ProductModule Caller
		{
			set
			{
				FCaller = value;
			}
		}


		private void btnCancel_Click(object sender, EventArgs e)
		{
			FCanceled = true;
			DialogResult = DialogResult.Cancel;
		}

		private void CheckConnectionProfileAndExit(RequestSource aRequestSource)
		{
			if (aRequestSource == RequestSource.Normal)
			{
				if (string.IsNullOrEmpty(ucConnection.CurrentProfileString))
				{
					TWinErrHandler.SetErrorMessage("", "", "", rcConnection.PleaseChooseAValidConnection, true);
					return;
				}
				if (edtTabCaption.Text == "")
				{
					TWinErrHandler.SetErrorMessage("", "", "", rcConnection.PleaseEnterAValidTabName, true);
					return;
				}
				if (FRestrictedConnectionProfiles != null && FRestrictedConnectionProfiles.Contains(ucConnection.CurrentProfileString))
				{
					TWinErrHandler.SetErrorMessage("", "", "", rcConnection.AnotherManagePlansWindowIsAlreadyOpenedUsingTheSameConnectionPleaseChooseADifferentConnection, true);
					return;
				}
			}
			else if (aRequestSource == RequestSource.QAIT && (FRestrictedConnectionProfiles != null && FRestrictedConnectionProfiles.Contains(FtryProfile)))
			{
				TWinErrHandler.SetErrorMessage("", "", "", rcConnection.AnotherManagePlansWindowIsAlreadyOpenedUsingTheSameConnectionPleaseChooseADifferentConnection, true);
				return;
			}
			string[] profileString = new string[1];
			if (aRequestSource == RequestSource.Normal)
			{
				profileString[0] = ucConnection.CurrentProfileString;
			}
			else if (aRequestSource == RequestSource.QAIT)
			{
				profileString[0] = FtryProfile;
			}
			// Result 0 accepts the profile and closes the dialog, and 2 marks it canceled. Any
			// other value changes nothing, so the dialog stays open.
			int num = TDBAccessHelper.IsConnectionProfileValid(profileString, FCaller, false, false);
			try
			{
				switch (num)
				{
					case 0:
						if (aRequestSource == RequestSource.QAIT)
						{
                            // The profile is confirmed even if RequestLoginInfo returns nonzero;
                            // only the caption is left unset in that case.
                            ConnectionProfile profile = default(ConnectionProfile);
							FConfirmedProfile = FtryProfile;
							profile.ProfileString = FtryProfile;
							if (TConnectionManager.RequestLoginInfo(ref profile) == 0)
							{
								FConfirmedProfileCaption = profile.LookupDisplay;
							}
						}
						else if (aRequestSource == RequestSource.Normal)
						{
							FConfirmedProfile = ucConnection.CurrentProfileString;
							FConfirmedProfileCaption = ucConnection.CurrentProfileCaption;
						}
						FCanceled = false;
						DialogResult = DialogResult.OK;
						break;
					// DialogResult is not set here, so on the OK path the form stays open with
					// FCanceled true.
					case 2:
						FCanceled = true;
						break;
				}
			}
			catch (Exception)
			{
			}
		}

		private void frmRequestConnection_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		private void ucConnection_OnSelectedGroupChanged()
		{
			// Replaces whatever the user typed with a fresh default each time the selected group
			// changes.
			edtTabCaption.Text = GetDefaultTabName(ucConnection.CurrentProfileCaption, FTabList);
		}

		private void edtTabCaption_EditValueChanged(object sender, EventArgs e)
		{
			// The Normal check still tests for an empty caption, because Enter or a direct call
			// can reach it too.
			btnOK.Enabled = !string.IsNullOrEmpty(edtTabCaption.Text);
		}

		public void AssignTabList(List<string> aTabList)
		{
			FTabList = aTabList;
		}

		/// <summary>
		/// TabPages serves only as a gate: with none assigned, or none present, the plain default
		/// is returned. Otherwise the code counts matches of aDefault from its first index to the
		/// end, which is the total number of matches. For example, ["A","B","A"] with "A" gives i =
		/// 2, which is passed to _01TabName. aTabList must be non-null whenever tab pages exist.
		/// </summary>
		public string GetDefaultTabName(string aDefault, List<string> aTabList)
		{
			if (FTabPages is null || (FTabPages.Count == 0))
			{
				return aDefault;
			}
			else
			{
				int i = 0;
				if (aTabList.Count > 0)
				{
					var index = aTabList.IndexOf(aDefault);
					if (index >= 0)
					{
						for (int j = index; j <= aTabList.Count - 1; j++)
						{
							if (aDefault == aTabList[j])
							{
								i += 1;
							}
						}
					}
				}
				if (i <= 0)
				{
					return aDefault;
				}
				else
				{
					return string.Format(rcConnection._01TabName, aDefault, DisplayFormat.ToDisplay(i));
				}
			}
		}

		private void frmRequestConnection_Load(object sender, EventArgs e)
		{
			Icon = TCommon.GetProductIcon();
		}

        public enum CallingFrom
        {
            cfSQLab,
            cfIndexing,
            cfOutline
        }

        private enum RequestSource
        {
            Normal,
            QAIT
        }

		/// <summary>
		/// Points the help provider at the Oracle help file, then applies the module's topic to
		/// this form; the default branch only logs, for values outside the three members.
		/// </summary>
		public void initHelp(CallingFrom aModule)
		{
            hpOptions.HelpNamespace = TOracleCommon.GetOracleHelpFile();
      
            switch (aModule)
            {
                case CallingFrom.cfSQLab:
                    THelpFile.AssignHelpTopicCascade(hpOptions, this, HelpTopics.Connection_SQLab);
                    break;
                case CallingFrom.cfIndexing:
                    THelpFile.AssignHelpTopicCascade(hpOptions, this, HelpTopics.Connection_Indexing);
                    break;
                case CallingFrom.cfOutline:
                    THelpFile.AssignHelpTopicCascade(hpOptions, this, HelpTopics.Connection_Outline);
                    break;

                default:
                    TLogMessage.SendError(LogCategory.Help, string.Format("Help topic not assigned ; {0}", aModule));
                    break;
            }
		}

		private void frmRequestConnection_Shown(object sender, EventArgs e)
		{
			// With one profile the picker is set to it.
			if (ucConnection.NumberOfProfiles == 1)
			{
				ucConnection.lkpConnection.ItemIndex = 0;
			}
		}

		#region Properties        

		private TOracleCommon.Layouts FCurrentModule;

		[Browsable(true), Category("Layout"), Description("Save layout by the module name, except the module name is None.")]
		[DefaultValue(typeof(TOracleCommon.Layouts), "None")]
		public TOracleCommon.Layouts CurrentModule
		{
			get
			{
				return FCurrentModule;
			}
			// At design time nothing is touched. For None, saved layout is switched off and its
			// name and resources are cleared.
			set
			{
				FCurrentModule = value;
				if (!DesignMode)
				{
					if (FCurrentModule != TOracleCommon.Layouts.None)
					{
						// The name joins the module, RequestConnection and "ChooseConnection.xml";
						// ResetDefaultLayout builds the same name and must stay in step with this
						// line.
						ucConnection.ConnectionLayout.LayoutFileName = FCurrentModule.ToString() + TOracleCommon.TLayoutsSubName.RequestConnection.ToString() + "ChooseConnection.xml";
					}
					else
					{
						ucConnection.ConnectionLayout.UseLayout = false;
						ucConnection.ConnectionLayout.LayoutFileName = string.Empty;
						ucConnection.ConnectionLayout.LayoutResourceManager = null;
					}
				}
			}
		}
		#endregion

		/// <summary>
		/// Deletes the stored lookup layout for that module, so the next load falls back to the
		/// default.
		/// </summary>
		public static bool ResetDefaultLayout(TOracleCommon.Layouts aModule)
		{
			return SaveLoadLayout.DeleteLookUpEditLayoutInCommon(aModule.ToString() + TOracleCommon.TLayoutsSubName.RequestConnection.ToString() + "ChooseConnection.xml");
		}

		/// <summary>
		/// The font subscription is removed before the components are disposed, so font callbacks
		/// stop first.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			CustomFontUtil.Unsubscribe(this);

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void ucConnection_Load(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Builds each control from localized resources and wires the event handlers. It makes
		/// btnOK the accept button and btnCancel the cancel button, and places the controls in rows
		/// 0 to 4 of one table panel.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequestConnection));
			btnOK = new DevExpressSimpleButton();
			btnCancel = new DevExpressSimpleButton();
			edtTabCaption = new DevExpress.XtraEditors.TextEdit();
			lblNewTabName = new System.Windows.Forms.Label();
			lblConnectionProfile = new System.Windows.Forms.Label();
			hpOptions = new System.Windows.Forms.HelpProvider();
			ucConnection = new ucChooseConnection();
			vsFlowLayoutPanel1 = new VSFlowLayoutPanel(components);
			baseTableLayoutPanel1 = new BaseTableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)edtTabCaption.Properties).BeginInit();
			vsFlowLayoutPanel1.SuspendLayout();
			baseTableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			// 
			// btnOK
			// 
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.AutosizeGroupID = "frmRequestConnection";
			hpOptions.SetHelpKeyword(btnOK, resources.GetString("btnOK.HelpKeyword"));
			hpOptions.SetHelpNavigator(btnOK, (System.Windows.Forms.HelpNavigator)resources.GetObject("btnOK.HelpNavigator"));
			hpOptions.SetHelpString(btnOK, resources.GetString("btnOK.HelpString"));
			btnOK.Name = "btnOK";
			hpOptions.SetShowHelp(btnOK, (bool)resources.GetObject("btnOK.ShowHelp"));
			btnOK.Click += new System.EventHandler(btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.AutosizeGroupID = "frmRequestConnection";
			btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			hpOptions.SetHelpKeyword(btnCancel, resources.GetString("btnCancel.HelpKeyword"));
			hpOptions.SetHelpNavigator(btnCancel, (System.Windows.Forms.HelpNavigator)resources.GetObject("btnCancel.HelpNavigator"));
			hpOptions.SetHelpString(btnCancel, resources.GetString("btnCancel.HelpString"));
			btnCancel.Name = "btnCancel";
			hpOptions.SetShowHelp(btnCancel, (bool)resources.GetObject("btnCancel.ShowHelp"));
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			// 
			// edtTabCaption
			// 
			resources.ApplyResources(edtTabCaption, "edtTabCaption");
			hpOptions.SetHelpKeyword(edtTabCaption, resources.GetString("edtTabCaption.HelpKeyword"));
			hpOptions.SetHelpNavigator(edtTabCaption, (System.Windows.Forms.HelpNavigator)resources.GetObject("edtTabCaption.HelpNavigator"));
			hpOptions.SetHelpString(edtTabCaption, resources.GetString("edtTabCaption.HelpString"));
			edtTabCaption.Name = "edtTabCaption";
			edtTabCaption.Properties.AccessibleDescription = resources.GetString("edtTabCaption.Properties.AccessibleDescription");
			edtTabCaption.Properties.AccessibleName = resources.GetString("edtTabCaption.Properties.AccessibleName");
			edtTabCaption.Properties.AutoHeight = (bool)resources.GetObject("edtTabCaption.Properties.AutoHeight");
			edtTabCaption.Properties.Mask.AutoComplete = (DevExpress.XtraEditors.Mask.AutoCompleteType)resources.GetObject("edtTabCaption.Properties.Mask.AutoComplete");
			edtTabCaption.Properties.Mask.BeepOnError = (bool)resources.GetObject("edtTabCaption.Properties.Mask.BeepOnError");
			edtTabCaption.Properties.Mask.EditMask = resources.GetString("edtTabCaption.Properties.Mask.EditMask");
			edtTabCaption.Properties.Mask.IgnoreMaskBlank = (bool)resources.GetObject("edtTabCaption.Properties.Mask.IgnoreMaskBlank");
			edtTabCaption.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("edtTabCaption.Properties.Mask.MaskType");
			edtTabCaption.Properties.Mask.PlaceHolder = (char)resources.GetObject("edtTabCaption.Properties.Mask.PlaceHolder");
			edtTabCaption.Properties.Mask.SaveLiteral = (bool)resources.GetObject("edtTabCaption.Properties.Mask.SaveLiteral");
			edtTabCaption.Properties.Mask.ShowPlaceHolders = (bool)resources.GetObject("edtTabCaption.Properties.Mask.ShowPlaceHolders");
			edtTabCaption.Properties.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("edtTabCaption.Properties.Mask.UseMaskAsDisplayFormat");
			edtTabCaption.Properties.NullValuePrompt = resources.GetString("edtTabCaption.Properties.NullValuePrompt");
			edtTabCaption.Properties.NullValuePromptShowForEmptyValue = (bool)resources.GetObject("edtTabCaption.Properties.NullValuePromptShowForEmptyValue");
			hpOptions.SetShowHelp(edtTabCaption, (bool)resources.GetObject("edtTabCaption.ShowHelp"));
			edtTabCaption.EditValueChanged += new System.EventHandler(edtTabCaption_EditValueChanged);
			// 
			// lblNewTabName
			// 
			resources.ApplyResources(lblNewTabName, "lblNewTabName");
			hpOptions.SetHelpKeyword(lblNewTabName, resources.GetString("lblNewTabName.HelpKeyword"));
			hpOptions.SetHelpNavigator(lblNewTabName, (System.Windows.Forms.HelpNavigator)resources.GetObject("lblNewTabName.HelpNavigator"));
			hpOptions.SetHelpString(lblNewTabName, resources.GetString("lblNewTabName.HelpString"));
			lblNewTabName.Name = "lblNewTabName";
			hpOptions.SetShowHelp(lblNewTabName, (bool)resources.GetObject("lblNewTabName.ShowHelp"));
			// 
			// lblConnectionProfile
			// 
			resources.ApplyResources(lblConnectionProfile, "lblConnectionProfile");
			hpOptions.SetHelpKeyword(lblConnectionProfile, resources.GetString("lblConnectionProfile.HelpKeyword"));
			hpOptions.SetHelpNavigator(lblConnectionProfile, (System.Windows.Forms.HelpNavigator)resources.GetObject("lblConnectionProfile.HelpNavigator"));
			hpOptions.SetHelpString(lblConnectionProfile, resources.GetString("lblConnectionProfile.HelpString"));
			lblConnectionProfile.Name = "lblConnectionProfile";
			hpOptions.SetShowHelp(lblConnectionProfile, (bool)resources.GetObject("lblConnectionProfile.ShowHelp"));
			// 
			// hpOptions
			// 
			resources.ApplyResources(hpOptions, "hpOptions");
			// 
			// ucConnection
			// 
			resources.ApplyResources(ucConnection, "ucConnection");
			ucConnection.Appearance.BackColor = (System.Drawing.Color)resources.GetObject("ucConnection.Appearance.BackColor");
			ucConnection.Appearance.GradientMode = (System.Drawing.Drawing2D.LinearGradientMode)resources.GetObject("ucConnection.Appearance.GradientMode");
			ucConnection.Appearance.Image = (System.Drawing.Image)resources.GetObject("ucConnection.Appearance.Image");
			ucConnection.Appearance.Options.UseBackColor = true;
			ucConnection.Appearance.Options.UseFont = true;
			hpOptions.SetHelpKeyword(ucConnection, resources.GetString("ucConnection.HelpKeyword"));
			hpOptions.SetHelpNavigator(ucConnection, (System.Windows.Forms.HelpNavigator)resources.GetObject("ucConnection.HelpNavigator"));
			hpOptions.SetHelpString(ucConnection, resources.GetString("ucConnection.HelpString"));
			ucConnection.Name = "ucConnection";
			hpOptions.SetShowHelp(ucConnection, (bool)resources.GetObject("ucConnection.ShowHelp"));
			ucConnection.OnSelectedGroupChanged += new ucChooseConnection.SelectedGroupEventHandler(ucConnection_OnSelectedGroupChanged);
			ucConnection.Load += new System.EventHandler(ucConnection_Load);
			// 
			// vsFlowLayoutPanel1
			// 
			resources.ApplyResources(vsFlowLayoutPanel1, "vsFlowLayoutPanel1");
			vsFlowLayoutPanel1.Controls.Add(btnCancel);
			vsFlowLayoutPanel1.Controls.Add(btnOK);
			hpOptions.SetHelpKeyword(vsFlowLayoutPanel1, resources.GetString("vsFlowLayoutPanel1.HelpKeyword"));
			hpOptions.SetHelpNavigator(vsFlowLayoutPanel1, (System.Windows.Forms.HelpNavigator)resources.GetObject("vsFlowLayoutPanel1.HelpNavigator"));
			hpOptions.SetHelpString(vsFlowLayoutPanel1, resources.GetString("vsFlowLayoutPanel1.HelpString"));
			vsFlowLayoutPanel1.Name = "vsFlowLayoutPanel1";
			hpOptions.SetShowHelp(vsFlowLayoutPanel1, (bool)resources.GetObject("vsFlowLayoutPanel1.ShowHelp"));
			// 
			// baseTableLayoutPanel1
			// 
			resources.ApplyResources(baseTableLayoutPanel1, "baseTableLayoutPanel1");
			baseTableLayoutPanel1.Controls.Add(edtTabCaption, 0, 3);
			baseTableLayoutPanel1.Controls.Add(vsFlowLayoutPanel1, 0, 4);
			baseTableLayoutPanel1.Controls.Add(lblNewTabName, 0, 2);
			baseTableLayoutPanel1.Controls.Add(ucConnection, 0, 1);
			baseTableLayoutPanel1.Controls.Add(lblConnectionProfile, 0, 0);
			hpOptions.SetHelpKeyword(baseTableLayoutPanel1, resources.GetString("baseTableLayoutPanel1.HelpKeyword"));
			hpOptions.SetHelpNavigator(baseTableLayoutPanel1, (System.Windows.Forms.HelpNavigator)resources.GetObject("baseTableLayoutPanel1.HelpNavigator"));
			hpOptions.SetHelpString(baseTableLayoutPanel1, resources.GetString("baseTableLayoutPanel1.HelpString"));
			baseTableLayoutPanel1.Name = "baseTableLayoutPanel1";
			hpOptions.SetShowHelp(baseTableLayoutPanel1, (bool)resources.GetObject("baseTableLayoutPanel1.ShowHelp"));
			// 
			// frmRequestConnection
			// 
			AcceptButton = btnOK;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CancelButton = btnCancel;
			Controls.Add(baseTableLayoutPanel1);
			hpOptions.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			hpOptions.SetHelpNavigator(this, (System.Windows.Forms.HelpNavigator)resources.GetObject("$this.HelpNavigator"));
			hpOptions.SetHelpString(this, resources.GetString("$this.HelpString"));
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmRequestConnection";
			hpOptions.SetShowHelp(this, (bool)resources.GetObject("$this.ShowHelp"));
			ShowInTaskbar = false;
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(frmRequestConnection_FormClosing);
			Load += new System.EventHandler(frmRequestConnection_Load);
			Shown += new System.EventHandler(frmRequestConnection_Shown);
			((System.ComponentModel.ISupportInitialize)edtTabCaption.Properties).EndInit();
			vsFlowLayoutPanel1.ResumeLayout(false);
			vsFlowLayoutPanel1.PerformLayout();
			baseTableLayoutPanel1.ResumeLayout(false);
			baseTableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
