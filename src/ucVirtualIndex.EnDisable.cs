/*
 * Drives the enabled, visible and colour state of the virtual index editor, keeps the
 * available-index collections in step with add, load, delete and modify actions, and measures
 * word-wrapped rich-text previews for grid rows. Most UI events end by calling EnDisable, which
 * reads the current focus, connection state, table-list indicator and read-only flags, then sets
 * every dependent control and the notes panel. ManageAvailableIndex changes AvailableIndexes and
 * FAvailableIndexObjectsList together under a lock on AvailableIndexes, then restores the grid
 * focus with two skip flags raised so the focus handler does not repopulate or clear details.
 * Preview heights come from per-width and per-focus caches of RichTextEditViewInfo objects, and
 * ClearAvailableIndex empties these caches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.BandedGrid;
using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Foundation;
using Quest.Tuning.MessageBox;
using Quest.Tuning.SQLWorkload;
using Quest.Tuning.Preferences;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using DevExpress.XtraTreeList.Nodes;

namespace Quest.Tuning.Oracle.Common
{
    public partial class ucVirtualIndex
    {
        #region Index Related Actions

        #region Index Modification

        /// <summary>
        /// Two indexes clash only when their schemas are equal; a name renamed by the user is first
        /// passed through TDBAccessHelper.DBObjConvert before the comparison, and other names are
        /// compared as stored.
        /// </summary>
        private bool HasSameName(TIndexObject A, TIndexObject B)
        {
            if (A.Schema == B.Schema)
            {
                var AName = A.RenamedByUser ? TDBAccessHelper.DBObjConvert(A.Name) : A.Name;
                var BName = B.RenamedByUser ? TDBAccessHelper.DBObjConvert(B.Name) : B.Name;
                return AName == BName;
            }
            return false;
        }

        /// <summary>
        /// Scans the whole available list with HasSameName and returns the matches in list order;
        /// an empty list means no clash.
        /// </summary>
        private List<TIndexObject> GetAvailableIndexesWithSameName(TIndexObject aIO)
        {
            var lResult = new List<TIndexObject>();
            foreach (TIndexObject lio in this.FAvailableIndexObjectsList)
            {
                if (this.HasSameName(lio, aIO))
                {
                    lResult.Add(lio);
                }
            }
            return lResult;
        }

        /// <summary>
        /// Asks the shared table-info singleton whether the schema and name already match an object
        /// under this control's connection profile.
        /// </summary>
        private bool MatchExistingIndexName(TIndexObject io)
        {
            return TLabConnectionTablesInfos.Instance.MatchObjectName(this.FConnectionProfile, io.Schema, io.Name);
        }

        /// <summary>
        /// The fourth argument is true when either index is null or the old and new names differ,
        /// so a null on either side counts as a name change. The two lookups and
        /// TIndexStatus.SameObjectName let PanIndexStatusUpdate flag name clashes among available
        /// indexes and with existing objects.
        /// </summary>
        private void NameChangePanIndexStatusUpdate(TIndexObject IndexOldValue, TIndexObject TheIndex, bool Deleted,
            out TIndexObject modifiedIO, out List<TIndexObject> AffectedIndexes)
        {
            PanIndexStatusUpdate(IndexOldValue, TheIndex, Deleted, 
                IndexOldValue == null || TheIndex == null || !HasSameName(IndexOldValue, TheIndex), 
                true, true,
                GetAvailableIndexesWithSameName, MatchExistingIndexName, TIndexStatus.SameObjectName, 
                out modifiedIO, out AffectedIndexes);
        }

        #endregion Index Modification

        #region Set Data Sources

        private int GetRichTextPostWordWrapHeight(bool Focused, Graphics g, TIndexObject aIO, int aWidth)
        {
            // The cache has two levels: width, then index object. It keeps only one width at a
            // time, because a width miss replaces the whole outer dictionary and drops the heights
            // stored for other widths.
            Dictionary<TIndexObject, int> outerDict = null;
            if (!DictRichTextHeight.TryGetValue(aWidth, out outerDict))
            {
                DictRichTextHeight = new Dictionary<int, Dictionary<TIndexObject, int>>();
                // The inner dictionary uses IndexObjectRichTextDisplayer as its comparer, so two
                // index objects count as one key when that comparer says so, not only when they
                // are the same reference.
                outerDict = DictRichTextHeight[aWidth] = new Dictionary<TIndexObject, int>(IndexObjectRichTextDisplayer);
            }

            int result = -1;
            if (!outerDict.TryGetValue(aIO, out result))
            {
                // A clone is stored as the key so later edits to aIO cannot change an entry
                // already in the dictionary. The height is measured for the given width, with the
                // larger of MinimumHeight and the control's height also passed in.
                result = outerDict[aIO.Clone()] = EnsureRichTextViewInfoExist(Focused, aIO).GetViewer().GetEditorHeight(g, aWidth, Math.Max(MinimumHeight, this.Height), 1f);
            }

            return result;
        }

        private static RichTextEditViewInfo EnsureRichTextViewInfoExist(bool Focused, TIndexObject aIO)
        {
            // Focused and unfocused rows keep separate view-info caches, because their RTF
            // differs: DisplayedHighlightedIndexContent versus DisplayedIndexContent.
            Dictionary<TIndexObject, RichTextEditViewInfo> dict = Focused ? DictHighlightRichTextEditViewInfo : DictNormalRichTextEditViewInfo;
            RichTextEditViewInfo result = null;
            if (!dict.TryGetValue(aIO, out result))
            {
                result = new RichTextEditViewInfo(new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit());
                result.Appearance.Options.UseTextOptions = true;
                result.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
                result.EditValue = OverrideFont(Focused ? aIO.DisplayedHighlightedIndexContent : aIO.DisplayedIndexContent);
                // Like the height cache, this cache is keyed by a clone, so a view info is built
                // only once for each distinct index object and focus state.
                dict[aIO.Clone()] = result;
            }
            return result;
        }

        /// <summary>
        /// Rewrites RTF to use the user's grid font when one is set, and returns the RTF unchanged
        /// otherwise.
        /// </summary>
        private static string OverrideFont(string aRTF)
        {
            Font font = CustomFontUtil.GetFont(CustomFontUserType.Grid);
            if (font != null)
            {
                // RTF \fs sizes are in half-points. For a 9pt font, \fs18 becomes \fs20 and then
                // \fs16 becomes \fs18. The order matters: if \fs16 were replaced first, the new
                // \fs18 would be bumped a second time.
                return aRTF.Replace("Tahoma", font.Name).Replace(@"\fs18", @"\fs" + (int)((font.Size + 1) * 2)).Replace(@"\fs16", @"\fs" + (int)((font.Size) * 2));
            }
            return aRTF;
        }

        /// <summary>
        /// Measures the height of the row at this index. The focused row is measured with its
        /// highlighted RTF, and cellWidthOffset and rowHeightOffset adjust for the cell's width and
        /// height around the text. The Graphics object is disposed after the measurement.
        /// </summary>
        private int MeasurePreviewHeight(AdvBandedGridView view, int index, int width)
        {
            TIndexObject io = view.GetRow(index) as TIndexObject;
            using (Graphics g = CreateGraphics())
            {
                return GetRichTextPostWordWrapHeight(index == view.FocusedRowHandle, g, io, width + cellWidthOffset) + rowHeightOffset;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // The OnLayoutBounds callback runs only for layouts caused by a Bounds change, and
            // only after the base layout has completed.
            if (e.AffectedProperty == "Bounds" && OnLayoutBounds != null)
            {
                OnLayoutBounds();
            }
        }

        #endregion Set Data Sources

        #region En/dis load

        public void SetTablelistIndicator(TTablelistIndicator indicator, bool aMustRefreshDescDetail)
        {
            if (FTablelistIndicator != indicator)
            {
                FTablelistIndicator = indicator;
            }
            // Inside this branch aMustRefreshDescDetail is true, so the refresh below depends only
            // on IsConnected(). EnDisable runs whether or not a refresh happens.
            if (aMustRefreshDescDetail)
            {
                FTablelistIndicator = indicator;
                if ((FTablelistIndicator != TTablelistIndicator.NoModified || aMustRefreshDescDetail) && IsConnected())
                    RefreshDescDetail();
            }

            EnDisable();
        }

        public void SetConnection(string conn)
        {
            ConnectionProfile = conn;
        }

        /// <summary>
        /// The iterator is lazy, so it reads both lists when it is enumerated, not when it is
        /// called. It yields matches in reference order, and one reference yields every available
        /// object with the same ID.
        /// </summary>
        public IEnumerable<TIndexObject> GetReferencedIndex()
        {
            foreach (TIndexReference ir in FIndexReferences)
            {
                foreach (TIndexObject io in FAvailableIndexObjectsList)
                {
                    if (ir.ID == io.ID)
                        yield return io;
                }
            }
        }

        public void EnDisable()
        {
			// Does nothing while the control is hidden. All control updates happen between
			// SuspendLayoutCascade and ResumeLayoutCascade, so the layout is recalculated once at
			// the end.
			if (Visible)
			{
				TCommon.SuspendLayoutCascade(this);
				// A focused row handle of int.MinValue means no row is focused, and every
				// selection-dependent control below is disabled.
				var indexListHasSelection = CurrentGridView.FocusedRowHandle != int.MinValue;
				var availIndexListHasItems = FAvailableIndexObjects != null && FAvailableIndexObjects.Count > 0;
				var indexCanModify = this.IndexCanModify;

				btnAddAvailableIndexes.Enabled = availIndexListHasItems;
				btnIndexAdd.Enabled = !EditorReadOnly;
				// Adding from the available list requires more available indexes than references
				// already in the scenario. For example, with 3 available and 3 referenced the
				// button is disabled.
				btnIndexAddAvail.Enabled = !EditorReadOnly && availIndexListHasItems && FAvailableIndexObjects.Count > FIndexReferences.Count;


				btnIndexClear.Enabled = !EditorReadOnly && HasIndex;
				btnIndexRemove.Enabled = !EditorReadOnly && indexListHasSelection;
				btnIndexRename.Enabled = !EditorReadOnly && indexCanModify;

				if (grdColRefIndexName.OptionsColumn.AllowEdit != indexCanModify)
				{
					grdColRefIndexName.OptionsColumn.AllowEdit = indexCanModify;
				}

				ShowHideIdxGridView();
				EnDisableHplEditAddIndex();

				// The background changes with the selection only while the split container is
				// disabled; when it is enabled, the lighter colour is always used.
				if (splitContainerControl1.Enabled == false)
				{
					splitContainerControl1.BackColor = baseTableLayoutPanel1.BackColor = indexListHasSelection ? Color.FromArgb(249, 249, 251) : Color.FromArgb(238, 239, 246);
				}
				else
				{
					splitContainerControl1.BackColor = baseTableLayoutPanel1.BackColor = Color.FromArgb(249, 249, 251);
				}

				comboBoxEditTableList.Enabled = indexCanModify;

				if (!indexCanModify)
				{
					comboBoxEditTableList.Properties.Appearance.ForeColor = Color.Gray;
				}
				else
				{
					// The C_SELECTTABLE prompt text is shown in blue, a chosen table in black, and
					// the whole combo in gray when the index cannot be modified.
					if (comboBoxEditTableList.Text == C_SELECTTABLE)
					{
						comboBoxEditTableList.Properties.Appearance.ForeColor = Color.Blue;
					}
					else
					{
						comboBoxEditTableList.Properties.Appearance.ForeColor = Color.Black;
					}
				}

				listBoxTableColumn.Enabled = indexListHasSelection;
				listBoxTableColumn.TabStop = listBoxTableColumn.ItemCount > 0;

				EnDisableConnectLink();

				labelTableTitle.Enabled = indexListHasSelection;
				labelTitle.Enabled = indexListHasSelection;
				labelIndexedColumn.Enabled = indexListHasSelection;

				this.EnDisableRemoveColumn(indexCanModify);
				this.EnDisableAddTableColumn(indexCanModify);
				this.EnDisableMoveUpDown((FIndexedColumn.Count > 0), indexCanModify);
				// Editing function-index columns also requires a table to be chosen in the combo,
				// on top of modify rights.
				gridColumnIndexedColumnName.OptionsColumn.AllowEdit = popupContainerEditFunctionIndex.Enabled = popupContainerControlFunctionIndex.Enabled = indexCanModify && comboBoxEditTableList.EditValue != null;

				this.EndisableAdvancedOptions(indexCanModify);

				groupBoxIndexType.Enabled = indexCanModify;
				EnDisableIndexTypeConstraint();
				EnDisableOptionConstraint(null);

                // The key is the session ID joined with the scenario ID. It selects the message
                // set for a scenario whose table-list refresh failed.
                if (this.RefreshDescDetailsFailedList.Contains(FSessionID + FScenarioID.ToString()))
                {
                    if (!IsConnected())
                    {
                        devExpressRichTextEdtNotes.ForeColor = Color.Blue;
                        SetNotesText(rcIndex.PleaseMakeConnectionToGetAnUpdatedTableList);
                    }
                    else if (FTablelistIndicator == TTablelistIndicator.SQLModified || FTablelistIndicator == TTablelistIndicator.ConnModified)
                    {
                        devExpressRichTextEdtNotes.ForeColor = Color.Red;
                        SetNotesText(rcIndex.PleaseInputAValidSQLToGetAnUpdatedTableList);
                    }
                    else if (FRelatedTables == null || FRelatedTables.Count == 0)
                    {
                        devExpressRichTextEdtNotes.ForeColor = Color.Red;
                        SetNotesText(rcIndex.UnableToGetTableList);
                    }
                }
                else
                {
                    if (!IsConnected())
                    {
                        devExpressRichTextEdtNotes.ForeColor = Color.Blue;
                        SetNotesText(rcIndex.PleaseMakeConnectionToGetAnUpdatedTableList);
                    }
                    else
                    {
                        devExpressRichTextEdtNotes.ForeColor = Color.Blue;
                        // These checks run in priority order: system-generated index, use by other
                        // scenarios, concurrent process, stale table list, and otherwise empty
                        // notes.
                        if (IsReadOnly_AlternativeTypeViolated)
                            SetNotesText(rcIndex.IndexModificationIsNotAllowedForSystemGeneratedIndex);
                        else if (IsCurrentIndexUsingByOtherScenarios)
                        {
                            // A read-only editor shows plain text. Otherwise the message carries a
                            // "Link1" hyperlink that the link handler uses to break the shared
                            // linkage.
                            if (EditorReadOnly)
                            {
                                SetNotesText(rcIndex.IndexModificationIsNotAllowedSinceItIsBeingUsedByOtherScenarioS);
                            }
                            else
                            {
                                devExpressRichTextEdtNotes.Clear();
                                devExpressRichTextEdtNotes.RtfFormatWithLink(RTF.WrapInHeader(rcIndex.IndexModificationIsNotAllowedSinceItIsBeingUsedByOtherScenarioSClick0ToBreakTheLinkage), new RichEditLink(rcIndex.here, "Link1"));
                                devExpressRichTextEdtNotes.Hide();
                                devExpressRichTextEdtNotes.Show();
                            }
                        }
                        else if (IsReadOnly_ConconcurrentViolated)
                            SetNotesText(rcIndex.IndexModificationIsNotAllowedDuringTheOtherProcessIsRunning);
                        else if (IsShowRefreshTableLink())
                        {
                            devExpressRichTextEdtNotes.ForeColor = Color.Blue;
                            devExpressRichTextEdtNotes.Clear();
                            // The "Link2" hyperlink in this message lets the user refresh the
                            // table list.
                            devExpressRichTextEdtNotes.RtfFormatWithLink(RTF.WrapInHeader(rcIndex.TheTableListIsNotUpToDateClick0ToRefreshIt), new RichEditLink(rcIndex.here, "Link2"));
                            devExpressRichTextEdtNotes.Hide();
                            devExpressRichTextEdtNotes.Show();
                        }
                        else
                        {
                            this.devExpressRichTextEdtNotes.LoadText(string.Empty);
                        }
                    }
                }

                // The notes panel appears only when an index exists and one of the message
                // conditions above holds. When it is shown, labelTitle is hidden in its place.
                pnlNotes.Visible = HasIndex && (FTablelistIndicator == TTablelistIndicator.ConnModified
                    || !IsConnected() || IsCurrentIndexUsingByOtherScenarios
                    || IsReadOnly_ConconcurrentViolated
                    || IsShowRefreshTableLink()
                    || IsReadOnly_AlternativeTypeViolated
                    || RefreshDescDetailsFailedList.Contains(FSessionID + FScenarioID.ToString()));

                lblNotes.Visible = pnlNotes.Visible;
                labelTitle.Visible = !(pnlNotes.Visible);

                // Buttons[1] of the table combo is the refresh button. It is hidden in
                // single-source mode even when a refresh would otherwise be offered.
                this.comboBoxEditTableList.Properties.Buttons[1].Visible = !FSingleSourceMode && IsShowRefreshTableButton();

                btnIndexAddAvail.Visible = !FSingleSourceMode;

                TCommon.ResumeLayoutCascade(this);
            }
        }

        /// <summary>
        /// Loads plain text into the notes editor and then hides and shows it, the same sequence
        /// EnDisable uses after each rich-text change.
        /// </summary>
        private void SetNotesText(string s)
        {
            devExpressRichTextEdtNotes.LoadText(s);
            devExpressRichTextEdtNotes.Hide();
            devExpressRichTextEdtNotes.Show();
        } 

        /// <summary>
        /// The profile is registered with the shared table-info singleton before the table
        /// descriptions are refreshed, and the column list is populated after that refresh.
        /// </summary>
        public void CanConnect()
        {
            TLabConnectionTablesInfos.Instance.CanConnect(FConnectionProfile);
            RefreshDescDetail();
            PopulateTableColumns();
        }

        public void Clear()
        {
            IndexReferences = null;
            // Code that checks DuringSystemChangeTable sees it set while the table combo and
            // related tables are reset, and cleared before the column list is emptied.
            DuringSystemChangeTable = true;
            comboBoxEditTableList.EditValue = null;
            RelatedTables = null;
            DuringSystemChangeTable = false;

            listBoxTableColumn.Items.Clear();
        }

        public void ManageAvailableIndex(IEnumerable<TIndexObject> ios)
        {
            // All grids and views are put into update mode before the lock is taken, and they are
            // ended only after it is released.
            this.grdAvailableIndexes.BeginUpdate();
            this.gridcontrolIndex.BeginUpdate();
            this.advBandedViewAvailIndex.BeginDataUpdate();
            this.advBandedViewRefIndex.BeginDataUpdate();
            this.gridViewIndexStandard.BeginDataUpdate();
            lock (AvailableIndexes)
            {
                var deletedAssocIOs = new List<TIndexObject>();
                foreach (TIndexObject io in ios)
                {
                    switch (io.UIAction)
                    {
                        case TLabSessionAndScenarioUIAction.Add:
                        case TLabSessionAndScenarioUIAction.Load:
                            // Add and Load ignore an ID that is already present, so repeating an
                            // action never creates duplicates.
                            if (!AvailableIndexes.ContainsKey(io.ID))
                            {
                                AvailableIndexes.Add(io.ID, io);
                                FAvailableIndexObjectsList.Add(io);
                            }
                            break;
                        case TLabSessionAndScenarioUIAction.Delete:
                            // A delete counts only if the ID is known. The object is then removed
                            // from both collections and queued so its scenario references can be
                            // deleted below.
                            if (AvailableIndexes.ContainsKey(io.ID))
                            {
                                AvailableIndexes.Remove(io.ID);
                                FAvailableIndexObjectsList.Remove(io);
                                deletedAssocIOs.Add(io);
                            }
                            break;
                        case TLabSessionAndScenarioUIAction.Modify:
                            // For an unknown ID, a modify only appends to the list and does not
                            // add to the dictionary. For a known ID, it replaces the first list
                            // entry with that ID and the dictionary entry.
                            if (!AvailableIndexes.ContainsKey(io.ID))
                            {
                                FAvailableIndexObjectsList.Add(io);
                            }
                            else
                            {
                                for (int ii = 0; ii < FAvailableIndexObjectsList.Count; ii++)
                                {
                                    if (FAvailableIndexObjectsList[ii].ID == io.ID)
                                    {
                                        FAvailableIndexObjectsList[ii] = io;
                                        break;
                                    }

                                }
                            }

                            if (AvailableIndexes.ContainsKey(io.ID))
                            {
                                AvailableIndexes[io.ID] = io;
                            }
                            break;
                    }
                }
                // Deleted indexes are passed on as scenario-level deletes only in multi-source,
                // editable mode, and this runs while the lock is still held.
                if (!FSingleSourceMode && !(DisplayOnly))
                {
                    foreach (TIndexObject io in deletedAssocIOs)
                    {
                        IndexModify(io, IndexModifyStatusCheck.Delete);
                    }
                }
                

            }
            int currFocusIdx = CurrentGridView.FocusedRowHandle;
            // While EndDataUpdate runs, the ref-index focus handler is skipped. The saved handle
            // is then put back with SkipClearSavedTableColumn raised, so the handler repopulates
            // the details without clearing the saved table info. For example, if row 3 was
            // focused, handle 3 is focused again.
            SkipHandleRefIndexFocusRowChange = true;
            this.advBandedViewRefIndex.EndDataUpdate();
            this.gridViewIndexStandard.EndDataUpdate();
            this.advBandedViewAvailIndex.EndDataUpdate();
            this.gridcontrolIndex.EndUpdate();
            this.grdAvailableIndexes.EndUpdate();
            SkipHandleRefIndexFocusRowChange = false;
            SkipClearSavedTableColumn = true;
            CurrentGridView.FocusedRowHandle = currFocusIdx;
            SkipClearSavedTableColumn = false;
        }

        public void ClearAvailableIndex()
        {
            // Clears the index collections and all three rich-text caches together under the same
            // lock, so no stale preview can be measured for an index that is gone. The grids are
            // then detached from their data.
            if (AvailableIndexes != null)
            {
                lock (AvailableIndexes)
                {
                    AvailableIndexes.Clear();
                    FAvailableIndexObjectsList.Clear();
                    DictHighlightRichTextEditViewInfo.Clear();
                    DictNormalRichTextEditViewInfo.Clear();
                    DictRichTextHeight.Clear();
                }
                this.grdAvailableIndexes.DataSource = null;
                this.gridcontrolIndex.DataSource = null;

            }
        }

		public void FireRefreshDescDetail()
		{
			// The table list is emptied before the refresh is raised, so an entry that was dropped
			// does not remain if the handler supplies nothing. A wait cursor is shown only while
			// the OnRefreshDescDetail handler runs.
			comboBoxEditTableList.Properties.Items.Clear();
			this.RelatedTables = null;
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
			OnRefreshDescDetail();
			System.Windows.Forms.Cursor.Current = Cursors.Default;
			this.EnDisable();
		}

		public void RefreshIndexGridDataSource()
		{
			this.gridcontrolIndex.RefreshDataSource();
		}
		#endregion En/dis load
		/// <summary>
		/// Switches to card view, refreshes the view and link state, and removes the linked column
		/// from the standard view.
		/// </summary>
		public void SetDefaultForAIMIndex()
		{
			FIsCardView = true;
			ShowHideIdxGridView();
			EnDisableHplEditAddIndex();
			this.gridViewIndexStandard.Columns.Remove(this.colIdxLinked);
		}
		public void CrossHighlight(List<string> aIDList)
		{
			// Resets the single chosen handle to -1 and sets the ID list instead, then refreshes
			// the view so rows are redrawn with the new highlight.
			if (FEnableCrossHighlight)
			{
				FChosenIndexHandle = -1;
				HighlightMultiRowObjIDList = aIDList;
				CurrentGridView.RefreshData();

			}
		}

		public bool IsGridFocus()
		{
			return CurrentGridView.GridControl.IsFocused;
		}
		#region Event Handlers

		#region TableColumn

		/// <summary>
		/// Double-click follows the same rule as the Add button, so it does nothing while that
		/// button is disabled.
		/// </summary>
		private void listBoxTableColumn_MouseDoubleClick(object sender, MouseEventArgs e)
		{
            if (btnColumnAdd.Enabled && CheckAllowChange(FScenarioID))
            {
			    AddSelectedTableColumnAsIndexedColumn(IndexCanModify);
            }
		}

        private void btnColumnAdd_Click(object sender, EventArgs e)
        {
            if (CheckAllowChange(FScenarioID))
            {
                AddSelectedTableColumnAsIndexedColumn(IndexCanModify);
            }
        }

        private void btnColumnRemove_Click(object sender, EventArgs e)
        {
            // Removes the indexed column on the focused row. Nothing happens when the focused row
            // does not hold a TIndexColumn.
            TIndexColumn aIC = gridViewIndexedColumn.GetRow(gridViewIndexedColumn.FocusedRowHandle) as TIndexColumn;
            if (aIC != null)
            {
                RemoveIndexColumn(aIC);
            }
        }

		private void btnColumnMoveUp_Click(object sender, EventArgs e)
		{
            if (CheckAllowChange(FScenarioID))
            {
                // A delta of -1 moves the focused indexed column one place up.
                MoveColumnUpDown(-1);
            }
		}

		#endregion TableColumn

		#region IndexPanel

		private void btnIndexAdd_Click(object sender, EventArgs e)
		{
            if (CheckAllowChange(FScenarioID))
            {
                IndexAdd(TIdxAction.NewIndex, null);
            }
		}

        private void btnIndexRemove_Click(object sender, EventArgs e)
        {
            if (CheckAllowChange(FScenarioID))
            {
                // Deletes only the focused index, wrapping its reference in a one-item list for
                // IndexDelete.
                IndexDelete(new List<TIndexReference> { GetFocusedIndexOjbect().ToIndexReference() });
            }
        }

        private void btnIndexRename_Click(object sender, EventArgs e)
        {
            if (CheckAllowChange(FScenarioID))
            {
                // The editor opens only on a data row (handle 0 or more) that holds a
                // TIndexObject, and only on the name column of whichever view is active.
                if (CurrentGridView.FocusedRowHandle >= 0 && CurrentGridView.GetRow(CurrentGridView.FocusedRowHandle) is TIndexObject)
                {
                    if (FIsCardView)
                    {
                        advBandedViewRefIndex.FocusedColumn = grdColRefIndexName;
                        advBandedViewRefIndex.ShowEditor();
                    }
                    else
                    {
                        gridViewIndexStandard.FocusedColumn = colIdxName;
                        gridViewIndexStandard.ShowEditor();
                    }
                }

            }
        }

		private void btnIndexClear_Click(object sender, EventArgs e)
		{
            if (CheckAllowChange(FScenarioID))
            {
                // Passes every current reference to IndexDelete, removing all indexes from the
                // scenario.
                IndexDelete(IndexReferences);
            }
		}
		#endregion IndexPanel

        #region IndexType

        private void radioGroupIndexType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type constraints are always updated. The index object is rebuilt from the UI and
            // saved only when DuringSystemChangeOption is 0.
            EnDisableIndexTypeConstraint();
            if (DuringSystemChangeOption == 0)
            {
                IndexModifyUpdate(UIToIndexObject(), IndexModifyStatusCheck.Default);
            }
        }

        #endregion IndexType

        #region Others

        private void listBoxTableColumn_MouseMove(object sender, MouseEventArgs e)
        {
            int index = listBoxTableColumn.IndexFromPoint(this.listBoxTableColumn.PointToClient(Cursor.Position));
            if (index >= 0)
            {
                ColumnIndexRelation c = listBoxTableColumn.GetItem(index) as ColumnIndexRelation;
                if (c != null && c.IsIndexed)
                {
                    // A hint is shown only for indexed columns, and ShowHint runs again only when
                    // the hovered item changes. Empty space or a non-indexed item hides the hint.
                    if (!c.Equals(ObjectWhoseToolTipIsBeingShown))
                    {
                        ObjectWhoseToolTipIsBeingShown = c;
                        this.toolTipControllerMainlyForTableColumn.ShowHint(c.DisplayedText, c.DisplayedTitle, Cursor.Position);
                    }
                    return;
                }
            }
            HideToolTip();
        }

        private void TConnectionManager_OnConnected(ConnectionProfile aProfile)
        {
            // Every connected profile is registered with the shared singleton. The column list and
            // connect link are refreshed only when the profile matches this control's profile,
            // ignoring case.
            TLabConnectionTablesInfos.Instance.CanConnect(aProfile.ProfileString);
            if (string.Equals(FConnectionProfile, aProfile.ProfileString, StringComparison.InvariantCultureIgnoreCase))
            {
                PopulateTableColumns();                
                EnDisableConnectLink();
            }
        }

        private void listBoxTableColumn_DrawItem(object sender, ListBoxDrawItemEventArgs e)
        {
            ColumnIndexRelation c = e.Item as ColumnIndexRelation;
            Color backgroundColor = GetBackgroundColor((e.State & DrawItemState.Selected) == DrawItemState.Selected,
                (e.State & DrawItemState.Focus) == DrawItemState.Focus);
            Color forColor = Color.Black;
            // Indexed columns are drawn in red when leading and blue otherwise, unless the item is
            // grayed or selected. On any background other than white the text is always white.
            if ((e.State & DrawItemState.Grayed) != DrawItemState.Grayed && (e.State & DrawItemState.Selected) != DrawItemState.Selected && c.IsIndexed)
            {
                forColor = c.IsLeading ? Color.Red : Color.Blue;
            }
            forColor = backgroundColor == Color.White ? forColor : Color.White;

            // The background is inset 1 pixel on each side and the text 4 pixels. Setting Handled
            // stops the list box from drawing the item itself.
            e.Cache.FillRectangle(e.Cache.GetSolidBrush(backgroundColor), new Rectangle(e.Bounds.X + 1, e.Bounds.Y, e.Bounds.Width - 2, e.Bounds.Height));
            e.Cache.DrawString(c.ColumnName, e.Appearance.Font, e.Cache.GetSolidBrush(forColor), new Rectangle(e.Bounds.X + 4, e.Bounds.Y, e.Bounds.Width - 8, e.Bounds.Height), e.Appearance.GetStringFormat());
            e.Handled = true;
        }

        private void advBandedViewRefIndex_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (!SkipHandleRefIndexFocusRowChange)
            {
                this.gridcontrolIndex.SuspendLayout();
                // Saved table info is cleared only when both the previous and the new handle are
                // real rows and the clear is not suppressed by ManageAvailableIndex.
                if (!SkipClearSavedTableColumn && e.PrevFocusedRowHandle != int.MinValue && e.FocusedRowHandle != int.MinValue)
                {
                    ClearPreviousTableIndexInfoByTable();
                }
                // FIndexCanModify is reset to null before the details are loaded and EnDisable
                // reads IndexCanModify. With no references, the details are loaded from null.
                FIndexCanModify = null;
                PopulateIndexDetailToUI(FIndexReferences.Count > 0 ? advBandedViewRefIndex.GetRow(advBandedViewRefIndex.FocusedRowHandle) as TIndexObject : null);
                EnDisable();
                this.gridcontrolIndex.ResumeLayout();
            }
            // Only the card view sends a cross-highlight from this handler; the standard view's
            // handler covers the other mode, so only one of the two fires for a focus change.
            if (OnCrossHighlight != null && FIsCardView && EnableCrossHighlight)
            {
                SentOutCrossHighLight(e.FocusedRowHandle);
            }
        }

        private void gridViewIndexStandard_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            if (OnCrossHighlight != null && !FIsCardView && EnableCrossHighlight)
            {
                SentOutCrossHighLight(e.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Records the chosen handle and clears the multi-row ID list, the reverse of
        /// CrossHighlight, so only one of the two highlight sources is active at a time.
        /// </summary>
        private void SentOutCrossHighLight(int aHandle)
        {
            if (OnCrossHighlight != null && EnableCrossHighlight)
            {
                FChosenIndexHandle = aHandle;
                HighlightMultiRowObjIDList.Clear();
                OnCrossHighlight();
            }
        }

        #endregion Others

        #region Index Related Popup Menu

        private void AddNewVirtualIndex()
        {
            IndexAdd(TIdxAction.NewIndex, null);
        }

        private void lnkLblUnlink_Click(object sender, EventArgs e)
        {
            if (CheckAllowChange(FScenarioID))
            {
                PerformClickOnUnLink();
            }
        }

        private void PerformClickOnUnLink()
        {
            // The status-details popup is closed before the focused index is unlinked from the
            // scenario.
            popupContainerEdit_IndexStatusDetails.ClosePopup();
            IndexUnlink(GetFocusedIndexOjbect().ToIndexReference());
        }

        #endregion Index Related Popup Menu

        #region Function Index

        private void btnFunctionIndexAdd_Click(object sender, EventArgs e)
        {
            this.popupContainerEditFunctionIndex.ClosePopup();
            // Adds the editor's SQL text as an indexed column, then clears the editor so the next
            // function starts empty.
            AddIndexedColumn(this.EditorFunctionIndex.SQLText, true);
            this.EditorFunctionIndex.SQLText = string.Empty;
        }

        private void btnFunctionIndexModify_Click(object sender, EventArgs e)
        {
            this.popupContainerEditFunctionIndex.ClosePopup();
            // A negative ModifyIndexedColumnItemIndex means nothing is being edited. An index past
            // the end leaves every name unchanged, but the grid is still refreshed and the index
            // updated.
            if (ModifyIndexedColumnItemIndex >= 0)
            {
                if (FIndexedColumn.Count > ModifyIndexedColumnItemIndex)
                {
                    FIndexedColumn[ModifyIndexedColumnItemIndex].Name = this.EditorFunctionIndex.SQLText;
                }
                this.gridControlIndexedColumn.RefreshDataSource();
                IndexModifyUpdate(UIToIndexObject(), IndexModifyStatusCheck.Column);
            }
        }

        #endregion Function Index

        private void gridViewIndexedColumn_DoubleClick(object sender, EventArgs e)
        {
            Point aPt = gridControlIndexedColumn.PointToClient(Control.MousePosition);
            // Hit-tests the current mouse position. A double-click on a data row removes that
            // indexed column, but only while the index can be modified.
            GridHitInfo aIndo = gridViewIndexedColumn.CalcHitInfo(aPt);
            if (aIndo.RowHandle >= 0 && this.IndexCanModify)
            {
                TIndexColumn aIC = gridViewIndexedColumn.GetRow(aIndo.RowHandle) as TIndexColumn;
                RemoveIndexColumn(aIC);
            }
        }

        #endregion Event Handlers

        #endregion Index Related Actions
    }
}
