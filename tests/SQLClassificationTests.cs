/*
 * These tests cover the SQL classification rules: the preference page's rule tree, the key
 * handling in its editors, the rules manager's XML round trips and templates, and the new-rule
 * dialog. LoadedPage rereads TParaComm and calls DefaultClassification before every new page, yet
 * a saved deletion survives that call. The UI tests host the page in a shown Form. They push keys
 * through the non-public ProcessDialogKey and ProcessDataGridViewKey methods, as the form would
 * route them, and pump messages with Application.DoEvents so the editors' events run.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using Quest.Tuning.Common;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.Oracle.Common.SQLClassification;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    public class SQLClassificationTests
    {
        static T Get<T>(object aOwner, string aField)
        {
            // This looks up a field on the runtime type only. An unknown name ends in a
            // NullReferenceException.
            return (T)aOwner.GetType().GetField(aField, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(aOwner);
        }

        static ucPrefCommonSC LoadedPage()
        {
            TParaComm.InitializeTParam();
            TParaComm.Instance.DefaultClassification();
            ucPrefCommonSC page = new ucPrefCommonSC();
            string message;
            Assert.True(page.LoadSetting(out message), message);
            return page;
        }

        static void Save(Quest.Tuning.Preferences.ucPrefBase aPage)
        {
            string message;
            // Saving requires a successful validation first.
            Assert.Equal(Quest.Tuning.Preferences.ValidateResult.Success, aPage.ValidateInput(out message));
            Assert.True(aPage.SaveSetting(out message), message);
        }

        [Fact]
        public void ADeletedRuleStaysDeletedAndRestoreDefaultsBringsItBack()
        {
            ucPrefCommonSC page = LoadedPage();
            // Restoring the defaults first makes the count independent of what earlier runs
            // stored.
            Get<Button>(page, "btnRestore").PerformClick();
            TreeList rules = Get<TreeList>(page, "trvRuleList");
            int count = rules.Nodes.Count;
            // The removed rule is remembered by ID, which is what the check after the reload
            // compares.
            TSCRule first = (TSCRule)rules.Nodes[0].Tag;
            rules.FocusedNode = rules.Nodes[0];
            Get<Button>(page, "btnDel").PerformClick();
            Save(page);

            ucPrefCommonSC again = LoadedPage();
            TreeList reloaded = Get<TreeList>(again, "trvRuleList");
            Assert.Equal(count - 1, reloaded.Nodes.Count);
            Assert.DoesNotContain(reloaded.Nodes.Cast<DevExpress.XtraTreeList.Nodes.TreeListNode>(), n => ((TSCRule)n.Tag).ID == first.ID);

            Get<Button>(again, "btnRestore").PerformClick();
            Save(again);
            // The expected rules are built from DefaultRules directly. Each rule's XML is sorted
            // before comparing, so rule order does not matter.
            TSCRulesManager defaults = new TSCRulesManager();
            defaults.LoadFromXml(TSCRulesManager.DefaultRules);
            Assert.Equal(defaults.Rules.Select(r => r.ToXml()).OrderBy(x => x),
                Get<TSCRulesManager>(LoadedPage(), "FRulesManager").Rules.Select(r => r.ToXml()).OrderBy(x => x));
        }

        /// <summary>
        /// Enter that ends a rule's rename keeps the focus on that rule; Escape in a rule's
        /// Classification editor, opened by a click with its list open or by F2 with it closed,
        /// after the keys changed its item, leaves the rule as it was.
        /// </summary>
        [Fact]
        public void EnterEndsARenameOnTheRenamedRuleAndEscapeInTheClassificationEditorKeepsTheClassification()
        {
            ucPrefCommonSC page = LoadedPage();
            using (Form host = new Form())
            {
                host.Controls.Add(page);
                host.Show();
                TreeList rules = Get<TreeList>(page, "trvRuleList");
                rules.FocusedNode = rules.Nodes[1];
                rules.FocusedColumn = Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(page, "colRuleName");
                rules.ShowEditor();
                rules.ActiveEditor.Text = "Renamed rule";
                // Keys go to the single DataGridView inside the tree, the control that handles its
                // editing.
                DataGridView grid = rules.Controls.OfType<DataGridView>().Single();
                MethodInfo dialogKey = typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic);
                // A true result means the grid handled Enter.
                Assert.True((bool)dialogKey.Invoke(grid, new object[] { Keys.Enter }));
                // DoEvents lets the messages posted while the editor closes run before the checks.
                Application.DoEvents();
                Assert.Null(rules.ActiveEditor);
                Assert.Same(rules.Nodes[1], rules.FocusedNode);
                // Enter commits the new name to the rule object itself.
                Assert.Equal("Renamed rule", ((TSCRule)rules.Nodes[1].Tag).Name);

                TSCRule rule = (TSCRule)rules.Nodes[2].Tag;
                TClassificationType before = rule.ClassificationType;
                rules.FocusedNode = rules.Nodes[2];
                rules.FocusedColumn = Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(page, "colClassification");
                rules.ShowEditor();
                ComboBox list = (ComboBox)rules.ActiveEditor;
                list.DroppedDown = true;
                // 1 - i swaps indices 0 and 1, so a list at 0 moves to 1 and the item always
                // changes.
                list.SelectedIndex = 1 - list.SelectedIndex;
                Application.DoEvents();
                // Escape with the list open cancels the edit. Both the rule and the displayed text
                // keep the old type.
                Assert.True((bool)dialogKey.Invoke(grid, new object[] { Keys.Escape }));
                Application.DoEvents();
                Assert.Null(rules.ActiveEditor);
                Assert.Equal(before, rule.ClassificationType);
                Assert.Equal(before.ToString(), rules.Nodes[2].GetDisplayText(Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(page, "colClassification")));

                // F2 opens the editor with its list closed, and gives it the keys.
                MethodInfo gridKey = typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic);
                // F2 opens the editor with the list closed, and the combo box must hold the focus.
                Assert.True((bool)gridKey.Invoke(grid, new object[] { new KeyEventArgs(Keys.F2) }));
                list = (ComboBox)rules.ActiveEditor;
                Assert.True(list.Focused);
                list.SelectedIndex = 1 - list.SelectedIndex;
                Application.DoEvents();
                Assert.True((bool)dialogKey.Invoke(grid, new object[] { Keys.Escape }));
                Application.DoEvents();
                // The second Escape also leaves the focus on the same rule.
                Assert.Same(rules.Nodes[2], rules.FocusedNode);
                Assert.Equal(before, rule.ClassificationType);
                Assert.Equal(before.ToString(), rules.Nodes[2].GetDisplayText(Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(page, "colClassification")));
            }
        }

        /// <summary>A rename to another rule's name is refused with a message box; the keys then stay with the name's editor.</summary>
        [Fact]
        public void ARefusedDuplicateNameLeavesTheKeysWithTheNameEditor()
        {
            ucPrefCommonSC page = LoadedPage();
            using (Form host = new Form())
            using (Timer closer = new Timer { Interval = 50 })
            {
                // A WinForms timer ticks on the UI thread even inside a message box's modal loop,
                // so it closes whatever modal form is open.
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        box.Close();
                };
                host.Controls.Add(page);
                host.Show();
                TreeList rules = Get<TreeList>(page, "trvRuleList");
                string name = ((TSCRule)rules.Nodes[0].Tag).Name;
                rules.FocusedNode = rules.Nodes[0];
                rules.FocusedColumn = Get<DevExpress.XtraTreeList.Columns.TreeListColumn>(page, "colRuleName");
                rules.ShowEditor();
                // The timer runs only around the text change whose validation shows the refusal
                // box.
                closer.Start();
                rules.ActiveEditor.Text = ((TSCRule)rules.Nodes[1].Tag).Name;
                closer.Stop();
                Application.DoEvents();

                // The refused name is not applied, so the rule keeps its old name.
                Assert.Equal(name, ((TSCRule)rules.Nodes[0].Tag).Name);
                // After the box closes, the focus goes back to the name editor.
                Assert.Same(rules.ActiveEditor, host.ActiveControl);
            }
        }

        [Fact]
        public void EveryRuleKindReadsBackWhatItWritesAndDescribesItsValues()
        {
            TSCRulesManager manager = new TSCRulesManager();
            manager.LoadFromXml(TSCRulesManager.DefaultRules);

            // The default rules cover 8 distinct rule types.
            Assert.Equal(8, manager.Rules.Select(r => r.Type).Distinct().Count());
            foreach (TSCRule rule in manager.Rules)
            {
                Assert.True(rule.IsValid, rule.ID);
                // Every description must contain a digit, because rule values are written into it.
                Assert.Matches(@"\d", rule.Description);
                // Building a rule from its own type and XML must give back the same XML.
                Assert.Equal(rule.ToXml(), manager.BuildRule(rule.Type, rule.ToXml()).ToXml());
            }
        }

        [Fact]
        public void ARuleIsMadeFromATemplateWithItsValueSetThroughTheDescriptionLink()
        {
            TSCRulesManager manager = new TSCRulesManager();
            manager.LoadFromXml(TSCRulesManager.DefaultRules);
            // The dialog's constructor that takes a rules manager is non-public, so it is reached
            // by reflection.
            ConstructorInfo create = typeof(frmSCNewRule).GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(TSCRulesManager) }, null);
            using (frmSCNewRule dialog = (frmSCNewRule)create.Invoke(new object[] { manager }))
            {
                ucSCRuleDescBrowser browser = Get<ucSCRuleDescBrowser>(dialog, "ucDescBrowser");
                WebBrowser page = Get<WebBrowser>(browser, "wbDesc");
                // OK stays disabled until a rule has been made.
                Assert.False(Get<Button>(dialog, "btnOK").Enabled);

                // Raising OnNavigating with this link name acts like a click on the template's
                // value link, which fills cboPopupList.
                typeof(WebBrowser).GetMethod("OnNavigating", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { new WebBrowserNavigatingEventArgs(new System.Uri("SCRule_SelectObjCount", System.UriKind.RelativeOrAbsolute), "") });
                DevExpress.XtraEditors.ComboBoxEdit list = Get<DevExpress.XtraEditors.ComboBoxEdit>(browser, "cboPopupList");
                string count = list.Properties.Items[0].ToString();
                // Choosing the first item sets the rule's value.
                list.SelectedIndex = 0;

                TSCRule rule = (TSCRule)typeof(frmSCNewRule).GetProperty("NewRule", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                Assert.Equal(TSCRuleTypes.R001, rule.Type);
                Assert.True(rule.IsValid);
                Assert.True(Get<Button>(dialog, "btnOK").Enabled);
                Assert.Contains(count, rule.Description);
                // A new rule takes its default name.
                Assert.Equal(rule.DefaultName, rule.Name);
            }
        }

        [Fact]
        public void ARuleNewFromATemplateIsIncompleteUntilItsValuesAreSetAndGetsAFreshID()
        {
            TSCRulesManager manager = new TSCRulesManager();
            manager.LoadFromXml(TSCRulesManager.DefaultRules);
            foreach (TSCRuleTemplate template in manager.Templates)
            {
                // An empty XML string builds a rule with no values set, so it is not valid.
                TSCRule rule = manager.BuildRule(template.Type, string.Empty);
                Assert.False(rule.IsValid, template.Type.ToString());
                manager.Add(rule);
                // Each added rule gets an ID that no other rule in the list shares.
                Assert.Single(manager.Rules, r => r.ID == rule.ID);
            }
            Assert.True(manager.RuleNameExists(manager.Rules[0].Name));
        }
    }
}
