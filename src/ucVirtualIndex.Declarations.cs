/*
 * Declares shared members of the ucVirtualIndex control: delegate types for its index events and
 * callbacks, layout constants, and caches of rich-text view info and row heights keyed by index
 * object. The caches are static, so every instance of the control shares them. The two view-info
 * dictionaries match keys through IndexObjectRichTextDisplayer instead of by reference.
 */
namespace Quest.Tuning.Oracle.Common
{
    #region U S I N G ;

    using System.Collections.Generic;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Repository;

    using Quest.Tuning.Common;
    using Quest.Tuning.Common.Foundation;
    using Quest.Tuning.Preferences;
    using System.Runtime.CompilerServices;

    #endregion

    public partial class ucVirtualIndex : AsyncOnSizeChangedBaseXtraUserControl
    {

        #region A U X I L A R Y 

        public delegate void delegate_IndexAction(TIdxAction aAction);

        #endregion

        #region = = E V E N T S =

        public delegate void voidIndexObject(TIndexObject io);
        public delegate void voidvoid();
		public delegate List<TIndexObject> IndexEventMultipleReturn(IndexUIEventArgument arg);
        private delegate List<TIndexObject> MatchAvailIndex(TIndexObject io);
        private delegate bool MatchWithQuery(TIndexObject io);
		#endregion

		#region constant
        /// <summary>
        /// Static, so this list is shared by every instance of the control.
        /// </summary>
        private static List<string> HighlightMultiRowObjIDList = new List<string>();
        private static int MinimumHeight = 20;
        private static int cellWidthOffset = -10;
        private static int rowHeightOffset = 5;
        #endregion

        #region Fields for Optimize ReLayout

        /// <summary>
        /// Declared before the two dictionaries that take it as their comparer: static initializers
        /// run in textual order, so moving it below them would pass null and they would fall back
        /// to default key equality.
        /// </summary>
        private static TIndexObject.TIndexObjectRichTextDisplayer IndexObjectRichTextDisplayer = new TIndexObject.TIndexObjectRichTextDisplayer();
        private static Dictionary<TIndexObject, RichTextEditViewInfo> DictHighlightRichTextEditViewInfo = new Dictionary<TIndexObject, RichTextEditViewInfo>(IndexObjectRichTextDisplayer);
        private static Dictionary<TIndexObject, RichTextEditViewInfo> DictNormalRichTextEditViewInfo = new Dictionary<TIndexObject, RichTextEditViewInfo>(IndexObjectRichTextDisplayer);

        /// <summary>
        /// Heights per index object, grouped under an int key; unlike the dictionaries above, the
        /// inner dictionaries get no custom comparer.
        /// </summary>
        private static Dictionary<int, Dictionary<TIndexObject, int>> DictRichTextHeight = new Dictionary<int, Dictionary<TIndexObject, int>>();

        #endregion


        private enum TFocusRowType
        {
            None = 0,
            FirstRow = 1,
            LastRow = 2
        }
    }
}
