/*
 * A WinForms user control that shows SQL information as HTML built from two XML pages,
 * Classification and Conversion, and picks its transform template by a workload flag.
 * UpdateAndGenerateHtml first registers both pages through SetHtmlSQLInfo, which acts only while
 * base.IsLoadedSQLInfo is false. When the classification page has data, it adds four
 * classification icons to that page's XML, then gives all pages to the base class to update and
 * render. Key presses go to OnProcessCmdKeys subscribers before normal handling.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.ComponentModel;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Preferences;
namespace Quest.Tuning.Oracle.Common
{
    public class ucHtmlSQLInfo : ucBaseHtmlSQLInfo
    {
        /// <summary>
        /// Each name is appended to a page prefix to build a page id, so prefix "Q1" gives
        /// "Q1Classification".
        /// </summary>
        public enum HtmlPageID
        {
            Classification = 0,
            Conversion = 1,
            PARepository = 2
        }

        /// <summary>
        /// Subscribers receive a copy of the message and cannot change the value that ProcessCmdKey
        /// returns.
        /// </summary>
        public delegate void voidMessageKeys(Message msg, Keys keyData);

        public event voidMessageKeys OnProcessCmdKeys;

        private IContainer components;

        /// <summary>
        /// Defaults to false, so the standard template is used unless ForSQLWorkload is set before
        /// the first update.
        /// </summary>
        bool FForSQLWorkload = false;
        public bool ForSQLWorkload
        {
            set 
            {
                FForSQLWorkload = value;
            }
        }


        string FTransformTemplate = null;
        /// <summary>
        /// The flag is read again on every get, and the result overwrites FTransformTemplate, so
        /// the cached field only holds the last value returned.
        /// </summary>
        private string TransformTemplate
        {
            get
            {
                if (FForSQLWorkload)
                {
                    FTransformTemplate = rcSQL.SQLWorkloadTransformTemplate;
                }
                else
                {
                    FTransformTemplate = rcSQL.TransformTemplate;
                }
                return FTransformTemplate;
            }
        }

        private List<THtmlPage> FHtmlPageList = new List<THtmlPage>();
        public ucHtmlSQLInfo()
        {
            InitializeComponent();
        }


        private void SetHtmlSQLInfo(string pageFilenamePrefix)
        {
            if (!base.IsLoadedSQLInfo)
            {
                string htmFile = TransformTemplate;              
                string applicationDirectory = string.Empty;
                // A non-empty registry path wins, and the application data folder is the fallback.
                if (!string.IsNullOrEmpty(TCommon.GetApplicationPathFromRegedit()))
                    applicationDirectory = TCommon.GetApplicationPathFromRegedit();
                else
                    applicationDirectory = TCommon.GetApplicationData();

                // "Temp" is joined with no separator, so a directory "D:\Data\" gives
                // "D:\Data\Temp".
                string fileLocation = string.Format("{0}Temp", applicationDirectory);

                THtmlPage xmlPage = null;
                xmlPage = new THtmlPage(pageFilenamePrefix + HtmlPageID.Classification.ToString());
                xmlPage.PageTile = rsOracleCommon.Classification;
                FHtmlPageList.Add(xmlPage);
                xmlPage = new THtmlPage(pageFilenamePrefix + HtmlPageID.Conversion.ToString());
                xmlPage.PageTile = rsOracleCommon.Conversion;
                FHtmlPageList.Add(xmlPage);
                LoadHtmlSQLInfo(htmFile, "", FHtmlPageList, 0);
                base.SourceLocation = fileLocation;
            }

        }


        public override void UpdateAndGenerateHtml(string pageFilenamePrefix, List<THtmlPage> aUpdateXMLPages)
        {

            SetHtmlSQLInfo(pageFilenamePrefix);
            List<THtmlPageIcon> xmlPageIconList = new List<THtmlPageIcon>();

            // The id must match exactly; -1 means there is no classification page in this update,
            // so no icons are added.
            int idx = aUpdateXMLPages.FindIndex(page => page.PageId == pageFilenamePrefix + HtmlPageID.Classification.ToString());
            if (idx != -1)
            {
                string classificationXML = aUpdateXMLPages[idx].XmlDoc;
                // Only this exact string counts as empty, so any other spelling is treated as
                // data.
                if (classificationXML != "<NO_DATA />")
                {
                    THtmlPageIcon pageIcon = null;

                    pageIcon = new THtmlPageIcon();
                    pageIcon.IconFile = rcSQL.qso_SQLClassificationSimple;
                    pageIcon.IconFileName = "Simple";
                    xmlPageIconList.Add(pageIcon);

                    pageIcon = new THtmlPageIcon();
                    pageIcon.IconFile = rcSQL.qso_SQLClassificationComplex;
                    pageIcon.IconFileName = "Complex";
                    xmlPageIconList.Add(pageIcon);

                    pageIcon = new THtmlPageIcon();
                    pageIcon.IconFile = rcSQL.qso_SQLClassificationProblematic;
                    pageIcon.IconFileName = "Problematic";
                    xmlPageIconList.Add(pageIcon);

                    pageIcon = new THtmlPageIcon();
                    pageIcon.IconFile = rcSQL.qso_SQLClassificationInvalid;
                    pageIcon.IconFileName = "Invalid";
                    xmlPageIconList.Add(pageIcon);

                    XmlNodeList htmlNodeList = SetIconXMLNode(xmlPageIconList);
                    // Strings cannot be changed in place, so the ref parameter returns a new
                    // string, which must be stored back on the page.
                    AppendResources(htmlNodeList, ref classificationXML);
                    aUpdateXMLPages[idx].XmlDoc = classificationXML;
                }
            }

            // The page XML is updated before the HTML is generated, so the output shows the
            // appended icons.
            UpdateHtmlSQLXML(aUpdateXMLPages);
            GenerateHtmlSQLInfo();
            
        }

        protected override bool ProcessCmdKey(ref Message msg,
                                                        Keys keyData)
        {
            if (OnProcessCmdKeys != null)
                OnProcessCmdKeys(msg, keyData);

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

    }
}
