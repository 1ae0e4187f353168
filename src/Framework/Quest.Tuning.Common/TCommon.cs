/*
 * Gathers static helpers shared across the product. It gives version strings read from this
 * assembly's version and per-user data folder paths built from that version. It also gives
 * invariant-culture text forms for dates and doubles, plus WinForms font and layout helpers. The
 * user's chosen data folder is not known here: it is asked for through OnGetApplicationPath, and
 * callers fall back to the roaming default when no handler answers or the answer is empty. Folder
 * paths carry a trailing separator, so the relative folder constants can be appended directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// A parameterless callback returning a string, used as the type of OnGetApplicationPath.
    /// </summary>
    public delegate string delegate_String();

    /// <summary>
    /// The product's editions.
    /// </summary>
    public enum ApplicationType
    {
        Released,
        Trial,
        Beta,
        /// <summary>
        /// The aliases share the values of the three base members, so a comparison cannot tell
        /// DesktopProd from Released or Production.
        /// </summary>
        Production = Released,
        DesktopProd = Released,
        DesktopTrial = Trial,
        DesktopBeta = Beta
    }

    /// <summary>
    /// Product-wide helpers: the product's name, version and folders, the culture-independent
    /// text forms of numbers and dates that the settings and job XML keep, and layout helpers.
    /// </summary>
    public static partial class TCommon
    {
        /// <summary>
        /// Gives a four-digit year, month and day, a literal T, 24-hour time and three fractional
        /// digits. It has no time-zone part, so a value's Kind is not kept.
        /// </summary>
        internal const string cDateTimeFormat = "yyyy-MM-dd'T'HH:mm:ss.fff";

        public const string SQLOPTIMIZER = Quest.Tuning.Oracle.Common.TParaComm.SQLOPTIMIZER;
        public const string QUESTSQLOPTIMIZER = SQLOPTIMIZER;
        private static readonly string cSep = Path.DirectorySeparatorChar.ToString();
        /// <summary>
        /// Relative names with a trailing separator, meant to be appended to a data folder path.
        /// </summary>
        public static readonly string c_Log_dir = "Log" + cSep;
        public static readonly string c_Analyzer_dir = "Analyzer" + cSep;
        public static readonly string c_Inspector_dir = "Inspector" + cSep;
        public static readonly string c_Queue_dir = "Queue" + cSep;
        public static readonly string c_Scanner_dir = "Scanner" + cSep;
        public static readonly string c_SQLab_dir = "SQLab" + cSep;
        public static readonly string c_UIA_dir = "UIA" + cSep;
        private static readonly string c_ExplainPlan_dir = "ExplainPlan" + cSep;

        /// <summary>
        /// Asked for the data folder the user chose; TParaComm answers it.
        /// </summary>
        public static event delegate_String OnGetApplicationPath;

        #region product

        private static Version ProductVersion
        {
            // Read from the assembly metadata on every call; nothing is cached.
            get { return typeof(TCommon).Assembly.GetName().Version; }
        }

        public static ApplicationType GetApplicationType()
        {
            // Always Released; no build or licence information is consulted.
            return ApplicationType.Released;
        }

        /// <summary>
        /// major.minor.build, the version the preferences and data folders are kept under.
        /// </summary>
        public static string GetTinyProductVersion()
        {
            return ProductVersion.ToString(3);
        }

        public static string GetProductVersion()
        {
            return ProductVersion.ToString(3);
        }

        public static string GetProductMajorVersion()
        {
            return ProductVersion.Major.ToString();
        }

        public static string GetProductMinorVersion()
        {
            return ProductVersion.Minor.ToString();
        }

        public static string GetProductMinor2Version()
        {
            // Returns the third version component.
            return ProductVersion.Build.ToString();
        }

        public static string GetProductBuildVersion()
        {
            // Returns the fourth version component.
            return ProductVersion.Revision.ToString();
        }

        public static Icon GetProductIcon()
        {
            return SystemIcons.Application;
        }

        #endregion

        #region folders

        private static string ProductFolder(Environment.SpecialFolder aRoot)
        {
            // Gives the root folder, then Quest Software, the product name and the three-part
            // version, ending with a separator.
            return Path.Combine(Environment.GetFolderPath(aRoot), "Quest Software", SQLOPTIMIZER, GetTinyProductVersion()) + cSep;
        }

        /// <summary>
        /// The default data folder, under the user's roaming application data.
        /// </summary>
        public static string GetApplicationData()
        {
            return ProductFolder(Environment.SpecialFolder.ApplicationData);
        }

        public static string GetLocalApplicationData()
        {
            return ProductFolder(Environment.SpecialFolder.LocalApplicationData);
        }

        /// <summary>
        /// The data folder of another edition or version (aVersion empty: the edition's folder).
        /// </summary>
        public static string GetTargetApplicationData(string aVersion, ApplicationType aType)
        {
            // Released adds no suffix to the product name, while Trial and Beta add " Trial" or "
            // Beta". The folder is unversioned unless aVersion is given.
            string product = SQLOPTIMIZER + (aType == ApplicationType.Trial ? " Trial" : aType == ApplicationType.Beta ? " Beta" : "");
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Quest Software", product) + cSep;
            return string.IsNullOrEmpty(aVersion) ? path : path + aVersion + cSep;
        }

        /// <summary>
        /// The data folder the user chose, as the preferences keep it; empty when none is known.
        /// </summary>
        public static string GetApplicationPathFromRegedit()
        {
            // Copying the delegate first means a handler removed between the null test and the
            // call cannot cause a null call. With several handlers, only the last one's result is
            // returned.
            delegate_String handler = OnGetApplicationPath;
            return handler == null ? string.Empty : handler();
        }

        public static string GetExplanPlanXMLDirectory()
        {
            string root = GetApplicationPathFromRegedit();
            // A null or empty answer falls back to the roaming default folder.
            return (string.IsNullOrEmpty(root) ? GetApplicationData() : root) + c_ExplainPlan_dir;
        }

        public static string GetHelpLocation()
        {
            // The entry assembly is null in some hosts, such as code started from unmanaged code,
            // so this assembly's location is used instead. The result ends with a separator.
            return Path.GetDirectoryName(Assembly.GetEntryAssembly() != null ? Assembly.GetEntryAssembly().Location : typeof(TCommon).Assembly.Location) + Path.DirectorySeparatorChar;
        }

        public static string ExcludeTrailingPathDelimiter(string aPath)
        {
            // Removes any number of trailing slashes or backslashes.
            return aPath.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Whether a file can be made in aPath (made first when missing); aErrMsg says why not.
        /// </summary>
        public static bool DirectoryCanWrite(string aPath, out string aErrMsg)
        {
            aErrMsg = string.Empty;
            try
            {
                // Makes the folder as a side effect even when the later write fails.
                Directory.CreateDirectory(aPath);
                // A random name keeps the probe from colliding with an existing file. Any failure
                // in creating, writing or deleting returns false with the exception's message.
                string probe = Path.Combine(aPath, Path.GetRandomFileName());
                File.WriteAllText(probe, string.Empty);
                File.Delete(probe);
                return true;
            }
            catch (Exception ex)
            {
                aErrMsg = ex.Message;
                return false;
            }
        }

        #endregion

        #region layout

        public static Font DefaultFont
        {
            get { return Control.DefaultFont; }
        }

        public static Font DefaultFontItalic
        {
            // Each read makes a new Font, which the caller then owns and must dispose.
            get { return new Font(DefaultFont, FontStyle.Italic); }
        }

        public static Font DefaultFontUnderline
        {
            get { return new Font(DefaultFont, FontStyle.Underline); }
        }

        public static SizeF MeasureString(string aText, Font aFont)
        {
            // A 1x1 bitmap gives a Graphics without needing a window. The size is a GDI+
            // measurement, which can differ from TextRenderer's.
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
                return graphics.MeasureString(aText, aFont);
        }

        public static void SuspendLayoutCascade(Control aControl)
        {
            // The parent is suspended before its children, and ResumeLayoutCascade undoes this in
            // reverse order.
            aControl.SuspendLayout();
            foreach (Control child in aControl.Controls)
                SuspendLayoutCascade(child);
        }

        public static void ResumeLayoutCascade(Control aControl)
        {
            // Children resume first, so the parent's forced layout at the end sees children whose
            // own layout is already settled.
            foreach (Control child in aControl.Controls)
                ResumeLayoutCascade(child);
            aControl.ResumeLayout(true);
        }

        public static void ForcePerformLayout(Control aControl)
        {
            aControl.PerformLayout();
            // The parent is laid out too, because a change in this control's size can move its
            // siblings.
            if (aControl.Parent != null)
                aControl.Parent.PerformLayout();
        }

        #endregion

        public static string DateTimeToStrWithConversion(DateTime aValue)
        {
            return aValue.ToString(cDateTimeFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Despite the name, this formats rather than parses; it gives the same result as
        /// DateTimeToStrWithConversion.
        /// </summary>
        public static string TryParseStringWithConversion(DateTime aValue)
        {
            return DateTimeToStrWithConversion(aValue);
        }

        public static string DoubleToStrWithConversion(double aValue)
        {
            // "R" gives a round-trip form, so parsing it back yields the same double.
            return aValue.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The number in the invariant form, else in the current culture's; 0 when neither.
        /// </summary>
        public static double TryParseDoubleWithConversion(string aValue)
        {
            double result;
            // The invariant form is tried first, so text written by DoubleToStrWithConversion
            // reads back in any culture. Under a comma-decimal culture, "1,5" fails the invariant
            // parse and then gives 1.5 from the current culture. Null or unparsable text gives 0.
            if (double.TryParse(aValue, NumberStyles.Float, CultureInfo.InvariantCulture, out result)
                || double.TryParse(aValue, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
                return result;
            return 0;
        }

        public static IEnumerable<T> EnumValues<T>()
        {
            // Lazy: the values are only enumerated as the caller iterates.
            foreach (object value in Enum.GetValues(typeof(T)))
                yield return (T)value;
        }

        public static bool HasElement<T>(ICollection<T> aCollection)
        {
            // Both null and empty give false.
            return aCollection != null && aCollection.Count > 0;
        }

        public static string ConcatElement(this IEnumerable<string> aList, string aSeparator)
        {
            // Null elements become empty strings in the joined text.
            return string.Join(aSeparator, aList);
        }
    }
}
