/*
 * Tracks, for one table column, every index that contains it and the position the column holds
 * there, and builds cached display strings from that list. NewIndexRelation is the only way to add
 * entries, and it clears both cached strings so DisplayedTitle and DisplayedText are rebuilt on
 * the next read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    public class ColumnIndexRelation
    {
        string FDisplayedTitle;
        string FDisplayedText;

        List<IndexRelation> IndexRelations;

        public string ColumnName;

        public ColumnIndexRelation(string aColumnName)
        {
            ColumnName = aColumnName;
        }

        /// <summary>
        /// Position is the 1-based place of the column inside the index, and position 1 makes the
        /// column that index's leading column.
        /// </summary>
        private class IndexRelation
        {
            int Position;
            public string IndexName;
            public bool IsLeading
            {
                get { return Position == 1; }
            }

            public IndexRelation(string aIndexName, int aPosition)
            {
                IndexName = aIndexName;
                Position = aPosition;
            }
        }

        public bool IsIndexed
        {
            get { return IndexRelations != null && IndexRelations.Count > 0; }
        }

        /// <summary>
        /// True when at least one of the column's indexes has it at position 1; a column with no
        /// indexes is never leading.
        /// </summary>
        public bool IsLeading
        {
            get 
            {
                if (IsIndexed)
                {
                    foreach (IndexRelation r in IndexRelations)
                    {
                        if (r.IsLeading)
                        {
                            return true;
                        }
                    }

                    return false;
                }

                return false;
            }
        }

        /// <summary>
        /// The list is created on first use, so IsIndexed stays false until a relation is added.
        /// </summary>
        public void NewIndexRelation(string aIndexName, int aPosition)
        {
            if (IndexRelations == null)
            {
                IndexRelations = new List<IndexRelation>();
            }

            IndexRelations.Add(new IndexRelation(aIndexName, aPosition));

            FDisplayedText = null;
            FDisplayedTitle = null;
        }

        /// <summary>
        /// Stays null for an unindexed column; otherwise it picks the leading-column text when any
        /// index starts with this column.
        /// </summary>
        public string DisplayedTitle
        {
            get
            {
                if (FDisplayedTitle == null && IsIndexed)
                {
                    if (IsLeading) FDisplayedTitle = rcIndex.LeadingColumnIncludedInExistingIndexEs;
                    else FDisplayedTitle = rcIndex.IncludedInExistingIndexEs;
                }

                return FDisplayedTitle;
            }
        }

        /// <summary>
        /// Joins the index names in insertion order, one per line with no trailing line break, so
        /// relations IX_A then IX_B give IX_A, a line break, IX_B. Stays null while the column has
        /// no indexes.
        /// </summary>
        public string DisplayedText
        {
            get
            {
                if (FDisplayedText == null && IsIndexed)
                {
                    bool first = true;
                    StringBuilder sb = new StringBuilder();
                    foreach (IndexRelation i in IndexRelations)
                    {
                        if (!first)
                        {
                            sb.AppendLine();
                        }

                        sb.Append(i.IndexName);
                        first = false;
                    }

                    FDisplayedText = sb.ToString();
                }

                return FDisplayedText;
            }
        }
    }
}
