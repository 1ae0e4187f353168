namespace Quest.Tuning.Common
{
    /// <summary>
    /// The line drawn under the text of a link.
    /// </summary>
    public enum TFontLineStyle
    {
        None,
        Underline
    }
}
