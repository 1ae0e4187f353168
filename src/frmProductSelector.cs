/*
 * Builds its list dialog in code, fills it through AddProductToList and reports the choice in its
 * public fields. List rows follow the order of the products given. OK or a double click on a row
 * stores the selected row and closes with DialogResult.OK. Cancel closes without touching
 * intSelectedIndex.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Quest.Tuning.Common;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Chooses which installed copy of the product starts from the shared launcher. strRegValue
    /// preselects the product with that ID; intSelectedIndex is the chosen row, -1 for none.
    /// </summary>
    public class frmProductSelector : BaseXtraForm
    {
        /// <summary>
        /// Compared only while AddProductToList runs, so it must be set before that call to have
        /// any effect.
        /// </summary>
        public string strRegValue = "-1";
        /// <summary>
        /// Stays -1 on Cancel. OK runs Accept without checking for a selection, so it can also
        /// store -1 when no row is selected.
        /// </summary>
        public int intSelectedIndex = -1;

        private readonly ListBoxControl lstProducts = new ListBoxControl();
        private readonly List<ProductInfoRec> FProducts = new List<ProductInfoRec>();

        public frmProductSelector()
        {
            Text = "Launch Product";
            Icon = TCommon.GetProductIcon();
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 240);

            lstProducts.Dock = DockStyle.Fill;
            // The guard ignores double clicks that land off any row, where SelectedIndex is -1.
            lstProducts.DoubleClick += (s, e) => { if (lstProducts.SelectedIndex >= 0) Accept(); };

            DevExpressSimpleButton btnOK = new DevExpressSimpleButton { Text = "OK" };
            // Only Cancel has a DialogResult. OK closes through Accept so that the index is stored
            // before the form closes.
            DevExpressSimpleButton btnCancel = new DevExpressSimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
            btnOK.Click += (s, e) => Accept();
            // Right-to-left flow puts the first control added, Cancel, at the right edge, with OK
            // to its left.
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOK);
            Controls.Add(lstProducts);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// Lists the products, in the order given, and selects the one strRegValue names.
        /// </summary>
        public void AddProductToList(List<ProductInfoRec> aProducts)
        {
            foreach (ProductInfoRec product in aProducts)
            {
                FProducts.Add(product);
                lstProducts.Items.Add(string.Format("{0} {1} ({2})", product.strProductName, product.strVersion, product.strInstallPath));
                // If several products share the ID, the last one listed stays selected.
                if (product.strProductID == strRegValue)
                    lstProducts.SelectedIndex = lstProducts.Items.Count - 1;
            }
        }

        private void Accept()
        {
            intSelectedIndex = lstProducts.SelectedIndex;
            // Setting DialogResult on a form shown modally closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
