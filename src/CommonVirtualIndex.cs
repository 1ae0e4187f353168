/*
 * Caches, per connection and per table, the columns and index layouts read through
 * TDBAccessHelper, so tuning code can ask whether a proposed index's column order already exists
 * and which indexes cover each column. Callers go through the shared Instance: each public method
 * upper-cases the connection name, lazily creates that connection's TLabTablesInfo and forwards
 * the call, where table data is fetched once per table key and then reused. The rest of the file
 * holds index status flag helpers, action-name parsing, an event argument for index UI actions and
 * small types that serialize request parameters to XML.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Data;
using System.Xml.Serialization;
using System.Windows.Forms;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using System.Collections;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Oracle.Common;
using Quest.Tuning.MessageBox;
using Quest.Tuning.Common;
using System.Drawing.Design;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Connection names are upper-cased before every lookup, so db1 and DB1 share one cache entry,
    /// and no entry is ever removed.
    /// </summary>
    public class TLabConnectionTablesInfos
    {
        public static TLabConnectionTablesInfos Instance = new TLabConnectionTablesInfos();

        private Dictionary<String, TLabTablesInfo> FDBTableInfo;

        public TLabConnectionTablesInfos()
        {
            FDBTableInfo = new Dictionary<string, TLabTablesInfo>();
        }

        /// <summary>
        /// Marks the connection as reachable; GetColumnIndexRelation returns null for a connection
        /// until it is marked here or by MatchIndexColumnOrder.
        /// </summary>
        public void CanConnect(string aConnection)
        {
            aConnection = aConnection.ToUpper();
            this.EnsureInitialized(aConnection);
            FDBTableInfo[aConnection].IsConnected = true;
        }

        /// <summary>
        /// A null connection or schema gives false without creating a cache entry.
        /// </summary>
        public bool MatchObjectName(string aConnection, string schema, string aObjectName)
        {
            if (aConnection == null || schema == null) { return false; }
            aConnection = aConnection.ToUpper();
            this.EnsureInitialized(aConnection);
            return FDBTableInfo[aConnection].MatchObjectName(schema, aObjectName);
        }

        public bool MatchIndexColumnOrder(string aConnection, string schema, string aTable, List<string> aColumns)
        {
            if (aConnection == null || schema == null) { return false; }
            aConnection = aConnection.ToUpper();
            this.EnsureInitialized(aConnection);
            return FDBTableInfo[aConnection].MatchIndexColumnOrder(schema, aTable, aColumns);
        }

        /// <summary>
        /// Returns null for a null connection or schema, and also while the connection has not been
        /// marked connected.
        /// </summary>
        public List<ColumnIndexRelation> GetColumnIndexRelation(string aConnection, string schema, string aTable)
        {
            if (aConnection == null || schema == null) { return null; }
            aConnection = aConnection.ToUpper();
            this.EnsureInitialized(aConnection);
            return FDBTableInfo[aConnection].GetColumnIndexRelation(schema, aTable);
        }

        /// <summary>
        /// Returns null for a null connection or schema; otherwise forwards to the connection's
        /// cache object.
        /// </summary>
        public List<TTableObject> GetAllTables(string aConnection, string aSchema)
        {
            if (aConnection == null || aSchema == null) { return null; }
            aConnection = aConnection.ToUpper();
            this.EnsureInitialized(aConnection);
            return FDBTableInfo[aConnection].GetAllTables(aSchema);
        }

        public bool IsConnected(string aConnection)
        {
            if (aConnection == null) { return false; }
            aConnection = aConnection.ToUpper();
            this.EnsureInitialized(aConnection);
            return FDBTableInfo[aConnection].IsConnected;
        }

        /// <summary>
        /// Callers already upper-case the name; repeating it here keeps the key consistent for any
        /// caller that does not.
        /// </summary>
        private void EnsureInitialized(string aConnection)
        {
            aConnection = aConnection.ToUpper();
            if (!FDBTableInfo.ContainsKey(aConnection))
            {
                FDBTableInfo.Add(aConnection, new TLabTablesInfo(aConnection));
            }
        }

        /// <summary>
        /// Holds the per-connection state: the connected flag, a lazily created database helper and
        /// the table cache keyed by ToKey.
        /// </summary>
        private class TLabTablesInfo
        {
            public bool IsConnected;

            string FConnection;

            Dictionary<string, TableInfo> FTableInfos = new Dictionary<string, TableInfo>();

            TDBAccessHelper FDBA;
            /// <summary>
            /// The helper is created on first access and reused for the lifetime of this object.
            /// </summary>
            private TDBAccessHelper DBA
            {
                get 
                {
                    return FDBA = FDBA ?? new TDBAccessHelper(FConnection);
                }
            }

            public TLabTablesInfo(string connection)
            {
                FConnection = connection;
            }

            /// <summary>
            /// An empty schema or object name gives false; otherwise the object matches when the
            /// helper's query returns at least one row.
            /// </summary>
            public bool MatchObjectName(string schema, string aObjectName)
            {
                if (string.IsNullOrEmpty(schema) || string.IsNullOrEmpty(aObjectName))
                {
                    return false;
                }

                return this.DBA.MatchObjectName(string.IsNullOrEmpty(schema) ? this.DBA.CurrentSchema : schema, aObjectName).Rows.Count > 0;
            }

            /// <summary>
            /// Sets IsConnected before loading, so the first call for a table queries the database
            /// even if CanConnect was never called, and later GetColumnIndexRelation calls for this
            /// connection then return data too.
            /// </summary>
            public bool MatchIndexColumnOrder(string schema, string aTable, List<string> aColumns)
            {
                if (string.IsNullOrEmpty(aTable) || aColumns == null || aColumns.Count == 0)
                {
                    return false;
                }

                string key = this.ToKey(schema, aTable);
                this.EnsureEntryInitialized(key);
                TableInfo tableInfo = FTableInfos[key];

                IsConnected = true;
                if (IsConnected)
                {
                    // IndexColumnOrder is null only until GetInfoFromDB runs; after that a table
                    // without indexes has an empty map, which returns false below without another
                    // query.
                    if (tableInfo.IndexColumnOrder == null)
                    {
                        this.GetInfoFromDB(schema, aTable, tableInfo);
                    }

                    if (tableInfo.IndexColumnOrder == null || tableInfo.IndexColumnOrder.Count == 0)
                    {
                        return false;
                    }

                    // An index matches when it has exactly as many columns as requested and each
                    // requested column equals the column at the same 1-based position. With an
                    // index mapping 1 to A and 2 to B, the list A, B matches, B, A fails at
                    // position 1, and A alone is skipped on count.
                    foreach (KeyValuePair<string, Dictionary<int, string>> kv in tableInfo.IndexColumnOrder)
                    {
                        if (kv.Value.Count == aColumns.Count)
                        {
                            bool matched = true;
                            for (int i = 0; i < aColumns.Count; i++)
                            {
                                string c;
                                if (kv.Value.TryGetValue(i + 1, out c) && c != aColumns[i])
                                {
                                    matched = false;
                                    break;
                                }
                            }

                            if (matched)
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                }

                return false;
            }

            /// <summary>
            /// Loads the table on first request and returns the cached list itself, so changes a
            /// caller makes to it are seen by later callers.
            /// </summary>
            public List<ColumnIndexRelation> GetColumnIndexRelation(string schema, string aTable)
            {
                if (string.IsNullOrEmpty(aTable)) { return null; }

                string key = this.ToKey(schema, aTable);
                this.EnsureEntryInitialized(key);
                TableInfo tableInfo = FTableInfos[key];

                if (IsConnected)
                {
                    if (tableInfo.ColumnIndexRelation == null)
                    {
                        this.GetInfoFromDB(schema, aTable, tableInfo);
                    }

                    return tableInfo.ColumnIndexRelation;
                }

                return null;
            }

            /// <summary>
            /// Queries the helper on every call with no caching and no IsConnected check; each
            /// TTableObject pairs a TABLE_NAME value with the schema passed in.
            /// </summary>
            public List<TTableObject> GetAllTables(string aSchema)
            {
                List<TTableObject> ret = new List<TTableObject>();

                DataTable tableInfo = this.DBA.GetAllTables(aSchema);
                foreach (DataRow rTableInfo in tableInfo.Rows)
                {
                    string name = (string)rTableInfo["TABLE_NAME"];
                    ret.Add(new TTableObject(name, aSchema));
                }

                return ret;
            }

            /// <summary>
            /// Fills both cache fields for the table in one pass: first one ColumnIndexRelation per
            /// column, then each index-column row is attached to the column of the same name and
            /// recorded in IndexColumnOrder. An empty schema is replaced by the helper's current
            /// schema for the queries, while the cache key stays schema-less.
            /// </summary>
            private void GetInfoFromDB(string schema, string aTable, TableInfo tableInfo)
            {
                tableInfo.ColumnIndexRelation = new List<ColumnIndexRelation>();

                DataTable tableColumns = this.DBA.GetTableAllColumn(aTable, string.IsNullOrEmpty(schema) ? this.DBA.CurrentSchema : schema, null);
                foreach (DataRow rTable in tableColumns.Rows)
                {
                    tableInfo.ColumnIndexRelation.Add(new ColumnIndexRelation((string)rTable["COLUMN_NAME"]));
                }

                tableColumns = this.DBA.GetTableColumnsOfIndex(aTable, string.IsNullOrEmpty(schema) ? this.DBA.CurrentSchema : schema, null);
                tableInfo.IndexColumnOrder = new Dictionary<string, Dictionary<int, string>>();
                foreach (DataRow rTableColumn in tableColumns.Rows)
                {
                    string columnName = (string)rTableColumn["COLUMN_NAME"];
                    string indexName = (string)rTableColumn["INDEX_NAME"];
                    // The position cell is unboxed as decimal before the int conversion, so the
                    // value must arrive as a boxed decimal.
                    int columnPosition = (int)(decimal)rTableColumn["COLUMN_POSITION"];

                    // Only the first column with a matching name receives the relation; an index
                    // column absent from the column list is still recorded in IndexColumnOrder.
                    foreach (ColumnIndexRelation r in tableInfo.ColumnIndexRelation)
                    {
                        if (r.ColumnName == columnName)
                        {
                            r.NewIndexRelation(indexName, columnPosition);
                            break;
                        }
                    }

                    if (!tableInfo.IndexColumnOrder.ContainsKey(indexName))
                    {
                        tableInfo.IndexColumnOrder[indexName] = new Dictionary<int, string>();
                    }

                    // A repeated index name and position overwrites the earlier column name.
                    tableInfo.IndexColumnOrder[indexName][columnPosition] = columnName;
                }
            }

            private void EnsureEntryInitialized(string key)
            {
                if (!FTableInfos.ContainsKey(key))
                {
                    FTableInfos.Add(key, new TableInfo());
                }
            }

            /// <summary>
            /// Produces schema.table, or the bare table name when schema is empty; the key is
            /// case-sensitive, so differently cased names are cached separately.
            /// </summary>
            private string ToKey(string schema, string aTable)
            {
                if (!string.IsNullOrEmpty(schema))
                {
                    return schema + "." + aTable;
                }

                return aTable;
            }

            /// <summary>
            /// Both fields stay null until GetInfoFromDB sets them together.
            /// </summary>
            private class TableInfo
            {
                public List<ColumnIndexRelation> ColumnIndexRelation;
                public Dictionary<string, Dictionary<int, string>> IndexColumnOrder;
            }
        }
    }

    #region various use in tuning

    /// <summary>
    /// Immutable carrier for an index UI action, its payload and how many indexes existed before
    /// the action ran.
    /// </summary>
    public class IndexUIEventArgument
    {
        object FData;
        int FIndexCountBeforeEvent;
        TIdxAction FAction;

        public TIdxAction Action
        {
            get { return FAction; }            
        }
        public object Data
        {
            get
            {
                return FData;
            }
        }

        public int IndexCountBeforeEvent
        {
            get { return FIndexCountBeforeEvent; }            
        }

        public IndexUIEventArgument(TIdxAction aAction, object aData, int aCount)
        {
            FAction = aAction;
            FData = aData;
            FIndexCountBeforeEvent = aCount;         
        }
    }

    public sealed class TVirtualIndexCommon
    {
        public enum TCommonMessage
        {
            None,
            ClickToViewDetails
        };

        #region Translation

        /// <summary>
        /// Enum.Parse is case-sensitive and also accepts numeric strings; any failure, including
        /// null or an unknown name, yields None.
        /// </summary>
        public static TIdxUIActions ToIdxUIActions(string aValue)
        {
            try
            {
                return (TIdxUIActions)Enum.Parse(typeof(TIdxUIActions), aValue);
            }
            catch (Exception)
            {
                return TIdxUIActions.None;
            }
        }

        /// <summary>
        /// Compares case-sensitively against each member's name; any unmatched string yields None,
        /// and a null string throws when Equals is called on it.
        /// </summary>
        public static TLabSessionAndScenarioUIAction ToTLabSessionAndScenarioUIAction(string aStr)
        {
            if (aStr.Equals(TLabSessionAndScenarioUIAction.Add.ToString()))
            {
                return TLabSessionAndScenarioUIAction.Add;
            }
            else if (aStr.Equals(TLabSessionAndScenarioUIAction.Clear.ToString()))
            {
                return TLabSessionAndScenarioUIAction.Clear;
            }
            else if (aStr.Equals(TLabSessionAndScenarioUIAction.Delete.ToString()))
            {
                return TLabSessionAndScenarioUIAction.Delete;
            }
            else if (aStr.Equals(TLabSessionAndScenarioUIAction.Modify.ToString()))
            {
                return TLabSessionAndScenarioUIAction.Modify;
            }
            else if (aStr.Equals(TLabSessionAndScenarioUIAction.None.ToString()))
            {
                return TLabSessionAndScenarioUIAction.None;
            }
            else if (aStr.Equals(TLabSessionAndScenarioUIAction.Load.ToString()))
            {
                return TLabSessionAndScenarioUIAction.Load;
            }
            else
            {
                return TLabSessionAndScenarioUIAction.None;
            }
        }

        #endregion

        #region TIndexStatus

        /// <summary>
        /// TIndexStatus is combined as bit flags: Set adds the target bits, Unset clears them, and
        /// Is requires all target bits to be present, so Is with a target of a combined with b is
        /// true only when both a and b are set.
        /// </summary>
        public static TIndexStatus Set(TIndexStatus source, TIndexStatus target)
        {
            return source | target;
        }

        public static TIndexStatus Unset(TIndexStatus source, TIndexStatus target)
        {
            return source & ~target;
        }

        /// <summary>
        /// Does nothing while the parent is hidden, and assigns Visible only when it differs from
        /// the requested value.
        /// </summary>
        public static void SetVisibleIfDifferent(Control c, bool b)
        {
            if ((c.Parent != null) && !c.Parent.Visible) return;            
            if (c.Visible != b) c.Visible = b;
        }

        public static bool Is(TIndexStatus source, TIndexStatus target)
        {
            return ((source & target) == target);
        }
        /// <summary>
        /// Order decides precedence: exact Applied and exact OK are checked first, then an
        /// ActualError bit wins over any warning bit, and warnings win over NoColumn or NoTable.
        /// For example, SameColumn with NoTable is a Warning, while SameColumn with ActualError is
        /// an Error.
        /// </summary>
        public static TIndexStatusType IndexStatusType(TIndexStatus IndexStatus)
        {
            if (IndexStatus == TIndexStatus.Applied)
            {
                return TIndexStatusType.Unused;
            }
            else if (IndexStatus == TIndexStatus.OK)
            {
                return TIndexStatusType.Used;
            }
            else if (Is(IndexStatus, TIndexStatus.ActualError))
            {
                return TIndexStatusType.Error;
            }
            else if (Is(IndexStatus, TIndexStatus.SameColumnOrder) || Is(IndexStatus, TIndexStatus.SameColumn) || Is(IndexStatus, TIndexStatus.SameObjectName))
            {
                return TIndexStatusType.Warning;
            }
            else if (Is(IndexStatus, TIndexStatus.NoColumn) || Is(IndexStatus, TIndexStatus.NoTable))
            {
                return TIndexStatusType.Incomplete;
            }
            else
            {
                return TIndexStatusType.None;
            }
        }


        private static List<TIndexStatus> FListTIndexStatus = null;
        private static Type TypeTIndexStatus = typeof(TIndexStatus);
        /// <summary>
        /// Built once from Enum.GetValues, which lists members in ascending value order, then
        /// ActualError is moved to the end so its message comes last.
        /// </summary>
        private static List<TIndexStatus> ListTIndexStatus
        {
            get
            {
                if (FListTIndexStatus == null)
                {
                    FListTIndexStatus = new List<TIndexStatus>(((IEnumerable<TIndexStatus>)Enum.GetValues(TypeTIndexStatus))); ;
                    FListTIndexStatus.Remove(TIndexStatus.ActualError);
                    FListTIndexStatus.Add(TIndexStatus.ActualError);
                }
                return FListTIndexStatus;
            }

        }
        /// <summary>
        /// Lazily yields the display text of every status whose bits are all present in aStatus,
        /// skipping statuses with no text, in the order of ListTIndexStatus.
        /// </summary>
        public static IEnumerable<string> TIndexStatusToMessage(TIndexStatus aStatus)
        {
            foreach (TIndexStatus t in ListTIndexStatus)
            {
                if ((aStatus & t) == t)
                {
                    string message = TOracleCommonString.ToDisplayText(t);
                    if (!String.IsNullOrEmpty(message))
                    {
                        yield return message;
                    }
                }
            }
        }
        #endregion
    }

    #endregion

    #region XML Read/Write objects
    /// <summary>
    /// Parameters serialized to an XML file; null string fields are left out of the document.
    /// </summary>
    public struct WFSSQLToPointerXml
    {
        private List<String> FIndexName;
        public String UserName;
        public String Password;
        public String ConnectionName;
        public String ParsingSchema;
        public String ConnectAs;
        public String FromModule;
        public String IndexScript;
        /// <summary>
        /// The list is created on first read, so reading it never gives null.
        /// </summary>
        public List<String> IndexName
        {
            get
            {
                if (FIndexName == null)
                    FIndexName = new List<String>();

                return FIndexName;
            }
        }

        /// <summary>
        /// Builds a Parameters document, writes it to the path of a fresh temp file with its
        /// extension changed to xml, and deletes the empty temp file that GetTempFileName created.
        /// Returns the xml path; the caller owns that file and must remove it.
        /// </summary>
        public String ToXML()
        {
            StringBuilder buf = new StringBuilder();
            String TempFile;
            String RetFile;
            using (XmlWriter aXmlWriter = System.Xml.XmlWriter.Create(buf, TXMLOperator.InterWriteSettings))
            {
                aXmlWriter.WriteStartDocument();
                aXmlWriter.WriteStartElement("Parameters");
                if (UserName != null)
                {
                    TXMLOperator.WriteNode(aXmlWriter, "UserName", UserName);
                }

                if (Password != null)
                {
                    TXMLOperator.WriteNode(aXmlWriter, "Password", Password);
                }

                if (ConnectionName != null)
                {
                    TXMLOperator.WriteNode(aXmlWriter, "ConnectionName", ConnectionName);
                }

                if (ParsingSchema != null)
                {
                    TXMLOperator.WriteNode(aXmlWriter, "ParsingSchema", ParsingSchema);
                }

                if (ConnectAs != null)
                {
                    TXMLOperator.WriteNode(aXmlWriter, "ConnectAs", ConnectAs, false);
                }

                if (FromModule != null)
                {
                    TXMLOperator.WriteNode(aXmlWriter, "SendFrom", FromModule, false);
                }

                // A Boolean node with value T is written on every call.
                TXMLOperator.WriteNode(aXmlWriter, "Boolean", "T", false);

                // Each index name is followed by a line break, so the node text ends with one, and
                // an empty list writes an empty node.
                if (IndexName != null)
                {
                    String s = String.Empty;
                    StringBuilder stbd = new StringBuilder();
                    foreach (String si in IndexName)
                    {
                        stbd.AppendLine(si);
                    }
                    s = stbd.ToString();
                    TXMLOperator.WriteNode(aXmlWriter, "IndexName", s);
                }

                if (IndexScript != null)
                {
                    TXMLOperator.WriteNode(aXmlWriter, "IndexScript", IndexScript);
                }
                aXmlWriter.WriteEndElement();
                aXmlWriter.WriteEndDocument();
            }
            TempFile = Path.GetTempFileName();
            RetFile = Path.ChangeExtension(TempFile, "xml");
            File.WriteAllText(RetFile, buf.ToString());
            File.Delete(TempFile);
            return RetFile;
        }
    }



    public class WFSIndexToIndexImpact
    {
        public String ConnectionProfile;
        public String SetSchema;
        public List<TIndexObject> Indexes;
    }


    /// <summary>
    /// Builds a Status request with id -1 and a fixed RequestAction of ExeSQLScalability, returned
    /// as a string rather than a file; null fields are omitted.
    /// </summary>
    public struct WFSSQLToBMF
    {
        public String ConnectionProfile;
        public String ContextXML;
        public String ToXML()
        {
            StringBuilder buf = new StringBuilder();
            using (XmlWriter writer = System.Xml.XmlWriter.Create(buf, TXMLOperator.InterWriteSettings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement("Status");
                writer.WriteAttributeString("id", "-1");
                TXMLOperator.WriteNode(writer, "RequestAction", "ExeSQLScalability", false);
                if (ConnectionProfile != null)
                {
                    TXMLOperator.WriteNode(writer, "ProfileString", ConnectionProfile);
                }

                if (ContextXML != null)
                {
                    TXMLOperator.WriteNode(writer, "ContextXML", ContextXML);
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            return buf.ToString();
        }
    }

    public class WFCToManagePlan
    {
        public String ConnectionProfile;
        public String SQLHandle;
    }


    #endregion
}
