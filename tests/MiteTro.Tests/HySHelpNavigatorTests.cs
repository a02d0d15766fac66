using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySHelpNavigatorTests
    {
        /// <summary>
        /// Every help message code has a keyword, and the manual that the repository's settings name
        /// (help\[culture\]OPERATION_MANUAL_FILENAME) has a section with that keyword as its anchor.
        /// </summary>
        [Fact]
        public void EveryMessageCode_HasAKeyword_WithItsSectionInTheOperationManual()
        {
            string sRoot = Path.Combine(Path.GetDirectoryName(typeof(HySShowHelpNavigator).Assembly.Location), "..", "..");
            using (TestHome csHome = new TestHome(File.ReadAllText(Path.Combine(sRoot, "conf", "MiteTro.cfg"))))
            {
                Assert.Equal(0, new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog());
                string sManual = File.ReadAllText(Path.Combine(sRoot, "help", HySEnvInf.GetCultureDirectory().ToString()
                    + HySEnvInf.GetEnvInf(new HySString("OPERATION_MANUAL_FILENAME")).ToString()));
                HySString[] csCodes = typeof(HySShowHelpNavigator).GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(f => f.Name.StartsWith("NAV_MSG_")).Select(f => (HySString)f.GetValue(null)).ToArray();
                Assert.Equal(82, csCodes.Length);
                foreach (HySString csCode in csCodes)
                {
                    string sKey = HySShowHelpNavigator.GetNavigatorKey(csCode);
                    Assert.False(string.IsNullOrEmpty(sKey), csCode.ToString());
                    Assert.Contains("id=\"" + sKey + "\"", sManual);
                }
            }
        }

        /// <summary>
        /// A screen's Help button (here the model generation window's, Settings > Model generator)
        /// starts the help viewer (MONO_HELP_VIEWER, a script that records its argument) with the
        /// operation manual at the section of its keyword.
        /// </summary>
        [Fact]
        public void HelpButton_OpensTheOperationManualAtItsKeyword()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                string sRecord = Started.Recorder(csRun.Home, "helpviewer");
                Started.WithEnv("MONO_HELP_VIEWER", csRun.Home.Path_("fakebin/helpviewer"), () =>
                {
                    csRun.Menu(McDefine.BELVOLOR_TOOL_MODEL_GENERATOER);
                    TestProgram.Field<Button>(csRun.Form<McDotNetModelGenerateCtlForm>(), "HelpJump_button").PerformClick();
                    csRun.Until(() => Started.Lines(sRecord).Length == 1);
                });
                Assert.Equal(new[] { "file://" + csRun.Home.Home + "/help/MiteTroOperationManual.html#NAV_MSG_MODELGEN_0001" }, Started.Lines(sRecord));
            }
        }

        /// <summary>A code with no keyword, or no code, gives null.</summary>
        [Fact]
        public void UnknownCode_GivesNoKeyword()
        {
            Assert.Null(HySShowHelpNavigator.GetNavigatorKey(new HySString("NAV_MSG_UNKNOWN_0001")));
            Assert.Null(HySShowHelpNavigator.GetNavigatorKey(null));
        }
    }
}
