namespace Quest.Tuning.Common
{
    /// <summary>
    /// A link shown in a DevExpressRichTextEdit: the text shown and what the link stands for.
    /// </summary>
    public class RichEditLink
    {
        public RichEditLink(string aText, string aLink)
        {
            Text = aText ?? string.Empty;
            Link = aLink ?? string.Empty;
        }

        public string Text { get; private set; }

        /// <summary>
        /// Handed to LinkClicked after the shown text and '#'; only the text is handed when empty.
        /// </summary>
        public string Link { get; private set; }
    }
}
