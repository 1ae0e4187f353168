/*
 * Builds a description of one SQL conversion from an XML fragment. FillDatafromXML reads forward
 * through the elements and turns the Type attribute of the Conversion element into a
 * TConversionType and a localized title. It also collects parameter, replacement, variable,
 * package and function names into separate lists. A Title element is used only when the type
 * produced no title. A Desc element is either taken as plain text or, when it carries a desc_code
 * attribute, used as a resource key whose format string is filled with the DescPara child values.
 * C_Conversion holds the element and attribute names matched during parsing.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Quest.Tuning.Common;

namespace Quest.Tuning.Oracle.Common
{
  /// <summary>
  /// Element and attribute names for conversion fragments. ConversionType maps to the attribute
  /// name "Type", and short names such as "PaName", "RName", "VName", "PName" and "FName" are the
  /// item elements gathered into the lists.
  /// </summary>
  public static class C_Conversion
  {
    public static String ConversionList { get { return "ConversionList"; } }
    public static String Conversion { get { return "Conversion"; } }

    public static String ConversionType { get { return "Type"; } }
    
    public static String VariableName { get {  return "VariableName"; } }
    public static String VariableVName {  get { return "VName"; } }

    public static String Data { get { return "Data"; } }
    public static String ParamNames { get { return "ParamNames"; } }
    public static String ParamPName { get { return "PaName"; } }

    public static String ReplaceNames { get { return "ReplaceNames"; } }
    public static String ReplaceRName { get { return "RName"; } }

    public static String FunctionNames { get { return "FunctionNames"; } }
    public static String FunctionFName { get { return "FName"; } }

    public static String PackageNames { get { return "PackageNames"; } }
    public static String PackagePName { get { return "PName"; } }

    public static String Title { get { return "Title"; } }
    public static String Desc { get { return "Desc"; } }
    public static String TitleCode { get { return "title_code"; } }
    public static String DescCode { get { return "desc_code"; } }
    public static String DescPara { get { return "DescPara"; } }

    public static String OriginalSQL { get { return "OriginalSQL"; } }
  }

  public class TConversion
  {
    private String FTitle;
    private String FDesc;
    private TConversionType FType;

    /// <summary>
    /// Each list receives one entry per matching item element, in document order, duplicates
    /// included.
    /// </summary>
    private List<String> FParams;
    private List<String> FReplaces;
    private List<String> FVariables;
    private List<String> FPackages;
    private List<String> FFunctions;

    public TConversion()
    {
      FTitle = String.Empty;
      FDesc = String.Empty;
      FType = TConversionType.NotAssigned;

      FParams = new List<String>();
      FReplaces = new List<String>();
      FVariables = new List<string>();
      FPackages = new List<String>();
      FFunctions = new List<String>();
    }

    public TConversion(String aXML) : this()
    {
      FillDatafromXML(aXML);
    }

    #region Properties
    public String Title
    {
      get { return FTitle; }
    }

    public String Desc
    {
      get { return FDesc; }
    }

    public TConversionType Type
    {
      get { return FType; }
    }

    public List<String> Params
    {
      get { return FParams; }
    }

    public List<String> Replaces
    {
      get { return FReplaces; }
    }

    public List<String> Variables
    {
      get { return FVariables; }
    }

    public List<String> Packages
    {
      get { return FPackages; }
    }

    public List<String> Functions
    {
      get { return FFunctions; }
    }
    #endregion

    /// <summary>
    /// Looks up the code by exact, case-sensitive comparison. Seven distinct codes starting with C,
    /// such as "CVCo" and "CC", all collapse to COBOL, and any other string gives NotAssigned.
    /// </summary>
    public TConversionType TranslateToType(String aType)
    {
      TConversionType ct = TConversionType.NotAssigned;

      
      if (aType == "PL")
      {
        ct = TConversionType.PLSQL;
      }
      else if (aType == "I")
      {
        ct = TConversionType.Indicator;
      }
      else if (aType == "Pa")
      {
        ct = TConversionType.ExternalParameter;
      }
      else if (aType == "D")
      {
        ct = TConversionType.Date;
      }
      else if (aType == "P")
      {
        ct = TConversionType.Package;
      }
      else if (aType == "S")
      {
        ct = TConversionType.SCLD;
      }
      else if (aType == "V")
      {
        ct = TConversionType.LocalVar;
      }
      else if (aType == "C" || aType == "CVCo" 
              || aType == "CVC"
              || aType == "CCoC"
              || aType == "CV"
              || aType == "CCo"
              || aType == "CC")
      {
        ct = TConversionType.COBOL;
      }
        
      return (ct);
    }

    /// <summary>
    /// Returns the localized title resource for a type. NotAssigned, or any value without a case
    /// here, returns String.Empty, and that empty result is what lets FillDatafromXML fall back to
    /// a Title element.
    /// </summary>
    public String TConversionTypeToTitle(TConversionType aConversionType)
    {
      String title = String.Empty;

      switch(aConversionType)
      {
        case TConversionType.COBOL:
          title = rcSQLConversion.labCobolConvTitle;
          break;
        case TConversionType.Date:
          title = rcSQLConversion.labDateConvTitle;
          break;
        case TConversionType.ExternalParameter:
          title = rcSQLConversion.labExtParamConvTitle;
          break;
        case TConversionType.Indicator:
          title = rcSQLConversion.labIndicatorConvTitle;
          break;
        case TConversionType.Package:
          title = rcSQLConversion.labPackageConvTitle;
          break;
        case TConversionType.PLSQL:
          title = rcSQLConversion.labPLSQLConvTitle;
          break;
        case TConversionType.SCLD:
          title = rcSQLConversion.labSCLDConvTitle;
          break;
        case TConversionType.LocalVar:
          title = rcSQLConversion.labLocalVarConvTitle;
          break;
      }

      return title;
    }

    /// <summary>
    /// Stops at the first closing Conversion tag. Each call appends to the existing lists, so
    /// reusing an instance accumulates entries.
    /// </summary>
    public void FillDatafromXML(String aXML)
    {
      String type = "";
      using (StringReader xmlStringReader = new StringReader(aXML))
      {
        using (XmlReader xmlReader = XmlReader.Create(xmlStringReader))
        {
          xmlReader.MoveToContent();
          do
          {
            if (xmlReader.NodeType == XmlNodeType.Element)
            {
              if (xmlReader.Name == C_Conversion.Conversion)
              {
                // type becomes null when the attribute is missing, in which case FType and FTitle
                // keep their previous values.
                type = xmlReader.GetAttribute(C_Conversion.ConversionType);

                if (type != null)
                {
                  this.FType = TranslateToType(type);
                  // The title is set straight after the type so that a later Title element is
                  // ignored whenever the type produced a non-empty title.
                  FTitle = TConversionTypeToTitle(FType);
                }
              }
              else if (xmlReader.Name == C_Conversion.ParamPName)
              {
                this.FParams.Add(TXMLOperator.readNodeValue(xmlReader));
              }
              else if (xmlReader.Name == C_Conversion.ReplaceRName)
              {
                this.FReplaces.Add(TXMLOperator.readNodeValue(xmlReader));
              }
              else if (xmlReader.Name == C_Conversion.VariableVName)
              {
                this.FVariables.Add(TXMLOperator.readNodeValue(xmlReader));
              }
              else if (xmlReader.Name == C_Conversion.PackagePName)
              {
                this.FPackages.Add(TXMLOperator.readNodeValue(xmlReader));
              }
              else if (xmlReader.Name == C_Conversion.FunctionFName)
              {
                this.FFunctions.Add(TXMLOperator.readNodeValue(xmlReader));
              }
              else if (xmlReader.Name == C_Conversion.Title)
              {
                // Example: Type="X" gives NotAssigned and an empty title, so the Title element's
                // text is used. Type="PL" sets the PLSQL resource title, and if that title is
                // non-empty the Title element is skipped.
                if (String.IsNullOrEmpty(FTitle))
                {
                  this.FTitle = TXMLOperator.readNodeValue(xmlReader);
                }
              }
              else if (xmlReader.Name == C_Conversion.Desc)
              {
                // When present, desc_code is a resource key rather than display text. An absent or
                // empty attribute falls through to reading the element's own value.
                this.FDesc = xmlReader.GetAttribute(C_Conversion.DescCode);
                if (String.IsNullOrEmpty(FDesc))
                {
                  this.FDesc = TXMLOperator.readNodeValue(xmlReader);
                }
                else
                {
                  List<String> strParaList = new List<String>(0);
                  XmlReader strParaXMLReader;
                    
                  // ReadSubtree gives a reader limited to this Desc element, so the loop below
                  // collects only DescPara values nested inside it and cannot run past its end
                  // tag.
                  strParaXMLReader = xmlReader.ReadSubtree();
                  strParaXMLReader.MoveToContent();
                  do
                  {
                    if (strParaXMLReader.Name.Equals(C_Conversion.DescPara))
                    {
                      strParaList.Add(TXMLOperator.readNodeValue(strParaXMLReader));
                    }
                  }
                  while (strParaXMLReader.Read());

                  // The resource string is a composite format whose placeholders are filled by the
                  // DescPara values in document order. For example, a resource "{0} uses {1}" with
                  // paras "A" and "B" gives "A uses B". The key must exist in rcSQLConversion, and
                  // the string must use no placeholder index beyond the number of paras, or
                  // String.Format throws.
                  this.FDesc = String.Format(
                      rcSQLConversion.ResourceManager.GetString(this.FDesc),  
                      strParaList.ToArray());
                }                 
              }
            }
            else if (xmlReader.NodeType == XmlNodeType.EndElement)
            {
              // Only the closing Conversion tag ends parsing; other end tags are passed over.
              if (xmlReader.Name == C_Conversion.Conversion)
              {
                break;
              } // end if
            } // end if
          }
          while (xmlReader.Read());
        }
      }
    } // End FillDataFromXML method

  } // End TConversion class
} // End Namespace
