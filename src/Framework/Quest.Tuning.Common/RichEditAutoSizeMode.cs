namespace Quest.Tuning.Common
{
    /// <summary>
    /// How a DevExpressRichTextEdit sizes itself to its text.
    /// </summary>
    public enum RichEditAutoSizeMode
    {
        /// <summary>The size is left as set.</summary>
        None,
        /// <summary>The width follows the longest line.</summary>
        Horizontal,
        /// <summary>The height grows to show every line, and never shrinks.</summary>
        GrowOnly
    }
}
