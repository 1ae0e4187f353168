/*
 * Exposes four add-scan-job messages as static properties. Each one is looked up by key through
 * one lazily created ResourceManager, so the text follows the current UI culture.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The messages of the add-scan-job pages, from rcAddJobCommon.resx.
    /// </summary>
    public class rcAddJobCommon
    {
        /// <summary>
        /// Null until ResourceManager is first read, then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rcAddJobCommon", typeof(rcAddJobCommon).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The Description and Msg pairs cover the same two cases, an empty folder and a subfolder,
        /// under separate keys.
        /// </summary>
        public static string DescriptionFolderIsEmpty { get { return ResourceManager.GetString("DescriptionFolderIsEmpty"); } }
        public static string DescriptionInSubDir { get { return ResourceManager.GetString("DescriptionInSubDir"); } }
        public static string MsgFolderIsEmpty { get { return ResourceManager.GetString("MsgFolderIsEmpty"); } }
        public static string MsgInSubDir { get { return ResourceManager.GetString("MsgInSubDir"); } }
    }
}
