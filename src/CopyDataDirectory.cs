/*
 * Moves or copies a product's data folder to a new location while keeping folder and file
 * timestamps. MoveDataFiles replaces the target outright with a single directory move.
 * CopyDataFiles hands off to the recursive CopyAll. At the top level, CopyAll picks only the
 * subfolders whose names start with the prefix tied to the given product module; below that it
 * copies every file and subfolder. Each copied file is shown on the passed migration form's
 * labels, with message pumping so the form repaints, and CopyFile does the same for one file
 * copied under a new name.
 */
using System;
using System.IO;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Stateless helpers: every member is static, and progress goes to the form instance passed in.
    /// </summary>
    public class CopyDataDirectory
    {
        /// <summary>
        /// Name prefixes that choose which top-level subfolders CopyAll copies for each module;
        /// matching is by leading characters and is case-sensitive, through IsBeginWithPrefix.
        /// </summary>
        const string SQLabFolderInitial    = "Session";
        const string BatchOptimizerFolderInitial = "Section";
        const string InspectorFolderInitial = "Group";
        const string ScannerFolderInitial = "Scan";
        const string AnalyzerFolderInitial = "Session";
        /// <summary>
        /// Accepted alongside the current batch prefix, so top-level folders starting with either
        /// text are copied for that module.
        /// </summary>
        const string BatchOptimizerFolderInitial_Old = "Task";
        const string UIAFolderInitial = "Set";

        /// <summary>
        /// Replaces the target folder with the source folder in one move. It does nothing when
        /// either path is null or empty, or when the source folder does not exist.
        /// </summary>
        public static void MoveDataFiles ( string sourceDirectory, string targetDirectory, TBaseCommon.ProductModule aProductModule, 
            frmMigrationVersionSelector frm )
        {
            if ( string.IsNullOrEmpty ( sourceDirectory ) || string.IsNullOrEmpty ( targetDirectory ) )
                return;

            DirectoryInfo sourceInfo = new DirectoryInfo ( sourceDirectory );
            DirectoryInfo targetInfo = new DirectoryInfo ( targetDirectory );
            if ( !Directory.Exists ( sourceInfo.FullName ) )
                return;            
            // Directory.Move needs the target's parent, this version's data folder, which the first
            // start after an upgrade in place has not made yet.
            targetInfo.Parent.Create ( );
            // Directory.Move fails if the destination exists, so an existing target is deleted
            // first together with everything in it; its earlier contents are lost.
            if ( Directory.Exists ( targetInfo.FullName ) )
                targetInfo.Delete ( true );
            // Checked again so the move runs only once the delete above has really removed the
            // folder.
            if ( !Directory.Exists ( targetInfo.FullName ) )
                Directory.Move ( sourceDirectory, targetDirectory );     
        }
        /// <summary>
        /// Starts CopyAll at level 0, so the module's prefix filter applies to the source's direct
        /// subfolders, and files lying directly in the source folder are not copied.
        /// </summary>
        public static void CopyDataFiles ( string sourceDirectory, string targetDirectory, TBaseCommon.ProductModule aProductModule,
            frmMigrationVersionSelector frm )
        {
            if ( sourceDirectory == null && targetDirectory == null )
                return;

            DirectoryInfo sourceInfo = new DirectoryInfo ( sourceDirectory );
            DirectoryInfo targetInfo = new DirectoryInfo ( targetDirectory );
            // Copy all files and subdirectroy in source folder
            CopyAll ( sourceInfo, targetInfo, aProductModule, 0, frm );
        }

        // Copy all files and folder in the source directory
        private static void CopyAll ( DirectoryInfo source, DirectoryInfo target, TBaseCommon.ProductModule module, int DirectoryLevel,
                                                                    frmMigrationVersionSelector frm )
        {
            // A missing source folder ends this call quietly; at the top level that makes the
            // whole copy a no-op.
            if ( !Directory.Exists ( source.FullName ) )
                return;

            // Check if the target directory exists, if not, create it.
            if ( !Directory.Exists ( target.FullName ) )
            {
                // A newly made target folder takes the source folder's creation, access and write
                // times; the else branch stamps an existing folder the same way, so folder times
                // follow the source either way.
                Directory.CreateDirectory ( target.FullName );
                Directory.SetCreationTime ( target.FullName, Directory.GetCreationTime ( source.FullName ) );
                Directory.SetLastAccessTime ( target.FullName, Directory.GetLastAccessTime ( source.FullName ) );
                Directory.SetLastWriteTime ( target.FullName, Directory.GetLastWriteTime ( source.FullName ) );
            }
            else
            {                
                Directory.SetCreationTime ( target.FullName, Directory.GetCreationTime ( source.FullName ) );
                Directory.SetLastWriteTime ( target.FullName, Directory.GetLastWriteTime ( source.FullName ) );
                Directory.SetLastAccessTime ( target.FullName, Directory.GetLastAccessTime ( source.FullName ) );                
            }

            // Copy file from source dir to target dir according to Product Module
            if ( DirectoryLevel > 0 )
            {
                // Runs only below the top level. Each file overwrites any file of the same name in
                // the target folder.
                foreach ( FileInfo fi in source.GetFiles () )
                {
                    // Shows the file being copied on the migration form; the displayed target is
                    // the folder text and the file name joined as plain strings.
                    frm.lblMainProgress.Text = rsOracleCommon.ProgressCopyingFiles;
                    frm.lblFrom.Text = rsOracleCommon.From;
                    frm.lblTo.Text = rsOracleCommon.To;
                    frm.lblFromPath.Text = fi.FullName;
                    frm.lblToPath.Text = target.ToString () + fi.Name;
                    // Pumps pending window messages so the form repaints with the new labels while
                    // this thread is busy copying.
                    System.Windows.Forms.Application.DoEvents ();
                    System.Windows.Forms.Application.DoEvents ();
                    Console.WriteLine (rsOracleCommon.Copying01, target.FullName, fi.Name);
                    // Copies with overwrite, then gives the copy the source file's creation, write
                    // and access times so migrated data keeps its original dates.
                    FileInfo newFile = fi.CopyTo ( Path.Combine ( target.ToString (), fi.Name ), true );
                    newFile.CreationTime = fi.CreationTime;
                    newFile.LastWriteTime = fi.LastWriteTime;
                    newFile.LastAccessTime = fi.LastAccessTime;
                }
            }

            // Subfolders are walked depth first. Each recursive call gets the level plus one, so
            // only the first call, at level 0, filters by module.
            foreach ( DirectoryInfo diSourceSubDir in source.GetDirectories () )
            {
                // Starts true, so below level 0, where the switch is skipped, every subfolder is
                // copied.
                bool IsCopyDirectory = true;
                if ( DirectoryLevel == 0 )
                {
                    // Example: for pmInspector a top-level folder named Group1 is copied and Scan1
                    // is skipped; pmAnalyzer and any module not listed copy every top-level
                    // folder.
                    switch ( module )
                    {
                        case TBaseCommon.ProductModule.pmUIA:
                            if ( IsBeginWithPrefix ( diSourceSubDir.Name, UIAFolderInitial ) )
                                IsCopyDirectory = true;
                            else
                                IsCopyDirectory = false;
                            break;
                        // These two modules and pmSQLabBase below all select folders by the same
                        // prefix.
                        case TBaseCommon.ProductModule.pmSQLab:
                        case TBaseCommon.ProductModule.pmDev_PackAdvisor:
                            if ( IsBeginWithPrefix ( diSourceSubDir.Name, SQLabFolderInitial ) )
                                IsCopyDirectory = true;
                            else
                                IsCopyDirectory = false;
                            break;
                        // Either the current or the older prefix qualifies a folder for this
                        // module.
                        case TBaseCommon.ProductModule.pmBatchOptimizer:
                            if ( IsBeginWithPrefix ( diSourceSubDir.Name, BatchOptimizerFolderInitial ) 
                                        || IsBeginWithPrefix ( diSourceSubDir.Name, BatchOptimizerFolderInitial_Old ) )
                                IsCopyDirectory = true;
                            else
                                IsCopyDirectory = false;
                            break;
                        case TBaseCommon.ProductModule.pmSQLabBase:
                            if ( IsBeginWithPrefix ( diSourceSubDir.Name, SQLabFolderInitial ) )
                                IsCopyDirectory = true;
                            else
                                IsCopyDirectory = false;
                            break;
                        case TBaseCommon.ProductModule.pmInspector:
                            if ( IsBeginWithPrefix ( diSourceSubDir.Name, InspectorFolderInitial ) )
                                IsCopyDirectory = true;
                            else
                                IsCopyDirectory = false;
                            break;
                        case TBaseCommon.ProductModule.pmScanner:
                            if ( IsBeginWithPrefix ( diSourceSubDir.Name, ScannerFolderInitial ) )
                                IsCopyDirectory = true;
                            else
                                IsCopyDirectory = false;
                            break;
                        case TBaseCommon.ProductModule.pmAnalyzer:
                            IsCopyDirectory = true;
                            break;
                        default:
                            IsCopyDirectory = true;
                            break;
                    }
                }

                // && binds tighter than ||, so this reads as (chosen by the filter at level 0) or
                // (any deeper level).
                if ( IsCopyDirectory && DirectoryLevel == 0 || DirectoryLevel > 0 )
                {
                    int CurDirLevel = DirectoryLevel + 1;
                    // The child target path is the target's text plus a separator and the source
                    // subfolder's name, mirroring the source layout one level down.
                    DirectoryInfo nextTargetDir = new DirectoryInfo ( target + Path.DirectorySeparatorChar.ToString () + diSourceSubDir.Name );
                    CopyAll ( diSourceSubDir, nextTargetDir, module, CurDirLevel, frm );
                }
            }
        }

        /// <summary>
        /// Case-sensitive leading-text test that returns false when the name is shorter than the
        /// prefix. Example: Session01 with prefix Session gives true, session01 gives false, Sess
        /// gives false.
        /// </summary>
        private static bool IsBeginWithPrefix ( string aFileName, string aPrefix )
        {
            bool aRes = false;
            if ( ( aFileName.Length >= aPrefix.Length ) && ( aFileName.Substring ( 0, aPrefix.Length ) == aPrefix ) )
                aRes = true;
            return aRes;
        }

        /// <summary>
        /// Copies one file into targetFilePath under targetFileName, overwriting any existing file,
        /// and keeps its three timestamps; a source file that does not exist is skipped without
        /// error.
        /// </summary>
        public static void CopyFile ( string sourceFile, string targetFilePath, string targetFileName, frmMigrationVersionSelector frm )
        {
            if ( File.Exists ( sourceFile ) )
            {
                frm.lblMainProgress.Text = rsOracleCommon.ProgressCopyingFiles;
                frm.lblFrom.Text = rsOracleCommon.From;
                frm.lblTo.Text = rsOracleCommon.To;
                frm.lblFromPath.Text = sourceFile;
                frm.lblToPath.Text = targetFilePath.ToString () + targetFileName;
                // Repaints the form once before the copy starts.
                System.Windows.Forms.Application.DoEvents ();
                FileInfo fileInfo = new FileInfo ( sourceFile ); 
                // The target folder of a new version may not be made yet.
                Directory.CreateDirectory ( targetFilePath );
                FileInfo newFile = fileInfo.CopyTo ( Path.Combine ( targetFilePath.ToString (), targetFileName ), true );
                newFile.CreationTime = fileInfo.CreationTime;
                newFile.LastWriteTime = fileInfo.LastWriteTime;
                newFile.LastAccessTime = fileInfo.LastAccessTime;
            }
        }
    }
}
