/*
 * Holds XML reader and writer settings shared by all callers and set once in the static
 * constructor. Read fills a Progress record from the attributes of the reader's current node.
 */
using System;
using System.Text;
using System.Xml;

using Quest.Tuning.Common;
using Quest.Tuning.Common.Business;

namespace Quest.Tuning.Oracle.Common
{
    public static class TOracleCommonXML
   {
      public static XmlReaderSettings ReaderSettings = new XmlReaderSettings();
      public static XmlWriterSettings WriterSettings = new XmlWriterSettings();

      static TOracleCommonXML()
      {
         // Keeps an existing name table or supplies a new one, so readers created with these
         // settings share it.
         ReaderSettings.NameTable = ReaderSettings.NameTable ?? new NameTable();
         ReaderSettings.CheckCharacters = false;
         // Writes UTF-16 output without an XML declaration. With CloseOutput, disposing the
         // XmlWriter also closes the underlying stream or writer.
         WriterSettings.Encoding = Encoding.Unicode;
         WriterSettings.OmitXmlDeclaration = true;
         WriterSettings.CheckCharacters = false;
         WriterSettings.CloseOutput = true;
      }

      private static string Z_Percentage = "Percentage";
      private static string Z_percent = "percent";
      private static string Z_type = "type";
      private static string Z_Type = "Type";
      private static string Z_stage = "stage";

      public static void Read(XmlReader reader, out Progress progress)
      {
         progress = new Progress();
         // Walks each attribute of the current node and ignores unknown names. When both spellings
         // of a field appear, the later one wins. The reader ends up positioned on the last
         // attribute.
         while (reader.MoveToNextAttribute())
         {
            if (reader.Name == Z_type)
            {
               progress.Type = reader.Value;
            }
            else if (reader.Name == Z_Type)  // for compatibility issue
           {
               progress.Type = reader.Value;
            }
            else if (reader.Name == Z_stage)
            {
               progress.Stage = reader.Value;
            }
            else if (reader.Name == Z_percent)
            {
               progress.Percent = TCommon.TryParseDoubleWithConversion(reader.Value);
            }
            else if (reader.Name == Z_Percentage) // for compatibility issue
            {
               progress.Percent = TCommon.TryParseDoubleWithConversion(reader.Value);
            }
         }
      }
   }
}
