/*
 * Shared XML helpers for the virtual-index types: tag-name constants, sentinel values that mark a
 * field as unset, conversions between enums and text, and writers that emit an attribute, CDATA or
 * element only when Exist accepts the value. ToStringConversion and Exist are the two dispatch
 * points every writer relies on. The Parse methods read the text back into enums.
 */
namespace Quest.Tuning.Oracle.Common
{
    using System;
    using System.Xml;
    using Quest.Tuning.Common;
    using Quest.Tuning.Common.Foundation;


    public sealed class TVirtualIndexXML
    {
        /// <summary>
        /// Sentinels for unset values: Exist treats DefaultDateTime (DateTime.MinValue), DefaultInt
        /// and DefaultDouble as absent; DefaultTimeSpan is minus one millisecond.
        /// </summary>
        public static DateTime DefaultDateTime = new DateTime();
        public static TimeSpan DefaultTimeSpan = new TimeSpan(0, 0, 0, 0, -1);

        public const String C_XMLTAG_Name = "Name";
        public const String C_XMLTAG_id = "id";
        public const String C_XMLTAG_value = "value";
        public const String C_XMLTAG_type = "type";
        public const String C_XMLTAG_Message = "Message";
        public const String C_XMLTAG_UIaction = "UIaction";
        public const String C_XMLTAG_Column = "Column";
        public const String C_XMLTAG_order = "order";
        public const String C_XMLTAG_TableObj = "TableObj";
        public const String C_XMLTAG_Schema = "Schema";
        public const String C_XMLTAG_Columns = "Columns";

        public const String C_XMLTAG_IndexObj = "IndexObj";
        public const String C_XMLTAG_Options = "Options";

        public const String C_XMLTAG_PARALLEL = "PARALLEL";
        public const String C_XMLTAG_degree = "degree";
        public const String C_XMLTAG_instances = "instances";
        public const String C_XMLTAG_COMPRESS = "COMPRESS";
        public const String C_XMLTAG_key = "key";
        public const String C_XMLTAG_REVERSE = "REVERSE";
        public const String C_XMLTAG_ref_count = "ref_count";
        public const String C_XMLTAG_isFunction = "isFunction";

        public const String C_XMLTAG_RefId = "RefId";
        public const String C_XMLTAG_idx_id = "idx_id";
        public const String C_XMLTAG_used = "used";
        public const String C_XMLTAG_unused = "unused";
        public const String C_XMLTAG_AvaiableIdxList_Disp = "AvaiableIdxList_Disp";
        public const String C_XMLTAG_error = "error";
        public const String C_XMLTAG_renamed = "renamed";
        public const String C_XMLTAG_DropScript = "DropScript";
        public const String C_XMLTAG_Functional = "Functional";
        public const int DefaultInt = -1;
        public const int DefaultClearInt = -2;
        public const double DefaultDouble = -1;

        /// <summary>
        /// Leaves the attribute out entirely for null, sentinel or empty values, so readers must
        /// treat a missing attribute as the default. Example: an int -1 writes nothing, while 0
        /// writes "0".
        /// </summary>
        public static void WriteAttributeStringIfExist(XmlWriter writer, string tag, object aObject)
        {
            if (Exist(aObject))
                writer.WriteAttributeString(tag, ToStringConversion(aObject));
        }

        /// <summary>
        /// Case-sensitive inverse of TColumnOrderToText; any other text, including "asc" or an
        /// empty string, gives None.
        /// </summary>
        public static TColumnOrder ParseTColumnOrder(string s)
        {
            switch (s)
            {
                case "ASC": return TColumnOrder.Asc;
                case "DESC": return TColumnOrder.Dsc;
            }
            return TColumnOrder.None;
        }

        /// <summary>
        /// Converts a value to its XML text. The three enums go through their ToText mappings, bool
        /// becomes lowercase true or false, DateTime uses TCommon's conversion, and everything
        /// else, int and string included, falls back to ToString. A null argument fails at that
        /// final ToString, which is why the IfExist writers check Exist first.
        /// </summary>
        public static string ToStringConversion(object aObject)
        {
            if (aObject is TIndexType)
                return TIndexTypeToText((TIndexType)aObject);
            else if (aObject is TColumnOrder)
                return TColumnOrderToText((TColumnOrder)aObject);
            else if (aObject is TScenarioType)
                return TScenarioTypeToText((TScenarioType)aObject);
            else if (aObject is DateTime)
                return TCommon.DateTimeToStrWithConversion((DateTime)aObject);
            else if (aObject is bool)
                return ((bool)aObject).ToString().ToLower();
            else if (aObject is string)
                return aObject.ToString();
            else if (aObject is int)
                return aObject.ToString();
            else
                return aObject.ToString();
        }
        /// <summary>
        /// NonUnique and any unlisted value, None included, map to empty text. ParseTIndexType
        /// reads empty text back as NonUnique, and the IfExist writers skip None because Exist
        /// rejects it.
        /// </summary>
        public static string TIndexTypeToText(TIndexType type)
        {
            switch (type)
            {
                case TIndexType.Unique: return "UNIQUE";
                case TIndexType.Bitmap: return "BITMAP";
                case TIndexType.NonUnique: return "";
                default: return "";
            }
        }

