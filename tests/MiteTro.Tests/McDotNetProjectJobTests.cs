using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager;
using MiteTro.BELVOLOR.CoreOptions.McDBA.FileDBA;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The model editor's project jobs through McDotNetViewerJob's menu callbacks in a running
    /// program (viewer, editor job and screens, business procedure, simulator, library manager).
    /// The modal dialogs are answered by a timer through their own buttons.
    /// </summary>
    [Collection("home")]
    public class McDotNetProjectJobTests
    {
        /// <summary>
        /// Runs csTest in the program (data home Data); csAnswer answers each modal form shown
        /// (message boxes are closed).
        /// </summary>
        private static void WithEditor(Func<Form, bool> csAnswer, Action<TestHome, TestController, McDotNetViewerJob, Action<Func<bool>>> csTest)
        {
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"))
            {
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(McDotNetProjectJobTests).Assembly.Location), "..", "..", "conf", "MiteTroMenu.xml"), csHome.Path_("conf/menu.xml"));
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
                csHome.Write("conf/di.xml", "<components>" + Component(typeof(HySDotNetViewerFactory)) + Component(typeof(McDotNetViewerJobFactory))
                    + Component(typeof(McDotNetScreenFactory)) + Component(typeof(McFigureUnityFactory)) + Component(typeof(McBusiProcedureFactory))
                    + Component(typeof(McSimulatorFactory)) + Component(typeof(McFileLibraryManagerFactory)) + "</components>");
                TestController csCtl = new TestController();
                csCtl.SetSystemController(csCtl);
                csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
                Assert.True(csCtl.Initialize());
                csCtl.WakeUp();
                System.Windows.Forms.Timer csTimer = new System.Windows.Forms.Timer { Interval = 100 };
                csTimer.Tick += (s, e) =>
                {
                    foreach (Form csForm in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (csForm.Modal && csAnswer(csForm))
                        {
                            break;
                        }
                    }
                };
                csTimer.Start();
                try
                {
                    McDotNetViewerJob csJob = (McDotNetViewerJob)csCtl.Viewer.GetViewerJob(McDefine.SIMULATOR_KIND.GetString());
                    // pumps the viewer's events until csDone holds (10 s at most)
                    Action<Func<bool>> csUntil = csDone =>
                    {
                        for (int i = 0; i < 500 && !csDone(); i++)
                        {
                            csCtl.Viewer.EventWatch();
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                        Assert.True(csDone());
                    };
                    TestHome.CloseMessageBoxes(() => csTest(csHome, csCtl, csJob, csUntil));
                }
                finally
                {
                    csTimer.Dispose();
                    csCtl.Viewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>Fills the project file dialog with group and project and presses its Open (OK) button.</summary>
        private static bool AnswerProjectDialog(Form csForm, string sGroup, string sProject)
        {
            if (!(csForm is McDotNetProjectFileDialog))
            {
                return false;
            }
            Field<TextBox>(csForm, "ProjectGroup_TextBox").Text = sGroup;
            Field<TextBox>(csForm, "ProjectName_TextBox").Text = sProject;
            Field<Button>(csForm, "Open_button").PerformClick();
            return true;
        }

        /// <summary>The job's model control screens.</summary>
        internal static McDotNetModelCtlScreen[] Models(McDotNetViewerJob csJob)
        {
            System.Collections.IEnumerable csList = (System.Collections.IEnumerable)typeof(HySDotNetViewerJob)
                .GetMethod("GetScreenList", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csJob, null);
            return csList.OfType<McDotNetModelCtlScreen>().ToArray();
        }

        private static long Menu(TestController csCtl, long lCallBackNo)
        {
            return csCtl.Viewer.MenuCallBack(lCallBackNo, McDefine.SIMULATOR_KIND.GetString(), true);
        }

        /// <summary>
        /// The project data base's search rules: text by part, registration day on/before/after
        /// (a day's end taken in), period type from the project's start and end times.
        /// </summary>
        [Fact]
        public void ProjectDataBaseSearchRules()
        {
            using (TestHome csHome = new TestHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                McProjectInfData csInf = new McProjectInfData(new HySID("P1"), McDefine.SIMULATOR_KIND);
                csInf.SetProjectGroupName(new HySString("G"));
                csInf.SetProjectName(new HySString("river"));
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
                HySStockData csStock = new HySStockData(McDefine.SIMULATOR_KIND, csInf.GetProjectID());
                csStock.SetData(csContainer);
                McFileProjectDataDBA csDBA = new McFileProjectDataDBA();
                Assert.True(csDBA.RegisterNew(csStock));
                DateTime csNow = DateTime.Now;
                HySTime csToday = HySCalendar.CreateTime(csNow.Year, csNow.Month, csNow.Day, 0, 0, 0);
                HySTime csYesterday = csToday - new HySTime(86400);
                Func<HySString, object, HySQueryCompareMode, long> csCount = (csField, csValue, eMode) =>
                {
                    HySQueryCtlData csQuery = new HySQueryCtlData();
                    csQuery.SetIsMetaDataOnly(true);
                    csQuery.SetQueryEntryData(new HySQueryEntryData(csField, csValue.GetType(), eMode, csValue));
                    HySStockDataList csFound;
                    Assert.True(csDBA.SearchList(csQuery, out csFound));
                    return csFound.GetCount();
                };
                Assert.Equal(1, csCount(McProjectQueryFieldNames.PROJECT_NAME, new HySString("ive"), HySQueryCompareMode.PARTMATCH));
                Assert.Equal(0, csCount(McProjectQueryFieldNames.MANAGER_NAME, new HySString("a"), HySQueryCompareMode.PARTMATCH));
                Assert.Equal(1, csCount(McProjectQueryFieldNames.REGISTRATION_DATE, new[] { csToday, csToday }, HySQueryCompareMode.EQUALS));
                Assert.Equal(0, csCount(McProjectQueryFieldNames.REGISTRATION_DATE, new HySTime[] { null, csYesterday }, HySQueryCompareMode.EQUALS));
                Assert.Equal(1, csCount(McProjectQueryFieldNames.REGISTRATION_DATE, new HySTime[] { csYesterday, null }, HySQueryCompareMode.EQUALS));
                Assert.Equal(csToday.GetTime(), csInf.GetRegistDate().GetTime());
                Assert.Equal(1, csCount(McProjectQueryFieldNames.MODEL_PERIOD_TYPE, McProjectInfData.ModelPeriodType.NOTHING, HySQueryCompareMode.PARTMATCH));
                Assert.Equal(0, csCount(McProjectQueryFieldNames.MODEL_PERIOD_TYPE, McProjectInfData.ModelPeriodType.DEVELOP_NOW, HySQueryCompareMode.PARTMATCH));
            }
        }

        /// <summary>The main window's start-up notice: the library list is queried and the editor's library screen shows it.</summary>
        [Fact]
        public void StartUpOpensTheLibraryScreen()
        {
            WithEditor(csForm => false, (csHome, csCtl, csJob, csUntil) =>
            {
                csCtl.Viewer.PutEvent(new HySEventObject(MiteTro.HYSSOP.Interface.HSData.HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.NOTICE_MAINVIWER_RUN_COMPLETE));
                csUntil(() => csJob.GetScreen(McDefine.SIMULATOR_KIND, new HySID(McDefine.LIBRARYSCREEN_ID)) is McDotNetLibraryCtlScreen);
            });
        }

        /// <summary>File > New (the project dialog answered), Project > Save, File > Close, Project > Open of the saved file.</summary>
        [Fact]
        public void MenuNewSaveCloseOpen()
        {
            WithEditor(csForm => AnswerProjectDialog(csForm, "Basin", "river"), (csHome, csCtl, csJob, csUntil) =>
            {
                Assert.Equal(0, Menu(csCtl, McDefine.BELVOLOR_FILE_NEW));
                // the new project's model screen opens and gets the project's data container
                csUntil(() => Models(csJob).Any(s => s.GetProjectName() != null));
                McDotNetModelCtlScreen csModel = Models(csJob).Single();
                Assert.Equal("river", csModel.GetProjectName().ToString());
                Assert.True(File.Exists(csHome.Path_("Data/Basin/InputData/ReadMe.txt")));
                // the model window is activated (as when the person clicks it): the project becomes the active one
                csModel.NoticeActive();

                string sFile = csHome.Path_("Data/Basin/river.cmprj");
                Assert.Equal(0, Menu(csCtl, McDefine.BELVOLOR_PROJECT_SAVE));
                csUntil(() => File.Exists(sFile) && csModel.GetSimulationStatusData().GetModelSaveStatus() == McSimulationStatus.ModelSaveStatus.SAVED);

                Assert.Equal(0, Menu(csCtl, McDefine.BELVOLOR_FILE_CLOSE));
                csUntil(() => !Models(csJob).Any());

                // Project > Open goes to the project screen, whose dialog names the saved file
                Assert.Equal(0, Menu(csCtl, McDefine.BELVOLOR_PROJECT_OPEN));
                csUntil(() => Models(csJob).Any(s => s.GetProjectName() != null));
                Assert.Equal("river", Models(csJob).Single().GetProjectName().ToString());
            });
        }

        /// <summary>
        /// A new project registered in the project data base (Library > Register in database) is
        /// found by part of its name (Library > Search database) and listed on the project screen;
        /// its detail form shows it; a name no project has finds nothing.
        /// </summary>
        [Fact]
        public void RegisteredProjectIsFoundAndDetailShowsIt()
        {
            string sSearch = "iv";
            string sDetailName = null;
            WithEditor(csForm =>
            {
                if (csForm is McDotNetProjectSearchForm)
                {
                    Field<TextBox>(csForm, "ProjectNameBox").Text = sSearch;
                    Field<Button>(csForm, "Search_Button").PerformClick();
                    return true;
                }
                if (csForm is McDotNetProjectDetailForm)
                {
                    sDetailName = (string)Field<DataGridView>(csForm, "ProjectDataGridView").Rows[0].Cells[1].Value;
                    Field<Button>(csForm, "CloseButton").PerformClick();
                    return true;
                }
                return AnswerProjectDialog(csForm, "Basin", "river");
            }, (csHome, csCtl, csJob, csUntil) =>
            {
                Menu(csCtl, McDefine.BELVOLOR_FILE_NEW);
                csUntil(() => Models(csJob).Any(s => s.GetProjectName() != null));
                Models(csJob).Single().NoticeActive();
                McDotNetProjectCtlScreen csScreen = (McDotNetProjectCtlScreen)csJob.GetScreen(new HySString(McDefine.PROJECTSCREEN_ID));
                csUntil(() => csScreen.IsManageProject("Basin_river"));
                Assert.Equal(0, Menu(csCtl, McDefine.BELVOLOR_DB_REGIST));
                csUntil(() => File.Exists(csHome.Path_("ProjectData/ProjectData.mng")));

                ListView csFound = Field<ListView>(Field<McDotNetProjectCtlForm>(csScreen, "m_csForm"), "m_csResultList");
                Assert.Equal(0, Menu(csCtl, McDefine.BELVOLOR_DB_SEARCH));
                csUntil(() => csFound.Items.Count > 0);
                Assert.Equal(new[] { "Basin river" }, csFound.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text));

                csScreen.ShowProjectDetail((McProjectInfData)csFound.Items[0].Tag);
                Assert.Equal("river", sDetailName);

                // Database export goes through the search too; the projects found go to a file
                csFound.Items.Clear();
                Assert.Equal(0, Menu(csCtl, McDefine.BELVOLOR_DB_EXPORT));
                csUntil(() => csFound.Items.Count == 1);
                HySDataLinkedList csIDs = new HySDataLinkedList();
                csIDs.AddLast(new HySID(csFound.Items[0].Name));
                string sExport = csHome.Path_("Data/river.prjdb");
                Assert.True(csScreen.ExportProjects(csIDs, sExport));
                csUntil(() => File.Exists(sExport) && new FileInfo(sExport).Length > 0);

                sSearch = "sea";
                Menu(csCtl, McDefine.BELVOLOR_DB_SEARCH);
                csUntil(() => csFound.Items.Count == 0);
            });
        }
    }
}
