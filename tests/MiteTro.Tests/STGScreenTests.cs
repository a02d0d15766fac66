using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase;
using MiteTro.BELVOLOR.Interface;
using MiteTro.Examples.STGSample;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The STG screens (part 016) with the example STG system.</summary>
    [Collection("home")]
    public class STGScreenTests
    {
        private static object Call(object csObj, string sName, params object[] csArgs)
        {
            return csObj.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == sName && m.GetParameters().Length == csArgs.Length).Invoke(csObj, csArgs);
        }

        private static string Text(McSTGCalCtlForm csForm, string sBox) { return Field<TextBox>(csForm, sBox).Text; }

        /// <summary>
        /// The control screen in MiteTroMain (it opens at the start): two projects saved by the
        /// editor are added with Add... (the project file dialog), the group named and its period
        /// given, Set; the group saved as a file and opened again (the file dialogs), Set again,
        /// started: each project's CSV output is written and the log's completion line names the
        /// group; then a long round is stopped and the group reset, through the form's buttons.
        /// </summary>
        [Fact]
        public void ControlScreen_AddsTwoProjects_SavesAndLoads_RunsTheNamedGroup_StopsAndResets()
        {
            using (ProgramRun csRun = new ProgramRun("", csHome =>
            {
                // the test library's Source model, and two projects as the editor saves them: Data\Group\P1.cmprj, P2.cmprj
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(STGScreenTests).Assembly.Location), "TestModelLibrary.dll"), csHome.Path_("ModelLibrary/TestModelLibrary.dll"));
                File.AppendAllText(csHome.Path_("conf/BelvolorModelLibrary.txt"), "TestModelLibrary.dll\n");
                for (int i = 1; i <= 2; i++)
                {
                    HySFile csFile = new HySFile(csHome.Home + "\\Data\\Group\\P" + i + ".cmprj");
                    Assert.Equal(0, csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR));
                    Assert.True(csFile.DataWrite(STGSysTests.Project("out" + i + ".csv", i, 30)));
                    csFile.Close();
                }
            }))
            {
                McSTGCalCtlForm csForm = csRun.Form<McSTGCalCtlForm>();
                TabControl csTabs = Field<TabControl>(csForm, "STGTabControl");
                Button csStart = Field<Button>(csForm, "CalStartButton");
                string sFile = csRun.Home.Path_("Data/Group/group.tgc");
                string sProject = "P1";
                csRun.Answer = csDialog =>
                {
                    if (csDialog is McDotNetProjectFileDialog)
                    {
                        Field<TextBox>(csDialog, "ProjectGroup_TextBox").Text = "Group";
                        Field<TextBox>(csDialog, "ProjectName_TextBox").Text = sProject;
                        Field<Button>(csDialog, "Open_button").PerformClick();
                        return true;
                    }
                    return TestProgram.AnswerFileDialog(csDialog, sFile);
                };

                Field<Button>(csForm, "Prj01Button").PerformClick();
                sProject = "P2";
                Field<Button>(csForm, "Prj02Button").PerformClick();
                Assert.Equal("P2.cmprj", Text(csForm, "ProjectNameTextBox2_E"));
                Assert.Equal("Group", Text(csForm, "ProjectGroupBoxE"));
                Field<TextBox>(csForm, "STGNameTextBoxE").Text = "Basin runs";
                Field<DateTimePicker>(csForm, "SimuDayStartTimeE").Value = new DateTime(2020, 1, 1, 0, 0, 0);
                Field<DateTimePicker>(csForm, "SimuDayEndTimeE").Value = new DateTime(2020, 1, 1, 0, 3, 0);
                Field<Button>(csForm, "STGSetButton").PerformClick();
                csRun.Until(() => csStart.Enabled && csTabs.SelectedIndex == 1, 20);

                // save as, then open the file: the screen shows the loaded group, to be set again
                csTabs.SelectedIndex = 0;
                Field<Button>(csForm, "SaveAsSTGButton").PerformClick();
                csRun.Until(() => File.Exists(sFile));
                Field<TextBox>(csForm, "STGNameTextBoxE").Text = "";
                Field<Button>(csForm, "OpenSTGButton").PerformClick();
                csRun.Until(() => Text(csForm, "STGNameTextBoxE") == "Basin runs");
                Assert.Equal("P2.cmprj", Text(csForm, "ProjectNameTextBox2_D"));
                Assert.Equal(new DateTime(2020, 1, 1, 0, 3, 0), Field<DateTimePicker>(csForm, "SimuDayEndTimeD").Value);
                Field<Button>(csForm, "STGSetButton").PerformClick();
                csRun.Until(() => csStart.Enabled && csTabs.SelectedIndex == 1, 20);

                // start: both projects run and write their CSV output; the completion line names the group
                csStart.PerformClick();
                csRun.Until(() => Text(csForm, "PrjStatus1D") == "Calculation finished" && Text(csForm, "PrjStatus2D") == "Calculation finished", 20);
                Assert.Equal("2020/01/01 00:03:00,1577836980", File.ReadAllLines(csRun.Home.Path_("Data/Group/out1.csv")).Last());
                Assert.Equal("2020/01/01 00:03:00,3155673960", File.ReadAllLines(csRun.Home.Path_("Data/Group/out2.csv")).Last());
                csRun.Until(() => Log(csRun).Contains("STG group Basin runs completed"));
                // the menu as after Stop (Exit, Start, Reset on, Stop off), nothing counts as calculating for Exit; the status bar says completed
                Assert.Equal(new[] { true, true, true, false }, new[] { HySDotNetViewerDefine.SYSTEM_EXIT, McSTGSysDefine.EVNO_CMND_STG_CAL_START,
                    McSTGSysDefine.EVNO_CMND_STG_CAL_RESET, McSTGSysDefine.EVNO_CMND_STG_CAL_STOP }.Select(csRun.MenuEnabled));
                Assert.False(csRun.Viewer.GetCalculationFlg());
                Assert.Equal("Calculation complete", CalcMenuTests.Status(csRun));

                // a long round (500 min) is stopped while it calculates, then the group is reset
                csTabs.SelectedIndex = 0;
                Field<DateTimePicker>(csForm, "SimuDayEndTimeE").Value = new DateTime(2020, 1, 1, 8, 20, 0);
                Field<Button>(csForm, "STGSetButton").PerformClick();
                csRun.Until(() => csStart.Enabled && csTabs.SelectedIndex == 1, 20);
                csStart.PerformClick();
                csRun.Until(() => Text(csForm, "PrjStatus2D").StartsWith("Calculating") && !csStart.Enabled, 20);
                Field<Button>(csForm, "CalStopButton").PerformClick();
                csRun.Until(() => csStart.Enabled && Text(csForm, "PrjStatus2D") == "Calculation stopped");
                Field<Button>(csForm, "CalResetButton").PerformClick();
                csRun.Until(() => Text(csForm, "PrjStatus1D") == "Initialized" && Text(csForm, "PrjStatus2D") == "Initialized");
                Assert.Empty(csRun.Messages);
            }
        }

        /// <summary>The program's log (log\*.log of the home), read while the program writes it.</summary>
        internal static string Log(ProgramRun csRun)
        {
            string sText = "";
            foreach (string sLog in Directory.GetFiles(csRun.Home.Path_("log"), "*.log"))
            {
                using (StreamReader csReader = new StreamReader(new FileStream(sLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                {
                    sText += csReader.ReadToEnd();
                }
            }
            return sText;
        }

        /// <summary>
        /// The window's Help button and Simulation group > Help open the example's manual named by
        /// TGC_OPERATION_MANUAL_FILENAME in help\ in the help viewer (MONO_HELP_VIEWER, here a
        /// script that records its argument).
        /// </summary>
        [Fact]
        public void HelpOfTheWindowAndOfTheMenu_OpenTheExamplesManual()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                string sRecord = Started.Recorder(csRun.Home, "helpviewer");
                Started.WithEnv("MONO_HELP_VIEWER", csRun.Home.Path_("fakebin/helpviewer"), () =>
                {
                    Field<Button>(csRun.Form<McSTGCalCtlForm>(), "Help_Button").PerformClick();
                    csRun.Until(() => Started.Lines(sRecord).Length == 1);
                    csRun.Menu(McSTGSysDefine.EVNO_CMND_DISP_HELP);
                    csRun.Until(() => Started.Lines(sRecord).Length == 2);
                });
                string sManual = csRun.Home.Home + "/help/STGSampleManual.html";
                Assert.True(File.Exists(sManual));
                Assert.Equal(new[] { sManual, sManual }, Started.Lines(sRecord));
                Assert.Empty(csRun.Messages);
            }
        }

        /// <summary>20 projects in pages of 5: Next and Previous move by a page within pages 1-4, each row shows its project.</summary>
        [Fact]
        public void Form_ShowsTwentyProjectsInFourPagesOfFive()
        {
            using (new TestHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                McSTGSysManageData csMngData = new McSTGSysManageData(McSTGSampleDefine.STG_SAMPLE_KIND, new HySString("STG"));
                for (int i = 1; i <= 20; i++)
                {
                    csMngData.AddData(new HySID("Prj" + i.ToString("00")), new McSTGSysCtlInfo(new HySString("G"), new HySString("p" + i)));
                }
                using (McSTGCalCtlForm csForm = new McSTGCalCtlForm(new McSTGCalCtlScreen()))
                {
                    csForm.SetSTGMngData(csMngData);
                    Assert.Equal(new[] { "Prj01", "p1", "p5" }, new[] { Text(csForm, "PrjID1_E"), Text(csForm, "ProjectNameTextBox1_E"), Text(csForm, "ProjectNameTextBox5_D") });
                    Assert.False(Field<Button>(csForm, "PrevButtonE").Enabled);
                    for (int i = 0; i < 4; i++)
                    {
                        Call(csForm, "NextButtonE_Click", null, EventArgs.Empty);
                    }
                    // the last page, Next off; one more Next stays there
                    Assert.Equal(new[] { "Prj16", "p16", "Prj20", "p20" }, new[] { Text(csForm, "PrjID1_E"), Text(csForm, "ProjectNameTextBox1_E"), Text(csForm, "PrjID5_D"), Text(csForm, "ProjectNameTextBox5_E") });
                    Assert.False(Field<Button>(csForm, "NextButtonD").Enabled);
                    Call(csForm, "PrevButtonE_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Prj11", "p11", "p15" }, new[] { Text(csForm, "PrjID1_D"), Text(csForm, "ProjectNameTextBox1_D"), Text(csForm, "ProjectNameTextBox5_E") });
                    Assert.True(Field<Button>(csForm, "NextButtonE").Enabled);

                    // a project taken out leaves its row empty on its page
                    csMngData.DeleteData(new HySID("Prj13"));
                    csForm.DispPrjArea();
                    Assert.Equal("", Text(csForm, "ProjectNameTextBox3_E"));
                    Assert.Equal("p14", Text(csForm, "ProjectNameTextBox4_E"));
                }
            }
        }

        /// <summary>
        /// A project of the group edited (Edit: its model control screen opens), the control screen
        /// then closed (CMND_CLOSE_SCREEN of its ID) and the job's file close chosen: the model
        /// control screen closes (nothing is saved without the control screen's management data).
        /// </summary>
        [Fact]
        public void FileClose_WhileTheControlScreenIsClosed_ClosesTheProjectsModelScreen()
        {
            using (ProgramRun csRun = new ProgramRun("", csHome =>
            {
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(STGScreenTests).Assembly.Location), "TestModelLibrary.dll"), csHome.Path_("ModelLibrary/TestModelLibrary.dll"));
                File.AppendAllText(csHome.Path_("conf/BelvolorModelLibrary.txt"), "TestModelLibrary.dll\n");
                // the project as the editor saves it: its information and calculation status
                HySSimulationDataContainer csProject = STGSysTests.Project("out1.csv", 1, 30);
                McProjectInfData csInf = new McProjectInfData(new HySID("P1"), McDefine.SIMULATOR_KIND);
                csInf.SetProjectGroupName(new HySString("Group"));
                csInf.SetProjectName(new HySString("P1"));
                csInf.SetDispProjectName(new HySString("P1"));
                csProject.SetID(new HySID("P1"));
                csProject.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
                csProject.SetData(McDefine.HYM_DATA_SIMULATION_INFO, new McSimulationStatus());
                HySFile csFile = new HySFile(csHome.Home + "\\Data\\Group\\P1.cmprj");
                Assert.Equal(0, csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR));
                Assert.True(csFile.DataWrite(csProject));
                csFile.Close();
            }))
            {
                McSTGCalCtlForm csForm = csRun.Form<McSTGCalCtlForm>();
                csRun.Answer = csDialog =>
                {
                    if (csDialog is McDotNetProjectFileDialog)
                    {
                        Field<TextBox>(csDialog, "ProjectGroup_TextBox").Text = "Group";
                        Field<TextBox>(csDialog, "ProjectName_TextBox").Text = "P1";
                        Field<Button>(csDialog, "Open_button").PerformClick();
                        return true;
                    }
                    return false;
                };
                Field<Button>(csForm, "Prj01Button").PerformClick();
                Field<Button>(csForm, "PrjEdtButton1").PerformClick();
                McSTGSysDotNetViewerJobBase csJob = csRun.Job<McSTGSysDotNetViewerJobBase>(McSTGSampleDefine.STG_SAMPLE_KIND.ToString());
                McDotNetModelCtlForm csModelForm = csRun.Form<McDotNetModelCtlForm>();
                Raise(csModelForm, "Activated", EventArgs.Empty);
                csRun.Until(() => csJob.GetActiveScreen() is McDotNetModelCtlScreen);

                HySEventObject csClose = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_CLOSE_SCREEN);
                csClose.SetToSimKind(McSTGSampleDefine.STG_SAMPLE_KIND);
                csClose.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
                csJob.EventCallback(csClose);
                Assert.Null(csJob.GetScreen(McSTGSampleDefine.STG_SAMPLE_KIND, McSTGSysDefine.STG_CAL_CTL_SCREEN_ID));

                Assert.Equal(0, csJob.MenuCallBack(McDefine.BELVOLOR_FILE_CLOSE, false));
                Assert.True(csModelForm.IsDisposed);
                Assert.Empty(csRun.Messages);
            }
        }
    }
}
