/*
 * Supplies the job-status pictures as Bitmap properties read by key from an embedded resource set.
 * The reads go through one ResourceManager that is created on first use and then reused, the same
 * pattern the text resources follow.
 */
namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// The pictures of a job's status, from rcStatusImage.resx.
    /// </summary>
    public class rcStatusImage
    {
        private static global::System.Resources.ResourceManager resourceMan;

        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Quest.Tuning.Oracle.Common.rcStatusImage", typeof(rcStatusImage).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// GetObject gives null for a missing key, and the cast then yields null; an entry that
        /// exists but is not a Bitmap makes the cast throw InvalidCastException.
        /// </summary>
        public static System.Drawing.Bitmap qso_working { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_working"); } }
        public static System.Drawing.Bitmap qso_completed { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_completed"); } }
        public static System.Drawing.Bitmap qso_review { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_review"); } }
        public static System.Drawing.Bitmap qso_Stopped { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_Stopped"); } }
        public static System.Drawing.Bitmap qso_aborting { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_aborting"); } }
        public static System.Drawing.Bitmap qso_aborted { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_aborted"); } }
        public static System.Drawing.Bitmap qso_workingNotAnimate { get { return (System.Drawing.Bitmap)ResourceManager.GetObject("qso_workingNotAnimate"); } }
    }
}
