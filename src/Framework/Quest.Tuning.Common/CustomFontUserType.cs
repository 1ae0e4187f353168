namespace Quest.Tuning.Common
{
    /// <summary>
    /// The kinds of text whose font the user can choose; CustomFontUtil keeps one font per kind.
    /// </summary>
    public enum CustomFontUserType
    {
        ApplicationGridView,
        ApplicationText,
        AsParentFont,
        BaselineStatisticsGridOption,
        ContentControl,
        DataGrid,
        Forms,
        Grid,
        GridInGrid,
        GridView,
        LabelAndMessageBox,
        LookUpEdit,
        Maintenance,
        ResultGrids,
        SpecialConnectionDialog,
        SQLEditor,
        SQLText,
        SQLTuningAdvisor,
        TestSQLText,
        TextDefault
    }
}
