namespace Quest.Tuning.Common
{
    /// <summary>
    /// File dialog filters of the product.
    /// </summary>
    public static class TFileActions
    {
        public const string FilterAll = "All files (*.*)|*.*";
        public const string FilterSql = "SQL files (*.sql)|*.sql";
        public const string FilterTxt = "Text files (*.txt)|*.txt";
        public const string FilterProCobol = "Pro*COBOL files (*.pco)|*.pco";
        public const string FilterCob = "COBOL files (*.cob)|*.cob";
        public const string FilterCbl = "COBOL files (*.cbl)|*.cbl";

        /// <summary>
        /// SQL, text and all files, SQL chosen first.
        /// </summary>
        public const string FilterAllTxtSql = FilterSql + "|" + FilterTxt + "|" + FilterAll;
    }
}
