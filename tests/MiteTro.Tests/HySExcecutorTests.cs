/*
 * Runs the executor's exit plan against real processes. Plans are built in code, written to XML,
 * read back by MakeSuiteList and run by Work. The test copies /bin/sh under a random name so the
 * wait targets a process name no other process has. It also copies HSExecutor.exe and the core
 * library into the home's bin folder so the inner plan can be started by name from there. Relative
 * paths resolve from that bin folder, which is where the shell steps read and write their text
 * files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools.HSExecutor;
using MiteTro.HYSSOP.OptionImpl.HSTools.HSExecutor;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySExcecutorTests
    {
        /// <summary>
        /// Exit plan read back from its file: step 1 waits for a short-lived process (writes
        /// waited.txt, then ends), then starts HSExecutor.exe on a second plan (0.5 s, copy
        /// waited.txt to inner.txt, 0.3 s more); step 2 waits for HSExecutor by name, then copies
        /// inner.txt to outer.txt. A step that did not wait would copy a file not yet there.
        /// </summary>
        [Fact]
        public void Work_RunsEachStepAfterTheNamedProcessHasEnded()
        {
            using (TestHome csHome = new TestHome())
            {
                string sWaitName = "slp" + Guid.NewGuid().ToString("N").Substring(0, 8);
                File.Copy("/bin/sh", csHome.Path_("bin/" + sWaitName));
                string sBin = Path.GetDirectoryName(typeof(HysExcecutorMainProgram).Assembly.Location);
                foreach (string sFile in new[] { "HSExecutor.exe", "MiteTro.HYSSOP.CoreImpl.dll" })
                {
                    File.Copy(Path.Combine(sBin, sFile), csHome.Path_("bin/" + sFile));
                }
                Directory.CreateDirectory(csHome.Path_("temp"));
                // The short-lived process must exist before Work starts, so the loop polls for its
                // name for up to 50 × 10 ms = 0.5 s.
                Process.Start(new ProcessStartInfo(csHome.Path_("bin/" + sWaitName), "-c \"sleep 0.5; echo waited > waited.txt\"") { UseShellExecute = false });
                for (int i = 0; i < 50 && Process.GetProcessesByName(sWaitName).Length == 0; i++) Thread.Sleep(10);

                HySExcecutor csInner = new HySExcecutor();
                // Arguments are the wait flag, the process name to wait for, the program and its
                // arguments. This step does not wait and relies only on its 500 ms delay.
                HySExecSuite csStep = new HySExecSuite(false, "", "/bin/sh", "-c \"cat waited.txt > inner.txt\"");
                csStep.SetDelayTime(500);
                csInner.AddExecSuite(csStep);
                csStep = new HySExecSuite(false, "", "/bin/true", "");
                csStep.SetDelayTime(300);
                csInner.AddExecSuite(csStep);
                // Plan paths are written with backslashes relative to the working folder, in the
                // same form later passed to MakeSuiteList.
                Assert.Equal(HySDefine.RTN_OK, csInner.WriteXML(new HySString("..\\temp\\inner.xml")));

                HySExcecutor csPlan = new HySExcecutor();
                csStep = new HySExecSuite(true, sWaitName, "HSExecutor.exe", "-c ../temp/inner.xml");
                csStep.SetDelayTime(300);
                csPlan.AddExecSuite(csStep);
                // The mv makes outer.txt appear complete in one step, so the polling below never
                // reads a half-written file.
                csPlan.AddExecSuite(new HySExecSuite(true, "HSExecutor", "/bin/sh", "-c \"cat inner.txt > o; mv o outer.txt\""));
                Assert.Equal(HySDefine.RTN_OK, csPlan.WriteXML(new HySString("..\\temp\\exit.xml")));

                HySExcecutor csRun = new HySExcecutor();
                Assert.Equal(HySDefine.RTN_OK, csRun.MakeSuiteList(new[] { "-c", "..\\temp\\exit.xml" }));
                // Work is bounded to 20 s; a step waiting on a process that never ends would fail
                // here.
                Assert.True(Task.Run(() => csRun.Work()).Wait(20000));

                for (int i = 0; i < 50 && !File.Exists(csHome.Path_("bin/outer.txt")); i++) Thread.Sleep(100);
                Assert.Equal("waited\n", File.ReadAllText(csHome.Path_("bin/outer.txt")));
            }
        }

        [Fact]
        public void MakeSuiteList_WithoutPlanFile_GivesNoSteps()
        {
            using (TestHome csHome = new TestHome())
            {
                HySExcecutor csRun = new HySExcecutor();
                // With no arguments, or with -c naming a plan file that does not exist, no steps
                // are made and RTN_NG is returned.
                Assert.Equal(HySDefine.RTN_NG, csRun.MakeSuiteList(new string[0]));
                Assert.Equal(HySDefine.RTN_NG, csRun.MakeSuiteList(new[] { "-c", "..\\temp\\none.xml" }));
            }
        }
    }
}
