/*
 * Drives the Connection Manager form without a user. Private controls are read through reflection
 * and given values, and the form's private handlers are invoked directly. Each test builds a fresh
 * form over its own TestOracleHome, which is disposed after the test, and then checks what the
 * form or the stored profile list holds.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The Connection Manager as a user drives it, against the PostgreSQL stand-in reached
    /// through a test Oracle home.
    /// </summary>
    public class ConnectionManagerFormTests : IDisposable
    {
        readonly TestOracleHome FHome = new TestOracleHome();

        public void Dispose()
        {
            FHome.Dispose();
        }

        /// <summary>
        /// GetField returns null for a missing name, so a renamed control fails here with a
        /// NullReferenceException; a control of another type fails the cast.
        /// </summary>
        static T Get<T>(object aOwner, string aField)
        {
            return (T)aOwner.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(aOwner);
        }

        /// <summary>
        /// Only non-public instance methods are found, and any exception they throw arrives wrapped
        /// in a TargetInvocationException.
        /// </summary>
        static void Call(object aOwner, string aMethod, params object[] aArgs)
        {
            aOwner.GetType().GetMethod(aMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(aOwner, aArgs);
        }

        /// <summary>
        /// Fills the create panel as a user would, with alias ORCL, mode NORMAL and the password
        /// kept, then runs CreateConnection on those values.
        /// </summary>
        static void Create(frmConnectionManager aForm, string aUser, string aPin)
        {
            Get<TextEdit>(aForm, "edtUser").Text = aUser;
            Get<TextEdit>(aForm, "edtPassword").Text = aPin;
            Get<ComboBoxEdit>(aForm, "cboDatabaseName").Text = "ORCL";
            Get<ComboBoxEdit>(aForm, "cboConnectAs").Text = "NORMAL";
            Get<CheckEdit>(aForm, "chkSavePassword").Checked = true;
            Call(aForm, "CreateConnection");
        }

        [Fact]
        public void ProfilesMadeInTheFormAreListedAndTwoAdjacentOnesAreRemovedTogether()
        {
            using (frmConnectionManager form = new frmConnectionManager())
            {
                Call(form, "DisplayOracleHomeInfo");
                // The Shown handler is called with the form as sender, so setup runs without the
                // form ever being shown.
                Call(form, "ConnectionManager_Shown", form, EventArgs.Empty);
                Create(form, "scott", "tiger");
                Create(form, "system", "manager");

                DevExpressGridView view = Get<DevExpressGridView>(form, "gridViewConnection");
                int[] mine = Enumerable.Range(0, view.RowCount)
                    .Where(i => (string)view.GetDataRow(i)["Host"] == "ORCL" && new[] { "scott", "system" }.Contains((string)view.GetDataRow(i)["LoginName"]))
                    .ToArray();
                Assert.Equal(2, mine.Length);
                // Range yields indices in ascending order, so mine is sorted; mine[1] equal to
                // mine[0] + 1, such as rows 3 and 4, means the two rows are adjacent.
                Assert.Equal(mine[0] + 1, mine[1]);

                view.ClearSelection();
                view.SelectRow(mine[0]);
                view.SelectRow(mine[1]);
                Call(form, "RemoveSelectedConnection");

                DataTable stored = null;
                // Reading the store back shows that the removal reached it and not only the grid.
                TConnectionManager.RetrieveConnectionProfile(ref stored);
                Assert.DoesNotContain(stored.Rows.Cast<DataRow>(), r => (string)r["Host"] == "ORCL" && new[] { "scott", "system" }.Contains((string)r["LoginName"]));
            }
        }

        [Fact]
        public void AnAliasPickedFromTheOpenListEnablesCreate()
        {
            using (frmConnectionManager form = new frmConnectionManager())
            {
                // Layout failures raised while the form first shows are swallowed, and the handler
                // comes off straight after so that later exceptions still surface.
                Application.ThreadException += ScanGroupWizardTests.IgnoreLayoutFailure;
                form.Show();
                Application.DoEvents();
                Application.ThreadException -= ScanGroupWizardTests.IgnoreLayoutFailure;
                Get<XtraTabControl>(form, "tabConnectionControl").SelectedTabPage = Get<XtraTabPage>(form, "tabPageTNS");
                ComboBoxEdit alias = Get<ComboBoxEdit>(form, "cboDatabaseName");
                alias.Text = "";
                Call(form, "SetButton");
                Assert.False(Get<Control>(form, "btnCreate").Enabled);

                alias.DroppedDown = true;
                // IndexOf gives -1 if ORCL is absent, which clears the selection and lets the
                // checks below fail.
                alias.SelectedIndex = alias.Properties.Items.IndexOf("ORCL");
                Application.DoEvents();
                // ProcessDialogKey is protected on Control, so reflection reaches it; Enter on the
                // open list must be handled and return true, as when a user confirms the pick.
                Assert.True((bool)typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(alias, new object[] { Keys.Enter }));
                Application.DoEvents();
                Assert.Equal("ORCL", alias.Text);
                Assert.True(Get<Control>(form, "btnCreate").Enabled);
            }
        }

        [Fact]
        public void TheSecureConnectionLabelFollowsTheClientEncryptionSetting()
        {
            string sqlnet = Path.Combine(FHome.Folder, "network", "admin", "sqlnet.ora");
            foreach (var setting in new[] { Tuple.Create("REQUIRED", " Connection is encrypted."), Tuple.Create("REQUESTED", " Connection might not be secure.") })
            {
                // The file is rewritten before each new form is made, so every form reads only the
                // setting under test; both expected texts begin with a space.
                File.WriteAllText(sqlnet, "SQLNET.ENCRYPTION_CLIENT = " + setting.Item1 + "\n");
                using (frmConnectionManager form = new frmConnectionManager())
                {
                    Call(form, "DisplayOracleHomeInfo");
                    Get<ComboBoxEdit>(form, "cboDatabaseName").Text = "ORCL";
                    Call(form, "SetWarnLabel");
                    Assert.Equal(setting.Item2, Get<Button>(form, "btnWarnlabel").Text);
                }
            }
        }
    }
}
