/*
 * Drives the system controller through a DI configuration written into a temporary home. The
 * configuration holds a test viewer, busi procedures of kinds KindA and KindB, and the two common
 * procedures. WithController initializes and wakes up the controller, runs the test body, then
 * calls Run and expects the viewer to have been terminated. Events reach their targets
 * asynchronously, so the tests poll with Wait before checking what the procedures or the viewer
 * recorded. A theory checks that broken settings or DI files make Initialize return false.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSBusiProc;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// Sharing the "home" collection keeps xUnit from running these tests in parallel with other
    /// tests in that collection.
    /// </summary>
    [Collection("home")]
    public class HySSystemControllerTests
    {
        /// <summary>
        /// Points the controller at conf/di.xml and declares it XML. The bad-config theory varies
        /// exactly these two keys.
        /// </summary>
        private const string SETTINGS = "HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\n";

        /// <summary>A test viewer, busi procedures of kinds A and B, and the two common ones.</summary>
        private static readonly string DICON = "<components>" + Component(typeof(TestViewerFactory))
            + Component(typeof(KindAFactory)) + Component(typeof(KindBFactory))
            + Component(typeof(HySCommonSysBusiProcedureFactory)) + Component(typeof(HySCommonDispBusiProcedureFactory)) + "</components>";

        /// <summary>
        /// Polls up to 250 times, 20 ms apart, so about five seconds at most. On timeout it returns
        /// quietly and leaves the failure to the asserts that follow.
        /// </summary>
        private static void Wait(Func<bool> csDone)
        {
            for (int i = 0; i < 250 && !csDone(); i++)
            {
                Thread.Sleep(20);
            }
        }

        private static void WithController(Action<HySSystemController> csTest)
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                // The DI file must be written before Initialize, which is expected to build the
                // components it lists.
                csHome.Write("conf/di.xml", DICON);
                HySSystemController csCtl = new HySSystemController();
                csCtl.SetSystemController(csCtl);
                csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
                Assert.True(csCtl.Initialize());
                Assert.True(csCtl.WakeUp());
                csTest(csCtl);
                // The test viewer's Run returns at once. The following assert expects the
                // controller's Run to end by calling the viewer's Terminate.
                csCtl.Run();
                Assert.True(TestViewerFactory.Last.Terminated);
            }
        }

        [Fact]
        public void BusiProcedureEvent_ReachesTheProceduresOfItsKind_OrAllWhenNoKind()
        {
            WithController(csCtl =>
            {
                HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.ARBITRARY_EVENT, 7);
                csEvent.SetToSimKind(new HySObjectKind("KindA"));
                // The first event targets KindA only. The run-complete notice has no target kind
                // and should reach every procedure. So KindA ends with both event numbers in order
                // and KindB with just the notice.
                Assert.True(csCtl.PutEvent(csEvent));
                Assert.True(csCtl.PutEvent(new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.NOTICE_MAINVIWER_RUN_COMPLETE)));
                Wait(() => TestBusiProc.Made["KindB"].Events.Count == 1 && TestBusiProc.Made["KindA"].Events.Count == 2);
                Assert.Equal(new[] { HySEventObject.ARBITRARY_EVENT, HySEventObject.NOTICE_MAINVIWER_RUN_COMPLETE }, TestBusiProc.Made["KindA"].Events);
                Assert.Equal(new[] { HySEventObject.NOTICE_MAINVIWER_RUN_COMPLETE }, TestBusiProc.Made["KindB"].Events);
                // An unknown destination object number, 99, makes PutEvent return false.
                Assert.False(csCtl.PutEvent(new HySEventObject(99, HySEventObject.ARBITRARY_EVENT)));
            });
        }

        [Fact]
        public void CommonProcedures_AnswerShutdownWithExit_AndPassScreenCommandsToTheViewer()
        {
            WithController(csCtl =>
            {
                TestViewer csViewer = TestViewerFactory.Last;
                HySEventObject csShutdown = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_SHUTDOWN_SYSTEM);
                csShutdown.SetToSimKind(HySDefine.COMMON_SYS_BUSIPROCEDURE);
                // Both events go in through the viewer and are addressed by sim kind to the common
                // procedures. The system procedure should answer shutdown with an exit command
                // back to the viewer. The display procedure should pass the screen command on with
                // its data.
                Assert.True(csViewer.PutEvent(csShutdown));
                HySEventObject csDisp = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_DISP_SCREEN);
                csDisp.SetToSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
                csDisp.SetData(new HySObjectKind("LineGraph"));
                Assert.True(csViewer.PutEvent(csDisp));

                // EventWatch is called on every poll so that queued events reach EventDispatch,
                // which appends them to Received.
                Wait(() => { csViewer.EventWatch(); return csViewer.Received.Count == 2; });
                Assert.Equal(2, csViewer.Received.Count);
                HySSysEvent csExit = csViewer.Received[0];
                Assert.Equal(HySEventObject.CMND_EXIT_SYSTEM, csExit.GetEventNo());
                Assert.Equal(HySSysEvent.OBJID_BUSIPROCEDURE, csExit.From());
                Assert.Equal(HySDefine.COMMON_SYS_BUSIPROCEDURE, csExit.GetToSimKind());
                HySSysEvent csShow = csViewer.Received[1];
                Assert.Equal(HySEventObject.CMND_DISP_SCREEN, csShow.GetEventNo());
                Assert.Equal(HySDefine.COMMON_DISP_BUSIPROCEDURE, csShow.GetToSimKind());
                Assert.Equal(new HySObjectKind("LineGraph"), csShow.GetData());
            });
        }

        /// <summary>
        /// The cases are: a component whose class cannot be found, an empty component list, no
        /// di.xml at all, a file type other than xml, and settings without the DI file key.
        /// </summary>
        [Theory]
        [InlineData(SETTINGS, "<components><component kind=\"K\" package=\"No.Such\" class=\"Factory\" dll=\"MiteTro.HYSSOP.CoreImpl.dll\"/></components>")]
        [InlineData(SETTINGS, "<components></components>")]
        [InlineData(SETTINGS, null)]
        [InlineData("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\tini\n", "<components></components>")]
        [InlineData("DICON_FILETYPE\t=\txml\n", "<components></components>")]
        public void BadDIConfig_InitializeFails(string sSettings, string sDicon)
        {
            using (TestHome csHome = new TestHome(sSettings))
            {
                if (sDicon != null)
                {
                    csHome.Write("conf/di.xml", sDicon);
                }
                // Only Initialize is called here, with no system controller registered first.
                Assert.False(new HySSystemController().Initialize());
            }
        }
    }

    /// <summary>
    /// Records each dispatched event in Received and whether Terminate was called. Initialize and
    /// Run do nothing.
    /// </summary>
    public class TestViewer : HySViewerBase
    {
        public readonly List<HySSysEvent> Received = new List<HySSysEvent>();
        public bool Terminated;
        public override bool Initialize() { return true; }
        public override void Run() { }
        public override bool Terminate() { Terminated = true; return true; }
        protected override bool EventDispatch(HySSysEvent csEvent) { Received.Add(csEvent); return true; }
        public override HySViewerJob GetViewerJob(HySString csKind) { return null; }
    }

    public class TestViewerFactory : HySFactoryMono, HySViewerFactory
    {
        /// <summary>
        /// Static so the tests can reach the viewer the controller created. Each CreateViewer call
        /// overwrites it.
        /// </summary>
        public static TestViewer Last;
        public HySViewer CreateViewer() { Last = new TestViewer(); return Last; }
    }

    public class TestBusiProc : HySBusiProcedureBase
    {
        /// <summary>
        /// Keyed by kind, so a later procedure of the same kind replaces the earlier entry.
        /// </summary>
        public static readonly Dictionary<string, TestBusiProc> Made = new Dictionary<string, TestBusiProc>();
        public readonly List<long> Events = new List<long>();
        public override bool Initialize() { return true; }
        public override bool Terminate() { return true; }
        protected override bool EventReceived(long lFromObjNo, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, HySDataRoot csSuppData)
        {
            // The add is done under a lock on the list because events arrive from the controller's
            // side while the test polls.
            lock (Events) { Events.Add(lEventNo); }
            return true;
        }
    }

    /// <summary>
    /// Subclasses supply only the kind string. Each created procedure is given that sim kind and
    /// registered in TestBusiProc.Made.
    /// </summary>
    public abstract class TestBusiProcFactory : HySFactoryMono, HySBusiProcedureFactory
    {
        protected abstract string Kind { get; }
        public HySBusiProcedure CreateBusiProcedure()
        {
            TestBusiProc csProc = new TestBusiProc();
            csProc.SetSimKind(new HySObjectKind(Kind));
            TestBusiProc.Made[Kind] = csProc;
            return csProc;
        }
    }

    public class KindAFactory : TestBusiProcFactory { protected override string Kind { get { return "KindA"; } } }

    public class KindBFactory : TestBusiProcFactory { protected override string Kind { get { return "KindB"; } } }
}
