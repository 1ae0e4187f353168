/*
 * Models one bind variable (identifier, client identifier, name, datatype, value and null flag)
 * and converts lists of them to and from XML. Two layouts exist: Lab75 writes each field as a
 * child element holding HTML-encoded CDATA, while Batch74 writes all fields as attributes of one
 * Bind element. WriteBindsNode emits a Binds element wrapping one Bind per variable; ReadBindsNode
 * finds Binds, scans its subtree and hands each Bind element to ReadBindNode, which parses it by
 * the same style. Reading must use the style used for writing, since each branch looks only for
 * its own element or attribute names.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    public class TBindVar
    {
        /// <summary>
        /// Returns true if this variable represents a  "CHAR" or "NCHAR" bind.
        /// </summary>
        /// <returns></returns>
        public bool IsCharType()
        {
            // The comparison is exact and case-sensitive, so "char" or "VARCHAR2" give false.
            return DataType == "CHAR" ||
                DataType == "NCHAR";
        }


        public string ID;
        public string ClientID;
        private string FName;
        /// <summary>
        /// These public fields are the storage behind IsNull, DataType and Value, so writing either
        /// form changes both.
        /// </summary>
        public bool FIsNull;
        public string FDataType;
        public string FValue;
        /// <summary>
        /// Only set to "" here; neither Clone nor the XML methods copy or write it.
        /// </summary>
        public string PreviousValue;

        public string Name { get { return FName; } set { FName = value; } }
        public string DataType { get { return FDataType; } set { FDataType = value; } }
        public bool IsNull { get { return FIsNull; } set { FIsNull = value; } }
        public string Value { get { return FValue; } set { FValue = value; } }

        public enum XMLStyle
        {
            /// <summary>
            /// With Undefined, WriteBindsNode writes nothing, ReadBindsNode returns an empty list
            /// and ReadBindNode returns null.
            /// </summary>
            Undefined,
            Lab75,
            Batch74
        }

        const string Z_XML_Binds = "Binds";
        const string Z_XML_Bind = "Bind";
        const string Z_XML_null = "null";
        const string Z_XML_BindId = "BindId";
        const string Z_XML_BindClientId = "BindClientId";
        const string Z_XML_BindName = "BindName";
        const string Z_XML_BindDatatype = "BindDatatype";
        const string Z_XML_BindValue = "BindValue";
        const string Z_XML_id = "id";
        const string Z_XML_name = "name";
        const string Z_XML_datatype = "datatype";
        const string Z_XML_value = "value";
        const string Z_XML_clientid = "clientid";

        /// <summary>
        /// Every string field starts as "" rather than null.
        /// </summary>
        public TBindVar()
        {
            ID = "";
            ClientID = "";
            Name = "";
            IsNull = false;
            DataType = "";
            Value = "";
            PreviousValue = "";
        }

        public TBindVar(string ID, string ClientID, string Name, bool IsNull, string DataType, string Value)
            : this()
        {
            this.ID = ID;
            this.ClientID = ClientID;
            this.Name = Name;
            this.IsNull = IsNull;
            this.DataType = DataType;
            this.Value = Value;
        }

		/// <summary>
		/// Copies all fields except PreviousValue, which the chained default constructor leaves as
		/// "".
		/// </summary>
		public TBindVar Clone()
        {
            return new TBindVar(ID, ClientID, Name, IsNull, DataType, Value);
        }

        /// <summary>
        /// Unlike the instance Clone, ClientID is not copied here and stays "", as does
        /// PreviousValue.
        /// </summary>
        public static TBindVar Clone(TBindVar aBindVar)
        {
            return new TBindVar
            {
                ID = aBindVar.ID,
                Name = aBindVar.Name,
                Value = aBindVar.Value,
                DataType = aBindVar.DataType,
                IsNull = aBindVar.IsNull
            };
        }


        public static void WriteBindsNode(XmlWriter _Writer, List<TBindVar> aListOfTBindVar, XMLStyle aStyle)
        {
            // An empty list produces no Binds element at all rather than an empty one.
            if (aListOfTBindVar.Count > 0)
            {
                switch (aStyle)
                {
                    case XMLStyle.Lab75:
                        _Writer.WriteStartElement(Z_XML_Binds);
                        for (int i = 0; i <= aListOfTBindVar.Count - 1; i++)
                        {
                            _Writer.WriteStartElement(Z_XML_Bind);
                            // bool.ToString writes "True" or "False".
                            _Writer.WriteAttributeString(Z_XML_null, aListOfTBindVar[i].IsNull.ToString());
                            _Writer.WriteStartElement(Z_XML_BindId);
                            // Each value is HTML-encoded by TXMLOperator before being wrapped in
                            // CDATA.
                            _Writer.WriteCData(TXMLOperator.HtmlEncode(aListOfTBindVar[i].ID));
                            _Writer.WriteEndElement();
                            _Writer.WriteStartElement(Z_XML_BindClientId);
                            _Writer.WriteCData(TXMLOperator.HtmlEncode(aListOfTBindVar[i].ClientID));
                            _Writer.WriteEndElement();
                            _Writer.WriteStartElement(Z_XML_BindName);
                            _Writer.WriteCData(TXMLOperator.HtmlEncode(aListOfTBindVar[i].Name));
                            _Writer.WriteEndElement();
                            _Writer.WriteStartElement(Z_XML_BindDatatype);
                            _Writer.WriteCData(TXMLOperator.HtmlEncode(aListOfTBindVar[i].DataType));
                            _Writer.WriteEndElement();
                            _Writer.WriteStartElement(Z_XML_BindValue);
                            _Writer.WriteCData(TXMLOperator.HtmlEncode(aListOfTBindVar[i].Value));
                            _Writer.WriteEndElement();
                            _Writer.WriteEndElement();
                        }
                        _Writer.WriteEndElement();
                        break;
                    case XMLStyle.Batch74:
                        _Writer.WriteStartElement(Z_XML_Binds);
                        for (int i = 0; i <= aListOfTBindVar.Count - 1; i++)
                        {
                            _Writer.WriteStartElement(Z_XML_Bind);
                            // XmlWriter escapes attribute values itself, so these are written
                            // without TXMLOperator encoding.
                            _Writer.WriteAttributeString(Z_XML_id, aListOfTBindVar[i].ID);
                            _Writer.WriteAttributeString(Z_XML_clientid, aListOfTBindVar[i].ClientID);
                            _Writer.WriteAttributeString(Z_XML_name, aListOfTBindVar[i].Name);
                            _Writer.WriteAttributeString(Z_XML_null, aListOfTBindVar[i].IsNull.ToString());
                            _Writer.WriteAttributeString(Z_XML_datatype, aListOfTBindVar[i].DataType);
                            _Writer.WriteAttributeString(Z_XML_value, aListOfTBindVar[i].Value);
                            _Writer.WriteEndElement();
                        }
                        _Writer.WriteEndElement();
                        break;
                }
            }
        }
        
        public static List<TBindVar> ReadBindsNode(XmlReader aReader, XMLStyle aStyle)
        {
            List<TBindVar> li = new List<TBindVar>();
            switch (aStyle)
            {
                case XMLStyle.Batch74:
                case XMLStyle.Lab75:
                    // Runs only when TXMLOperator.gotoNode reports that the Binds element was
                    // found; otherwise the list stays empty.
                    if (TXMLOperator.gotoNode(aReader, Z_XML_Binds))
                    {
                        // ReadSubtree confines the scan to the Binds element, so Bind elements
                        // elsewhere in the document are not read.
                        XmlReader r = aReader.ReadSubtree();
                        while (r.Read())
                        {
                            // If the reader sits on an attribute, MoveToElement returns it to the
                            // owning element, so Name reflects the element.
                            r.MoveToElement();
                            if (r.Name.Equals(Z_XML_Bind))
                            {
                                TBindVar tempLocalVar = ReadBindNode(r, aStyle);
                                li.Add(tempLocalVar);
                            }
                        }
                    }
                    break;
            }
            return li;
        }
       
        public static TBindVar ReadBindNode(XmlReader reader, XMLStyle aStyle)
        {
            // Returns null if the reader is not on a node named Bind.
            if (reader.Name.Equals(Z_XML_Bind))
            {
                XmlReader subTree = reader.ReadSubtree();
                // Positions the new subtree reader on the Bind element so its attributes can be
                // read.
                subTree.MoveToContent();
                TBindVar result = new TBindVar();
                bool boolval;
                switch (aStyle)
                {
                    case XMLStyle.Batch74:
                        // GetAttribute returns null for a missing attribute, so absent attributes
                        // leave null rather than "" in the result.
                        result.ID = subTree.GetAttribute(Z_XML_id);
                        result.ClientID = subTree.GetAttribute(Z_XML_clientid);
                        result.Name = subTree.GetAttribute(Z_XML_name);
                        // The null attribute is parsed by TOracleCommon.VagueParseBool with false
                        // as its last argument, and the parsed flag becomes IsNull.
                        TOracleCommon.VagueParseBool(subTree.GetAttribute(Z_XML_null), out boolval, false);
                        result.IsNull = boolval;
                        result.DataType = subTree.GetAttribute(Z_XML_datatype);
                        result.Value = subTree.GetAttribute(Z_XML_value);
                        return result;
                    case XMLStyle.Lab75:
                        TOracleCommon.VagueParseBool(subTree.GetAttribute(Z_XML_null), out boolval, false);
                        result.IsNull = boolval;
                        // Child elements are matched by name in any order; missing ones keep their
                        // "" default, and a repeated element overwrites the earlier value.
                        while (subTree.Read())
                        {
                            subTree.MoveToElement();
                            if (subTree.Name.Equals(Z_XML_BindId))
                            {
                                result.ID = TXMLOperator.readNodeValue(subTree);
                            }
                            if (subTree.Name.Equals(Z_XML_BindClientId))
                            {
                                result.ClientID = TXMLOperator.readNodeValue(subTree);
                            }
                            if (subTree.Name.Equals(Z_XML_BindName))
                            {
                                result.Name = TXMLOperator.readNodeValue(subTree);
                            }
                            if (subTree.Name.Equals(Z_XML_BindDatatype))
                            {
                                result.DataType = TXMLOperator.readNodeValue(subTree);
                            }
                            if (subTree.Name.Equals(Z_XML_BindValue))
                            {
                                result.Value = TXMLOperator.readNodeValue(subTree);
                            }
                        }
                        return result;
                }
            }
                return null;
        }
    }
}
