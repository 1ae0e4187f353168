namespace Quest.Tuning.Preferences
{
    /// <summary>
    /// What a preferences page's ValidateInput says of its input.
    /// </summary>
    public enum ValidateResult
    {
        Success,
        Fail,
        /// <summary>
        /// The input stands, but the user chose not to apply the preferences.
        /// </summary>
        CancelPreferencesUpdate
    }
}