        public static string TColumnOrderToText(TColumnOrder co)
        {
            switch (co)
            {
                case TColumnOrder.Asc: return "ASC";
                case TColumnOrder.Dsc: return "DESC";
                default: return "";
            }
        }
        /// <summary>
        /// EngGenerated and Index are written as SQLRewrite and IndexGen; unlisted values fall back
        /// to NotAssigned, which Exist treats as absent.
        /// </summary>
        public static string TScenarioTypeToText(TScenarioType aTScenarioType)
        {
            switch (aTScenarioType)
            {
                case TScenarioType.Original: return "Original";
                case TScenarioType.EngGenerated: return "SQLRewrite";
                case TScenarioType.Index: return "IndexGen";
                case TScenarioType.UserDefined: return "UserDefined";
                case TScenarioType.Baseline: return "Baseline";
                case TScenarioType.NotAssigned: return "NotAssigned";
                default: return "NotAssigned";
            }
        }

        /// <summary>
        /// 把传入值转换为字符串，加入XmlWriter不为null值
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="aObject"></param>
        public static void WriteAsCDataWithHTMLEncodeIfExist(XmlWriter writer, object aObject)
        {
            if (Exist(aObject))
                writer.WriteCData(TXMLOperator.HtmlEncode(TVirtualIndexXML.ToStringConversion(aObject)));
        }
        /// <summary>
        /// 判断传入值是否有效泛指任何一切
        /// </summary>
        /// <param name="aObject"></param>
        /// <returns></returns>
        public static bool Exist(object aObject)
        {
            // Types are checked in this order. A DateTime counts as unset when its default
            // ToString text equals that of DateTime.MinValue, so the test follows the current
            // culture's format and ignores fractions of a second. Any type not listed, such as
            // bool, always counts as present.
            if (aObject == null)
                return false;
            else if (aObject is double)
                return ((double)aObject).Equals(DefaultDouble) ? false : true;
            else if (aObject is int)
                return ((int)aObject).Equals(DefaultInt) ? false : true;
            else if (aObject is string)
                return string.IsNullOrEmpty((string)aObject) ? false : true;
            else if (aObject is DateTime)
                return ((DateTime)aObject).ToString().Equals(DefaultDateTime.ToString()) ? false : true;
            else if (aObject is TScenarioType)
                return ((TScenarioType)aObject) != TScenarioType.NotAssigned;
            else if (aObject is TColumnOrder)
                return ((TColumnOrder)aObject) != TColumnOrder.None;
            else if (aObject is TIndexType)
                return ((TIndexType)aObject) != TIndexType.None;
            return true;
        }

        /// <summary>
        /// Like WriteAsCDataWithHTMLEncodeIfExist but wraps the CDATA in its own element; an absent
        /// value leaves out the whole element rather than writing it empty.
        /// </summary>
        public static void WriteAsCDataWithHTMLEncodeInElementIfExist(XmlWriter writer, string tag, object aObject)
        {
            if (Exist(aObject))
            {
                writer.WriteStartElement(tag);
                writer.WriteCData(TXMLOperator.HtmlEncode(TVirtualIndexXML.ToStringConversion(aObject)));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Inverse of TIndexTypeToText; any text it does not list gives None.
        /// </summary>
        public static TIndexType ParseTIndexType(string s)
        {
            switch (s)
            {
                case "UNIQUE": return TIndexType.Unique;
                case "BITMAP": return TIndexType.Bitmap;
                case "": return TIndexType.NonUnique;
            }
            return TIndexType.None;
        }

        /// <summary>
        /// Exact, case-sensitive match; unknown text gives None, and a null argument throws
        /// NullReferenceException.
        /// </summary>
        public static TLabSessionAndScenarioUIAction ToTLabSessionAndScenarioUIAction(string aStr)
        {
            if (aStr.Equals("Add"))
                return TLabSessionAndScenarioUIAction.Add;
            if (aStr.Equals("Clear"))
                return TLabSessionAndScenarioUIAction.Clear;
            if (aStr.Equals("Delete"))
                return TLabSessionAndScenarioUIAction.Delete;
            if (aStr.Equals("Modify"))
                return TLabSessionAndScenarioUIAction.Modify;
            if (aStr.Equals("None"))
                return TLabSessionAndScenarioUIAction.None;
            if (aStr.Equals("Load"))
                return TLabSessionAndScenarioUIAction.Load;
            return TLabSessionAndScenarioUIAction.None;
        }

        /// <summary>
        /// Builds a flag set by substring search, so one string can name several plan types.
        /// Example: "Explain+SGA" gives RT_SQL_PLAN | RT_SGA, and text with none of the three words
        /// stays RT_NONE. Contains compares ordinally and case-sensitively.
        /// </summary>
        public static TPlanType ParsePlanType(string str)
        {
            TPlanType tPlanType = TPlanType.RT_NONE;

            if (str.Contains("Explain"))
            {
                tPlanType |= TPlanType.RT_SQL_PLAN;
            }
            if (str.Contains("SGA"))
            {
                tPlanType |= TPlanType.RT_SGA;
            }
            if (str.Contains("Virtual"))
            {
                tPlanType |= TPlanType.RT_VIRTUAL;
            }

            return tPlanType;
        }

    }
}
