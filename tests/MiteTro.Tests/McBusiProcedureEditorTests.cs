/*
 * Runs the business procedure end to end inside a HySSystemController built from a DI config.
 * WithProgram prepares a home with the config, a model library list, a data home and the DI file,
 * then initializes and wakes the controller. It hands the test body the test viewer and a wait
 * function that polls the viewer's received events. Send builds each request as the viewer would.
 * The tests drive a project through new, save, close and open, and drive a DB export and import,
 * checking the replies in the order they arrive.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The BELVOLOR business procedure answering the model editor's events.</summary>
    [Collection("home")]
    public class McBusiProcedureEditorTests
    {
        /// <summary>
        /// Runs csTest with the controller made from a DI config of a test viewer, the figure unity
        /// factory (test model library), the business procedure, the simulator and the file library
        /// manager's factory; data home Data.
        /// </summary>
        private static void WithProgram(Action<TestHome, TestViewer, Func<long, HySEventObject>> csTest)
        {
            // The config lines are tab-separated key = value pairs: the DI file and its type, the
            // model library folder and the library list file.
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\n"
                + "BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n"))
            {
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                // TestModelLibrary.dll is copied from the test assembly's folder into
                // ModelLibrary, and libs.txt lists it.
                File.Copy(Path.Combine(Path.GetDirectoryName(typeof(McBusiProcedureEditorTests).Assembly.Location), "TestModelLibrary.dll"),
                    csHome.Path_("ModelLibrary/TestModelLibrary.dll"));
                csHome.Write("conf/libs.txt", "TestModelLibrary.dll\n");
                // DATAHOME=Data puts project folders under Data, such as Data/Basin.
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
                // The DI config lists five factories: the test viewer, figure unity, business
                // procedure, simulator and file library manager.
                csHome.Write("conf/di.xml", "<components>" + Component(typeof(TestViewerFactory)) + Component(typeof(McFigureUnityFactory))
                    + Component(typeof(McBusiProcedureFactory)) + Component(typeof(McSimulatorFactory))
                    + Component(typeof(McFileLibraryManagerFactory)) + "</components>");
                HySSystemController csCtl = new HySSystemController();
                // TestViewerFactory.Last is read only after Initialize and WakeUp.
                Assert.True(csCtl.Initialize());
                csCtl.WakeUp();
                TestViewer csViewer = TestViewerFactory.Last;
                // iSeen is shared by all calls of csWaitFor, so each wait resumes after the events
                // already consumed and never revisits skipped ones. For example, if the viewer has
                // received A, B, C, waiting for B leaves iSeen at 2, and a later wait for A will
                // not find that A.
                int iSeen = 0;
                // waits for the next event lEventNo the viewer gets (skipping others), fails after 10 s
                Func<long, HySEventObject> csWaitFor = lEventNo =>
                {
                    // 500 rounds with a 20 ms sleep give a limit of about 10 s.
                    for (int i = 0; i < 500; i++)
                    {
                        // EventWatch is called each round before Received is read.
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
                    // The failure message lists every received event number in hex with its sub
                    // event number.
                    throw new Xunit.Sdk.XunitException("no event " + lEventNo.ToString("x") + ", got " + string.Join(",", csViewer.Received.Select(e => e.GetEventNo().ToString("x") + "/" + ((HySEventObject)e).GetSubEventNo())));
                };
                csTest(csHome, csViewer, csWaitFor);
                csCtl.Run();
            }
        }

        /// <summary>Sends an event to the business procedure as McDotNetViewerJob.PutEvent does.</summary>
        private static void Send(TestViewer csViewer, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csData = null, HySDataRoot csSubData = null)
        {
            // SuppID carries the screen or project ID, data the main argument and sub data the
            // second one; the viewer must accept the event.
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
            csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetSuppID(csID);
            csEvent.SetData(csData);
            csEvent.SetSubData(csSubData);
            Assert.True(csViewer.PutEvent(csEvent));
        }

        [Fact]
        public void NewProject_Save_Close_OpenAgain()
        {
            WithProgram((csHome, csViewer, csWaitFor) =>
            {
                // File > New: the project screen opens
                Send(csViewer, HySEventObject.CMND_DISPLY_COMMON, McDefine.BELVOLOR_PROJECT_NEW, new HySID(McDefine.PROJECTSCREEN_ID));
                HySEventObject csDisp = csWaitFor(HySEventObject.CMND_DISP_SCREEN);
                Assert.Equal(McDefine.PROJECTSCREEN_ID, csDisp.GetSuppID().ToString());

                // the project screen asks for the new project: group folders, model screen, container
                McProjectInfData csInf = new McProjectInfData(new HySID("PRJ1"), McDefine.SIMULATOR_KIND);
                csInf.SetProjectGroupName(new HySString("Basin"));
                csInf.SetProjectName(new HySString("river"));
                // The create request carries the project info as sub data. The replies are checked
                // in order (the echo of the same object, the screen display, then the container)
                // because csWaitFor skips past events it passes over.
                Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, McDefine.BELVOLOR_PROJECT_NEW, null, null, csInf);
                Assert.Same(csInf, csWaitFor(HySEventObject.CMND_NEW_SIMULATOR_CREATE).GetSubData());
                csDisp = csWaitFor(HySEventObject.CMND_DISP_SCREEN);
                Assert.Equal("PRJ1", csDisp.GetSuppID().ToString());
                Assert.Equal(McDefine.HYM_MODELCTL_SCREEN.ToString(), ((HySObjectKind)csDisp.GetData()).GetString().ToString());
                HySEventObject csSend = csWaitFor(HySEventObject.ARBITRARY_EVENT);
                Assert.Equal(McDefine.HYM_DATACONTAINER_SEND, csSend.GetSubEventNo());
                HySSimulationDataContainer csContainer = (HySSimulationDataContainer)csSend.GetData();
                Assert.Same(csInf, csContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO));
                // A folder is created under Data/<group>/ for each data kind, each with a
                // ReadMe.txt.
                foreach (string sFolder in new[] { "InputData", "ParameterData", "OutputData", "RefInfo", "SCF", "Supp" })
                {
                    Assert.True(File.Exists(csHome.Path_("Data/Basin/" + sFolder + "/ReadMe.txt")), sFolder);
                }

                // Project > Save: the project file, then CMND_PROJECT_SAVE for the job
                Send(csViewer, HySEventObject.CMND_PROJECT_SAVE_ACT, McDefine.BELVOLOR_PROJECT_SAVE, new HySID("PRJ1"));
                // Save answers with the same container; the file is named after the project with
                // .cmprj in the group folder.
                Assert.Same(csContainer, csWaitFor(HySEventObject.CMND_PROJECT_SAVE).GetData());
                string sFile = csHome.Path_("Data/Basin/river.cmprj");
                Assert.True(File.Exists(sFile));
                Assert.Equal(McSimulationStatus.ModelSaveStatus.SAVED, ((McSimulationStatus)csContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO)).GetModelSaveStatus());

                // opening it while it is open is refused
                Send(csViewer, HySEventObject.CMND_SIMULATOR_RESTORE, McDefine.BELVOLOR_PROJECT_OPEN, null, new HySString(sFile));
                Assert.Equal(McDefine.HYM_PROJECT_OPEN_NG, csWaitFor(HySEventObject.CMND_DISPLY_MESSAGE).GetSubEventNo());

                // File > Close: the model screen closes
                Send(csViewer, HySEventObject.CMND_DISPLY_COMMON, McDefine.BELVOLOR_FILE_CLOSE, new HySID("PRJ1"));
                HySEventObject csClose = csWaitFor(HySEventObject.CMND_DISPLY_COMMON);
                Assert.Equal(McDefine.HYM_MODEL_SCREEN_CLOSE, csClose.GetSubEventNo());
                Assert.Equal("PRJ1", csClose.GetSuppID().ToString());

                // Project > Open: read from the project file, the model screen opens again
                Send(csViewer, HySEventObject.CMND_SIMULATOR_RESTORE, McDefine.BELVOLOR_PROJECT_OPEN, null, new HySString(sFile));
                csDisp = csWaitFor(HySEventObject.CMND_DISP_SCREEN);
                Assert.Equal("PRJ1", csDisp.GetSuppID().ToString());
                csContainer = (HySSimulationDataContainer)csWaitFor(HySEventObject.ARBITRARY_EVENT).GetData();
                Assert.Equal("river", ((McProjectInfData)csContainer.GetData(McDefine.HYM_DATA_PROJECT_INFO)).GetProjectName().ToString());

                // the project screen keeps the active project and sends its calculation commands
                McDotNetProjectCtlScreen csScreen = new McDotNetProjectCtlScreen();
                csScreen.SetSimKind(McDefine.SIMULATOR_KIND);
                csScreen.SetViewer(csViewer);
                csScreen.Initialize();
                HySEventObject csActive = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_BROADCAST_SCREEN, McDefine.HYM_ACTIVE_PROJECT_NAME_SETUP_INFORMATION);
                csActive.SetData(csContainer);
                Assert.True(csScreen.EventCallback(csActive));
                // The screen keys managed projects by group and name joined with an underscore.
                Assert.True(csScreen.IsManageProject("Basin_river"));
                // Calculation reset reaches the viewer as NOTICE_INITIALIZE_SIMULATION for PRJ1.
                csScreen.MenuCallBack(McDefine.BELVOLOR_PROJECT_CALC_RESET);
                Assert.Equal("PRJ1", csWaitFor(HySEventObject.NOTICE_INITIALIZE_SIMULATION).GetSuppID().ToString());
                HySEventObject csClosed = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_BROADCAST_SCREEN, McDefine.HYM_CLOSED_PROJECT_NAME_SETUP_INFORMATION);
                csClosed.SetSuppID(new HySID("PRJ1"));
                // The closed-project broadcast identifies the project only by SuppID, and the
                // screen stops managing it.
                csScreen.EventCallback(csClosed);
                Assert.False(csScreen.IsManageProject("Basin_river"));
                csScreen.Terminate();

                // a file that is not there: the open fails with a message
                Send(csViewer, HySEventObject.CMND_SIMULATOR_RESTORE, McDefine.BELVOLOR_PROJECT_OPEN, null, new HySString(csHome.Path_("Data/Basin/none.cmprj")));
                Assert.Equal(McDefine.BELVOLOR_FILE_OPEN, csWaitFor(HySEventObject.CMND_DISPLY_MESSAGE).GetSubEventNo());
            });
        }

        [Fact]
        public void DBExportImport_GoToLibraryManager_AndAreAnswered()
        {
            WithProgram((csHome, csViewer, csWaitFor) =>
            {
                string sFile = HySFileUtility.FormatPath(csHome.Path_("temp/none.prjdb"));
                // export of an empty list: the file and NOTICE_DB_OK
                Send(csViewer, HySEventObject.CMND_DB_COMMON, McDefine.HYM_PRJDATA_EXPORT, null, new HySString(sFile), new HySDataLinkedList());
                HySEventObject csNotice = csWaitFor(HySEventObject.NOTICE_DB_OK);
                Assert.Equal(McDefine.HYM_PRJDATA_EXPORT, csNotice.GetSubEventNo());
                Assert.True(File.Exists(sFile));

                // import: the manager's second step comes back through the business procedure
                Send(csViewer, HySEventObject.CMND_DB_COMMON, McDefine.HYM_PRJDATA_IMPORT, null, new HySString(sFile));
                Assert.Equal(McDefine.HYM_PRJDATA_IMPORT, csWaitFor(HySEventObject.NOTICE_DB_OK).GetSubEventNo());

                // an ID that is not in the DB: NOTICE_DB_NG
                HySDataLinkedList csIDs = new HySDataLinkedList();
                // An ID with no record makes the export fail with NOTICE_DB_NG.
                csIDs.AddLast(new HySID("nothing"));
                Send(csViewer, HySEventObject.CMND_DB_COMMON, McDefine.HYM_PRJDATA_EXPORT, null, new HySString(sFile), csIDs);
                Assert.Equal(McDefine.HYM_PRJDATA_EXPORT, csWaitFor(HySEventObject.NOTICE_DB_NG).GetSubEventNo());
            });
        }
    }
}
