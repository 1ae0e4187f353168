using System.IO;
using System.Xml;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
    /// <summary>
    /// Where a statement stands in its source: the line and column it starts at and its length,
    /// read from the SQLPos element of a statement's XML. Each field holds -1 until read.
    /// </summary>
    public class TSQLPos
    {
        private const string C_Line = "Line";
        private const string C_Col = "Col";
        private const string C_SQLLength = "SQLLength";

        private int FLine;
        private int FCol;
        private int FLength;

        public TSQLPos()
        {
            FLine = -1;
            FCol = -1;
            FLength = -1;
        }

        /// <summary>
        /// The element name the position is stored under.
        /// </summary>
        public string TagSQLPos
        {
            get { return ConstOraCommon.XML_SQLPos; }
        }

        public int Line
        {
            get { return FLine; }
        }

        public int Col
        {
            get { return FCol; }
        }

        public int Length
        {
            get { return FLength; }
        }

        /// <summary>
        /// Reads the position from the attributes or child elements of a SQLPos element; a value
        /// missing from the XML keeps its -1.
        /// </summary>
        public void FillDataFromXML(string aXML)
        {
            if (string.IsNullOrEmpty(aXML))
                return;
            using (StringReader sr = new StringReader(aXML))
            {
                using (XmlReader reader = XmlReader.Create(sr))
                {
                    reader.MoveToContent();
                    do
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == TagSQLPos)
                            {
                                ReadNumber(reader.GetAttribute(C_Line), ref FLine);
                                ReadNumber(reader.GetAttribute(C_Col), ref FCol);
                                ReadNumber(reader.GetAttribute(C_SQLLength), ref FLength);
                            }
                            else if (reader.Name == C_Line)
                            {
                                ReadNumber(TXMLOperator.readNodeValue(reader), ref FLine);
                            }
                            else if (reader.Name == C_Col)
                            {
                                ReadNumber(TXMLOperator.readNodeValue(reader), ref FCol);
                            }
                            else if (reader.Name == C_SQLLength)
                            {
                                ReadNumber(TXMLOperator.readNodeValue(reader), ref FLength);
                            }
                        }
                    } while (reader.Read());
                }
            }
        }

        private static void ReadNumber(string aText, ref int aField)
        {
            int value;
            if (aText != null && int.TryParse(aText, out value))
                aField = value;
        }
    }
}
