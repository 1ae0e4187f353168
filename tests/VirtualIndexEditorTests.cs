using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Devart.Data.Oracle;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Oracle.Main;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The virtual index editor as the start program hosts it (MainForm.VirtualIndexStore answers
    /// its index commands), on tables made in the scott schema of the PostgreSQL stand-in.
    /// </summary>
    public class VirtualIndexEditorTests : IDisposable
    {
        const string cTable = "I17T_EMP";
        const string cExisting = "I17T_EMP_SAL_IX";
        readonly ConnectionProfile FConnection;
        readonly string FProfile;
        readonly Form FHost = new Form();
        readonly MainForm.VirtualIndexStore FStore = new MainForm.VirtualIndexStore("SCOTT");

        static void Execute(params string[] aStatements)
        {
            using (OracleConnection connection = new OracleConnection("Server=//localhost:5432/orcl;User Id=scott;Password=tiger"))
            {
                connection.Open();
                foreach (string statement in aStatements)
                    using (OracleCommand command = new OracleCommand(statement, connection))
                        command.ExecuteNonQuery();
            }
        }

        public VirtualIndexEditorTests()
        {
            Execute("DROP TABLE IF EXISTS i17t_emp",
                "CREATE TABLE i17t_emp (empno int, ename varchar(20), sal numeric, deptno int)",
                "CREATE INDEX i17t_emp_sal_ix ON i17t_emp (sal, deptno)");
            TParaComm.InitializeTParam();
            ConnectionProfile profile = new ConnectionProfile();
            profile.LoginName = "scott";
            profile.Pin = "tiger";
            profile.SavePin = true;
            profile.Host = "//127.0.0.1:5432/orcl";
            profile.DirectHost = "127.0.0.1";
            profile.Port = "5432";
            profile.ServiceName = "orcl";
            profile.ConnectMethod = OraConnectMethod.cmServiceName;
            DataTable table = null;
            Assert.Equal(0, TConnectionManager.NewConnection(ref profile, ref table));
            FConnection = profile;
            FProfile = profile.ProfileString;
        }

        public void Dispose()
        {
            FHost.Dispose();
            TConnectionManager.RemoveConnection(FConnection);
            Execute("DROP TABLE IF EXISTS i17t_emp");
        }

        static T Get<T>(object aOwner, string aField)
        {
            return (T)typeof(ucVirtualIndex).GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(aOwner);
        }

        static void Click(ucVirtualIndex aEditor, string aButton)
        {
            Get<Button>(aEditor, aButton).PerformClick();
            Application.DoEvents();
        }

        /// <summary>An editor of scenario aScenario on the profile, shown in the host form.</summary>
        ucVirtualIndex Editor(int aScenario)
        {
            ucVirtualIndex editor = new ucVirtualIndex { Dock = DockStyle.Fill, ScenarioID = aScenario };
            editor.OnIndexCommand += e => FStore.Command(aScenario, e);
            FHost.Controls.Add(editor);
            FHost.Show();
            editor.SetConnection(FProfile);
            editor.CanConnect();
            editor.PopulateAllTables("SCOTT");
            Application.DoEvents();
            return editor;
        }

        /// <summary>Adds an index on the test table with the columns, as the user does.</summary>
        static TIndexObject AddIndex(ucVirtualIndex aEditor, params string[] aColumns)
        {
            Click(aEditor, "btnIndexAdd");
            ComboBoxEdit tables = Get<ComboBoxEdit>(aEditor, "comboBoxEditTableList");
            tables.EditValue = tables.Properties.Items.Cast<TTableObject>().Single(t => t.Name == cTable);
            Application.DoEvents();
            ListBoxControl columns = Get<ListBoxControl>(aEditor, "listBoxTableColumn");
            foreach (string column in aColumns)
            {
                columns.SelectedItem = columns.Items.Cast<ColumnIndexRelation>().Single(c => c.ColumnName == column);
                Click(aEditor, "btnColumnAdd");
            }
            return aEditor.GetFocusedIndexOjbect();
        }

        [Fact]
        public void AnIndexAddedWithTwoColumnsAndRenamedIsReadBack()
        {
            ucVirtualIndex editor = Editor(1);
            TIndexObject added = AddIndex(editor, "ENAME", "EMPNO");
            Assert.Equal(cTable, added.TableObject.Name);
            Assert.Equal(new[] { "ENAME", "EMPNO" }, added.TableObject.Columns.Select(c => c.Name));

            Click(editor, "btnIndexRename");
            GridControl grid = Get<GridControl>(editor, "gridcontrolIndex");
            grid.EditingControl.Text = "EMP_NAME_NO";
            Assert.True(grid.EndEdit());
            Application.DoEvents();

            TIndexObject stored = Assert.Single(FStore.Indexes);
            Assert.Equal("EMP_NAME_NO", stored.Name);
            Assert.Equal(new[] { "ENAME", "EMPNO" }, stored.TableObject.Columns.Select(c => c.Name));
            Assert.Equal("EMP_NAME_NO", editor.GetFocusedIndexOjbect().Name);
        }
    }
}
