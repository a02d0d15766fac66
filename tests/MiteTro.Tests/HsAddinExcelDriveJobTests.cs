using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HsAddinExcelDriveJobTests
    {
        private const string SETTINGS = "HYSSYSTEMDICON\t=\tHySSystemDicon.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tMiteTroMenu.xml\n";

        /// <summary>A CSV job whose file dialog answers with Chosen.</summary>
        private class ChosenCsvJob : HsAddinExcelDriveJob
        {
            public string Chosen;
            protected override long SelectCSVFile(ref string sFileName) { sFileName = Chosen; return 1; }
        }

        /// <summary>
        /// With the repository's DI config and menu, the viewer makes the CSV add-in's job, the main
        /// window's Tools menu has its item, and clicking it reaches the job, which opens the CSV
        /// file dialog (cancelled here).
        /// </summary>
        [Fact]
        public void MenuItemOfTheConf_ReachesTheAddInJob_WhichAsksForTheCsvFile()
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                string sBin = Path.GetDirectoryName(typeof(HsAddinExcelDriveJob).Assembly.Location);
                string sConf = Path.Combine(sBin, "..", "..", "conf");
                // the DLLs are taken from the test's bin
                csHome.Write("conf/HySSystemDicon.xml", Regex.Replace(File.ReadAllText(Path.Combine(sConf, "HySSystemDicon.xml")), "dll=\"", "dll=\"" + sBin + "/"));
                csHome.Write("conf/MiteTroMenu.xml", File.ReadAllText(Path.Combine(sConf, "MiteTroMenu.xml")));
                TestController csCtl = new TestController();
                csCtl.SetSystemController(csCtl);
                csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
                Assert.True(csCtl.Initialize());
                Assert.IsType<HsAddinExcelDriveJob>(csCtl.Viewer.GetViewerJob(new HySString("Hyssop.HySAddin.ExcelDriveBusiProc")));

                HySDotNetMainForm csForm = csCtl.Viewer.GetMainForm();
                string sDialog = null;
                csForm.Shown += (s, e) =>
                {
                    ToolStripMenuItem csTools = csForm.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == "&Tools");
                    ToolStripItem csItem = csTools.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Open &CSV file...");
                    System.Windows.Forms.Timer csTimer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
                    csTimer.Tick += (s2, e2) =>
                    {
                        Form csDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != csForm);
                        if (csDialog != null)
                        {
                            csTimer.Dispose();
                            sDialog = csDialog.Text;
                            csDialog.Close();
                        }
                    };
                    csItem.PerformClick();
                    Application.Exit();
                };
                // a guard against a window left open; stopped once the run ends, so it cannot close a later test's boxes
                System.Windows.Forms.Timer csGuard = new System.Windows.Forms.Timer { Interval = 15000, Enabled = true };
                csGuard.Tick += (s, e) => Application.Exit();
                Assert.True(csCtl.WakeUp());
                csCtl.Run();
                csGuard.Dispose();
                Assert.Equal("Select a CSV file", sDialog);
            }
        }

        /// <summary>
        /// Callback 603050 starts the chosen file (here an executable script, so no file association
        /// is needed); a file that does not exist is skipped; another callback number is not the
        /// job's (-1).
        /// </summary>
        [Fact]
        public void CsvCallBack_StartsTheChosenFile()
        {
            using (TestHome csHome = new TestHome())
            {
                string sFile = csHome.Write("data/sheet.csv", "#!/bin/sh\necho started > \"$(dirname \"$0\")/started.txt\"\n");
                System.Diagnostics.Process.Start("chmod", "+x " + sFile).WaitForExit();
                ChosenCsvJob csJob = new ChosenCsvJob { Chosen = csHome.Path_("data/none.csv") };
                Assert.Equal(0, csJob.MenuCallBack(HysAddinExcelDriveJobDefine.SAMPLE_EXCEL_START_UP, false));
                Assert.Equal(-1, csJob.MenuCallBack(1001, false));
                Assert.False(File.Exists(csHome.Path_("data/started.txt")));

                csJob.Chosen = sFile;
                Assert.Equal(0, csJob.MenuCallBack(HysAddinExcelDriveJobDefine.SAMPLE_EXCEL_START_UP, false));
                for (int i = 0; i < 50 && !File.Exists(csHome.Path_("data/started.txt")); i++) Thread.Sleep(100);
                Assert.True(File.Exists(csHome.Path_("data/started.txt")));
            }
        }
    }
}
