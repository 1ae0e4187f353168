using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Quest.Tuning.Common.DevExpressCtrls;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The product's wizard form: its pages (controls added with AddPage) are shown one at a
    /// time, with Back, Next, Finish and Cancel. Finish closes the wizard with OK when
    /// OnFinishing accepts, Cancel closes it with Cancel.
    /// </summary>
    public class frmWizardUI : BaseXtraForm
    {
        private readonly List<Control> FPages = new List<Control>();
        private readonly List<string> FTitles = new List<string>();
        private readonly Panel FPageArea = new Panel();
        private readonly Label FTitle = new Label();
        private int FPageIndex = -1;

        protected readonly DevExpressSimpleButton btnBack = new DevExpressSimpleButton();
        protected readonly DevExpressSimpleButton btnNext = new DevExpressSimpleButton();
        protected readonly DevExpressSimpleButton btnFinish = new DevExpressSimpleButton();
        protected readonly DevExpressSimpleButton btnCancel = new DevExpressSimpleButton();

        public frmWizardUI()
        {
            BuildWizardFrame();
        }

        /// <summary>The pages in the order they are shown.</summary>
        public IList<Control> Pages
        {
            get { return FPages.AsReadOnly(); }
        }

        /// <summary>The index of the page shown; -1 before a page is added.</summary>
        public int PageIndex
        {
            get { return FPageIndex; }
            set { ShowPage(value); }
        }

        public Control CurrentPage
        {
            get { return FPageIndex < 0 ? null : FPages[FPageIndex]; }
        }

        /// <summary>Adds a page with the title shown above it; the first page is shown at once.</summary>
        public void AddPage(Control aPage, string aTitle)
        {
            aPage.Dock = DockStyle.Fill;
            aPage.Visible = false;
            FPages.Add(aPage);
            FTitles.Add(aTitle ?? string.Empty);
            FPageArea.Controls.Add(aPage);
            if (FPageIndex < 0)
                ShowPage(0);
            else
                UpdateButtons();
        }

        public void Back()
        {
            if (FPageIndex > 0)
                ShowPage(FPageIndex - 1);
        }

        /// <summary>Moves to the next page when OnLeavingPage accepts the page shown.</summary>
        public void Next()
        {
            if (FPageIndex < FPages.Count - 1 && OnLeavingPage(CurrentPage))
                ShowPage(FPageIndex + 1);
        }

        public void Finish()
        {
            if (OnFinishing())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        public void Cancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>Whether the wizard may move on from aPage; by default it may.</summary>
        protected virtual bool OnLeavingPage(Control aPage)
        {
            return true;
        }

        /// <summary>Called after aPage is shown; by default nothing is done.</summary>
        protected virtual void OnPageShown(Control aPage)
        {
        }

        /// <summary>Whether the wizard may finish; by default it may.</summary>
        protected virtual bool OnFinishing()
        {
            return true;
        }

        private void ShowPage(int aIndex)
        {
            if (aIndex < 0 || aIndex >= FPages.Count)
                return;
            if (FPageIndex >= 0)
                FPages[FPageIndex].Visible = false;
            FPageIndex = aIndex;
            FPages[aIndex].Visible = true;
            FTitle.Text = FTitles[aIndex];
            UpdateButtons();
            OnPageShown(FPages[aIndex]);
        }

        private void UpdateButtons()
        {
            btnBack.Enabled = FPageIndex > 0;
            btnNext.Enabled = FPageIndex < FPages.Count - 1;
            btnFinish.Enabled = FPages.Count > 0;
        }

        private void BuildWizardFrame()
        {
            SuspendLayout();
            FTitle.Dock = DockStyle.Top;
            FTitle.Height = 32;
            FTitle.Padding = new Padding(8, 0, 0, 0);
            FTitle.TextAlign = ContentAlignment.MiddleLeft;
            FTitle.Font = new Font(Font, FontStyle.Bold);
            FPageArea.Dock = DockStyle.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 36;
            buttons.Padding = new Padding(4);
            btnCancel.Text = "Cancel";
            btnFinish.Text = "Finish";
            btnNext.Text = "Next >";
            btnBack.Text = "< Back";
            btnCancel.Click += (sender, e) => Cancel();
            btnFinish.Click += (sender, e) => Finish();
            btnNext.Click += (sender, e) => Next();
            btnBack.Click += (sender, e) => Back();
            buttons.Controls.AddRange(new Control[] { btnCancel, btnFinish, btnNext, btnBack });
            Controls.Add(FPageArea);
            Controls.Add(FTitle);
            Controls.Add(buttons);
            CancelButton = btnCancel;
            UpdateButtons();
            ResumeLayout(false);
        }
    }
}
