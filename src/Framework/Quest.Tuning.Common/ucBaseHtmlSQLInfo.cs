using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// Base of the panes that show a statement's information as HTML pages. LoadHtmlSQLInfo gives
    /// the pages and the XSLT template that turns each page's XML into HTML; GenerateHtmlSQLInfo
    /// writes, in SourceLocation, each page's XML (PageId.xml), its HTML (PageId.htm, with links to
    /// the other pages) and the pictures the pages name, and shows the active page in the pane's
    /// WebBrowser.
    /// </summary>
    public class ucBaseHtmlSQLInfo : UserControl
    {
        private const string C_Resources = "Resources";
        private const string C_Icon = "Icon";
        private const string C_Pages = "Pages";
        private const string C_Page = "Page";
        private const string C_HtmlExt = ".htm";
        private const string C_XmlExt = ".xml";
        private const string C_IconExt = ".png";

        private WebBrowser FBrowser;
        private string FTemplate;
        private string FStyle;
        private List<THtmlPage> FPages;
        private int FActivePage;
        private string FSourceLocation = string.Empty;
        private readonly List<THtmlPageIcon> FIcons = new List<THtmlPageIcon>();

        public ucBaseHtmlSQLInfo()
        {
            FBrowser = new WebBrowser();
            FBrowser.Dock = DockStyle.Fill;
            FBrowser.AllowWebBrowserDrop = false;
            FBrowser.IsWebBrowserContextMenuEnabled = false;
            FBrowser.Navigating += new WebBrowserNavigatingEventHandler(FBrowser_Navigating);
            Controls.Add(FBrowser);
        }

        /// <summary>
        /// True once the pages and their template are given.
        /// </summary>
        public bool IsLoadedSQLInfo
        {
            get { return FPages != null; }
        }

        /// <summary>
        /// The folder the pages' files are written to.
        /// </summary>
        public string SourceLocation
        {
            get { return FSourceLocation; }
            set { FSourceLocation = value ?? string.Empty; }
        }

        /// <summary>
        /// Gives the pages to show, the XSLT template that makes their HTML, a style sheet (CSS
        /// text, may be empty) put in each page's head, and the page shown first.
        /// </summary>
        protected void LoadHtmlSQLInfo(string aTemplate, string aStyle, List<THtmlPage> aPages, int aActivePage)
        {
            FTemplate = aTemplate;
            FStyle = aStyle ?? string.Empty;
            FPages = aPages ?? new List<THtmlPage>();
            FActivePage = aActivePage;
        }

        /// <summary>
        /// Takes the pages' new XML and writes and shows the pages anew.
        /// </summary>
        public virtual void UpdateAndGenerateHtml(string pageFilenamePrefix, List<THtmlPage> aUpdateXMLPages)
        {
            UpdateHtmlSQLXML(aUpdateXMLPages);
            GenerateHtmlSQLInfo();
        }

        /// <summary>
        /// The file the HTML of the page with id aPageId is written to.
        /// </summary>
        public string HtmlFileOf(string aPageId)
        {
            return Path.Combine(FSourceLocation, aPageId + C_HtmlExt);
        }

        /// <summary>
        /// Keeps the pictures for the next GenerateHtmlSQLInfo and returns the Icon elements that
        /// name their files (&lt;Icon Name="Simple" File="Simple.png"/&gt;), for AppendResources.
        /// </summary>
        protected XmlNodeList SetIconXMLNode(List<THtmlPageIcon> aIcons)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement resources = doc.CreateElement(C_Resources);
            doc.AppendChild(resources);
            foreach (THtmlPageIcon icon in aIcons)
            {
                XmlElement node = doc.CreateElement(C_Icon);
                node.SetAttribute("Name", icon.IconFileName);
                node.SetAttribute("File", icon.IconFileName + C_IconExt);
                resources.AppendChild(node);
                FIcons.RemoveAll(delegate(THtmlPageIcon kept) { return kept.IconFileName == icon.IconFileName; });
                FIcons.Add(icon);
            }
            return resources.ChildNodes;
        }

        /// <summary>
        /// Adds the nodes, inside one Resources element, as the last child of aXML's root element.
        /// </summary>
        protected void AppendResources(XmlNodeList aNodes, ref string aXML)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(aXML);
            XmlElement resources = doc.CreateElement(C_Resources);
            foreach (XmlNode node in aNodes)
            {
                resources.AppendChild(doc.ImportNode(node, true));
            }
            doc.DocumentElement.AppendChild(resources);
            aXML = doc.DocumentElement.OuterXml;
        }

        /// <summary>
        /// Gives each loaded page the XML of the page of the same id in aPages; pages not loaded
        /// are left out.
        /// </summary>
        protected void UpdateHtmlSQLXML(List<THtmlPage> aPages)
        {
            if (FPages == null || aPages == null)
                return;
            foreach (THtmlPage page in aPages)
            {
                THtmlPage loaded = FPages.Find(delegate(THtmlPage p) { return p.PageId == page.PageId; });
                if (loaded != null)
                    loaded.XmlDoc = page.XmlDoc;
            }
        }

        /// <summary>
        /// Writes every page's XML and HTML and the pictures into SourceLocation and shows the
        /// active page.
        /// </summary>
        protected void GenerateHtmlSQLInfo()
        {
            if (FPages == null || FPages.Count == 0)
                return;
            Directory.CreateDirectory(FSourceLocation);
            foreach (THtmlPageIcon icon in FIcons)
            {
                if (icon.IconFile != null)
                    icon.IconFile.Save(Path.Combine(FSourceLocation, icon.IconFileName + C_IconExt), ImageFormat.Png);
            }
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader templateReader = XmlReader.Create(new StringReader(FTemplate)))
            {
                transform.Load(templateReader);
            }
            foreach (THtmlPage page in FPages)
            {
                File.WriteAllText(Path.Combine(FSourceLocation, page.PageId + C_XmlExt), page.XmlDoc, Encoding.UTF8);
                File.WriteAllText(HtmlFileOf(page.PageId), MakeHtml(transform, page), Encoding.UTF8);
            }
            int active = FActivePage >= 0 && FActivePage < FPages.Count ? FActivePage : 0;
            FBrowser.Navigate(new Uri(HtmlFileOf(FPages[active].PageId)));
        }

        /// <summary>
        /// The page's HTML: its XML, with a Pages element listing every page (the one shown marked
        /// Current), run through the template; the style sheet goes in the head.
        /// </summary>
        private string MakeHtml(XslCompiledTransform aTransform, THtmlPage aPage)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(string.IsNullOrEmpty(aPage.XmlDoc) ? "<NO_DATA />" : aPage.XmlDoc);
            XmlElement pages = doc.CreateElement(C_Pages);
            foreach (THtmlPage page in FPages)
            {
                XmlElement node = doc.CreateElement(C_Page);
                node.SetAttribute("Title", page.PageTile);
                node.SetAttribute("File", page.PageId + C_HtmlExt);
                node.SetAttribute("Current", page == aPage ? "True" : "False");
                pages.AppendChild(node);
            }
            doc.DocumentElement.AppendChild(pages);
            StringBuilder sb = new StringBuilder();
            using (StringWriter writer = new StringWriter(sb))
            {
                aTransform.Transform(doc, null, writer);
            }
            string html = sb.ToString();
            if (FStyle.Length > 0)
                html = html.Replace("</head>", "<style>" + FStyle + "</style></head>");
            return html;
        }

        /// <summary>
        /// A link to another page of the pane shows that page; links elsewhere are not followed.
        /// </summary>
        private void FBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (FPages == null || e.Url == null || !e.Url.IsFile)
                return;
            int index = FPages.FindIndex(delegate(THtmlPage p) { return string.Equals(Path.GetFullPath(HtmlFileOf(p.PageId)), Path.GetFullPath(e.Url.LocalPath), StringComparison.OrdinalIgnoreCase); });
            if (index < 0)
                e.Cancel = true;
            else
                FActivePage = index;
        }
    }
}
