/*
 * Holds the single shared grid text, NULL, read on each access through a lazily created
 * ResourceManager for the current UI culture.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Texts shared by the library's grids, from rcCommon.resx.
    /// </summary>
    public class rcCommon
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rcCommon", typeof(rcCommon).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// NULL is an ordinary identifier in C#; only lowercase null is a keyword.
        /// </summary>
        public static string NULL { get { return ResourceManager.GetString("NULL"); } }
    }
}
