namespace Quest.Tuning.Common
{
    /// <summary>
    /// One page of an HTML information pane: its id (also the name of its files), its title and
    /// the XML document the pane's template turns into the page's HTML.
    /// </summary>
    public class THtmlPage
    {
        private string FPageId;
        private string FPageTile;
        private string FXmlDoc;

        public THtmlPage(string aPageId)
        {
            FPageId = aPageId;
            FPageTile = aPageId;
            FXmlDoc = string.Empty;
        }

        public string PageId
        {
            get { return FPageId; }
        }

        /// <summary>
        /// The page's title, shown in the pane's links to it.
        /// </summary>
        public string PageTile
        {
            get { return FPageTile; }
            set { FPageTile = value; }
        }

        public string XmlDoc
        {
            get { return FXmlDoc; }
            set { FXmlDoc = value; }
        }
    }
}
