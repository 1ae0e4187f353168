using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Quest.Tuning.Common.CommonUserCtrls
{
    /// <summary>
    /// A drop-down of the languages the product offers. lkpLanguage.EditValue is the chosen
    /// language as a culture name (e.g. "en-US"); DisplayLanguages chooses which are listed.
    /// </summary>
    public class ucLanguageSelector : BaseXtraUserControl
    {
        /// <summary>
        /// Which languages the drop-down lists: every one while All is set, otherwise English,
        /// Simplified Chinese and those whose flag is set.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public class LanguageDropDownOptions
        {
            [DefaultValue(true)]
            public bool All { get; set; } = true;

            [DefaultValue(true)]
            public bool Japanese { get; set; } = true;

            [DefaultValue(true)]
            public bool Korean { get; set; } = true;
        }

        /// <summary>
        /// One entry of the drop-down.
        /// </summary>
        private sealed class TLanguage
        {
            public TLanguage(string aName, string aCaption)
            {
                Name = aName;
                Caption = aCaption;
            }

            public string Name { get; private set; }
            public string Caption { get; private set; }
        }

        public LookUpEdit lkpLanguage;
        private LanguageDropDownOptions FDisplayLanguages = new LanguageDropDownOptions();

        public ucLanguageSelector()
        {
            lkpLanguage = new LookUpEdit();
            lkpLanguage.Name = "lkpLanguage";
            lkpLanguage.Dock = DockStyle.Fill;
            lkpLanguage.Properties.DisplayMember = "Caption";
            lkpLanguage.Properties.ValueMember = "Name";
            SuspendLayout();
            Controls.Add(lkpLanguage);
            Size = new System.Drawing.Size(200, lkpLanguage.Height);
            ResumeLayout(false);
            FillLanguages();
        }

        /// <summary>
        /// Setting it lists the languages anew; the chosen value stays.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LanguageDropDownOptions DisplayLanguages
        {
            get { return FDisplayLanguages; }
            set
            {
                FDisplayLanguages = value ?? new LanguageDropDownOptions();
                FillLanguages();
            }
        }

        private void FillLanguages()
        {
            List<TLanguage> languages = new List<TLanguage>();
            languages.Add(new TLanguage("en-US", "English"));
            languages.Add(new TLanguage("zh-CN", "Chinese (Simplified)"));
            if (FDisplayLanguages.All || FDisplayLanguages.Japanese)
                languages.Add(new TLanguage("ja-JP", "Japanese"));
            if (FDisplayLanguages.All || FDisplayLanguages.Korean)
                languages.Add(new TLanguage("ko-KR", "Korean"));
            lkpLanguage.Properties.DataSource = languages;
        }
    }
}
