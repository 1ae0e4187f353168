/*
 * Checks three helpers. The load-test hand-off parses a request; with the load-test program
 * registered under its class ID in the registry, it builds XML whose shape depends on that
 * program's version, and the registration is deleted afterwards. Colours are saved and read back
 * through the settings store, with the old values restored. Each job status picture starts with
 * its expected signature.
 */
using System;
using System.Drawing;
using System.Text;
using System.Xml;
using Microsoft.Win32;
using Quest.Tuning.Oracle.ConnectionPoolWrapper;
using Quest.Tuning.Preferences;
using Xunit;

namespace Quest.Tuning.Oracle.Common.Tests
{
    /// <summary>
    /// The load-test hand-off built from a request, the colour helper's settings, the job status
    /// pictures.
    /// </summary>
    public class IntegrationHelpersTests
    {
        /// <summary>
        /// Class ID key under HKEY_CLASSES_ROOT whose LocalServer32 default value names the
        /// load-test program.
        /// </summary>
        const string cBMFServerKey = @"CLSID\{D44A1917-A2FC-4873-837C-D2B37654D77C}";

        /// <summary>
        /// The load-test program's data request: the profile and, as text, the context with the
        /// statements and binds.
        /// </summary>
        static string Request(string aProfileString)
        {
            // Sqls and Binds touch, as XmlWriter writes them.
            string context = "<Context><Sqls><Sql>select * from emp where empno = :e</Sql></Sqls>"
                + "<Binds><Bind Name=\":e\" Value=\"7369\"/></Binds></Context>";
            // SecurityElement.Escape turns the context's markup characters into entities, so the
            // context travels as text inside ContextXML.
            return "<ReturnData><ProfileString>" + aProfileString + "</ProfileString><ContextXML>"
                + System.Security.SecurityElement.Escape(context) + "</ContextXML><Status>0</Status></ReturnData>";
        }

        [Theory]
        [InlineData("Quest.Tuning.Oracle.Common.dll", true)]
        [InlineData("Quest.Tuning.Oracle.Common.Tests.dll", false)]
        public void LoadTestHandOffIsBuiltFromARequest(string aProgram, bool aNewerThan57)
        {
            string request = Request("ConnectionProfile_scott@//localhost:5432/orcl(cmNormal.Direct)");
            QAITBMFCall call = new QAITBMFCall(request);
            Assert.Equal("ConnectionProfile_scott@//localhost:5432/orcl(cmNormal.Direct)", call.ProfileString);
            XmlDocument statements = new XmlDocument();
            // ToBMFXml rearranges the context under a SQLStatements root and keeps the statement
            // and the bind value.
            statements.LoadXml(call.ToBMFXml);
            Assert.Equal("7369", statements.SelectSingleNode("/SQLStatements/Binds/Bind/@Value").Value);
            Assert.Equal("select * from emp where empno = :e", statements.SelectSingleNode("/SQLStatements/Sqls/Sql").InnerText);
            // The leading slashes are dropped from the direct host, giving host:port/service.
            Assert.Equal("localhost:5432/orcl", TBMFProcessor.ConvertConnectionString(call.ProfileString, "//localhost:5432/orcl"));

            // The load-test program as its installer registers it, standing for it an assembly
            // whose version is known (9.4, or 1.0 for the tests).
            string path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, aProgram);
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(cBMFServerKey + @"\LocalServer32"))
                key.SetValue("", "\"" + path + "\"");
            try
            {
                Assert.True(TBMFProcessor.BMFInstalled());
                Assert.Equal(aNewerThan57, TBMFProcessor.IsBMFNewerThan57());
                string xml = TBMFProcessor.ConstructBMFXml(request);

                XmlDocument document = new XmlDocument();
                document.LoadXml(xml);
                Assert.Equal("select * from emp where empno = :e", document.SelectSingleNode("/Context/Sqls/Sql").InnerText);
                if (aNewerThan57)
                {
                    // For the newer program the binds are left out, and the user load and latency
                    // come from the BMFMinUserLoad and BMFThinkTime settings; the older program
                    // keeps the binds.
                    Assert.Null(document.SelectSingleNode("/Context/Binds"));
                    Assert.Equal(TParaComm.Instance.BMFMinUserLoad.Value.ToString(), document.SelectSingleNode("/Context/Userload/@start").Value);
                    Assert.Equal(TParaComm.Instance.BMFThinkTime.Value.ToString(), document.SelectSingleNode("/Context/Latency/@value").Value);
                }
                else
                    Assert.NotNull(document.SelectSingleNode("/Context/Binds"));
            }
            finally
            {
                // The whole class key is deleted even if an assertion fails, so BMFInstalled
                // reports false again below.
                Registry.ClassesRoot.DeleteSubKeyTree(cBMFServerKey);
            }
            Assert.False(TBMFProcessor.BMFInstalled());
        }

        [Fact]
        public void ColourIsSavedAndReadBackThroughTheSettingsStore()
        {
            TParaBase.ParameterKey colourKey = TParaBase.ParameterKey.ChartSeriesColorProjectionBetter;
            TParaBase.ParameterKey customKey = TParaBase.ParameterKey.ChartSeriesCustomColorProjectionBetter;
            // Current values are saved first and put back in finally, so the store keeps its
            // settings.
            string oldColour = TConnectionManager.GetStrParameterValue(colourKey);
            string oldCustom = TConnectionManager.GetStrParameterValue(customKey);
            try
            {
                OraColorEditHelper.Instance.SaveColorToReg(colourKey, Color.Teal.ToArgb());
                OraColorEditHelper.Instance.SaveCustomColorToReg(customKey, "16711680,65280");
                // ReinitParam runs between the saves and the loads, so what is read back has gone
                // through a parameter reload.
                TConnectionManager.ReinitParam();
                Assert.Equal(Color.Teal.ToArgb(), OraColorEditHelper.Instance.LoadColorFromReg(colourKey));
                Assert.Equal("16711680,65280", OraColorEditHelper.Instance.LoadCustomColorFromReg(customKey));
            }
            finally
            {
                TConnectionManager.SetParameterValue(colourKey, oldColour);
                TConnectionManager.SetParameterValue(customKey, oldCustom);
            }
        }

        [Fact]
        public void EachJobStatusHasItsPicture()
        {
            // Every value of the enum is checked, so a new status without a picture fails here.
            foreach (TJobStatus_Image.StatusImageIdx status in Enum.GetValues(typeof(TJobStatus_Image.StatusImageIdx)))
            {
                byte[] picture = TJobStatus_Image.GetStatusImageByteArray(status);
                // The default status has no picture, the waiting one is a PNG and the rest are
                // GIFs, each known by its first four bytes; the PNG's first byte is above 127, so
                // it is decoded with a single-byte code page instead of ASCII.
                if (status == TJobStatus_Image.StatusImageIdx.imgIdxDefault)
                    Assert.Null(picture);
                else if (status == TJobStatus_Image.StatusImageIdx.imgIdxWaiting)
                    Assert.Equal("\u0089PNG", Encoding.GetEncoding(28591).GetString(picture, 0, 4));
                else
                    Assert.Equal("GIF8", Encoding.ASCII.GetString(picture, 0, 4));
            }
            // Pausing and paused share the same picture.
            Assert.Equal(TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.imgIdxPausing),
                TJobStatus_Image.GetStatusImageByteArray(TJobStatus_Image.StatusImageIdx.imgIdxPaused));
        }
    }
}
