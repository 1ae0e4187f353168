namespace Quest.Tuning.Common.Business.DebugLog
{
    /// <summary>
    /// The area of the product a debug log line comes from.
    /// </summary>
    public enum LogCategory
    {
        Application,
        BaseMembershipFunction,
        CONLog,
        FileOp,
        General,
        Help,
        MethodEntryExit,
        Orabmf,
        OtherMessages,
        PLAN_794,
        PreferenceDebugUC,
        Preferences,
        ProductAppSpecific,
        TCONFIG,
        TEMP,
        TQPIProcessor,
        TraceInfo,
        Tuning,
        UI
    }
}
