/*
 * Declares two parameterless delegate types; one returns a string list.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Quest.Tuning.Oracle.Common
{
    public delegate void ScanGroupCtrlEventHandler();     
    public delegate List<string> RequestCategoryListEventHandler();
}
