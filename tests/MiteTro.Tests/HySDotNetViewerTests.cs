/*
 * Tests the .NET viewer by starting it from files written into a test home: the DI component list
 * and menu XML built below, or a full program run. They cover the main window's menu from the menu
 * file, the exit path that runs an executor plan, the Tools menu starting separate programs, the
 * Window menu's layout restore, exit refusals, and menu file parsing. Start must write both
 * configuration files before the controller initializes. TestViewerJob's static flags steer the
 * exit checks for any viewer built from this DI list, so a test that changes them resets them in
 * finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.HSExecutor;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSTools.HSExecutor;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySDotNetViewerTests
    {
        /// <summary>
        /// Tab-separated key = value lines naming the DI file, its file type and the menu file that
        /// Start writes under conf.
        /// </summary>
        private const string SETTINGS = "HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n";

        /// <summary>
        /// Component entries for the viewer, the test job and the two business-procedure factories;
        /// listing TestViewerJobFactory is what makes the viewer get a TestViewerJob.
        /// </summary>
        private static readonly string DICON = "<components>" + Component(typeof(HySDotNetViewerFactory)) + Component(typeof(TestViewerJobFactory))
            + Component(typeof(HySCommonSysBusiProcedureFactory)) + Component(typeof(HySCommonDispBusiProcedureFactory)) + "</components>";

        /// <summary>A menu item of the XML: text, callback number, kind, shown, events/masks, sub items.</summary>
        private static string Item(string sText, long lNo, string sKind, bool bDisp = true, string sEvent = "", string sMask = "", string sSub = null)
        {
            // The callback flag is the bool's text, so it is "True" only for a nonzero number:
            // Item("Exit", 1001, SYS) gives flg="True" no="1001", while a heading with 0 gives
            // flg="False". A null sSub writes no submenu element.
            return "<menuitem><text value=\"" + sText + "\"/><callback flg=\"" + (lNo != 0) + "\" no=\"" + lNo + "\"/><kind value=\"" + sKind + "\"/>"
                + "<event " + sEvent + "/><mask " + sMask + "/><menudisp flg=\"" + bDisp + "\"/>"
                + (sSub == null ? "" : "<submenu>" + sSub + "</submenu>") + "</menuitem>";
        }

        private static string Events(params string[] sNames)
        {
            // Always eight ptn attributes; given names fill the first slots and the rest are
            // "NOEVENT", e.g. Events("CAL_START", "Bogus") gives ptn1="CAL_START" ptn2="Bogus" and
            // ptn3 to ptn8 "NOEVENT".
            return string.Join(" ", Enumerable.Range(1, 8).Select(i => "ptn" + i + "=\"" + (i <= sNames.Length ? sNames[i - 1] : "NOEVENT") + "\""));
        }

        private static readonly string SYS = "CommonSysBusiProcedure";
        /// <summary>
        /// File holds Exit (1001) and Tool delete (1035) under the system procedure's kind; Hidden
        /// has menudisp False, and the first test expects only "File" in the menu strip.
        /// </summary>
        private static readonly string MENU = "<menulist><mainmenu>"
            + Item("File", 0, "", sEvent: Events(), sSub: Item("Exit", 1001, SYS, sEvent: Events()) + Item("Tool delete", 1035, SYS, sEvent: Events()))
            + Item("Hidden", 0, "", false, Events())
            + "</mainmenu></menulist>";

        /// <summary>
        /// The controller is set as its own system controller, and the files must exist before
        /// Initialize reads the configuration.
        /// </summary>
        private static TestController Start(TestHome csHome)
        {
            csHome.Write("conf/di.xml", DICON);
            csHome.Write("conf/menu.xml", MENU);
            TestController csCtl = new TestController();
            csCtl.SetSystemController(csCtl);
            csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
            Assert.True(csCtl.Initialize());
            return csCtl;
        }

        /// <summary>
        /// The main window shows the menu of the menu file; File > Exit posts the shutdown, the
        /// system procedure answers with the exit command, and the system job starts HSExecutor on
        /// ..\temp\exit.xml (here a plan that writes exited.txt) and ends the application.
        /// </summary>
        [Fact]
        public void MainWindow_HasTheConfMenu_AndExitRunsTheExitPlan()
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                // HSExecutor.exe and the core library are copied from the test output into the
                // home's bin so the exit path can start the executor there.
                string sBin = Path.GetDirectoryName(typeof(HysExcecutorMainProgram).Assembly.Location);
                foreach (string sFile in new[] { "HSExecutor.exe", "MiteTro.HYSSOP.CoreImpl.dll" })
                {
                    File.Copy(Path.Combine(sBin, sFile), csHome.Path_("bin/" + sFile));
                }
                // The exit plan is written under temp; its path is relative, with backslashes as
                // the viewer uses.
                Directory.CreateDirectory(csHome.Path_("temp"));
                TestController csCtl = Start(csHome);
                HySExcecutor csPlan = new HySExcecutor();
                // One suite running a shell command; the result file is later looked for in bin,
                // where the command runs.
                csPlan.AddExecSuite(new HySExecSuite(false, "", "/bin/sh", "-c \"echo done > exited.txt\""));
                Assert.Equal(HySDefine.RTN_OK, csPlan.WriteXML(new HySString("..\\temp\\exit.xml")));

                HySDotNetMainForm csForm = csCtl.Viewer.GetMainForm();
                string[] sMenus = null;
                string[] sFileItems = null;
                System.Windows.Forms.Timer csGuard = null;
                // Once the window shows, the menu texts are recorded and Exit is clicked; the
                // 15-second guard timer ends the message loop if the exit path never does.
                csForm.Shown += (s, e) =>
                {
                    sMenus = csForm.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                    ToolStripMenuItem csFile = (ToolStripMenuItem)csForm.MainMenuStrip.Items[0];
                    sFileItems = csFile.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                    csGuard = new System.Windows.Forms.Timer { Interval = 15000, Enabled = true };
                    csGuard.Tick += (s2, e2) => Application.Exit();
                    csFile.DropDownItems[0].PerformClick();
                };
                Assert.True(csCtl.WakeUp());
                // Blocks in the message loop until the application exits.
                csCtl.Run();
                // the guard against a window left open must not close a later test's boxes
                csGuard?.Dispose();

                Assert.Equal(new[] { "File" }, sMenus);
                Assert.Equal(new[] { "Exit", "Tool delete" }, sFileItems);
                // The executor is a separate process that may finish after Run returns, so this
                // polls up to 100 times at 100 ms, about 10 seconds.
                for (int i = 0; i < 100 && !File.Exists(csHome.Path_("bin/exited.txt")); i++) Thread.Sleep(100);
                // echo adds the trailing newline.
                Assert.Equal("done\n", File.ReadAllText(csHome.Path_("bin/exited.txt")));
            }
        }

        /// <summary>
        /// Each program of the Tools menu starts from the main window and keeps running with its
        /// window (a program whose DLLs Mono looks for elsewhere ends at once): DI config editor,
        /// menu editor, tool import, tool export (its folder dialog) and tool delete, which deletes
        /// what its list names and shows its completion box.
        /// </summary>
        [Fact]
        public void ToolsMenu_StartsEachProgram()
        {
            // These must match the executable names found by Running, in the same order as the
            // menu numbers below.
            string[] sNames = { "HSDIConfEditor", "HSMenuEditor", "HSToolImportViewer", "HySToolExport", "HSToolDelete" };
            using (ProgramRun csRun = new ProgramRun())
            {
                // A file with no other use: the listed line is "[F]" plus its path and CRLF, and
                // its deletion shows tool delete has run.
                string sListed = csRun.Home.Write("junk/a.txt", "");
                csRun.Home.Write("temp/ToolDeleteInfo.txt", "[F]" + sListed + "\r\n");
                try
                {
                    foreach (long lNo in new[] { HySDotNetViewerDefine.SYSTEM_DATAEDIT_TOOL_DICON, HySDotNetViewerDefine.SYSTEM_DATAEDIT_TOOL_MENU,
                        HySDotNetViewerDefine.HYSTOOLINSTALL_DISP_SCREEN, HySDotNetViewerDefine.HYSTOOLEXPORT_DISP_SCREEN, HySDotNetViewerDefine.HYSTOOLDEL_DISP_SCREEN })
                    {
                        csRun.Menu(lNo);
                    }
                    // Waits for the deletion first, then for one running process per name.
                    csRun.Until(() => !File.Exists(sListed), 30);
                    csRun.Until(() => sNames.All(s => Running(s).Length == 1), 30);
                    // Rechecking after four seconds catches a program that started and then ended
                    // at once.
                    Thread.Sleep(4000);
                    // Comparing with the filtered sequence reports which names are no longer
                    // running.
                    Assert.Equal(sNames, sNames.Where(s => Running(s).Length == 1));
                }
                finally
                {
                    // Every process found for these names is killed, even when an assertion
                    // failed, so none outlives the test.
                    foreach (int iId in sNames.SelectMany(Running))
                    {
                        System.Diagnostics.Process.GetProcessById(iId).Kill();
                    }
                }
            }
        }

        /// <summary>
        /// Window > Initial layout puts a minimized window (the library screen) back to its own
        /// size and place.
        /// </summary>
        [Fact]
        public void WindowMenu_InitialLayoutRestoresAMinimizedWindow()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                // The library screen is the visible McDotNetLibraryCtlForm; it is moved to a known
                // place before its bounds are taken.
                McDotNetLibraryCtlForm csLibrary = csRun.Form<McDotNetLibraryCtlForm>(f => f.Visible);
                csLibrary.Location = new System.Drawing.Point(70, 40);
                System.Drawing.Rectangle csBounds = csLibrary.Bounds;
                csLibrary.WindowState = FormWindowState.Minimized;   // as its minimize button does
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_WINDOW_INITIATE);
                csRun.Until(() => csLibrary.WindowState == FormWindowState.Normal);
                // The restored window must come back to exactly the bounds it had before it was
                // minimized.
                Assert.Equal(csBounds, csLibrary.Bounds);
            }
        }

        /// <summary>
        /// The running processes whose command line names sName.exe (Mono names the processes it
        /// starts after the runtime, so they are looked up in /proc).
        /// </summary>
        private static int[] Running(string sName)
        {
            // Only numeric /proc entries are processes; a process may end between listing and
            // reading, so a failed read counts as no match.
            return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(s => s.All(char.IsDigit)).Where(s =>
            {
                try { return File.ReadAllText("/proc/" + s + "/cmdline").Contains(sName + ".exe"); }
                catch (Exception) { return false; }
            }).Select(int.Parse).ToArray();
        }

        /// <summary>
        /// Exit warns and stays while a calculation runs, and answers 10 (stay) when the user
        /// declines to leave an unsaved project.
        /// </summary>
        [Fact]
        public void SystemMenu_ExitIsRefusedWhileCalculatingOrUnsaved()
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                TestController csCtl = Start(csHome);
                HySDotNetViewer csViewer = csCtl.Viewer;
                HySString csSys = new HySString(SYS);
                try
                {
                    // An unknown kind string returns -1 before any calculation or save check.
                    Assert.Equal(-1, csViewer.MenuCallBack(HySDotNetViewerDefine.SYSTEM_EXIT, new HySString("NoSuchKind"), false));

                    TestViewerJob.Calculating = true;
                    long lRtn = 1;
                    // CloseMessageBoxes returns the texts of the boxes it closed; with a
                    // calculation running, exit returns 0 after one warning.
                    var csBoxes = TestHome.CloseMessageBoxes(() => lRtn = csViewer.MenuCallBack(HySDotNetViewerDefine.SYSTEM_EXIT, csSys, false));
                    Assert.Equal(0, lRtn);
                    Assert.Equal(new[] { "A calculation is running. Stop it before you exit." }, csBoxes);

                    TestViewerJob.Calculating = false;
                    TestViewerJob.Saved = false;
                    // With nothing running but an unsaved project, the box that closes declines
                    // the exit, and the callback returns 10.
                    csBoxes = TestHome.CloseMessageBoxes(() => lRtn = csViewer.MenuCallBack(HySDotNetViewerDefine.SYSTEM_EXIT, csSys, false));
                    Assert.Equal(10, lRtn);
                    Assert.Equal(new[] { "A project has not been saved. Exit anyway?" }, csBoxes);
                }
                finally
                {
                    // The flags are static and shared by every TestViewerJob, so they go back to
                    // their defaults; the main form and environment are torn down for later tests.
                    TestViewerJob.Calculating = false;
                    TestViewerJob.Saved = true;
                    csViewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>
        /// Menu file rules: levels come from the nesting, comments are skipped, an item keeps its
        /// kind and callback number, an unknown event name is no event, a missing mask slot is
        /// enabled, menudisp false is kept.
        /// </summary>
        [Fact]
        public void MenuCtl_ReadsLevelsKindsEventsAndMasks()
        {
            using (TestHome csHome = new TestHome())
            {
                // The environment is initialized without a log before the menu control reads the
                // file.
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                string sFile = csHome.Write("conf/m.xml", "<menulist><!-- c --><mainmenu>"
                    + Item("A", 0, "", sEvent: Events(), sMask: "ptn1=\"True\"", sSub:
                        Item("B", 5, "KindB", sEvent: Events("CAL_START", "Bogus"), sMask: "ptn1=\"False\" ptn2=\"False\"", sSub: Item("C", 6, "KindC", sEvent: Events())))
                    + "<!-- c -->" + Item("D", 7, "KindD", false, Events()) + "</mainmenu></menulist>");
                HySViewerMenuCtl csCtl = new HySViewerMenuCtl();
                // CheckMenu reads the file before GenerateMenu builds the items the getters below
                // read.
                csCtl.CheckMenu(new HySString(sFile));
                csCtl.GenerateMenu();

                // Three levels from the nesting A > B > C; the main menu has A and D, the comments
                // being skipped, and index 1 is D with menudisp False.
                Assert.Equal(3, csCtl.GetMenuLevelCount());
                Assert.Equal(2, csCtl.GetMainMenuCount());
                Assert.False(csCtl.GetMainMenuItem(1).GetMenuDisp());
                // The index array picks the first item at each level, so level 2 gives B and level
                // 3 gives C.
                HySViewerMenuItem csB = csCtl.GetSubMenuItem(2, new long[] { 0, 0, 0 });
                Assert.Equal("B", csB.GetMenuText().ToString());
                Assert.Equal("C", csCtl.GetSubMenuItem(3, new long[] { 0, 0, 0 }).GetMenuText().ToString());
                // A kind is found only when text and number match: C with 6 gives KindC, C with 5
                // gives an empty string.
                Assert.Equal("KindC", csCtl.GetKindString(new HySString("C"), 6).ToString());
                Assert.Equal("", csCtl.GetKindString(new HySString("C"), 5).ToString());
                Assert.Equal("B", csCtl.GetMenuText(5).ToString());
                // B's slot 1 holds CAL_START, but its mask slot 1 is False, so CAL_START reads
                // false; "Bogus" reads back as NOEVENT, and SYSTEMSTART, which has no mask slot
                // written for B, reads true.
                Assert.False(csB.GetPatern(HySDotNetViewerDefine.EventKind.CAL_START));
                Assert.Equal(HySDotNetViewerDefine.EventKind.NOEVENT, csB.GetEventNo(1));
                Assert.True(csB.GetPatern(HySDotNetViewerDefine.EventKind.SYSTEMSTART));
            }
        }
    }

    /// <summary>A viewer job whose calculation and saved state the tests set.</summary>
    public class TestViewerJob : HySDotNetViewerJob
    {
        /// <summary>
        /// Static, so the values the tests set reach whatever instance the viewer creates; Saved
        /// starts true so exit is not held by default.
        /// </summary>
        public static bool Calculating;
        public static bool Saved = true;
        public override bool Initialize() { return true; }
        public override bool Terminate() { return true; }
        public override bool ExitOK() { return true; }
        public override bool EventCallback(HySSysEvent csEvent) { return true; }
        /// <summary>
        /// Answers -1 to every menu callback.
        /// </summary>
        public override long MenuCallBack(long lCallBackNo, bool bCheckOnOff) { return -1; }
        public override bool GetCalculationFlg() { return Calculating; }
        public override bool CheckProjectSaved() { return Saved; }
    }

    public class TestViewerJobFactory : HySFactoryMono, HySViewerJobFactory
    {
        /// <summary>
        /// The kind this factory reports and matches, also stamped on each job it creates.
        /// </summary>
        private static readonly HySObjectKind KIND = new HySObjectKind("TestJob");
        public HySKind GetSimKind() { return KIND; }
        public bool EqualSimKind(HySKind csKind) { return KIND.Equals(csKind); }
        public HySViewerJob CreateViewerJob(HySIdentifier csID) { TestViewerJob csJob = new TestViewerJob(); csJob.SetSimKind(KIND); return csJob; }
    }
}
