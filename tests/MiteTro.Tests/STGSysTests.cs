/*
 * Tests the example STG system, which runs a group of projects together. Project builds a saved
 * project in which a test-library Source feeds a standard CSV output. One test starts a whole
 * controller from a DI config written into a TestHome with WithProgram, then drives the STG
 * business procedure through the test viewer with the same events the control screen's job sends,
 * waiting for the answers with csWaitFor. Other tests call a CountingBusiProc directly, and a
 * RecordingController collects what it sends. The last group checks the management data's
 * 20-project limit and its key order, with no program running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.Examples.STGSample;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// Kept in the "home" collection, so xUnit does not run these tests in parallel with others of
    /// that collection that also set up a TestHome.
    /// </summary>
    [Collection("home")]
    public class STGSysTests
    {
        /// <summary>
        /// Library ID given both to the Source model's property and to the connection's transfer
        /// property.
        /// </summary>
        private static readonly HySID TEST_LIB = new HySID("Test.ModelLibrary");
        private static readonly HySID STD_LIB = BelvolorStandardModelDefine.BELVOLOR_STANDARD_MODEL_LIB;
        /// <summary>2020/01/01 00:00:00 as a HySTime second count</summary>
        private static readonly double T0 = (new DateTime(2020, 1, 1) - new DateTime(1970, 1, 1)).TotalSeconds;

        /// <summary>Project information naming the project group (kept in the saved STG data).</summary>
        [Serializable]
        private class ProjectInfo : HySDataRoot, McProjectInfDataIF
        {
            /// <summary>
            /// Returns "Group" for every project that Project builds.
            /// </summary>
            public HySString GetProjectGroupName() { return new HySString("Group"); }
        }

        /// <summary>
        /// A project: the test library's Source (time x dFactor, dSleepMs a step) to the standard
        /// library's CSV output writing Data\Group\sFile, 60 s steps.
        /// </summary>
        internal static HySSimulationDataContainer Project(string sFile, double dFactor, double dSleepMs)
        {
            // The structure has two elements, Source and CSV output, joined by one internal
            // connection.
            McStructInfo csStruct = new McStructInfo();
            McStructElement csSource = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
            // SLEEP_MS slows each step. With 30 ms a step and 60 s steps, a 500-minute round takes
            // about 15 s, which gives the stop test time to act.
            McCellModelPropertyInfo csSourceProp = new McCellModelPropertyInfo(TEST_LIB, new HySObjectKind("Source"));
            csSourceProp.SetInfo("FACTOR", dFactor);
            csSourceProp.SetInfo("SLEEP_MS", dSleepMs);
            csSource.SetModelInfo(new McModelInfo((HySID)csSource.GetID(), csSourceProp, null));
            McStructElement csOut = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
            // The CSV output's property comes from the standard library's factory, so it carries
            // that model's receive patterns.
            McCellModelPropertyInfo csOutProp = (McCellModelPropertyInfo)new BelvolorStandardModelFactory().CreateModelProperty(STD_LIB, BelvolorStandardModelDefine.CSV_FILE_OUT_KIND);
            csOutProp.SetInfo("OUTTIME_LAG", 0.0);
            csOutProp.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, 1L);
            // sFile is a bare name, and the tests read the output from Data/Group.
            csOutProp.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, sFile);
            csOut.SetModelInfo(new McModelInfo((HySID)csOut.GetID(), csOutProp, null));

            // The connection has an empty ID and null ports: one link from Source to output.
            McStructConnection csCon = csStruct.AddInternalConnection(new HySID(""), csSource.GetID(), null, csOut.GetID(), null);
            // The send pattern is a 1-D cell series named "value", with a single cell data
            // characteristic.
            McTranInfoPattern csPattern = new McTranInfoPattern(new HySID("V"), McTranInfoDefine.D1_CELL_SERIAL, "value");
            csPattern.SetCellDataCharacteristic(csPattern.CreateCellDataCharacteristic(1));
            McCellArrayTranInfoPropertyInfo csTranProp = new McCellArrayTranInfoPropertyInfo(TEST_LIB, McTranInfoDefine.D1_CELL_SERIAL);
            csTranProp.SetDim(1);
            csTranProp.SetMaxRecordDataNum(10);
            csTranProp.SetSendTranInfoPattern(csPattern);
            // The receive side reuses the output model's own first receive pattern, so both ends
            // of the link agree.
            csTranProp.SetReceiveTranInfoPattern(csOutProp.GetReceivePattern(0));
            csCon.SetTranInfoPropertyInfo(csTranProp, null);

            // The container holds only the structure and the project information; it has no ID or
            // simulation status.
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csStruct);
            csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, new ProjectInfo());
            return csContainer;
        }

        /// <summary>
        /// Runs csTest with the program's controller made from a DI config of a test viewer, the
        /// figure unity factory (the test and standard model libraries) and the example STG system's
        /// business procedure and simulator; the viewer has sent its start-up notice.
        /// </summary>
        private static void WithProgram(Action<TestHome, TestViewer, Func<long, HySEventObject>> csTest)
        {
            // The config names the DI file, its type, and the model library folder and list that
            // the controller reads.
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\n"
                + "BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n"))
            {
                // The model DLLs are copied from the test assembly's own folder.
                string sBin = Path.GetDirectoryName(typeof(STGSysTests).Assembly.Location);
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                foreach (string sDll in new[] { "TestModelLibrary.dll", "MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.dll" })
                {
                    File.Copy(Path.Combine(sBin, sDll), csHome.Path_("ModelLibrary/" + sDll));
                }
                // The list file named by BELVOLOR_MODEL_LIBRARY_LIST, naming both copied DLLs.
                csHome.Write("conf/libs.txt", "TestModelLibrary.dll\nMiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.dll\n");
                // DATAHOME=Data places group and output files under the home's Data folder.
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
                // The DI components are the test viewer, the figure unity factory, and the example
                // STG business procedure and simulator factories.
                csHome.Write("conf/di.xml", "<components>" + Component(typeof(TestViewerFactory)) + Component(typeof(McFigureUnityFactory))
                    + Component(typeof(McSTGSampleBusiProcedureFactory)) + Component(typeof(McSTGSampleSimulatorFactory)) + "</components>");
                // Initialize must succeed before WakeUp. After that, TestViewerFactory.Last is the
                // viewer the controller made.
                HySSystemController csCtl = new HySSystemController();
                Assert.True(csCtl.Initialize());
                csCtl.WakeUp();
                TestViewer csViewer = TestViewerFactory.Last;
                // iSeen is a cursor shared by every call of csWaitFor. Each received event is
                // examined once, so events skipped while waiting for another number are gone for
                // later waits.
                int iSeen = 0;
                // waits for the next event lEventNo the viewer gets (skipping others), null after 20 s
                Func<long, HySEventObject> csWaitFor = lEventNo =>
                {
                    // The loop runs 1000 times with 20 ms sleeps, so it gives up after about 20 s.
                    for (int i = 0; i < 1000; i++)
                    {
                        // Lets the viewer handle what it was sent, then scans Received from the
                        // cursor onward.
                        csViewer.EventWatch();
                        while (iSeen < csViewer.Received.Count)
                        {
                            HySEventObject csEvent = (HySEventObject)csViewer.Received[iSeen++];
                            if (csEvent.GetEventNo() == lEventNo)
                            {
                                return csEvent;
                            }
                        }
                        Thread.Sleep(20);
                    }
                    return null;
                };
                // The start-up notice to the business procedure. The test then waits for the
                // management data it sends back.
                Assert.True(csViewer.PutEvent(new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.NOTICE_MAINVIWER_RUN_COMPLETE)));
                csTest(csHome, csViewer, csWaitFor);
                // Run is called only after csTest has returned.
                csCtl.Run();
            }
        }

        /// <summary>Sends event lEventNo to the STG business procedure as the control screen's viewer job does.</summary>
        private static void Send(TestViewer csViewer, long lEventNo, HySDataRoot csData, McSTGSysManageData csMngData)
        {
            // Addressed to the business procedure, with the sim kind and screen ID of the STG
            // control screen, as the screen's job sends it.
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo);
            csEvent.SetToSimKind(McSTGSampleDefine.STG_SAMPLE_KIND);
            csEvent.SetSuppID(McSTGSysDefine.STG_CAL_CTL_SCREEN_ID);
            // The main data is the payload, such as a file name. The management data always goes
            // as sub data.
            csEvent.SetData(csData);
            csEvent.SetSubData(csMngData);
            Assert.True(csViewer.PutEvent(csEvent));
        }

        /// <summary>
        /// Polls up to 500 times at 20 ms, about 10 s, until both Prj01 and Prj02 have control
        /// status lStatus. No other project is checked.
        /// </summary>
        private static bool WaitAll(McSTGSysManageData csMngData, long lStatus)
        {
            for (int i = 0; i < 500; i++)
            {
                if (new[] { "Prj01", "Prj02" }.All(s => csMngData.GetCtlInfo(new HySID(s)).GetCtlStatus() == lStatus))
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        [Fact]
        public void Program_SavesLoadsAndRunsAGroupOfTwoProjectsWithCsvOutput_ThenStopsAndResets()
        {
            WithProgram((csHome, csViewer, csWaitFor) =>
            {
                // start-up: the library list is queried and new management data is sent for the control screen
                HySEventObject csCreated = csWaitFor(McSTGSysDefine.EVNO_CREATE_STGSET_DATA);
                // Freshly created management data has no key list at all (null, not empty).
                Assert.NotNull(csCreated);
                McSTGSysManageData csMngData = (McSTGSysManageData)csCreated.GetSubData();
                Assert.Null(csMngData.GetKeyList());
                Assert.True(csMngData.AddData(new HySID("Prj01"), new McSTGSysCtlInfo(new HySString("Group"), new HySString("p1.prj"))));
                Assert.True(csMngData.AddData(new HySID("Prj02"), new McSTGSysCtlInfo(new HySString("Group"), new HySString("p2.prj"))));
                // Prj01 uses factor 1 and Prj02 factor 2. A goal of T0+180 gives three 60 s steps.
                csMngData.SetDataContainer(new HySID("Prj01"), Project("out1.csv", 1, 30));
                csMngData.SetDataContainer(new HySID("Prj02"), Project("out2.csv", 2, 30));
                csMngData.SetCalStartTime(new HySTime(T0));
                csMngData.SetCalGoalTime(new HySTime(T0 + 180));

                // save: no file yet for the group, so the viewer is asked for one; then saved there
                Send(csViewer, McSTGSysDefine.EVNO_SAVE_STG, null, csMngData);
                // The group has no file yet, so the business procedure asks the viewer for a file
                // name.
                Assert.NotNull(csWaitFor(McSTGSysDefine.EVNO_NEW_SAVE_STG));
                string sFile = csHome.Path_("Data/Group/group.tgc");
                // The folder is made before the name is sent back.
                Directory.CreateDirectory(Path.GetDirectoryName(sFile));
                Send(csViewer, McSTGSysDefine.EVNO_NEW_SAVE_STG, new HySString(sFile), csMngData);
                // The arbitrary event marks the end of the save, before the file is checked.
                Assert.NotNull(csWaitFor(HySEventObject.ARBITRARY_EVENT));
                Assert.True(File.Exists(sFile));

                // load: the control screen gets the loaded data
                Send(csViewer, McSTGSysDefine.EVNO_OPEN_STG, new HySString(sFile), csMngData);
                // CMND_DISP_SCREEN can also come for other screens. The loop skips those until the
                // one with EVNO_NOTICE_OPEN_STG arrives; a timeout gives null and ends the loop.
                HySEventObject csOpened = csWaitFor(HySEventObject.CMND_DISP_SCREEN);
                while (csOpened != null && csOpened.GetSubEventNo() != McSTGSysDefine.EVNO_NOTICE_OPEN_STG)
                {
                    csOpened = csWaitFor(HySEventObject.CMND_DISP_SCREEN);
                }
                Assert.NotNull(csOpened);
                McSTGSysManageData csLoaded = (McSTGSysManageData)csOpened.GetSubData();
                // Loading makes a new management data object. The later commands use csLoaded, not
                // csMngData.
                Assert.NotSame(csMngData, csLoaded);
                Assert.Equal(new[] { "Prj01", "Prj02" }, Keys(csLoaded));
                Assert.Equal("p2.prj", csLoaded.GetCtlInfo(new HySID("Prj02")).GetProjectFileName().ToString());
                // Loaded projects start before creation, so simulators must be made again.
                Assert.Equal(McSTGSysCtlInfo.BEFOR_CREATE, csLoaded.GetCtlInfo(new HySID("Prj01")).GetCalStatus());
                Assert.Equal(T0 + 180, csLoaded.GetCalGoalTime().GetTime());

                // settings done: a simulator and model for each project
                Send(csViewer, McSTGSysDefine.EVNO_SET_STG_COMPLETE, null, csLoaded);
                Assert.NotNull(csWaitFor(McSTGSysDefine.EVNO_NOTICE_STG_MODELCONSTRUCTION));

                // group start: each project runs and writes its CSV output
                Send(csViewer, McSTGSysDefine.EVNO_CMND_STG_CAL_START, null, csLoaded);
                Assert.NotNull(csWaitFor(McSTGSysDefine.EVNO_NOTICE_STG_CAL_COMPLETE));
                // A finished project reports progress 100.
                Assert.Equal(100, csLoaded.GetCtlInfo(new HySID("Prj02")).GetCalProgress());
                // T0 is 1577836800 s. Each line holds Source's time x factor: at 00:01 with factor
                // 1 that is 1577836860. Prj02 at 00:03 gives 2 x 1577836980 = 3155673960.
                Assert.Equal(new[] { "HySCSVFileData,Ver1.0", "DataType, TimeSeries", "Time, Data0",
                    "2020/01/01 00:01:00,1577836860", "2020/01/01 00:02:00,1577836920", "2020/01/01 00:03:00,1577836980" },
                    File.ReadAllLines(csHome.Path_("Data/Group/out1.csv")));
                Assert.Equal("2020/01/01 00:03:00,3155673960", File.ReadAllLines(csHome.Path_("Data/Group/out2.csv")).Last());

                // a long round is stopped while both projects calculate
                csLoaded.SetCalGoalTime(new HySTime(T0 + 60 * 500));
                Send(csViewer, McSTGSysDefine.EVNO_CMND_STG_CAL_START, null, csLoaded);
                // The stop is sent only once both projects are calculating.
                Assert.True(WaitAll(csLoaded, McSTGSysCtlInfo.CALCULATION_STATE));
                Send(csViewer, McSTGSysDefine.EVNO_CMND_STG_CAL_STOP, null, csLoaded);
                Assert.NotNull(csWaitFor(McSTGSysDefine.EVNO_NOTICE_STG_CAL_STOP));
                Assert.Equal(McSTGSysCtlInfo.STOP_STATE, csLoaded.GetCtlInfo(new HySID("Prj02")).GetCalStatus());
                // The stop also shows in Prj01's own simulation status inside its container.
                McSimulationStatus csSimStatus = (McSimulationStatus)csLoaded.GetDataContainer(new HySID("Prj01")).GetData(McDefine.HYM_DATA_SIMULATION_INFO);
                Assert.Equal(McSimulationStatus.CalculationStatus.FINISHED_STOP, csSimStatus.GetCalcStatus());

                // reset: every project initialised again
                Send(csViewer, McSTGSysDefine.EVNO_CMND_STG_CAL_RESET, null, csLoaded);
                // After the reset both projects are back in the initial state, and progress
                // returns to 0.
                Assert.True(WaitAll(csLoaded, McSTGSysCtlInfo.INITIAL_STATE));
                Assert.Equal(0, csLoaded.GetCtlInfo(new HySID("Prj01")).GetCalProgress());
            });
        }

        /// <summary>
        /// Lists the IDs in key-list order. A null key list gives an empty array.
        /// </summary>
        private static string[] Keys(McSTGSysManageData csMngData)
        {
            HySDataLinkedList csKeys = csMngData.GetKeyList();
            List<string> csList = new List<string>();
            for (long i = 0; csKeys != null && i < csKeys.GetCount(); i++)
            {
                csList.Add(csKeys.GetData(i).ToString());
            }
            return csList.ToArray();
        }

        [Fact]
        public void ManagementData_HoldsTwentyProjects_FourPagesOfFive()
        {
            McSTGSysManageData csMngData = new McSTGSysManageData(McSTGSampleDefine.STG_SAMPLE_KIND, new HySString("STG"));
            for (int i = 1; i <= 20; i++)
            {
                // All of the first 20 additions are accepted.
                Assert.True(csMngData.AddData(new HySID("Prj" + i.ToString("00")), new McSTGSysCtlInfo(new HySString("G"), new HySString("p" + i))));
            }
            // A 21st new ID is refused with false.
            Assert.False(csMngData.AddData(new HySID("Prj21"), new McSTGSysCtlInfo(new HySString("G"), new HySString("p21"))));
            // a project already there is replaced even when the group is full
            Assert.True(csMngData.AddData(new HySID("Prj05"), new McSTGSysCtlInfo(new HySString("G"), new HySString("new"))));
            Assert.Equal("new", csMngData.GetCtlInfo(new HySID("Prj05")).GetProjectFileName().ToString());
            // the third page (rows 11-15) in the order the projects were added
            Assert.Equal(new[] { "Prj11", "Prj12", "Prj13", "Prj14", "Prj15" }, Keys(csMngData).Skip(10).Take(5));

            // Deleting frees a slot. Prj07 can then be added again, and the count is back to 20.
            csMngData.DeleteData(new HySID("Prj07"));
            Assert.Null(csMngData.GetCtlInfo(new HySID("Prj07")));
            Assert.True(csMngData.AddData(new HySID("Prj07"), new McSTGSysCtlInfo(new HySString("G"), new HySString("p7"))));
            Assert.Equal(20, Keys(csMngData).Length);
        }

        /// <summary>Collects what the business procedure sends.</summary>
        private class RecordingController : HySControllerRoot
        {
            /// <summary>
            /// Guarded by a lock, because the business procedure may send from its watchdog while a
            /// test counts.
            /// </summary>
            public readonly List<HySEventObject> Events = new List<HySEventObject>();
            /// <summary>
            /// Every event is kept and accepted. The cast expects HySEventObject.
            /// </summary>
            public bool PutEvent(HySSysEvent csEvent)
            {
                lock (Events) { Events.Add((HySEventObject)csEvent); }
                return true;
            }
            /// <summary>
            /// Counts only events that match both the event number and the destination.
            /// </summary>
            public int Count(long lEventNo, long lTo)
            {
                lock (Events) { return Events.Count(e => e.GetEventNo() == lEventNo && e.To() == lTo); }
            }
        }

        /// <summary>The example business procedure counting the watchdog's passes.</summary>
        private class CountingBusiProc : McSTGSampleBusiProcedure
        {
            /// <summary>
            /// Incremented with Interlocked and read by the test from its own thread, so the count
            /// is exact.
            /// </summary>
            public int Passes;
            /// <summary>
            /// The count is taken first, then the example's watchdog runs unchanged.
            /// </summary>
            protected override void WatchDogTimer() { Interlocked.Increment(ref Passes); base.WatchDogTimer(); }
        }

        /// <summary>
        /// The order matters: sim kind and controller are set before Initialize, then the DB OK
        /// notice for the library list query. Callers then read EVNO_CREATE_STGSET_DATA from Events
        /// with First, which throws if it is missing.
        /// </summary>
        private static CountingBusiProc StartedBusiProc(RecordingController csCtl)
        {
            CountingBusiProc csBusiProc = new CountingBusiProc();
            csBusiProc.SetSimKind(McSTGSampleDefine.STG_SAMPLE_KIND);
            csBusiProc.SetController(csCtl);
            Assert.True(csBusiProc.Initialize());
            HySEventObject csDbOK = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.NOTICE_DB_OK, McDefine.QUERY_LIBRARY_LIST);
            Assert.True(csBusiProc.EventCallback(csDbOK));
            return csBusiProc;
        }

        [Fact]
        public void SaveAndLoad_OverwriteTheGroupsFile_AndLoadOnlyManagementData()
        {
            using (TestHome csHome = new TestHome())
            {
                RecordingController csCtl = new RecordingController();
                CountingBusiProc csBusiProc = StartedBusiProc(csCtl);
                try
                {
                    // The test edits the very object the business procedure sent at start-up.
                    McSTGSysManageData csMngData = (McSTGSysManageData)csCtl.Events.First(e => e.GetEventNo() == McSTGSysDefine.EVNO_CREATE_STGSET_DATA).GetSubData();
                    csMngData.AddData(new HySID("Prj01"), new McSTGSysCtlInfo(new HySString("G"), new HySString("p1")));
                    // END_STATE and the asynchronous mode are set so the test can see what saving
                    // and loading do with them.
                    csMngData.GetCtlInfo(new HySID("Prj01")).SetCalStatus(McSTGSysCtlInfo.END_STATE);
                    csMngData.SetSTGCalMode(McSTGSysManageData.STGCalMode.ASYNCHRONOUS_CAL);
                    string sFile = csHome.Path_("a.tgc");
                    // No sub data is sent. The status check after the save shows it acted on
                    // csMngData.
                    HySEventObject csSave = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, McSTGSysDefine.EVNO_NEW_SAVE_STG);
                    csSave.SetData(new HySString(sFile));
                    Assert.True(csBusiProc.EventCallback(csSave));
                    Assert.True(File.Exists(sFile));
                    // saving sets the statuses back to before creation, so a load makes simulators again
                    Assert.Equal(McSTGSysCtlInfo.BEFOR_CREATE, csMngData.GetCtlInfo(new HySID("Prj01")).GetCalStatus());

                    // a later save of the group writes the same file without asking the viewer
                    csMngData.AddData(new HySID("Prj02"), new McSTGSysCtlInfo(new HySString("G"), new HySString("p2")));
                    // The file name is now known, so this save must not send EVNO_NEW_SAVE_STG to
                    // the viewer.
                    HySEventObject csSaveAgain = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, McSTGSysDefine.EVNO_SAVE_STG);
                    csSaveAgain.SetSubData(csMngData);
                    Assert.True(csBusiProc.EventCallback(csSaveAgain));
                    Assert.Equal(0, csCtl.Count(McSTGSysDefine.EVNO_NEW_SAVE_STG, HySSysEvent.OBJID_VIEWER));

                    // a file of other data is not loaded; the STG data file is, with the current mode
                    string sOther = csHome.Path_("other.tgc");
                    // A valid file that holds a HySString instead of management data.
                    HySFileOf(sOther, new HySString("not STG data"));
                    HySEventObject csOpenOther = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, McSTGSysDefine.EVNO_OPEN_STG);
                    csOpenOther.SetData(new HySString(sOther));
                    // The open's return value is not checked; a rejected file shows only as no new
                    // screen command.
                    int iScreens = csCtl.Count(HySEventObject.CMND_DISP_SCREEN, HySSysEvent.OBJID_VIEWER);
                    csBusiProc.EventCallback(csOpenOther);
                    Assert.Equal(iScreens, csCtl.Count(HySEventObject.CMND_DISP_SCREEN, HySSysEvent.OBJID_VIEWER));
                    HySEventObject csOpen = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, McSTGSysDefine.EVNO_OPEN_STG);
                    csOpen.SetData(new HySString(sFile));
                    Assert.True(csBusiProc.EventCallback(csOpen));
                    // The last screen command carries the loaded data. Prj02 in it shows the
                    // second save overwrote the file.
                    McSTGSysManageData csLoaded = (McSTGSysManageData)csCtl.Events.Last(e => e.GetEventNo() == HySEventObject.CMND_DISP_SCREEN).GetSubData();
                    Assert.Equal(new[] { "Prj01", "Prj02" }, Keys(csLoaded));
                    // ASYNCHRONOUS was set before the save, yet the loaded data reports
                    // SYNCHRONOUS.
                    Assert.Equal(McSTGSysManageData.STGCalMode.SYNCHRONOUS_CAL, csLoaded.GetSTGCalMode());
                }
                finally
                {
                    // Terminate runs in finally so the watchdog ends even when an assertion fails.
                    csBusiProc.Terminate();
                }
            }
        }

        /// <summary>
        /// Writes any data root as a HySFile. With NOT_MK_DIR, the folder must already exist.
        /// </summary>
        private static void HySFileOf(string sFile, HySDataRoot csData)
        {
            MiteTro.HYSSOP.CoreImpl.HSTools.HySFile csFile = new MiteTro.HYSSOP.CoreImpl.HSTools.HySFile(sFile);
            // Open returns 0 on success.
            Assert.Equal(0, csFile.Open(MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.OPEN_MODE.CREATE, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.READ_WRITE_MODE.WRITE, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.DIRECTORY_MODE.NOT_MK_DIR));
            Assert.True(csFile.DataWrite(csData));
            csFile.Close();
        }

        [Fact]
        public void Watchdog_StartsARepeatedRoundAtItsTime_StopResetsItsTimer_TerminateEndsIt()
        {
            using (new TestHome())
            {
                RecordingController csCtl = new RecordingController();
                CountingBusiProc csBusiProc = StartedBusiProc(csCtl);
                McSTGSysManageData csMngData = (McSTGSysManageData)csCtl.Events.First(e => e.GetEventNo() == McSTGSysDefine.EVNO_CREATE_STGSET_DATA).GetSubData();
                csMngData.AddData(new HySID("Prj01"), new McSTGSysCtlInfo(new HySString("G"), new HySString("p1")));
                // Model construction state and an empty container let a round start without
                // building a simulator.
                csMngData.GetCtlInfo(new HySID("Prj01")).SetCalStatus(McSTGSysCtlInfo.MODEL_CONSTRUCTION_STATE);
                csMngData.SetDataContainer(new HySID("Prj01"), new HySSimulationDataContainer());
                // A repeated round every 3600 s, with the first due 0.3 s from now.
                csMngData.SetSTGCalType(McSTGSysManageData.STGCalType.Repeat);
                csMngData.SetSTGCalIntervalTime(new HySTime(3600));
                HySTime csRoundTime = HySCalendar.CreateNowTime() + new HySTime(0.3);
                csMngData.SetSTGCalStartTime(csRoundTime);
                HySEventObject csStart = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, McSTGSysDefine.EVNO_CMND_STG_CAL_START);

                // repeated: the first round starts (projects initialised) once the watchdog sees its time
                Assert.True(csBusiProc.EventCallback(csStart));
                // Right after the start nothing is initialized, because the round waits for its
                // time.
                Assert.Equal(0, csCtl.Count(HySEventObject.CMND_INITIALIZE_SIMULATION, HySSysEvent.OBJID_SIMULATOR));
                // Polls up to 150 times at 20 ms, about 3 s, for the first initialize command.
                for (int i = 0; i < 150 && csCtl.Count(HySEventObject.CMND_INITIALIZE_SIMULATION, HySSysEvent.OBJID_SIMULATOR) == 0; i++) Thread.Sleep(20);
                Assert.Equal(1, csCtl.Count(HySEventObject.CMND_INITIALIZE_SIMULATION, HySSysEvent.OBJID_SIMULATOR));
                // Starting the round moves the next start time on by the interval: csRoundTime +
                // 3600.
                Assert.Equal(csRoundTime.GetTime() + 3600, csMngData.GetSTGCalStartTime().GetTime());

                // a stop resets the timer: a round due at once does not start
                csMngData.SetSTGCalStartTime(HySCalendar.CreateNowTime() + new HySTime(0.3));
                Assert.True(csBusiProc.EventCallback(csStart));
                // The stop comes at once after the start, before the 0.3 s have passed.
                Assert.True(csBusiProc.EventCallback(new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, McSTGSysDefine.EVNO_CMND_STG_CAL_STOP)));
                // 1.3 s is well past the new round's time. The count must still be the single
                // initialize from before.
                Thread.Sleep(1300);
                Assert.Equal(1, csCtl.Count(HySEventObject.CMND_INITIALIZE_SIMULATION, HySSysEvent.OBJID_SIMULATOR));

                // terminating ends the watchdog's passes
                csBusiProc.Terminate();
                // The first 900 ms let any pass in progress end. Passes must then stay the same
                // over the next 900 ms.
                Thread.Sleep(900);
                int iPasses = csBusiProc.Passes;
                Thread.Sleep(900);
                Assert.Equal(iPasses, csBusiProc.Passes);
            }
        }
    }
}
