/*
 * Serves the library's bitmaps from this assembly's own resource set, which is read through a
 * ResourceManager created on first use.
 */
namespace Quest.Tuning.Oracle.Common.Properties
{
    /// <summary>
    /// The library's own resources: its pictures, and through rcConnection the connection texts
    /// that the connection screens read under this name.
    /// </summary>
    public class Resources : rcConnection
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        /// <summary>
        /// The new modifier hides rcConnection's ResourceManager, so only calls made through
        /// Resources reach this resource set.
        /// </summary>
        public static new global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built on the first read and reused by every image property after that.
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject returns null for a missing name, and the cast then gives null.
        /// </summary>
        public static System.Drawing.Bitmap qso_QSOOMigration { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_QSOOMigration"); } }
        public static System.Drawing.Bitmap qso_Edit { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_Edit"); } }
        public static System.Drawing.Bitmap qso_open { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_open"); } }
    }
}
