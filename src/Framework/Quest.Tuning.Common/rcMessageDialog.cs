/*
 * Gives typed access to localised message strings. Each static property looks up its key through
 * one shared ResourceManager, which is created on first use and finds the embedded resource by its
 * base name. Since no culture is passed, each lookup uses the current UI culture, and strings are
 * fetched anew on every read, so a culture change shows on the next access. The property names are
 * the resource keys themselves.
 */
namespace Quest.Tuning.Common
{
    /// <summary>
    /// The message texts of the product's dialogs, from rcMessageDialog.resx.
    /// </summary>
    public class rcMessageDialog
    {
        /// <summary>
        /// Null until ResourceManager is first read; afterwards the same instance is reused.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Common.rcMessageDialog", typeof(rcMessageDialog).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetString returns null when a key is absent from the resources.
        /// </summary>
        public static string CanTConnectToRemoteServer { get { return ResourceManager.GetString("CanTConnectToRemoteServer"); } }
        public static string Error { get { return ResourceManager.GetString("Error"); } }
        public static string ErrorAtTSessionParameterPropertiesToStrHasAUnhandleParameter0 { get { return ResourceManager.GetString("ErrorAtTSessionParameterPropertiesToStrHasAUnhandleParameter0"); } }
        public static string ErrorAtUcSessionParametersDefineSessionParametersADBAccessHelperParamaterCannotBeNull { get { return ResourceManager.GetString("ErrorAtUcSessionParametersDefineSessionParametersADBAccessHelperParamaterCannotBeNull"); } }
        public static string IntToBoolErrorValueInputMustBe0Or1 { get { return ResourceManager.GetString("IntToBoolErrorValueInputMustBe0Or1"); } }
        public static string KeyDoesNotExist { get { return ResourceManager.GetString("KeyDoesNotExist"); } }
        public static string LoadSettingShouldBeImplementByChild { get { return ResourceManager.GetString("LoadSettingShouldBeImplementByChild"); } }
        public static string MalformedPASVReply0 { get { return ResourceManager.GetString("MalformedPASVReply0"); } }
        public static string MessageDialog { get { return ResourceManager.GetString("MessageDialog"); } }
        public static string NoSuchKey { get { return ResourceManager.GetString("NoSuchKey"); } }
        public static string OutOfBound { get { return ResourceManager.GetString("OutOfBound"); } }
        public static string SaveSettingShouldBeImplementByChild { get { return ResourceManager.GetString("SaveSettingShouldBeImplementByChild"); } }
        public static string UnhandleTIndexControlDisplayModeModeAtRefreshDisplayUIStyleValueIs0 { get { return ResourceManager.GetString("UnhandleTIndexControlDisplayModeModeAtRefreshDisplayUIStyleValueIs0"); } }
    }
}
