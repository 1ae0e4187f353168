/*
 * Holds execution plan operation names as string constants in a static class with no methods. Each
 * value is uppercase with single spaces, so a case-sensitive or ordinal comparison matches plan
 * text only in that exact form. Being const, each value is copied into any assembly that refers to
 * it when that assembly is compiled. A changed value reaches such an assembly only after it is
 * rebuilt.
 */
namespace Quest.Tuning.Oracle.Common

{
    /// <summary>
    /// Holding only constants, the class has no state and needs no instance or setup order.
    /// </summary>
    public static class SCRule_Operation
    {
        #region Constants & static variable
        public const string ANDEQUAL                        ="AND-EQUAL";
        public const string BITMAPAND                       ="BITMAP AND";
        public const string BITMAPCONVERSION                ="BITMAP CONVERSION";
        public const string BITMAPINDEX                     ="BITMAP INDEX";
        public const string BITMAPKEYITERATION              ="BITMAP KEY ITERATION"; 
        public const string BITMAPMERGE                     ="BITMAP MERGE";
        public const string BITMAPMINUS                     ="BITMAP MINUS";
        public const string BITMAPOR                        ="BITMAP OR";
        public const string CONCATENATION                   ="CONCATENATION";
        public const string CONNECTBY                       ="CONNECT BY";
        /// <summary>
        /// COUNT is a prefix of COUNTSTOPKEY's text, so a StartsWith or Contains test with COUNT
        /// also accepts COUNT STOPKEY rows; only equality tells them apart.
        /// </summary>
        public const string COUNT                           ="COUNT";
        public const string COUNTSTOPKEY                    ="COUNT STOPKEY";
        public const string DOMAININDEX                     ="DOMAIN INDEX";
        public const string FILTER                          ="FILTER";
        public const string FIRSTROW                        ="FIRST ROW";
        public const string FORUPDATE                       ="FOR UPDATE";
        public const string HASHGROUPBY                     ="HASH GROUP BY";
        /// <summary>
        /// HASH JOIN begins every HASH JOIN value below, from ANTI to SEMI, so the same prefix
        /// effect applies, and equality with HASHJOIN matches only the plain form.
        /// </summary>
        public const string HASHJOIN                        ="HASH JOIN";
        public const string HASHJOINANTI                    ="HASH JOIN ANTI";
        public const string HASHJOINOUTER                   ="HASH JOIN OUTER";
        public const string HASHJOINRIGHTANTI               ="HASH JOIN RIGHT ANTI";
        public const string HASHJOINRIGHTOUTER              ="HASH JOIN RIGHT OUTER";
        public const string HASHJOINRIGHTSEMI               ="HASH JOIN RIGHT SEMI";
        public const string HASHJOINSEMI                    ="HASH JOIN SEMI";
        public const string INDEXFASTFULLSCAN               ="INDEX FAST FULL SCAN";
        /// <summary>
        /// INDEX RANGE SCAN is a prefix of INDEXRANGESCANDESCENDING, so Contains(INDEXRANGESCAN) is
        /// true for "INDEX RANGE SCAN DESCENDING".
        /// </summary>
        public const string INDEXRANGESCAN                  ="INDEX RANGE SCAN";
        public const string INDEXRANGESCANDESCENDING        ="INDEX RANGE SCAN DESCENDING";
        public const string INDEXSKIPSCAN                   ="INDEX SKIP SCAN";
        public const string INDEXUNIQUESCAN                 ="INDEX UNIQUE SCAN";
        public const string INLISTITERATOR                  ="INLIST ITERATOR";
        public const string INTERSECTION                    ="INTERSECTION";  
        /// <summary>
        /// The text spelling REWRITE is part of the value, so a comparison only matches plan rows
        /// that use this spelling.
        /// </summary>
        public const string MAT_VIEWREWITEACCESSBYGLOBALINDEXROWID  ="MAT_VIEW REWRITE ACCESS BY GLOBAL INDEX ROWID";
        /// <summary>
        /// With the constant above, the ten MAT_VIEW REWRITE values match the ten TABLE ACCESS
        /// values further down, with TABLE replaced by MAT_VIEW REWRITE. Covering one access kind
        /// in both forms takes a test against both constants.
        /// </summary>
        public const string MAT_VIEWREWITEACCESSBYINDEXROWID        ="MAT_VIEW REWRITE ACCESS BY INDEX ROWID";       
        public const string MAT_VIEWREWITEACCESSBYLOCALINDEXROWID   ="MAT_VIEW REWRITE ACCESS BY LOCAL INDEX ROWID";
        public const string MAT_VIEWREWITEACCESSBYROWIDRANGE        ="MAT_VIEW REWRITE ACCESS BY ROWID RANGE";
        public const string MAT_VIEWREWITEACCESSBYUSERROWID         ="MAT_VIEW REWRITE ACCESS BY USER ROWID";
        public const string MAT_VIEWREWITEACCESSCLUSTER             ="MAT_VIEW REWRITE ACCESS CLUSTER";
        public const string MAT_VIEWREWITEACCESSFULL                ="MAT_VIEW REWRITE ACCESS FULL";
        public const string MAT_VIEWREWITEACCESSHASH                ="MAT_VIEW REWRITE ACCESS HASH";
        public const string MAT_VIEWREWITEACCESSSAMPLE              ="MAT_VIEW REWRITE ACCESS SAMPLE"; 
        public const string MAT_VIEWREWITEACCESSSAMPLEBYROWIDRANGE  ="MAT_VIEW REWRITE ACCESS SAMPLE BY ROWID RANGE";
        /// <summary>
        /// MERGE JOIN is a prefix of the ANTI, CARTESIAN, OUTER and SEMI values that follow.
        /// </summary>
        public const string MERGEJOIN                       ="MERGE JOIN";
        public const string MERGEJOINANTI                   ="MERGE JOIN ANTI";
        public const string MERGEJOINCARTESIAN              ="MERGE JOIN CARTESIAN";
        public const string MERGEJOINOUTER                  ="MERGE JOIN OUTER";
        public const string MERGEJOINSEMI                   ="MERGE JOIN SEMI";
        public const string MINUS                           ="MINUS";
        /// <summary>
        /// NESTED LOOPS is a prefix of NESTEDLOOPSOUTER in the same way.
        /// </summary>
        public const string NESTEDLOOPS                     ="NESTED LOOPS";
        public const string NESTEDLOOPSOUTER                ="NESTED LOOPS OUTER";
        /// <summary>
        /// PARTITION is a prefix of the five values after it, while PX PARTITION contains it
        /// without starting with it, so Contains and StartsWith select different sets.
        /// </summary>
        public const string PARTITION                       ="PARTITION";
        public const string PARTITIONALL                    ="PARTITION ALL";  
        public const string PARTITIONINLIST                 ="PARTITION INLIST"; 
        public const string PARTITIONINVALID                ="PARTITION INVALID";  
        public const string PARTITIONITERATOR               ="PARTITION ITERATOR";  
        public const string PARTITIONSINGLE                 ="PARTITION SINGLE";   
        public const string PXCOORDINATOR                   ="PX COORDINATOR";  
        /// <summary>
        /// The comma and the word after it are part of this one value, so an equality test needs
        /// the whole text "PX ITERATOR BLOCK, CHUNK".
        /// </summary>
        public const string PXITERATORBLOCKCHUNK            ="PX ITERATOR BLOCK, CHUNK";
        public const string PXPARTITION                     ="PX PARTITION";  
        public const string PXRECEIVE                       ="PX RECEIVE";  
        /// <summary>
        /// This is likewise one string that includes the parenthesis and both commas, so equality
        /// never matches "PX SEND QC (RANDOM)" on its own.
        /// </summary>
        public const string PXSENDQCRANDOMHASHRANGE         ="PX SEND QC (RANDOM), HASH, RANGE";   
        public const string REMOTE                          ="REMOTE";  
        public const string SEQUENCE                        ="SEQUENCE";  
        public const string SORTAGGREGATE                   ="SORT AGGREGATE"; 
        public const string SORTGROUPBY                     ="SORT GROUP BY"; 
        public const string SORTJOIN                        ="SORT JOIN";
        public const string SORTORDERBY                     ="SORT ORDER BY"; 
        public const string SORTUNIQUE                      ="SORT UNIQUE";  
        public const string TABLEACCESSBYGLOBALINDEXROWID   ="TABLE ACCESS BY GLOBAL INDEX ROWID";
        public const string TABLEACCESSBYINDEXROWID         ="TABLE ACCESS BY INDEX ROWID";  
        public const string TABLEACCESSBYLOCALINDEXROWID    ="TABLE ACCESS BY LOCAL INDEX ROWID";  
        public const string TABLEACCESSBYROWIDRANGE         ="TABLE ACCESS BY ROWID RANGE";  
        public const string TABLEACCESSBYUSERROWID          ="TABLE ACCESS BY USER ROWID";  
        public const string TABLEACCESSCLUSTER              ="TABLE ACCESS CLUSTER";  
        public const string TABLEACCESSFULL                 ="TABLE ACCESS FULL";
        public const string TABLEACCESSHASH                 ="TABLE ACCESS HASH";
        /// <summary>
        /// TABLE ACCESS SAMPLE is a prefix of the BY ROWID RANGE variant on the next line, the same
        /// pattern as INDEXRANGESCAN.
        /// </summary>
        public const string TABLEACCESSSAMPLE               ="TABLE ACCESS SAMPLE";
        public const string TABLEACCESSSAMPLEBYROWIDRANGE   ="TABLE ACCESS SAMPLE BY ROWID RANGE";  
        public const string UNION                           ="UNION";  
        /// <summary>
        /// VIEW also occurs inside every MAT_VIEW value, so Contains(VIEW) matches those rows too,
        /// while StartsWith and equality do not.
        /// </summary>
        public const string  VIEW                           ="VIEW";  
        #endregion
    }
}
