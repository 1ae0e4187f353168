using System;
using System.IO;
using System.Resources;
using DevExpress.XtraGrid.Views.Grid;

namespace Quest.Tuning.Common
{
    /// <summary>
    /// The user's saved layouts of grids, lookups and docked windows: one XML file each in the
    /// Layouts folder of the data folder. A layout with no file shows the default one.
    /// </summary>
    public static partial class SaveLoadLayout
    {
        private static readonly string cLayoutsDir = "Layouts" + System.IO.Path.DirectorySeparatorChar;

        public static string GetLayoutDirectory()
        {
            string root = TCommon.GetApplicationPathFromRegedit();
            return Path.Combine(TCommon.ExcludeTrailingPathDelimiter(string.IsNullOrEmpty(root) ? TCommon.GetApplicationData() : root), cLayoutsDir);
        }

        /// <summary>
        /// Deletes the saved layout aFileName, so its default shows again; false when it could not
        /// be deleted (true when there was none).
        /// </summary>
        public static bool DeleteLookUpEditLayoutInCommon(string aFileName)
        {
            try
            {
                string file = GetLayoutDirectory() + aFileName;
                if (File.Exists(file))
                    File.Delete(file);
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>
        /// Shows aView in the layout the user saved as aFileName, else in the default layout
        /// aDefaults holds under that name, else as designed.
        /// </summary>
        public static void LoadGridView(ResourceManager aDefaults, GridView aView, string aFileName)
        {
            string file = GetLayoutDirectory() + aFileName;
            if (File.Exists(file))
            {
                aView.RestoreLayoutFromXml(file);
                return;
            }
            string layout = aDefaults == null ? null : aDefaults.GetString(aFileName);
            if (!string.IsNullOrEmpty(layout))
                using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(layout)))
                    aView.RestoreLayoutFromStream(stream);
        }

        public static void SaveGridView(GridView aView, string aFileName)
        {
            Directory.CreateDirectory(GetLayoutDirectory());
            aView.SaveLayoutToXml(GetLayoutDirectory() + aFileName);
        }
    }
}
