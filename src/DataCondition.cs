/*
 * Holds the description of a slice of table data: the database, schema, table and column names
 * plus the where and order-by clauses, all fixed at construction. It also holds a row range, step,
 * row count, last-record flag and extra column name, which callers can change afterwards. It does
 * no work of its own: every member stores or returns a field, and nothing here checks names,
 * clauses or index values.
 */
using System;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    public class DataCondition
    {
        private string FTableName;
        private string FSchemaName;
        private string FDBName;
        private string FWhereClause;
        private string FOrderByClause;
        private string FColumnName;
        private int FStartRowIndex;
        /// <summary>
        /// This is the only field given a non-default start value: EndRowIndex begins at -1, while
        /// StartRowIndex, Step and RowCount begin at 0 and LastRecord at false.
        /// </summary>
        private int FEndRowIndex = -1;
        private int FStep;
        private string FOtherColumn;
        private bool FLastRecord;
        private int rowCount;

        /// <summary>
        /// The six strings are stored as given, even when null or empty, and cannot change later
        /// because their properties have no setters.
        /// </summary>
        public DataCondition(string aDBName, string aSchemaName, 
                             string atabName, string aColumnName, 
                             string aWhereClause, string aOrderByClause)
        {
            FDBName = aDBName;
            FSchemaName = aSchemaName;
            FTableName = atabName;
            FColumnName = aColumnName;
            FWhereClause = aWhereClause;
            FOrderByClause = aOrderByClause;
            Step = 0;
            FOtherColumn = String.Empty;
        }

        public string TableName
        {
            get { return FTableName; }
        }

        public string SchemaName
        {
            get { return FSchemaName; }
        }

        public string DBName
        {
            get { return FDBName; }
        }

        public string ColumnName
        {
            get { return FColumnName; }
        }

        public string WhereClause
        {
            get { return FWhereClause; }
        }

        public string OrderByClause
        {
            get { return FOrderByClause; }
        }

        public int RowCount
        {
            get { return rowCount; }
            set { rowCount = value; }
        }

        public int StartRowIndex
        {
            get { return FStartRowIndex; }
            set { FStartRowIndex = value; }
           
        }

        public int EndRowIndex
        {
            get { return FEndRowIndex; }
            set { FEndRowIndex = value; }
        }

        public bool LastRecord
        {
            get { return FLastRecord; }
            set { FLastRecord = value; }
        }

        public int Step
        {
            get { return FStep; }
            set { FStep = value; }
        }

        public String OtherColumn
        {
            get { return FOtherColumn; }
            set { FOtherColumn = value; }
        }
    }

}
