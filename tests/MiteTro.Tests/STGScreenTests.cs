using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase;
using MiteTro.Examples.STGSample;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The .NET viewer whose Run returns at once (the test pumps its events itself).</summary>
    public class STGTestViewer : HySDotNetViewer
    {
        public static STGTestViewer Last;
        public STGTestViewer() { Last = this; }
        public override void Run() { }
    }

    public class STGTestViewerFactory : HySDotNetViewerFactory
    {
        public override HySViewer CreateViewer() { return new STGTestViewer(); }
    }

    /// <summary>The STG screens (part 016) with the example STG system.</summary>
    [Collection("home")]
    public class STGScreenTests
    {
        private static object Call(object csObj, string sName, params object[] csArgs)
        {
            return csObj.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == sName && m.GetParameters().Length == csArgs.Length).Invoke(csObj, csArgs);
        }

        /// <summary>Delivers the viewer's events and the form's messages until csDone holds (false after 20 s).</summary>
        private static bool Pump(HySDotNetViewer csViewer, Func<bool> csDone)
        {
            for (int i = 0; i < 1000; i++)
            {
                csViewer.EventWatch();
                Application.DoEvents();
                if (csDone())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        private static string Text(McSTGCalCtlForm csForm, string sBox) { return Field<TextBox>(csForm, sBox).Text; }

        /// <summary>
        /// The job from MiteTroMain's side: the viewer job opens the control screen with the group's
        /// data; two projects saved by the editor are added on it, the period is set, the STG data
        /// saved and loaded again, set again, started (each project's CSV output written), then a
        /// long round stopped and the group reset, as the form's buttons do.
        /// </summary>
        [Fact]
        public void ControlScreen_AddsTwoProjects_SavesAndLoads_RunsTheGroup_StopsAndResets()
        {
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"
                + "BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n"))
            {
                string sBin = Path.GetDirectoryName(typeof(STGScreenTests).Assembly.Location);
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                foreach (string sDll in new[] { "TestModelLibrary.dll", "MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.dll" })
                {
                    File.Copy(Path.Combine(sBin, sDll), csHome.Path_("ModelLibrary/" + sDll));
                }
                csHome.Write("conf/libs.txt", "TestModelLibrary.dll\nMiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.dll\n");
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
                File.Copy(Path.Combine(sBin, "..", "..", "conf", "MiteTroMenu.xml"), csHome.Path_("conf/menu.xml"));
                csHome.Write("conf/di.xml", "<components>" + Component(typeof(STGTestViewerFactory)) + Component(typeof(McFigureUnityFactory))
                    + Component(typeof(McSTGSampleBusiProcedureFactory)) + Component(typeof(McSTGSampleSimulatorFactory))
                    + Component(typeof(McSTGSampleViewerJobFactory)) + Component(typeof(McSTGSampleScreenFactory)) + "</components>");
                // two projects as the editor saves them: Data\Group\P1.cmprj, P2.cmprj
                for (int i = 1; i <= 2; i++)
                {
                    HySFile csFile = new HySFile(csHome.Home + "\\Data\\Group\\P" + i + ".cmprj");
                    Assert.Equal(0, csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR));
                    Assert.True(csFile.DataWrite(STGSysTests.Project("out" + i + ".csv", i, 30)));
                    csFile.Close();
                }

                HySSystemController csCtl = new HySSystemController();
                Assert.True(csCtl.Initialize());
                STGTestViewer csViewer = STGTestViewer.Last;
                csCtl.WakeUp();
                try
                {
                    Assert.Empty(TestHome.CloseMessageBoxes(() =>
                    {
                        // the main window, once shown, tells the business procedures it runs; the group's data opens the control screen
                        csViewer.GetMainForm().Show();
                        McSTGSampleViewerJob csJob = (McSTGSampleViewerJob)csViewer.GetViewerJob(McSTGSampleDefine.STG_SAMPLE_KIND.GetString());
                        McSTGCalCtlScreen csScreen = null;
                        Assert.True(Pump(csViewer, () => (csScreen = csJob.GetScreen(McSTGSampleDefine.STG_SAMPLE_KIND, McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as McSTGCalCtlScreen) != null));
                        McSTGCalCtlForm csForm = Field<McSTGCalCtlForm>(csScreen, "m_csSTGCalCtlForm");
                        Button csStart = Field<Button>(csForm, "CalStartButton");

                        Assert.True((bool)Call(csForm, "AddProject", new HySID("Prj01"), new HySString("Group"), new HySString(csHome.Path_("Data/Group/P1.cmprj"))));
                        Assert.True((bool)Call(csForm, "AddProject", new HySID("Prj02"), new HySString("Group"), new HySString(csHome.Path_("Data/Group/P2.cmprj"))));
                        Assert.Equal("P2.cmprj", Text(csForm, "ProjectNameTextBox2_E"));
                        Assert.Equal("Group", Text(csForm, "ProjectGroupBoxE"));
                        Assert.False(csStart.Enabled);
                        Field<DateTimePicker>(csForm, "SimuDayStartTimeE").Value = new DateTime(2020, 1, 1, 0, 0, 0);
                        Field<DateTimePicker>(csForm, "SimuDayEndTimeE").Value = new DateTime(2020, 1, 1, 0, 3, 0);
                        Call(csForm, "STGSetButton_Click", null, EventArgs.Empty);
                        Assert.True(Pump(csViewer, () => csStart.Enabled));

                        // save as (the file the job's dialog gives), then open it: the screen shows the loaded group, to be set again
                        McSTGSysManageData csMngData = csScreen.GetSTGSysMngData();
                        string sFile = csHome.Path_("Data/Group/group.tgc");
                        csJob.PutEvent(StgEvent(McSTGSysDefine.EVNO_NEW_SAVE_STG, new HySString(sFile), csMngData));
                        Assert.True(Pump(csViewer, () => File.Exists(sFile)));
                        csJob.PutEvent(StgEvent(McSTGSysDefine.EVNO_OPEN_STG, new HySString(sFile), csMngData));
                        Assert.True(Pump(csViewer, () => csScreen.GetSTGSysMngData() != csMngData));
                        Assert.Equal("P2.cmprj", Text(csForm, "ProjectNameTextBox2_D"));
                        Assert.False(csStart.Enabled);
                        Assert.Equal(new DateTime(2020, 1, 1, 0, 3, 0), Field<DateTimePicker>(csForm, "SimuDayEndTimeD").Value);
                        Call(csForm, "STGSetButton_Click", null, EventArgs.Empty);
                        Assert.True(Pump(csViewer, () => csStart.Enabled));

                        // start: both projects run and write their CSV output
                        csScreen.STGCalStart();
                        Assert.True(Pump(csViewer, () => Text(csForm, "PrjStatus1D") == "Calculation finished" && Text(csForm, "PrjStatus2D") == "Calculation finished"));
                        Assert.Equal("2020/01/01 00:03:00,1577836980", File.ReadAllLines(csHome.Path_("Data/Group/out1.csv")).Last());
                        Assert.Equal("2020/01/01 00:03:00,3155673960", File.ReadAllLines(csHome.Path_("Data/Group/out2.csv")).Last());

                        // a long round is stopped while it calculates, then the group is reset
                        McSTGSysManageData csLoaded = csScreen.GetSTGSysMngData();
                        csLoaded.SetCalGoalTime(csLoaded.GetCalStartTime() + new HySTime(60 * 500));
                        csScreen.STGCalStart();
                        Assert.True(Pump(csViewer, () => csLoaded.GetCtlInfo(new HySID("Prj02")).GetCalStatus() == McSTGSysCtlInfo.CALCULATION_STATE && !csStart.Enabled));
                        csScreen.STGCalStop();
                        Assert.True(Pump(csViewer, () => csStart.Enabled && Text(csForm, "PrjStatus2D") == "Calculation stopped"));
                        csScreen.STGCalReset();
                        Assert.True(Pump(csViewer, () => Text(csForm, "PrjStatus1D") == "Initialized" && Text(csForm, "PrjStatus2D") == "Initialized"));
                    }));
                }
                finally
                {
                    csCtl.Run();
                    csViewer.GetMainForm().Dispose();
                }
            }
        }

        /// <summary>An event of the control screen's viewer job to the STG business procedure.</summary>
        private static HySEventObject StgEvent(long lEventNo, HySDataRoot csData, McSTGSysManageData csMngData)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo);
            csEvent.SetToSimKind(McSTGSampleDefine.STG_SAMPLE_KIND);
            csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
            csEvent.SetData(csData);
            csEvent.SetSubData(csMngData);
            return csEvent;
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
    }
}
