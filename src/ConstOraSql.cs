namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// sql statements for oracle
    /// </summary>
    public static class ConstOraSql
    {
        #region 防注入
        /// <summary>
        /// Alter system flush shared_pool
        /// </summary>
        public const string AlterSystemFlushShared_pool = "alter system flush shared_pool";
        /// <summary>
        /// ALTER SYSTEM SET OPTIMIZER_USE_SQL_PLAN_BASELINES = {0}
        /// </summary>
        public const string ALTERSYSTEMSETOPTIMIZER_USE_SQL_PLAN_BASELINES0 = "ALTER SYSTEM SET OPTIMIZER_USE_SQL_PLAN_BASELINES = {0}";
        /// <summary>
        /// ALTER SYSTEM SET OPTIMIZER_CAPTURE_SQL_PLAN_BASELINES = {0}
        /// </summary>
        public const string ALTERSYSTEMSETOPTIMIZER_CAPTURE_SQL_PLAN_BASELINES0 = "ALTER SYSTEM SET OPTIMIZER_CAPTURE_SQL_PLAN_BASELINES = {0}";
        /// <summary>
        /// BEGIN DBMS_SPM.CONFIGURE('{0}',{1}); END;
        /// </summary>
        public const string BEGINDBMS_SPMCONFIGURE01END = "BEGIN DBMS_SPM.CONFIGURE('{0}',{1}); END;";
        /// <summary>
        /// ALTER SESSION SET CURRENT_SCHEMA = {0}
        /// </summary>
        public const string ALTERSESSIONSETCURRENT_SCHEMA0 = "ALTER SESSION SET CURRENT_SCHEMA = {0}";
        /// <summary>
        /// declare\n my_plans PLS_INTEGER;\n begin\n    my_plans := DBMS_SPM.DROP_SQL_PLAN_BASELINE(\n       sql_handle=>'{0}',\n       plan_name=>{1}); end;
        /// </summary>
        public const string DeclareMy_plansPLS_INTEGERBeginMy_plansDBMS_SPMDROP_SQL_PLAN_BASELINESql_handle0Plan_name1End = "declare  my_plans PLS_INTEGER; begin    my_plans := DBMS_SPM.DROP_SQL_PLAN_BASELINE(       sql_handle=>'{0}',       plan_name=>{1}); end;";
        /// <summary>
        /// declare\n my_plans PLS_INTEGER;\n begin\n    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(\n       sql_handle=>'{0}',\n       plan_name=>{1},\n       attribute_name=>'autopurge',\n      attribute_value=>'{2}'); end;
        /// </summary>
        public const string DeclareMy_plansPLS_INTEGERBeginMy_plansDBMS_SPMALTER_SQL_PLAN_BASELINESql_handle0Plan_name1Attribute_nameAutopurgeAttribute_value2End = "declare  my_plans PLS_INTEGER; begin    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(       sql_handle=>'{0}',       plan_name=>{1},       attribute_name=>'autopurge',       attribute_value=>'{2}'); end;";
        /// <summary>
        /// declare\n my_plans PLS_INTEGER;\n begin\n    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(\n       sql_handle=>'{0}',\n       plan_name=>{1},\n       attribute_name=>'fixed',\n      attribute_value=>'{2}'); end;
        /// </summary>
        public const string DeclareMy_plansPLS_INTEGERBeginMy_plansDBMS_SPMALTER_SQL_PLAN_BASELINESql_handle0Plan_name1Attribute_nameFixedAttribute_value2End = "declare  my_plans PLS_INTEGER; begin    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(       sql_handle=>'{0}',       plan_name=>{1},       attribute_name=>'fixed',       attribute_value=>'{2}'); end;";
        /// <summary>
        /// declare\n my_plans PLS_INTEGER;\n begin\n    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(\n       sql_handle=>'{0}',\n       plan_name=>{1},\n       attribute_name=>'enabled',\n      attribute_value=>'{2}'); end;
        /// </summary>
        public const string DeclareMy_plansPLS_INTEGERBeginMy_plansDBMS_SPMALTER_SQL_PLAN_BASELINESql_handle0Plan_name1Attribute_nameEnabledAttribute_value2End = "declare  my_plans PLS_INTEGER; begin    my_plans := DBMS_SPM.ALTER_SQL_PLAN_BASELINE(       sql_handle=>'{0}',       plan_name=>{1},       attribute_name=>'enabled',       attribute_value=>'{2}'); end;";
        /// <summary>
        ///  Drop index \"{0}\".\"{1}\" 
        /// </summary>
        public const string DropIndex01 = " Drop index \"{0}\".\"{1}\" ";
        /// <summary>
        /// GRANT CREATE ANY OUTLINE,ALTER ANY OUTLINE,DROP ANY OUTLINE TO {0}
        /// </summary>
        public const string GRANTCREATEANYOUTLINEALTERANYOUTLINEDROPANYOUTLINETO0 = "GRANT CREATE ANY OUTLINE,ALTER ANY OUTLINE,DROP ANY OUTLINE TO {0}";
        /// <summary>
        /// select /*+ RULE */ BANNER 
        ///  from SYS.V_$VERSION
        /// where rownum = 1
        /// </summary>
        public const string SelectRULEBANNERFromSYSV_VERSIONWhereRownum1 = "select /*+ RULE */ BANNER \n  from SYS.V_$VERSION\n where rownum = 1";
        /// <summary>
        /// select /*+ RULE */ distinct USERNAME as ParsingUser from {0} order by decode(USERNAME, '{1}','1','2'||USERNAME)
        /// </summary>
        public const string SelectRULEDistinctUSERNAMEAsParsingUserFrom0OrderByDecodeUSERNAME112USERNAME = "select /*+ RULE */ distinct USERNAME as ParsingUser from {0} order by decode(USERNAME, '{1}','1','2'||USERNAME)";
        /// <summary>
        ///  SELECT SYS.DBMS_QOPATCH.GET_OPATCH_LIST FROM DUAL 
        /// </summary>
        public const string SELECTSYSDBMS_QOPATCHGET_OPATCH_LISTFROMDUAL = " SELECT SYS.DBMS_QOPATCH.GET_OPATCH_LIST FROM DUAL ";
        /// <summary>
        /// select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and TYPE='FUNCTION' and NAME like '{0}' and OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULENAMEFromSYSALL_SOURCEWhereLINE1AndTYPEFUNCTIONAndNAMELike0AndOWNER1OrderByDecodeOWNER212OWNER = "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and TYPE='FUNCTION' and NAME like '{0}' and OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ NAME from SYS.ALL_SNAPSHOTS where  NAME like '{0}' and OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULENAMEFromSYSALL_SNAPSHOTSWhereNAMELike0AndOWNER1OrderByDecodeOWNER212OWNER = "select /*+ RULE */ NAME from SYS.ALL_SNAPSHOTS where  NAME like '{0}' and OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and NAME like '{0}' and OWNER = '{1}' and TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{2}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULENAMEFromSYSALL_SOURCEWhereLINE1AndNAMELike0AndOWNER1AndTYPEInPACKAGEPACAKAGEBODYOrderByDecodeOWNER212OWNER = "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and NAME like '{0}' and OWNER = '{1}' and TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{2}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and NAME like '{0}' and OWNER = '{1}'  and TYPE = 'PROCEDURE' order by decode(OWNER, '{2}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULENAMEFromSYSALL_SOURCEWhereLINE1AndNAMELike0AndOWNER1AndTYPEPROCEDUREOrderByDecodeOWNER212OWNER = "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and NAME like '{0}' and OWNER = '{1}'  and TYPE = 'PROCEDURE' order by decode(OWNER, '{2}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ TRIGGER_NAME as NAME from SYS.ALL_TRIGGERS where TRIGGER_NAME like '{0}' and OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULETRIGGER_NAMEAsNAMEFromSYSALL_TRIGGERSWhereTRIGGER_NAMELike0AndOWNER1OrderByDecodeOWNER212OWNER = "select /*+ RULE */ TRIGGER_NAME as NAME from SYS.ALL_TRIGGERS where TRIGGER_NAME like '{0}' and OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ VIEW_NAME as NAME from SYS.ALL_VIEWS where VIEW_NAME like '{0}' and OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULEVIEW_NAMEAsNAMEFromSYSALL_VIEWSWhereVIEW_NAMELike0AndOWNER1OrderByDecodeOWNER212OWNER = "select /*+ RULE */ VIEW_NAME as NAME from SYS.ALL_VIEWS where VIEW_NAME like '{0}' and OWNER = '{1}' order by decode(OWNER, '{2}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and TYPE='FUNCTION' and OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULENAMEFromSYSALL_SOURCEWhereLINE1AndTYPEFUNCTIONAndOWNER0OrderByDecodeOWNER112OWNER = "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and TYPE='FUNCTION' and OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ NAME from SYS.ALL_SNAPSHOTS where OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULENAMEFromSYSALL_SNAPSHOTSWhereOWNER0OrderByDecodeOWNER112OWNER = "select /*+ RULE */ NAME from SYS.ALL_SNAPSHOTS where OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and OWNER = '{0}' and TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{1}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULENAMEFromSYSALL_SOURCEWhereLINE1AndOWNER0AndTYPEInPACKAGEPACAKAGEBODYOrderByDecodeOWNER112OWNER = "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and OWNER = '{0}' and TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{1}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and OWNER = '{0}'  and TYPE = 'PROCEDURE' order by decode(OWNER, '{1}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULENAMEFromSYSALL_SOURCEWhereLINE1AndOWNER0AndTYPEPROCEDUREOrderByDecodeOWNER112OWNER = "select /*+ RULE */ NAME from SYS.ALL_SOURCE where LINE=1 and OWNER = '{0}'  and TYPE = 'PROCEDURE' order by decode(OWNER, '{1}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ TRIGGER_NAME as NAME from SYS.ALL_TRIGGERS where OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULETRIGGER_NAMEAsNAMEFromSYSALL_TRIGGERSWhereOWNER0OrderByDecodeOWNER112OWNER = "select /*+ RULE */ TRIGGER_NAME as NAME from SYS.ALL_TRIGGERS where OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)";
        /// <summary>
        /// select /*+ RULE */ VIEW_NAME as NAME from SYS.ALL_VIEWS where OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)
        /// </summary>
        public const string SelectRULEVIEW_NAMEAsNAMEFromSYSALL_VIEWSWhereOWNER0OrderByDecodeOWNER112OWNER = "select /*+ RULE */ VIEW_NAME as NAME from SYS.ALL_VIEWS where OWNER = '{0}' order by decode(OWNER, '{1}','1','2'||OWNER)";
        /// <summary>
        ///  select /*+ RULE */ OBJECT_NAME, OBJECT_TYPE, STATUS from SYS.ALL_OBJECTS 
        /// </summary>
        public const string SelectRULEOBJECT_NAMEOBJECT_TYPESTATUSFromSYSALL_OBJECTS = " select /*+ RULE */ OBJECT_NAME, OBJECT_TYPE, STATUS from SYS.ALL_OBJECTS ";
        /// <summary>
        /// select name, type, value from SYS.V_$PARAMETER where ISSES_MODIFIABLE = 'TRUE'
        /// </summary>
        public const string SelectNameTypeValueFromSYSV_PARAMETERWhereISSES_MODIFIABLETRUE = "select name, type, value from SYS.V_$PARAMETER where ISSES_MODIFIABLE = 'TRUE'";
        /// <summary>
        /// select * from SYS.V_$PARAMETER_VALID_VALUES
        /// </summary>
        public const string SelectFromSYSV_PARAMETER_VALID_VALUES = "select * from SYS.V_$PARAMETER_VALID_VALUES";
        /// <summary>
        /// select 1 from {0} where 1 <> 1
        /// </summary>
        public const string Select1From0Where11 = "select 1 from {0} where 1 <> 1";
        /// <summary>
        /// SELECT /*+ rule */ 'YES' FROM OUTLN.OL$ WHERE   OL_NAME = '{0}'
        /// </summary>
        public const string SELECTRuleYESFROMOUTLNOLWHEREOL_NAME0 = "SELECT /*+ rule */ 'YES' FROM OUTLN.OL$ WHERE OL_NAME = '{0}'";
        /// <summary>
        /// select /*+ rule */ 'Yes' from SYS.USER_SYS_PRIVS where privilege = 'CREATE ANY OUTLINE'
        /// </summary>
        public const string SelectRuleYesFromSYSUSER_SYS_PRIVSWherePrivilegeCREATEANYOUTLINE = "select /*+ rule */ 'Yes' from SYS.USER_SYS_PRIVS where privilege = 'CREATE ANY OUTLINE'";
        /// <summary>
        /// SELECT * FROM ({0}) WHERE 1=2
        /// </summary>
        public const string SELECTFROM0WHERE12 = "SELECT * FROM ({0}) WHERE 1=2";
        /// <summary>
        /// SELECT count(*) FROM ({0}) 
        /// </summary>
        public const string SELECTCountFROM0 = "SELECT count(*) FROM ({0}) ";

        #endregion

        #region FixPLan
        /// <summary>
        /// SELECT	/*+ RULE */ * FROM	sys.dba_sql_plan_baselines WHERE	sql_handle = '{0}' AND plan_name = {1}
        /// </summary>
        public const string SELECTRULEFROMSysDba_sql_plan_baselinesWHERESql_handle0ANDPlan_name1 = "SELECT\t/*+ RULE */ * FROM\tsys.dba_sql_plan_baselines WHERE\tsql_handle = '{0}' AND plan_name = {1}";

        #endregion

        #region Schema
        /// <summary>
        /// SELECT /*+ RULE */ * 
        ///  FROM SYS.ALL_TAB_COLS{2} 
        /// WHERE OWNER = '{0}'
        ///   AND TABLE_NAME IN ({1})
        ///     AND (COLUMN_NAME) in (select COLUMN_NAME from SYS.ALL_TAB_COLUMNS{2} where OWNER = '{0}' and TABLE_NAME IN ({1}))    {3} 
        /// </summary>
        public const string SELECTRULEFROMSYSALL_TAB_COLS2WHEREOWNER0ANDTABLE_NAMEIN1ANDNOTCOLUMN_NAMELIKESYS3 = "SELECT /*+ RULE */ * \n  FROM SYS.ALL_TAB_COLS{2} \n WHERE OWNER = '{0}'\n   AND TABLE_NAME IN ({1})\n     AND (COLUMN_NAME) in (select COLUMN_NAME from SYS.ALL_TAB_COLUMNS{2} where OWNER = '{0}' and TABLE_NAME IN ({1}))    {3} ";
        /// <summary>
        ///  SELECT /*+ RULE */ col.* 
        ///  FROM SYS.ALL_TAB_COLS{2} col, SYS.ALL_SYNONYMS{2} syn 
        /// WHERE syn.OWNER = '{0}'
        ///   AND syn.SYNONYM_NAME IN ({1})
        ///   AND col.TABLE_NAME = syn.TABLE_NAME
        ///   AND col.OWNER = syn.TABLE_OWNER
        ///     AND (col.COLUMN_NAME) in (select COLUMN_NAME from SYS.ALL_TAB_COLUMNS{2} where syn.OWNER = '{0}' and  syn.SYNONYM_NAME IN ({1}))     {3} 
        /// </summary>
        public const string SELECTRULEColFROMSYSALL_TAB_COLS2ColSYSALL_SYNONYMS2SynWHERESynOWNER0ANDSynSYNONYM_NAMEIN1ANDColTABLE_NAMESynTABLE_NAMEANDColOWNERSynTABLE_OWNERANDNOTColCOLUMN_NAMELIKESYS3 = " SELECT /*+ RULE */ col.* \n  FROM SYS.ALL_TAB_COLS{2} col, SYS.ALL_SYNONYMS{2} syn \n WHERE syn.OWNER = '{0}'\n   AND syn.SYNONYM_NAME IN ({1})\n   AND col.TABLE_NAME = syn.TABLE_NAME\n   AND col.OWNER = syn.TABLE_OWNER\n     AND (col.COLUMN_NAME) in (select COLUMN_NAME from SYS.ALL_TAB_COLUMNS{2} where syn.OWNER = '{0}' and  syn.SYNONYM_NAME IN ({1}))     {3} ";
        /// <summary>
        /// SELECT /*+ RULE */ TABLE_NAME 
        /// FROM ALL_TABLES  WHERE OWNER = '{0}' ORDER BY TABLE_NAME 
        /// </summary>
        public const string SELECTRULETABLE_NAMEFROMALL_TABLESWHEREOWNER0 = "SELECT /*+ RULE */ TABLE_NAME \n FROM ALL_TABLES  WHERE OWNER = '{0}' ORDER BY TABLE_NAME ";
        /// <summary>
        /// SELECT /*+ RULE */ IC.* 
        ///  FROM SYS.ALL_IND_COLUMNS{2} IC, SYS.ALL_INDEXES{2} IND
        /// WHERE IC.INDEX_OWNER=IND.OWNER
        ///   AND IC.INDEX_NAME = IND.INDEX_NAME
        ///   AND IC.TABLE_OWNER = '{0}'
        ///   AND IC.TABLE_NAME = {1}
        ///   {3} 
        ///   ORDER BY IC.COLUMN_POSITION
        /// </summary>
        public const string SELECTRULEICFROMSYSALL_IND_COLUMNS2ICSYSALL_INDEXES2INDWHEREICINDEX_OWNERINDOWNERANDICINDEX_NAMEINDINDEX_NAMEANDICTABLE_OWNER0ANDICTABLE_NAME13ORDERBYICCOLUMN_POSITION = "SELECT /*+ RULE */ IC.* \n  FROM SYS.ALL_IND_COLUMNS{2} IC, SYS.ALL_INDEXES{2} IND\n WHERE IC.INDEX_OWNER=IND.OWNER\n   AND IC.INDEX_NAME = IND.INDEX_NAME\n   AND IC.TABLE_OWNER = '{0}'\n   AND IC.TABLE_NAME = {1}\n   {3} \n   ORDER BY IC.COLUMN_POSITION";
        /// <summary>
        /// select /*+ rule */ 1 from sys.all_objects where owner = '{0}'and object_name = {1}
        /// </summary>
        public const string SelectRule1FromSysAll_objectsWhereOwner0AndObject_name1 = "select /*+ rule */ 1 from sys.all_objects where owner = '{0}'and object_name = {1}";
        /// <summary>
        /// SELECT /*+ RULE */
        /// OBJ.OWNER,
        /// OBJ.OBJECT_NAME, 
        /// OBJ.CREATED
        ///   FROM SYS.ALL_OBJECTS OBJ
        ///   WHERE OBJ.OBJECT_TYPE = 'INDEX'
        ///     AND OBJ.OWNER <> 'SYS' 
        ///    AND NOT EXISTS (SELECT 1
        ///                     FROM SYS.ALL_INDEXES IND
        ///                     WHERE IND.OWNER = OBJ.OWNER
        ///                     AND IND.INDEX_NAME = OBJ.OBJECT_NAME)
        ///   ORDER BY OBJ.OWNER,
        ///          OBJ.OBJECT_NAME 
        /// </summary>
        public const string SELECTRULEOBJOWNEROBJOBJECT_NAMEOBJCREATEDFROMSYSALL_OBJECTSOBJWHEREOBJOBJECT_TYPEINDEXANDOBJOWNERSYSANDNOTEXISTSSELECT1FROMSYSALL_INDEXESINDWHEREINDOWNEROBJOWNERANDINDINDEX_NAMEOBJOBJECT_NAMEORDERBYOBJOWNEROBJOBJECT_NAME = @"SELECT /*+ RULE */ OBJ.OWNER,        OBJ.OBJECT_NAME,         OBJ.CREATED   FROM SYS.ALL_OBJECTS OBJ   WHERE OBJ.OBJECT_TYPE = 'INDEX'     AND OBJ.OWNER <> 'SYS'    AND NOT EXISTS (SELECT 1                     FROM SYS.ALL_INDEXES IND                     WHERE IND.OWNER = OBJ.OWNER                     AND IND.INDEX_NAME = OBJ.OBJECT_NAME)   ORDER BY OBJ.OWNER,          OBJ.OBJECT_NAME ";
        /// <summary>
        /// SELECT /*+ RULE */ TABLE_OWNER, 
        ///  TABLE_NAME, 
        ///  COLUMN_NAME,
        ///  DESCEND, 
        ///  COLUMN_POSITION 
        ///  FROM SYS.ALL_IND_COLUMNS 
        ///  WHERE INDEX_OWNER = '{0}' 
        ///  AND INDEX_NAME  = '{1}' 
        ///  ORDER BY COLUMN_POSITION 
        /// </summary>
        public const string SELECTRULETABLE_OWNERTABLE_NAMECOLUMN_NAMEDESCENDCOLUMN_POSITIONFROMSYSALL_IND_COLUMNSWHEREINDEX_OWNER0ANDINDEX_NAME1ORDERBYCOLUMN_POSITION = " SELECT /*+ RULE */ TABLE_OWNER,  TABLE_NAME,  COLUMN_NAME,  DESCEND,  COLUMN_POSITION  FROM SYS.ALL_IND_COLUMNS  WHERE INDEX_OWNER = '{0}'  AND INDEX_NAME  = '{1}'  ORDER BY COLUMN_POSITION ";
        /// <summary>
        ///   SELECT /*+ RULE */ COLUMN_EXPRESSION
        ///  FROM SYS.ALL_IND_EXPRESSIONS
        ///  WHERE INDEX_OWNER = '{0}'
        ///  AND INDEX_NAME  = '{1}'
        ///  AND COLUMN_POSITION = {2} 
        /// </summary>
        public const string SELECTRULECOLUMN_EXPRESSIONFROMSYSALL_IND_EXPRESSIONSWHEREINDEX_OWNER0ANDINDEX_NAME1ANDCOLUMN_POSITION2 = "  SELECT /*+ RULE */ COLUMN_EXPRESSION  FROM SYS.ALL_IND_EXPRESSIONS  WHERE INDEX_OWNER = '{0}'  AND INDEX_NAME  = '{1}'  AND COLUMN_POSITION = {2} ";
        /// <summary>
        ///   SELECT /*+ RULE */ 1
        ///    FROM SYS.ALL_OBJECTS
        ///  WHERE OBJECT_TYPE = 'INDEX'
        ///  AND OWNER = '{0}'
        ///  AND OBJECT_NAME  = '{1}' 
        /// </summary>
        public const string SELECTRULE1FROMSYSALL_OBJECTSWHEREOBJECT_TYPEINDEXANDOWNER0ANDOBJECT_NAME1 = "  SELECT /*+ RULE */ 1    FROM SYS.ALL_OBJECTS  WHERE OBJECT_TYPE = 'INDEX'  AND OWNER = '{0}'  AND OBJECT_NAME  = '{1}' ";
        #endregion

        #region Sys info
        /// <summary>
        ///  SELECT SYS_CONTEXT('USERENV', 'CON_NAME') FROM DUAL 
        /// </summary>
        public const string SELECTSYS_CONTEXTUSERENVCON_NAMEFROMDUAL = " SELECT SYS_CONTEXT('USERENV', 'CON_NAME') FROM DUAL ";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'FUNCTION' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEFUNCTIONOrderByDecodeOWNER01OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'FUNCTION' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'FUNCTION' and OWNER = '{0}'  order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSOBJECT_TYPEASTYPEFromSYSALL_OBJECTSWhereOBJECT_TYPEFUNCTIONAndOWNER0OrderByDecodeOWNER11OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'FUNCTION' and OWNER = '{0}'  order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, NAME from SYS.ALL_SNAPSHOTS order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(NAME)
        /// </summary>
        public const string SelectRULEOWNERNAMEFromSYSALL_SNAPSHOTSOrderByDecodeOWNER01OWNER2OWNERUPPERNAME = "select /*+ RULE */ OWNER, NAME from SYS.ALL_SNAPSHOTS order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, NAME,'Materialized View' as TYPE from SYS.ALL_SNAPSHOTS where  OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(NAME)
        /// </summary>
        public const string SelectRULEOWNERNAMEMaterializedViewAsTYPEFromSYSALL_SNAPSHOTSWhereOWNER0OrderByDecodeOWNER11OWNER2OWNERUPPERNAME = "select /*+ RULE */ OWNER, NAME,'Materialized View' as TYPE from SYS.ALL_SNAPSHOTS where  OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(NAME)";
        /// <summary>
        /// select /*+ FIRST_ROWS */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEInPACKAGEPACAKAGEBODYOrderByDecodeOWNER01OWNER2OWNERUPPEROBJECT_NAME = "select /*+ FIRST_ROWS */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where OWNER = '{0}' and OBJECT_TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSOBJECT_TYPEASTYPEFromSYSALL_OBJECTSWhereOWNER0AndOBJECT_TYPEInPACKAGEPACAKAGEBODYOrderByDecodeOWNER11OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where OWNER = '{0}' and OBJECT_TYPE in ('PACKAGE','PACAKAGE BODY') order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'PROCEDURE' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEPROCEDUREOrderByDecodeOWNER01OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'PROCEDURE' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'PROCEDURE' and OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSOBJECT_TYPEASTYPEFromSYSALL_OBJECTSWhereOBJECT_TYPEPROCEDUREAndOWNER0OrderByDecodeOWNER11OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'PROCEDURE' and OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'TRIGGER'  order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPETRIGGEROrderByDecodeOWNER01OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'TRIGGER'  order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'TRIGGER' and OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSOBJECT_TYPEASTYPEFromSYSALL_OBJECTSWhereOBJECT_TYPETRIGGERAndOWNER0OrderByDecodeOWNER11OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS  where  OBJECT_TYPE = 'TRIGGER' and OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS where OBJECT_TYPE = 'VIEW' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEVIEWOrderByDecodeOWNER01OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS where OBJECT_TYPE = 'VIEW' order by decode(OWNER, '{0}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS where OBJECT_TYPE = 'VIEW' and  OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMESTATUSOBJECT_TYPEASTYPEFromSYSALL_OBJECTSWhereOBJECT_TYPEVIEWAndOWNER0OrderByDecodeOWNER11OWNER2OWNERUPPEROBJECT_NAME = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, STATUS, OBJECT_TYPE AS TYPE from SYS.ALL_OBJECTS where OBJECT_TYPE = 'VIEW' and  OWNER = '{0}' order by decode(OWNER, '{1}', '1', OWNER, '2'), OWNER, UPPER(OBJECT_NAME)";
        #endregion

        #region Object detail
        /// <summary>
        /// SELECT /*+ RULE */ IND.*
        ///   FROM SYS.ALL_INDEXES{2} IND
        ///  WHERE IND.TABLE_OWNER = '{0}'
        ///    AND IND.TABLE_NAME = {1}
        ///  {3} 
        /// </summary>
        public const string SELECTRULEINDFROMSYSALL_INDEXES2INDWHEREINDTABLE_OWNER0ANDINDTABLE_NAME13 = "SELECT /*+ RULE */ IND.*\n  FROM SYS.ALL_INDEXES{2} IND\n WHERE IND.TABLE_OWNER = '{0}'\n   AND IND.TABLE_NAME = {1}\n {3} ";
        /// <summary>
        /// SELECT /*+ RULE */ S.DB_LINK,O.OWNER,O.OBJECT_NAME,O.OBJECT_TYPE 
        ///  FROM ALL_SYNONYMS{2} S ,ALL_OBJECTS{2} O
        ///  WHERE S.SYNONYM_NAME='{1}'
        ///    AND S.OWNER='{0}'
        ///    AND S.TABLE_NAME=O.OBJECT_NAME
        ///    AND S.TABLE_OWNER=O.OWNER
        /// </summary>
        public const string SELECTRULESDB_LINKOOWNEROOBJECT_NAMEOOBJECT_TYPEFROMALL_SYNONYMS2SALL_OBJECTS2OWHERESSYNONYM_NAME1ANDSOWNER0ANDSTABLE_NAMEOOBJECT_NAMEANDSTABLE_OWNEROOWNER = "SELECT /*+ RULE */ S.DB_LINK,O.OWNER,O.OBJECT_NAME,O.OBJECT_TYPE \n FROM ALL_SYNONYMS{2} S ,ALL_OBJECTS{2} O\n WHERE S.SYNONYM_NAME='{1}'\n   AND S.OWNER='{0}'\n   AND S.TABLE_NAME=O.OBJECT_NAME\n   AND S.TABLE_OWNER=O.OWNER";
        /// <summary>
        /// select /*+ RULE */  REFERENCED_OWNER OWNER,
        ///        REFERENCED_NAME OBJECT_NAME,
        ///        REFERENCED_TYPE OBJECT_TYPE,REFERENCED_LINK_NAME DB_LINK
        ///   from SYS.ALL_DEPENDENCIES{3}
        ///  where REFERENCED_TYPE not in (
        ///           select  'JAVA CLASS' from SYS.DUAL
        ///           union
        ///           select 'NON-EXISTENT' from SYS.DUAL
        ///           union
        ///           select  'UNDEFINED' from SYS.DUAL)
        ///    and ALL_DEPENDENCIES.NAME = '{0}'
        ///    and ALL_DEPENDENCIES.OWNER = '{1}'
        ///    and TYPE LIKE '{2}'
        ///    and REFERENCED_OWNER <> 'SYS'
        /// </summary>
        public const string SelectRULEREFERENCED_OWNEROWNERREFERENCED_NAMEOBJECT_NAMEREFERENCED_TYPEOBJECT_TYPEREFERENCED_LINK_NAMEDB_LINKFromSYSALL_DEPENDENCIES3WhereREFERENCED_TYPENotInSelectJAVACLASSFromSYSDUALUnionSelectNONEXISTENTFromSYSDUALUnionSelectUNDEFINEDFromSYSDUALAndALL_DEPENDENCIESNAME0AndALL_DEPENDENCIESOWNER1AndTYPELIKE2AndREFERENCED_OWNERSYS = "select /*+ RULE */  REFERENCED_OWNER OWNER,\n       REFERENCED_NAME OBJECT_NAME,\n       REFERENCED_TYPE OBJECT_TYPE,REFERENCED_LINK_NAME DB_LINK\n  from SYS.ALL_DEPENDENCIES{3}\n where REFERENCED_TYPE not in (\n          select  'JAVA CLASS' from SYS.DUAL\n          union\n          select 'NON-EXISTENT' from SYS.DUAL\n          union\n          select  'UNDEFINED' from SYS.DUAL)\n   and ALL_DEPENDENCIES.NAME = '{0}'\n   and ALL_DEPENDENCIES.OWNER = '{1}'\n   and TYPE LIKE '{2}'\n   and REFERENCED_OWNER <> 'SYS'";
        /// <summary>
        /// SELECT /*+ RULE */ T.*
        ///   FROM SYS.ALL_ALL_TABLES{2} T
        ///  WHERE T.OWNER = '{0}'
        ///    AND T.TABLE_NAME = {1}
        /// </summary>
        public const string SELECTRULETFROMSYSALL_ALL_TABLES2TWHERETOWNER0ANDTTABLE_NAME1 = "SELECT /*+ RULE */ T.*\n  FROM SYS.ALL_ALL_TABLES{2} T\n WHERE T.OWNER = '{0}'\n   AND T.TABLE_NAME = {1}";
        /// <summary>
        /// SELECT /*+ RULE */ T.*
        ///   FROM SYS.ALL_SNAPSHOTS{2} T
        ///  WHERE T.OWNER = '{0}'
        ///    AND T.NAME = {1}
        /// </summary>
        public const string SELECTRULETFROMSYSALL_SNAPSHOTS2TWHERETOWNER0ANDTNAME1 = "SELECT /*+ RULE */ T.*\n  FROM SYS.ALL_SNAPSHOTS{2} T\n WHERE T.OWNER = '{0}'\n   AND T.NAME = {1}";
        /// <summary>
        /// SELECT /*+ RULE */  TEXT 
        ///   FROM SYS.ALL_VIEWS{2}
        ///  WHERE OWNER='{0}'
        ///    AND VIEW_NAME = {1}
        /// </summary>
        public const string SELECTRULETEXTFROMSYSALL_VIEWS2WHEREOWNER0ANDVIEW_NAME1 = "SELECT /*+ RULE */  TEXT \n  FROM SYS.ALL_VIEWS{2}\n WHERE OWNER='{0}'\n   AND VIEW_NAME = {1}";
        #endregion

        #region Repository
        /// <summary>
        /// SELECT DISTINCT instance_name FROM quest_instance_dim ORDER BY 1
        /// </summary>
        public const string SELECTDISTINCTInstance_nameFROMQuest_instance_dimORDERBY1 = "SELECT DISTINCT instance_name FROM quest_instance_dim ORDER BY 1";
        /// <summary>
        /// SELECT DISTINCT host FROM quest_instance_dim ORDER BY 1
        /// </summary>
        public const string SELECTDISTINCTHostFROMQuest_instance_dimORDERBY1 = "SELECT DISTINCT host FROM quest_instance_dim ORDER BY 1";
        /// <summary>
        /// SELECT DISTINCT os_username FROM quest_os_user_dim ORDER BY 1
        /// </summary>
        public const string SELECTDISTINCTOs_usernameFROMQuest_os_user_dimORDERBY1 = "SELECT DISTINCT os_username FROM quest_os_user_dim ORDER BY 1";
        /// <summary>
        /// SELECT DISTINCT program_name FROM quest_program_dim ORDER BY 1
        /// </summary>
        public const string SELECTDISTINCTProgram_nameFROMQuest_program_dimORDERBY1 = "SELECT DISTINCT program_name FROM quest_program_dim ORDER BY 1";
        /// <summary>
        /// SELECT /*+ RULE */ OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'TABLE' AND OWNER = '{0}' AND OBJECT_NAME = 'QUEST_SC_SQL_SYNTAX_DIM' 
        /// </summary>
        public const string SELECTRULEOBJECT_NAMEASNAMESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPETABLEANDOWNER0ANDOBJECT_NAMEQUEST_SC_SQL_SYNTAX_DIM = "SELECT /*+ RULE */ OBJECT_NAME AS NAME, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'TABLE' AND OWNER = '{0}' AND OBJECT_NAME = 'QUEST_SC_SQL_SYNTAX_DIM'";
        /// <summary>
        /// select /*+ RULE */ column_name as ColumnName, data_type as DataType from SYS.all_tab_columns where table_name ='V_$SQLAREA' AND owner= 'SYS' 
        /// </summary>
        public const string SelectRULEColumn_nameAsColumnNameData_typeAsDataTypeFromSYSAll_tab_columnsWhereTable_nameV_SQLAREAANDOwnerSYS = "select /*+ RULE */ column_name as ColumnName, data_type as DataType from SYS.all_tab_columns where table_name ='V_$SQLAREA' AND owner= 'SYS'";
        /// <summary>
        /// select  /*+ RULE */ SID,  SCHEMANAME, OSUSER, PROCESS,  TERMINAL, LOGON_TIME, PROGRAM  from SYS.V_$SESSION order by SID 
        /// </summary>
        public const string SelectRULESIDSCHEMANAMEOSUSERPROCESSTERMINALLOGON_TIMEPROGRAMFromSYSV_SESSIONOrderBySID = "select  /*+ RULE */ SID,  SCHEMANAME, OSUSER, PROCESS,  TERMINAL, LOGON_TIME, PROGRAM  from SYS.V_$SESSION order by SID";
        /// <summary>
        /// select /*+ RULE */ distinct OSUSER from SYS.V_$SESSION order by OSUSER 
        /// </summary>
        public const string SelectRULEDistinctOSUSERFromSYSV_SESSIONOrderByOSUSER = "select /*+ RULE */ distinct OSUSER from SYS.V_$SESSION order by OSUSER";
        /// <summary>
        /// select /*+ RULE */ distinct TERMINAL from SYS.V_$SESSION order by TERMINAL 
        /// </summary>
        public const string SelectRULEDistinctTERMINALFromSYSV_SESSIONOrderByTERMINAL = "select /*+ RULE */ distinct TERMINAL from SYS.V_$SESSION order by TERMINAL";
        /// <summary>
        /// select /*+ RULE */ distinct PROGRAM from SYS.V_$SESSION order by PROGRAM 
        /// </summary>
        public const string SelectRULEDistinctPROGRAMFromSYSV_SESSIONOrderByPROGRAM = "select /*+ RULE */ distinct PROGRAM from SYS.V_$SESSION order by PROGRAM";
        /// <summary>
        /// select  /*+ RULE */ distinct MODULE   from SYS.V_$SESSION order by MODULE 
        /// </summary>
        public const string SelectRULEDistinctMODULEFromSYSV_SESSIONOrderByMODULE = "select  /*+ RULE */ distinct MODULE   from SYS.V_$SESSION order by MODULE";
        /// <summary>
        /// select /*+ RULE */ distinct ACTION from SYS.V_$SESSION 
        /// </summary>
        public const string SelectRULEDistinctACTIONFromSYSV_SESSION = "select /*+ RULE */ distinct ACTION from SYS.V_$SESSION";
        /// <summary>
        /// select /*+ RULE */ distinct MODULE from SYS.V_$SQLAREA order by MODULE 
        /// </summary>
        public const string SelectRULEDistinctMODULEFromSYSV_SQLAREAOrderByMODULE = "select /*+ RULE */ distinct MODULE from SYS.V_$SQLAREA order by MODULE";
        #endregion

        #region SQL Plan Managerment
        /// <summary>
        /// select * from sys.dba_sql_plan_baselines order by sql_handle
        /// </summary>
        public const string SelectFromSysDba_sql_plan_baselinesOrderBySql_handle = "select * from sys.dba_sql_plan_baselines order by sql_handle";
        /// <summary>
        /// select * from sys.dba_sql_plan_baselines where sql_handle='{0}'
        /// </summary>
        public const string SelectFromSysDba_sql_plan_baselinesWhereSql_handle0 = "select * from sys.dba_sql_plan_baselines where sql_handle='{0}'";
        /// <summary>
        /// select * from sys.dba_sql_plan_baselines where sql_text like '%{0}%' order by sql_handle
        /// </summary>
        public const string SelectFromSysDba_sql_plan_baselinesWhereSql_textLike0OrderBySql_handle = "select * from sys.dba_sql_plan_baselines where sql_text like '%{0}%' order by sql_handle";
        /// <summary>
        /// select distinct(sql_handle) from sys.dba_sql_plan_baselines order by sql_handle
        /// </summary>
        public const string SelectDistinctSql_handleFromSysDba_sql_plan_baselinesOrderBySql_handle = "select distinct(sql_handle) from sys.dba_sql_plan_baselines order by sql_handle";
        /// <summary>
        /// select *  from table(DBMS_XPLAN.DISPLAY_SQL_PLAN_BASELINE(sql_handle=>'{0}', plan_name=>{1}, format=>'all'))
        /// </summary>
        public const string SelectFromTableDBMS_XPLANDISPLAY_SQL_PLAN_BASELINESql_handle0Plan_name1FormatAll = "select *  from table(DBMS_XPLAN.DISPLAY_SQL_PLAN_BASELINE(sql_handle=>'{0}', plan_name=>{1}, format=>'all'))";
        /// <summary>
        ///  SELECT * FROM DBA_SQL_MANAGEMENT_CONFIG
        /// </summary>
        public const string SELECTFROMDBA_SQL_MANAGEMENT_CONFIG = " SELECT * FROM DBA_SQL_MANAGEMENT_CONFIG";
        #endregion

        #region AWR
        /// <summary>
        /// SELECT ROUND(SUM (bytes) / (1024 * 1024)) alloc    FROM dba_data_files   WHERE tablespace_name = 'SYSAUX' 
        /// </summary>
        public const string SELECTROUNDSUMBytes10241024AllocFROMDba_data_filesWHERETablespace_nameSYSAUX = "SELECT ROUND(SUM (bytes) / (1024 * 1024)) alloc    FROM dba_data_files   WHERE tablespace_name = 'SYSAUX'";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'FUNCTION' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,     \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'FUNCTION'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMEOBJECT_TYPEASTYPESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEFUNCTIONAndOWNER0UnionSelectBReferenced_ownerAsOwnerBReferenced_nameAsNameBReferenced_typeAsTypeSelectCStatusFromSysAll_objectsCWhereCOwnerBReferenced_ownerAndCObject_nameBReferenced_nameAndCObject_typeBReferenced_typeAsStatusFromSysAll_dependenciesBWhereBOwner0AndBTypeFUNCTIONAndBReferenced_typeInFUNCTIONPROCEDURETRIGGERVIEWMATERIALIZEDVIEWPACKAGEPACAKAGEBODYAndBReferenced_ownerSYS = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'FUNCTION' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,     \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'FUNCTION'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where OBJECT_TYPE = 'MATERIALIZED VIEW' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,     \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'MATERIALIZED VIEW'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMEOBJECT_TYPEASTYPESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEMATERIALIZEDVIEWAndOWNER0UnionSelectBReferenced_ownerAsOwnerBReferenced_nameAsNameBReferenced_typeAsTypeSelectCStatusFromSysAll_objectsCWhereCOwnerBReferenced_ownerAndCObject_nameBReferenced_nameAndCObject_typeBReferenced_typeAsStatusFromSysAll_dependenciesBWhereBOwner0AndBTypeMATERIALIZEDVIEWAndBReferenced_typeInFUNCTIONPROCEDURETRIGGERVIEWMATERIALIZEDVIEWPACKAGEPACAKAGEBODYAndBReferenced_ownerSYS = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where OBJECT_TYPE = 'MATERIALIZED VIEW' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,     \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'MATERIALIZED VIEW'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE in ('PACKAGE','PACAKAGE BODY') and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type in ('PACKAGE','PACAKAGE BODY')        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMEOBJECT_TYPEASTYPESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEInPACKAGEPACAKAGEBODYAndOWNER0UnionSelectBReferenced_ownerAsOwnerBReferenced_nameAsNameBReferenced_typeAsTypeSelectCStatusFromSysAll_objectsCWhereCOwnerBReferenced_ownerAndCObject_nameBReferenced_nameAndCObject_typeBReferenced_typeAsStatusFromSysAll_dependenciesBWhereBOwner0AndBTypeInPACKAGEPACAKAGEBODYAndBReferenced_typeInFUNCTIONPROCEDURETRIGGERVIEWMATERIALIZEDVIEWPACKAGEPACAKAGEBODYAndBReferenced_ownerSYS = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE in ('PACKAGE','PACAKAGE BODY') and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type in ('PACKAGE','PACAKAGE BODY')        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'PROCEDURE' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'PROCEDURE'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMEOBJECT_TYPEASTYPESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEPROCEDUREAndOWNER0UnionSelectBReferenced_ownerAsOwnerBReferenced_nameAsNameBReferenced_typeAsTypeSelectCStatusFromSysAll_objectsCWhereCOwnerBReferenced_ownerAndCObject_nameBReferenced_nameAndCObject_typeBReferenced_typeAsStatusFromSysAll_dependenciesBWhereBOwner0AndBTypePROCEDUREAndBReferenced_typeInFUNCTIONPROCEDURETRIGGERVIEWMATERIALIZEDVIEWPACKAGEPACAKAGEBODYAndBReferenced_ownerSYS = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'PROCEDURE' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'PROCEDURE'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'TRIGGER' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'TRIGGER'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMEOBJECT_TYPEASTYPESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPETRIGGERAndOWNER0UnionSelectBReferenced_ownerAsOwnerBReferenced_nameAsNameBReferenced_typeAsTypeSelectCStatusFromSysAll_objectsCWhereCOwnerBReferenced_ownerAndCObject_nameBReferenced_nameAndCObject_typeBReferenced_typeAsStatusFromSysAll_dependenciesBWhereBOwner0AndBTypeTRIGGERAndBReferenced_typeInFUNCTIONPROCEDURETRIGGERVIEWMATERIALIZEDVIEWPACKAGEPACAKAGEBODYAndBReferenced_ownerSYS = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'TRIGGER' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'TRIGGER'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n";
        /// <summary>
        /// select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'VIEW' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'VIEW'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n
        /// </summary>
        public const string SelectRULEOWNEROBJECT_NAMEASNAMEOBJECT_TYPEASTYPESTATUSFromSYSALL_OBJECTSWhereOBJECT_TYPEVIEWAndOWNER0UnionSelectBReferenced_ownerAsOwnerBReferenced_nameAsNameBReferenced_typeAsTypeSelectCStatusFromSysAll_objectsCWhereCOwnerBReferenced_ownerAndCObject_nameBReferenced_nameAndCObject_typeBReferenced_typeAsStatusFromSysAll_dependenciesBWhereBOwner0AndBTypeVIEWAndBReferenced_typeInFUNCTIONPROCEDURETRIGGERVIEWMATERIALIZEDVIEWPACKAGEPACAKAGEBODYAndBReferenced_ownerSYS = "select /*+ RULE */ OWNER, OBJECT_NAME AS NAME, OBJECT_TYPE AS TYPE, STATUS from SYS.ALL_OBJECTS where  OBJECT_TYPE = 'VIEW' and OWNER = '{0}'  \nunion      \nselect b.referenced_owner as owner, b.referenced_name as name, b.referenced_type as type,    \n(select c.status from sys.all_objects c where c.owner = b.referenced_owner and c.object_name = b.referenced_name and c.object_type = b.referenced_type) as status    \nfrom sys.all_dependencies b   \nwhere b.owner = '{0}'      \nand b.type = 'VIEW'        \nand b.referenced_type in ('FUNCTION', 'PROCEDURE', 'TRIGGER', 'VIEW', 'MATERIALIZED VIEW', 'PACKAGE', 'PACAKAGE BODY')        \nand b.referenced_owner <> 'SYS'    \n";
        /// <summary>
        /// SELECT EXTRACT(DAY FROM RETENTION) DAY, EXTRACT(HOUR FROM RETENTION) HOUR,  EXTRACT(MINUTE FROM RETENTION) MINUTE,  EXTRACT(SECOND FROM RETENTION) SECOND , TOPNSQL     FROM DBA_HIST_WR_CONTROL 
        /// </summary>
        public const string SELECTEXTRACTDAYFROMRETENTIONDAYEXTRACTHOURFROMRETENTIONHOUREXTRACTMINUTEFROMRETENTIONMINUTEEXTRACTSECONDFROMRETENTIONSECONDTOPNSQLFROMDBA_HIST_WR_CONTROL = " SELECT EXTRACT(DAY FROM RETENTION) DAY, EXTRACT(HOUR FROM RETENTION) HOUR,  EXTRACT(MINUTE FROM RETENTION) MINUTE,  EXTRACT(SECOND FROM RETENTION) SECOND , TOPNSQL    FROM DBA_HIST_WR_CONTROL ";
        /// <summary>
        /// SELECT EXTRACT(DAY FROM RETENTION) DAY, EXTRACT(HOUR FROM RETENTION) HOUR,  EXTRACT(MINUTE FROM RETENTION) MINUTE,  EXTRACT(SECOND FROM RETENTION) SECOND     FROM DBA_HIST_WR_CONTROL 
        /// </summary>
        public const string SELECTEXTRACTDAYFROMRETENTIONDAYEXTRACTHOURFROMRETENTIONHOUREXTRACTMINUTEFROMRETENTIONMINUTEEXTRACTSECONDFROMRETENTIONSECONDFROMDBA_HIST_WR_CONTROL = " SELECT EXTRACT(DAY FROM RETENTION) DAY, EXTRACT(HOUR FROM RETENTION) HOUR,  EXTRACT(MINUTE FROM RETENTION) MINUTE,  EXTRACT(SECOND FROM RETENTION) SECOND    FROM DBA_HIST_WR_CONTROL ";
        #endregion

        #region v$
        /// <summary>
        /// SELECT /*+ ALL_ROWS */ TABLE_OWNER,
        ///       TABLE_NAME,
        ///       TABLE_TYPE
        ///  FROM SYS.ALL_INDEXES
        /// WHERE OWNER = '{0}'
        ///   AND INDEX_NAME = '{1}'
        /// </summary>
        public const string SELECTALL_ROWSTABLE_OWNERTABLE_NAMETABLE_TYPEFROMSYSALL_INDEXESWHEREOWNER0ANDINDEX_NAME1 = "SELECT /*+ ALL_ROWS */ TABLE_OWNER,\n       TABLE_NAME,\n       TABLE_TYPE\n  FROM SYS.ALL_INDEXES\n WHERE OWNER = '{0}'\n   AND INDEX_NAME = '{1}'";
        /// <summary>
        /// select /*+ ALL_ROWS */  REFERENCED_OWNER,
        ///       REFERENCED_NAME,
        ///       REFERENCED_TYPE,
        ///       REFERENCED_LINK_NAME
        ///   from SYS.ALL_DEPENDENCIES
        ///  where REFERENCED_TYPE not in (
        ///          select  'JAVA CLASS' from SYS.DUAL
        ///          union
        ///          select'NON-EXISTENT' from SYS.DUAL
        ///          union
        ///          select  'UNDEFINED' from SYS.DUAL)
        ///    and NAME = '{0}'
        ///    and TYPE LIKE '{1}'
        ///    and OWNER = '{2}'
        ///    and REFERENCED_OWNER <> 'SYS'
        /// </summary>
        public const string SelectALL_ROWSREFERENCED_OWNERREFERENCED_NAMEREFERENCED_TYPEREFERENCED_LINK_NAMEFromSYSALL_DEPENDENCIESWhereREFERENCED_TYPENotInSelectJAVACLASSFromSYSDUALUnionSelectNONEXISTENTFromSYSDUALUnionSelectUNDEFINEDFromSYSDUALAndNAME0AndTYPELIKE1AndOWNER2AndREFERENCED_OWNERSYS = "select /*+ ALL_ROWS */  REFERENCED_OWNER,\n       REFERENCED_NAME,\n       REFERENCED_TYPE,\n       REFERENCED_LINK_NAME\n  from SYS.ALL_DEPENDENCIES\n where REFERENCED_TYPE not in (\n          select  'JAVA CLASS' from SYS.DUAL\n          union\n          select'NON-EXISTENT' from SYS.DUAL\n          union\n          select  'UNDEFINED' from SYS.DUAL)\n   and NAME = '{0}'\n   and TYPE LIKE '{1}'\n   and OWNER = '{2}'\n   and REFERENCED_OWNER <> 'SYS'";
        /// <summary>
        /// SELECT VALUE  FROM sys.v_$system_parameter WHERE NAME = '{0}' 
        /// </summary>
        public const string SELECTVALUEFROMSysV_System_parameterWHERENAME0 = "SELECT VALUE  FROM sys.v_$system_parameter WHERE NAME = '{0}'";
        /// <summary>
        /// select to_char(max(START_TIME), 'YYYYMMDDHH24MISS') from QUEST_TIME_DIM TIME1, QUEST_CTRL_PYRAMID_LEVELS CTRL1 where CTRL1.LEVEL_ID = TIME1.PYRAMID_LEVEL AND CTRL1.RESOLUTION_TYPE=3
        /// </summary>
        public const string SelectTo_charMaxSTART_TIMEYYYYMMDDHH24MISSFromQUEST_TIME_DIMTIME1QUEST_CTRL_PYRAMID_LEVELSCTRL1WhereCTRL1LEVEL_IDTIME1PYRAMID_LEVELANDCTRL1RESOLUTION_TYPE3 = "select to_char(max(START_TIME), 'YYYYMMDDHH24MISS') from QUEST_TIME_DIM TIME1, QUEST_CTRL_PYRAMID_LEVELS CTRL1 where CTRL1.LEVEL_ID = TIME1.PYRAMID_LEVEL AND CTRL1.RESOLUTION_TYPE=3";
        /// <summary>
        /// SELECT	/*+ RULE */ PLAN_NAME, ENABLED, ACCEPTED , FIXED FROM	sys.dba_sql_plan_baselines WHERE	sql_handle = '{0}'
        /// </summary>
        public const string SELECTRULEPLAN_NAMEENABLEDACCEPTEDFIXEDFROMSysDba_sql_plan_baselinesWHERESql_handle0 = "SELECT\t/*+ RULE */ PLAN_NAME, ENABLED, ACCEPTED , FIXED FROM\tsys.dba_sql_plan_baselines WHERE\tsql_handle = '{0}'";
        /// <summary>
        /// select /*+ RULE */ USER from SYS.DUAL 
        /// </summary>
        public const string SelectRULEUSERFromSYSDUAL = "select /*+ RULE */ USER from SYS.DUAL";
        #endregion

        #region Fragments
        /// <summary>
        ///  where object_type = 'VIEW' and OWNER = '{0}' 
        /// </summary>
        public const string WhereObject_typeVIEWAndOWNER0 = " where object_type = 'VIEW' and OWNER = '{0}' ";
        /// <summary>
        ///  where object_type = 'TRIGGER' and OWNER = '{0}' 
        /// </summary>
        public const string WhereObject_typeTRIGGERAndOWNER0 = " where object_type = 'TRIGGER' and OWNER = '{0}' ";
        /// <summary>
        ///  where object_type = 'PROCEDURE' and OWNER = '{0}' 
        /// </summary>
        public const string WhereObject_typePROCEDUREAndOWNER0 = " where object_type = 'PROCEDURE' and OWNER = '{0}' ";
        /// <summary>
        ///  where object_type in ('PACKAGE', 'PACAKAGE BODY')  and OWNER = '{0}' 
        /// </summary>
        public const string WhereObject_typeInPACKAGEPACAKAGEBODYAndOWNER0 = " where object_type in ('PACKAGE', 'PACAKAGE BODY')  and OWNER = '{0}' ";
        /// <summary>
        ///  where object_type = 'MATERIALIZED VIEW' and OWNER = '{0}' 
        /// </summary>
        public const string WhereObject_typeMATERIALIZEDVIEWAndOWNER0 = " where object_type = 'MATERIALIZED VIEW' and OWNER = '{0}' ";
        /// <summary>
        ///  where object_type = 'FUNCTION' and OWNER = '{0}' 
        /// </summary>
        public const string WhereObject_typeFUNCTIONAndOWNER0 = " where object_type = 'FUNCTION' and OWNER = '{0}' ";
        /// <summary>
        ///  order by decode(OWNER, '{1}','1','2'||OWNER) 
        /// </summary>
        public const string OrderByDecodeOWNER112OWNER = " order by decode(OWNER, '{1}','1','2'||OWNER) ";
        /// <summary>
        ///  AND IND.VISIBILITY = 'VISIBLE' 
        /// </summary>
        public const string ANDINDVISIBILITYVISIBLE = " AND IND.VISIBILITY = 'VISIBLE' ";
        /// <summary>
        ///  ORDER BY INTERNAL_COLUMN_ID 
        /// </summary>
        public const string ORDERBYINTERNAL_COLUMN_ID = " ORDER BY INTERNAL_COLUMN_ID ";
        /// <summary>
        ///  ORDER BY COLUMN_ID 
        /// </summary>
        public const string ORDERBYCOLUMN_ID = " ORDER BY COLUMN_ID ";
        #endregion
    }
}
