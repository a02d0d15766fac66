using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>MiteTroMain.exe started as a process on a test home (its working folder home\bin).</summary>
    [Collection("home")]
    public class MiteTroMainTests
    {
        private static readonly string BIN = Path.GetDirectoryName(typeof(HySFile).Assembly.Location);
        private static readonly string EXE = Path.Combine(BIN, "MiteTroMain.exe");

        private static Process Start(TestHome csHome, string sArgs)
        {
            return Process.Start(new ProcessStartInfo(EXE, sArgs) { UseShellExecute = false, WorkingDirectory = csHome.Path_("bin") });
        }

        /// <summary>Waits for the end (killed after 30 s); the exit code as the program gave it (Linux keeps a byte).</summary>
        private static int ExitCode(Process csProcess)
        {
            if (!csProcess.WaitForExit(30000))
            {
                csProcess.Kill();
                Assert.Fail("MiteTroMain did not end");
            }
            return (sbyte)csProcess.ExitCode;
        }

        /// <summary>
        /// The first start, given main.cfg by -c (its MiteTro.cfg has no DI config), opens the main
        /// window and keeps running; a second start finds it by process name, writes the double-start
        /// text to ..\log\CommonMPERROR.txt and exits with -1.
        /// </summary>
        [Fact]
        public void SecondStart_WritesTheDoubleStartError_AndExitsMinusOne()
        {
            using (TestHome csHome = new TestHome())
            {
                csHome.Write("conf/main.cfg", "FILE_LOG_OUT\t=\tTRUE\nHYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n");
                // The repository's DI config (its libraries taken from the test bin) and menu.
                string sConf = Path.Combine(BIN, "..", "..", "conf");
                csHome.Write("conf/di.xml", File.ReadAllText(Path.Combine(sConf, "HySSystemDicon.xml")).Replace("dll=\"", "dll=\"" + BIN + "/"));
                File.Copy(Path.Combine(sConf, "MiteTroMenu.xml"), csHome.Path_("conf/menu.xml"));
                Process csFirst = Start(csHome, "-c main.cfg");
                try
                {
                    // The log is made by the settings reader, after the single-instance check.
                    for (int i = 0; i < 300 && !File.Exists(csHome.Path_("log/MiteTroMain.log")); i++) Thread.Sleep(100);
                    Assert.Equal(-1, ExitCode(Start(csHome, "-c main.cfg")));
                    Assert.Equal("MiteTroの２重起動\nAbnormal End  MiteTro.\n", File.ReadAllText(csHome.Path_("log/CommonMPERROR.txt")));
                    Thread.Sleep(1000);
                    Assert.False(csFirst.HasExited);
                }
                finally
                {
                    if (!csFirst.HasExited) csFirst.Kill();
                    csFirst.WaitForExit(10000);
                }
            }
        }

        /// <summary>A DI config naming a library that is not there: Initialize fails, the error file says so, exit -1.</summary>
        [Fact]
        public void BadDIConfig_FailsInitialize()
        {
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tbad.xml\nDICON_FILETYPE\t=\txml\n"))
            {
                csHome.Write("conf/bad.xml", "<components><component kind=\"Viewer\" package=\"P\" class=\"C\" dll=\"missing.dll\"/></components>");
                Assert.Equal(-1, ExitCode(Start(csHome, "")));
                Assert.Equal("Fail System Initialize.\nAbnormal End  MiteTro.\n", File.ReadAllText(csHome.Path_("log/CommonMPERROR.txt")));
            }
        }
    }
}
