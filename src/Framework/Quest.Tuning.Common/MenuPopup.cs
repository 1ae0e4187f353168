namespace Quest.Tuning.Common
{
    /// <summary>
    /// Which entries the product's text popup menu offers: open, undo and redo, copy, cut, paste,
    /// delete, select all, save and print.
    /// </summary>
    public class MenuPopup
    {
        public bool ShowOpenButton { get; set; } = true;
        public bool ShowUndoRedoButton { get; set; } = true;
        public bool ShowCopyButton { get; set; } = true;
        public bool ShowCutButton { get; set; } = true;
        public bool ShowPasteButton { get; set; } = true;
        public bool ShowDeleteButton { get; set; } = true;
        public bool ShowSelectAllButton { get; set; } = true;
        public bool ShowSaveButton { get; set; } = true;
        public bool ShowPrintButton { get; set; } = true;
    }
}
