/*
 * Parses one Object XML fragment into database, schema, name and size values. It reads forward
 * until the closing Object tag and takes its element names from C_Classification. Absent elements
 * keep the defaults of empty strings and a size of -1.
 */
using System;
using System.IO;
using System.Xml;

using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  public class TDatabaseObject
  {
    private String FDatabase;
    private String FSchema;
    private String FName;
    private Int32 FSize;


    public TDatabaseObject()
    {
      FDatabase = "";
      FSchema = "";
      FName = "";
      // -1 means no size was given. An ObjectSize that fails to parse becomes 0, because TryParse
      // writes 0 on failure.
      FSize = -1;
    }

    public TDatabaseObject(String aXML) : this()
    {
      FillDataFromXML(aXML);
    }

    #region Properties
    public String Database
    {
      get { return FDatabase; }
    }

    public String Schema
    {
      get { return FSchema; }
    }

    public String Name
    {
      get { return FName; }
    }

    public Int32 Size
    {
      get { return FSize; }
    }
    #endregion

    /// <summary>
    /// Repeated child elements overwrite earlier values, so the last occurrence before the closing
    /// Object tag wins. Without that tag, reading continues to the end of the string.
    /// </summary>
    public void FillDataFromXML(String aXML)
    {
      using (StringReader xmlStringReader = new StringReader(aXML))
      {
        using (XmlReader xmlReader = XmlReader.Create(xmlStringReader))
        {
          xmlReader.MoveToContent();
          do
          {
            if (xmlReader.NodeType == XmlNodeType.Element)
            {
              if (xmlReader.Name == C_Classification.ObjectDatabase)
              {
                FDatabase = TXMLOperator.readNodeValue(xmlReader);
              }
              else if (xmlReader.Name == C_Classification.ObjectSchema)
              {
                FSchema = TXMLOperator.readNodeValue(xmlReader);
              }
              else if (xmlReader.Name == C_Classification.ObjectName)
              {
                FName = TXMLOperator.readNodeValue(xmlReader);
              }
              else if (xmlReader.Name == C_Classification.ObjectSize)
              {
                Int32.TryParse(TXMLOperator.readNodeValue(xmlReader), out FSize);
              }
            }
            else if (xmlReader.NodeType == XmlNodeType.EndElement)
            {
              // Stops at the closing Object tag, so any content after it in the same string is not
              // read.
              if (xmlReader.Name == C_Classification.Object)
              {
                break;
              } // end if
            }
          }
          while (xmlReader.Read());
        }
      }
    } // End FillDataFromXML method

  } // End TDatabaseObject class
}
