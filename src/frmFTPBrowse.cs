/*
 * Lets the user pick a directory on an FTP server through a tree that fills as it is opened. The
 * caller assigns ftp before showing the form. On Shown, a "/" root is filled from the server's
 * current listing. Each expansion changes the server directory to the node's path and relists it
 * through AddNodes and ParseDir. Focusing a node stores its path, which GetCurrentDirectory
 * returns after the dialog closes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using System.IO;

namespace Quest.Tuning.Oracle.Common
{
    public partial class frmFTPBrowse : DevExpress.XtraEditors.XtraForm
    {
        public frmFTPBrowse()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must be assigned before the form is shown; every listing and directory change goes
        /// through it.
        /// </summary>
        public FTPFactory ftp;
        
        /// <summary>
        /// Path of the focused node, such as "/a/b/"; it stays null until a node gets focus.
        /// </summary>
        string CurrDir;
        public void SetCurrentDirectoryLabel(string strCurrentDirectory)
        {
            this.lblCurrentDirectory.Text = strCurrentDirectory;
        }

        public string GetCurrentDirectory()
        {
            return this.CurrDir;
        }

        /// <summary>
        /// For an ls-style line "drwxr-xr-x 2 u g 4096 Jan 1 12:00 logs", eight columns are dropped
        /// and "logs" is returned. For a DIR-style line "01-01-20 12:00PM &lt;DIR&gt; logs", the
        /// date and time are dropped, then "&lt;DIR&gt;", leaving "logs". Any other line yields "".
        /// </summary>
        private string ParseDir(string strDir)
        {
            if ((strDir == String.Empty))
            {
                return "";
            }
            string tmpStr = strDir.TrimStart();
            int i;
            // A leading 'd' marks a directory in a Unix-style listing; other Unix entries fall to
            // the else branch and end up as "".
            if (tmpStr.Substring(0, 1) == Convert.ToString('d'))
            {
                for (int col = 1; col < 9; col++)
                {
                    i = tmpStr.IndexOf(" ");
                    tmpStr = tmpStr.Substring(i, tmpStr.Length - i);
                    tmpStr = tmpStr.TrimStart();
                }
                return tmpStr;
            }
            else
            {
                //PARSE THE DIRECTORY FROM THE DIRECTORY COMMAND RESULT
                for (int col = 1; col < 3; col++)
                {
                    i = tmpStr.IndexOf(" ");
                    tmpStr = tmpStr.Substring(i, tmpStr.Length - i);
                    tmpStr = tmpStr.TrimStart();
                }
                if (tmpStr.StartsWith("<DIR>"))
                {
                    i = tmpStr.IndexOf(" ");
                    tmpStr = tmpStr.Substring(i, tmpStr.Length - i);
                    tmpStr = tmpStr.TrimStart();
                    return tmpStr;
                }
            }
            return "";
        }

        private void AddNodes(TreeListNode RootNode)
        {
            trvDir.BeginUpdate();
            try
            {
                string cDir;
                // Dir lists the server's current directory, so the caller must already have
                // changed into RootNode's path.
                string[] strResultArray = ftp.Dir();
                // Reads entries 0 through Length-2, so the last element of the listing is never
                // added.
                for (int i = 1; i <= strResultArray.Length - 1; i++)
                {
                    cDir = ParseDir(strResultArray[i - 1]);

                    cDir = cDir.Replace("\r", "");
                    // Skips non-directories, which parse to "", and the self and parent entries.
                    if ((cDir != "" & cDir != ".." & cDir != "."))
                    {
                        TreeListNode Node = trvDir.AppendNode(new object[] { cDir, cDir, cDir, null, null, CheckState.Unchecked }, RootNode);
                        Node.ImageIndex = 0;
                        // Marks the node as expandable without loading it; its children are
                        // fetched in BeforeExpand.
                        Node.HasChildren = true;
                    }
                }
            }
            finally
            {
                trvDir.EndUpdate();
            }
        }
        private void frmFTPBrowse_Shown(object sender, EventArgs e)
        {
            try
            {
                // The root node shows "/", the text GetNodeDir stops at.
                TreeListNode Node = trvDir.AppendNode(new object[] { Path.AltDirectorySeparatorChar, Path.AltDirectorySeparatorChar, Path.AltDirectorySeparatorChar, null, null, CheckState.Unchecked }, null);
                Node.ImageIndex = 0;
                AddNodes(Node);
                trvDir.Nodes[0].Expanded = true;
            }
            catch (IOException ex)
            {
                MessageBox.ShowMessage.Error(ex.Message, rsOracleCommon.FTPBrowseError, MessageBoxButtons.OK);
            }
        }


        /// <summary>
        /// Joins names from the node up to the root, so "b" under "a" under "/" gives "/a/b/"; the
        /// root itself or null gives "/".
        /// </summary>
        private string GetNodeDir(TreeListNode aNode)
        {
            string tmp;
            tmp = "";
            while ((aNode != null) && aNode.GetDisplayText(0) != Path.AltDirectorySeparatorChar.ToString())
            {

                if (!string.Equals(aNode.GetDisplayText(0), Path.AltDirectorySeparatorChar.ToString()) & aNode.GetDisplayText(0) != "")
                {
                    tmp = aNode.GetDisplayText(0) + Path.AltDirectorySeparatorChar + tmp;
                }
                aNode = aNode.ParentNode;
            }
            tmp = Path.AltDirectorySeparatorChar + tmp;
            return tmp;
        }

        private void treeList1_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            if (e.Node != null)
            {
                string StrDirNode = GetNodeDir(e.Node);
                // The directory change must come first, since AddNodes lists the current server
                // directory.
                ftp.Chdir(StrDirNode);
                // Clearing before relisting keeps repeated expands from duplicating children.
                e.Node.Nodes.Clear();
                this.AddNodes(e.Node);
            }
        }

        private void trvDir_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            this.CurrDir = GetNodeDir(e.Node);
            lblCurrentDirectory.Text = string.Format(rsOracleCommon.SelectedFolder0, this.CurrDir);
        }
    }
}
