/*
 * Connects this tool to BMF through the registry and COM: it finds the executable registered under
 * a fixed COM class ID, reads its product version and starts it through a late-bound call.
 * BMFInstalled and IsBMFNewerThan57 each read the same LocalServer32 default value. The version
 * result picks the COM method that OpeningBMF invokes, and it decides whether ConstructBMFXml
 * splices generated parameters into the context XML. Those parameters come from the TParaComm
 * singleton settings. ConvertConnectionString separately strips a leading "//" for the direct
 * connect formats.
 */
using Quest.Tuning.Common;
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Xml;
using Microsoft.Win32;
using Quest.Tuning.Common.DebugLog;
using Quest.Tuning.Common.Business;
using Quest.Tuning.Common.Business.DebugLog;
using Quest.Tuning.Common.Business.Integration;

namespace Quest.Tuning.Oracle.Common
{
    public static class TBMFProcessor
    {

        /// <summary>
        /// Check if BMF is installed
        /// </summary>
        public static bool BMFInstalled()
        {

            TLogMessage.SendLog(LogCategory.Orabmf, "Check if BMF is installed");

            bool installed = false;

            RegistryKey rk = Registry.ClassesRoot;

            // The default value of LocalServer32 holds the server path, possibly quoted.
            // OpenSubKey gives null when the key is absent, which leaves installed false.
            rk = rk.OpenSubKey(@"CLSID\{D44A1917-A2FC-4873-837C-D2B37654D77C}\LocalServer32\");
            if (rk != Registry.ClassesRoot)
            {
                if (rk != null)
                {
                    try
                    {
                        if (rk.GetValue("") != null)
                        {
                            // Quotes are trimmed from both ends so that a quoted path is tested as
                            // a plain file path. The result is true only when that file exists.
                            installed = File.Exists(rk.GetValue("").ToString().Trim('"'));
                        }
                    }
                    finally
                    {
                        // Closing in finally releases the key even if reading the value throws.
                        rk.Close();
                    }
                }
            }

            TLogMessage.SendLog(LogCategory.Orabmf, "Check if BMF is installed completed");

            return installed;
        }

        /// <summary>
        /// Checks whether installed version os BMF is newer than 5.7 
        /// </summary>
        /// <remarks>Reads the product version of the registered BMF executable</remarks>
        /// <returns>True if version is newer than 57</returns>
        public static bool IsBMFNewerThan57()
        {
            TLogMessage.SendLog(LogCategory.Orabmf, "Check if BMF is newer than 57");

            bool newerVersion = false;

            RegistryKey rk = Registry.ClassesRoot;
            string BMPath = "";
            // This is the same key that BMFInstalled reads. When the key is absent, BMPath stays
            // empty.
            rk = rk.OpenSubKey(@"CLSID\{D44A1917-A2FC-4873-837C-D2B37654D77C}\LocalServer32\");
            if (rk == Registry.ClassesRoot)
            {
                BMPath = "";
            }
            else
            {
                if (rk != null)
                {
                    BMPath = rk.GetValue("").ToString();
                    BMPath = BMPath.Trim('"');
                    rk.Close();
                }
            }

            // Only the product version is compared here, not the file version.
            FileVersionInfo VersionStruct = FileVersionInfo.GetVersionInfo(BMPath);
            // Worked cases: 6.0 gives true. 5.7 also gives true, because the minor test is >= 7.
            // 5.6 and 4.9 give false.
            if (VersionStruct.ProductMajorPart > 5)
            {
                newerVersion = true;
            }
            else if (VersionStruct.ProductMajorPart == 5 && VersionStruct.ProductMinorPart >= 7)
            {
                newerVersion = true;
            }
            else
            {
                newerVersion = false;
            }



            TLogMessage.SendLog(LogCategory.Orabmf, "Check if BMF is newer than 57 completed");

            return newerVersion;
        }

        /// <summary>
        /// Opens BMF
        /// </summary>
        public static void OpeningBMF(string BMFXml)
        {
            TLogMessage.SendLog(LogCategory.Orabmf, string.Format("OpeningBMF{0}", BMFXml));

            // The XML string is the only argument passed to the late-bound call.
            Object[] Params = new object[1] { BMFXml };
            // GetTypeFromProgID returns null when the ProgID is not registered, and CreateInstance
            // then throws.
            object bFactory = Activator.CreateInstance(Type.GetTypeFromProgID("BFactory4.Application"));
            
            // This reads the registry again. The two branches call differently named COM methods
            // with the same argument.
            if (IsBMFNewerThan57())
            {
                bFactory.GetType().InvokeMember("ExecuteSQLScalabilityTest", System.Reflection.BindingFlags.InvokeMethod, null, bFactory, Params);
            }
            else
            {
                bFactory.GetType().InvokeMember("SubmitSQLScalabilityTest", System.Reflection.BindingFlags.InvokeMethod, null, bFactory, Params);
            }
            
            TLogMessage.SendLog(LogCategory.Orabmf, "OpeningBMF Completed");
        }
        
        /// <summary>
        /// Inserts the user's BMF parameters into the context xml
        /// </summary>
        public static string ConstructBMFXml(string aXml)
        {
            TLogMessage.SendLog(LogCategory.Orabmf, "ConstructBMFXml");

            // context stays empty if no ContextXML element comes before the stop point. On newer
            // versions, an empty context then makes SubstringBefore throw.
            string context = "";
            string source = "";
            StringBuilder sbXml = new StringBuilder();

            using (StringReader sr = new StringReader(aXml))
            {

                using (XmlReader reader = System.Xml.XmlReader.Create(sr))
                {
                    // The do-while tests the current node before the first Read. A fresh reader
                    // sits on no element, so the first test only advances it. Scanning stops at
                    // the end of the input or at the closing Status element, and a later
                    // ContextXML element overwrites an earlier one.
                    do
                    {
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                            if (reader.Name == C_ReturnDataRequest.ContextXML)
                            {
                                context = TXMLOperator.readNodeValue(reader);
                            }
                        }
                    } while (reader.Read() && !(reader.Name == C_ReturnDataRequest.Status && reader.NodeType == XmlNodeType.EndElement));
                }
            }

            if (IsBMFNewerThan57())
            {
                source = GetBMFParameters();
                // Everything from the first "<Binds" up to "</Context>" is replaced by the
                // generated parameters, and the context is closed again. Both markers must occur,
                // or SubstringAfter has no second part and throws.
                sbXml.Append(SubstringBefore(context, "<Binds"));
                sbXml.Append(source);
                sbXml.Append("</Context>");
                sbXml.Append(SubstringAfter(context, "</Context>"));
            }
            else
            {
                // Older versions receive the context unchanged.
                sbXml.Append(context);
            }

            TLogMessage.SendLog(LogCategory.Orabmf, "ConstructBMFXml completed" + sbXml.ToString());

            return sbXml.ToString();
        }

        /// <summary>
        /// Gets the BMF user load, timing and latency parameters.
        /// </summary>
        private static string GetBMFParameters()
        {
            StringBuilder sbBMFParamters = new StringBuilder();
            
            TLogMessage.SendLog(LogCategory.Orabmf, "Get BMFParameters");

            // Example: min 1, max 10 and step 2 give <Userload start="1" stop="10" step="2"/>.
            // Values are inserted as their ToString text.
            string strXmlBMFPara = String.Format("<Userload start=\"{0}\" stop=\"{1}\" step=\"{2}\"/>",
                                TParaComm.Instance.BMFMinUserLoad.Value.ToString(),
                                TParaComm.Instance.BMFMaxUserLoad.Value.ToString(),
                                TParaComm.Instance.BMFStepUserLoad.Value.ToString());
            sbBMFParamters.Append(strXmlBMFPara);
            // The flag also serves as the mode attribute. "1" pairs it with an iterations count
            // taken from BMFExeTime, and "0" pairs it with a time taken from BMFExeDuration. Any
            // other value emits no Timing element.
            if (TParaComm.Instance.BMFExeByIteration.Value.Equals("1"))
            {
                strXmlBMFPara = String.Format("<Timing mode=\"{0}\" iterations=\"{1}\"/>",
                                    TParaComm.Instance.BMFExeByIteration.Value.ToString(),
                                    TParaComm.Instance.BMFExeTime.Value.ToString());
                sbBMFParamters.Append(strXmlBMFPara);
            }
            else if (TParaComm.Instance.BMFExeByIteration.Value.Equals("0"))
            {
                strXmlBMFPara = String.Format("<Timing mode=\"{0}\" time=\"{1}\"/>",
                                    TParaComm.Instance.BMFExeByIteration.Value.ToString(),
                                    TParaComm.Instance.BMFExeDuration.Value.ToString());
                sbBMFParamters.Append(strXmlBMFPara);
            }
            // Latency is always appended last, so the output order is Userload, then Timing if
            // present, then Latency.
            strXmlBMFPara = String.Format("<Latency model=\"{0}\" value=\"{1}\"/>",
                                TParaComm.Instance.BMFLatencyModel.Value.ToString(),
                                TParaComm.Instance.BMFThinkTime.Value.ToString());
            sbBMFParamters.Append(strXmlBMFPara);

            TLogMessage.SendLog(LogCategory.Orabmf, String.Format("Get BMFParameters{0}",sbBMFParamters.ToString()));
            return sbBMFParamters.ToString();
        }

        /// <summary>
        /// Splits a string and returns substring before a particular string
        /// </summary>
        private static String SubstringBefore(String s1, String s2)
        {
            // Example: splitting "<Context><Binds/></Context>" on "<Binds" gives "<Context>".
            // Because empty entries are removed, a string that starts with s2 returns the text
            // following it instead. A string without s2 comes back whole. An empty s1 leaves no
            // entry, so split[0] throws.
            string[] split = s1.Split(new[] { s2 }, StringSplitOptions.RemoveEmptyEntries);
            return split[0];
        }

        /// <summary>
        /// Splits a string and returns substring after a particular string
        /// </summary>
        private static String SubstringAfter(String s1, String s2)
        {
            // Returns all that follows the first occurrence of s2 (empty when s2 ends s1); without
            // s2 this throws.
            string[] split = s1.Split(new[] { s2 }, 2, StringSplitOptions.None);
            return split[1];
        }


        // Work around for bmf not dealing with connect formats.
        public static string ConvertConnectionString(String cp, String str)
        {
            // The suffix test is case-insensitive because both sides are upper-cased, so
            // "...direct)" also matches. Only cp decides whether a conversion happens.
            if(cp.ToUpper().EndsWith(".Direct)".ToUpper()) || cp.ToUpper().EndsWith(".DirectSID)".ToUpper()))
            {
                if(str.StartsWith("//")) {
                    // Example: "//dbhost:1521/svc" becomes "dbhost:1521/svc". A str without the
                    // leading slashes, or any str whose cp lacks the suffix, is returned
                    // unchanged.
                    return str.Substring(2);
                }
            }
           return str;
        }
    }
}
