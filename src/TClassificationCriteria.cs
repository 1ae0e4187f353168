/*
 * Parses one classification criteria XML fragment into a read-only object. The string constructor
 * calls FillDataFromXML, which walks the elements with a forward-only XmlReader and stores each
 * recognised value in a private field. TranslateRule turns the Type attribute of the Criteria
 * element into a TClassificationRule. Numeric parameter elements fill the integer fields, and each
 * Object element's subtree is handed to TDatabaseObject, which parses it with its own reader.
 * C_Classification supplies the element and attribute names that both parsers match against. A
 * field keeps its constructor default (-1, NotAssigned or an empty list) when its element is
 * absent.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Element and attribute names for classification XML. Comparisons against XmlReader.Name are
  /// case-sensitive, so each returned string must match the document exactly. Some property names
  /// differ from the strings they return: RulesDescName yields "RuleDescName" and InvalidErrMessage
  /// yields "ErrMessage".
  /// </summary>
  public static class C_Classification
  {
    public static String Name { get { return "Name"; } }
    public static String Rule { get { return "Rule"; } }
    public static String ClassificationDesc { get { return "ClassificationDesc"; } }
    public static String SQLClassificationRules { get { return "SQLClassificationRules"; } }
    public static String SQLClassification { get { return "SQLClassification"; } }
    public static String Criteria { get { return "Criteria"; } }
    public static String Type { get { return "Type"; } }
    /// <summary>
    /// Kept apart from Type because XML names are case-sensitive, so "type" and "Type" are distinct
    /// names.
    /// </summary>
    public static String type { get { return "type"; } }
    public static String TypeString { get { return "TypeString"; } }
    public static String NumberOfTables { get { return "NumberOfTables"; } }
    public static String Object { get { return "Object"; } }
    public static String ObjectDatabase { get { return "ObjectDatabase"; } }
    public static String ObjectSchema { get { return "ObjectSchema"; } }
    public static String ObjectName { get { return "ObjectName"; } }
    public static String ObjectSize { get { return "ObjectSize"; } }
    public static String Param { get { return "Param"; } }
    public static String PTableNumber { get { return "PTableNumber"; } }
    public static String CTableNumber { get { return "CTableNumber"; } }
    public static String PFTSize { get { return "PFTSize"; } }
    public static String PFTRow { get { return "PFTRow"; } }
    public static String PNLSize { get { return "PNLSize"; } }
    public static String PNLRow { get { return "PNLRow"; } }
    public static String RuleTitle { get { return "RuleTitle"; } }
    public static String RuleTitleCode { get { return "RuleTitleCode"; } }
    public static String RuleDesc { get { return "RuleDesc"; } }
    public static String RulesDesc { get { return "RulesDesc"; } }
    public static String RulesDescName { get { return "RuleDescName"; } }
    public static String RulesDescCode { get { return "RuleDescCode"; } }
    public static String RulesDescPara { get { return "RuleDescPara"; } }
    public static String InvalidErrMessage { get { return "ErrMessage"; } }
  }

  public class TClassificationCriteria
  {
    /// <summary>
    /// One entry is appended per Object element, in document order, and duplicates are kept.
    /// </summary>
    private List<TDatabaseObject> FDBObjs;
    private Int32 FNoofTables;
    private Int32 FParamProblematicTableNo;
    private Int32 FParamComplexTableNo;
    private Int32 FParamFullTableScanSize;
    private Int32 FParamFullTableScanRow;
    private Int32 FParamNestedLoopSize;
    private Int32 FParamNestedLoopRow;
    private TClassificationRule FRuleType;

    public TClassificationCriteria()
    {
      FDBObjs = new List<TDatabaseObject>();
      // -1 marks a count or threshold that was not present in the XML. A value that is present but
      // unparseable ends up as 0 instead, because Int32.TryParse writes 0 to its out argument on
      // failure.
      FNoofTables = -1;
      FParamProblematicTableNo = -1;
      FParamComplexTableNo = -1;
      FParamFullTableScanSize = -1;
      FParamFullTableScanRow = -1;
      FParamNestedLoopSize = -1;
      FParamNestedLoopRow = -1;
      FRuleType = TClassificationRule.NotAssigned;
    }

    public TClassificationCriteria(String aXML) : this()
    {
      FillDataFromXML(aXML);
    }

    /// <summary>
    /// Maps a short rule code from the Criteria Type attribute to the enum by exact, case-sensitive
    /// comparison. Any unrecognised code, such as "ptbnum" or an empty string, yields NotAssigned
    /// rather than an error.
    /// </summary>
    private TClassificationRule TranslateRule(String aRuleType)
    {
      TClassificationRule rule = TClassificationRule.NotAssigned;

      if (aRuleType == "PTBNum")
      {
        rule = TClassificationRule.ProblematicTableNumber;
      }
      else if (aRuleType == "TBRow")
      {
        rule = TClassificationRule.FullTableScanWithRowExceed;
      }
      else if (aRuleType == "TBSize")
      {
        rule = TClassificationRule.FullTableScanWithSizeExceed;
      }
      else if (aRuleType == "TBInit")
      {
        rule = TClassificationRule.FullTableScanWithInitialExtentExceed;
      }
      else if (aRuleType == "TBNoSize")
      {
        rule = TClassificationRule.FullTableScanWithUnavailableSize;
      }
      else if (aRuleType == "NestedRow")
      {
        rule = TClassificationRule.NestedLoopWithRowExceed;
      }
      else if (aRuleType == "NestedSize")
      {
        rule = TClassificationRule.NestedLoopWithSizeExcceed;
      }
      else if (aRuleType == "NestedInit")
      {
        rule = TClassificationRule.NestedLoopWithInitialExtentExceed;
      }
      else if (aRuleType == "NestedNoSize")
      {
        rule = TClassificationRule.NestedLoopWithUnavailbleSize;
      }
      else if (aRuleType == "CTBNum")
      {
        rule = TClassificationRule.ComplexTableNumber;
      }
      else if (aRuleType == "FullIdx")
      {
        rule = TClassificationRule.FullTableScan;
      }
      else if (aRuleType == "STBNum")
      {
        rule = TClassificationRule.SimpleTableNumber;
      }
      else if (aRuleType == "NoPlan")
      {
        rule = TClassificationRule.NoPlan;
      }

      return (rule);
    }



    #region Properties
    /// <summary>
    /// Returns the field itself, so callers that add or remove items change this object's state.
    /// </summary>
    public List<TDatabaseObject> DBObjCollection
    {
      get { return (FDBObjs); }
    }

    public Int32 NoOfTables
    {
      get { return FNoofTables; }
    }

    public Int32 ParamProblematicTableNo
    {
      get { return FParamProblematicTableNo; }
    }

    public Int32 ParamComplexTableNo
    {
      get { return FParamComplexTableNo; }
    }

    public Int32 ParamFullTableScanSize
    {
      get { return FParamFullTableScanSize; }
    }

    public Int32 ParamFullTableScanRow
    {
      get { return FParamFullTableScanRow; }
    }

    public Int32 ParamNestedLoopSize
    {
      get { return FParamNestedLoopSize; }
    }

    public Int32 ParamNestedLoopRow
    {
      get { return FParamNestedLoopRow; }
    }

    public TClassificationRule RuleType
    {
      get { return FRuleType; }
    }
    #endregion

    /// <summary>
    /// Reads forward from the first content node until the closing Criteria tag, so any siblings
    /// after it are ignored. If no such tag is met, reading continues to the end of the string.
    /// Calling this again on the same instance overwrites the scalar fields and appends further
    /// objects to the existing list. Malformed XML surfaces as an XmlException from the reader.
    /// </summary>
    public void FillDataFromXML(String aXML)
    {
      using (StringReader xmlStringReader = new StringReader(aXML))
      {
        using (XmlReader xmlReader = XmlReader.Create(xmlStringReader))
        {
          // Skips any declaration, whitespace and comments, so the first node tested is the root
          // element.
          xmlReader.MoveToContent();
          do
          {
            if (xmlReader.NodeType == XmlNodeType.Element)
            {
              if (xmlReader.Name == C_Classification.Criteria)
              {
                // GetAttribute returns null when the attribute is absent, which leaves FRuleType
                // at its previous value.
                String ruletype = xmlReader.GetAttribute(C_Classification.Type);

                if (ruletype != null)
                {
                  FRuleType = TranslateRule(ruletype);
                }
              }
              else if (xmlReader.Name == C_Classification.NumberOfTables)
              {
                // Example: <NumberOfTables>3</NumberOfTables> sets 3, while the text "three" sets
                // 0 and replaces the -1 default.
                Int32.TryParse(TXMLOperator.readNodeValue(xmlReader), out FNoofTables);
              }
              else if (xmlReader.Name == C_Classification.Object)
              {
                // The whole Object subtree is passed as a string so that TDatabaseObject can parse
                // its child elements independently of this reader.
                FDBObjs.Add(new TDatabaseObject(TXMLOperator.readNodeTreeString(xmlReader)));
              }
              else if (xmlReader.Name == C_Classification.PFTRow)
              {
                Int32.TryParse(TXMLOperator.readNodeValue(xmlReader), out FParamFullTableScanRow);
              }
              else if (xmlReader.Name == C_Classification.PFTSize)
              {
                Int32.TryParse(TXMLOperator.readNodeValue(xmlReader), out FParamFullTableScanSize);
              }
              else if (xmlReader.Name == C_Classification.PNLRow)
              {
                Int32.TryParse(TXMLOperator.readNodeValue(xmlReader), out FParamNestedLoopRow);
              }
              else if (xmlReader.Name == C_Classification.PNLSize)
              {
                Int32.TryParse(TXMLOperator.readNodeValue(xmlReader), out FParamNestedLoopSize);
              }
              else if (xmlReader.Name == C_Classification.PTableNumber)
              {
                Int32.TryParse(TXMLOperator.readNodeValue(xmlReader), out FParamProblematicTableNo);
              }
              else if (xmlReader.Name == C_Classification.CTableNumber)
              {
                Int32.TryParse(TXMLOperator.readNodeValue(xmlReader), out FParamComplexTableNo);
              }
            }
            else if (xmlReader.NodeType == XmlNodeType.EndElement)
            {
              // Only the closing Criteria tag ends the loop; closing tags of nested elements are
              // passed over.
              if (xmlReader.Name == C_Classification.Criteria)
              {
                break;
              } // end if
            } // end if
          }
          while (xmlReader.Read());
        }
      }
    }


  } // end class
} // End Namespace
