/*
 * Tests McNativeExampleModel, a model that calls into a native shared library, both in the running
 * program and directly. The direct tests share the Start helper: it attaches a TestElement, sets
 * the start and simulation times to 1000 with a chosen step, and calls Initialize. They check how
 * a library failure code reaches the project's error list and how missing exports and an
 * unopenable library are reported. They also check how reanalysis mode clips a step to the goal
 * and then restores it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.Stubs.NativeModel;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>
    /// The 64-bit model library wrapper (012) through the example model and the native stand-in
    /// (stubs/NativeModel, built into bin/ by build-and-test): placed and run in the program, and
    /// the wrapper's rules for failure codes, missing exports and the reanalysis step.
    /// </summary>
    [Collection("home")]
    public class ModelDLLWrapperTests
    {
        /// <summary>
        /// The libraries are resolved from the test base directory, two levels up and into bin.
        /// PARTIAL_LIB is the one that lacks the IsConverged export.
        /// </summary>
        internal static readonly string LIB = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "libnative_model.so"));
        internal static readonly string PARTIAL_LIB = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "libnative_model_partial.so"));

        /// <summary>
        /// Collects check errors as one "id: message" string and ignores warnings and simulation
        /// errors. It is registered for project P1 so that the model's reports can be read back.
        /// </summary>
        private class Errors : McStructErrorInfo, HySRoot
        {
            public string Text = "";
            /// <summary>
            /// Messages are appended with no separator, so the tests expect exactly one.
            /// </summary>
            public void AddCheckErrorData(HySIdentifier csID, HySKind csKind, string sMessage) { Text += csID + ": " + sMessage; }
            public void AddCheckWarningData(HySIdentifier csID, HySKind csKind, string sMessage) { }
            public void AddSimuErrorData(HySIdentifier csID, HySKind csKind, string sMessage) { }
        }

        /// <summary>The example model in reanalysis mode.</summary>
        private class ReanalysisModel : McNativeExampleModel
        {
            /// <summary>
            /// Clearing m_bForecastFlg puts the model in reanalysis mode.
            /// </summary>
            public ReanalysisModel(string sDLLPath) : base(sDLLPath) { m_bForecastFlg = false; }
        }

        private static McNativeExampleModel Start(McNativeExampleModel csModel, double dDeltaTime, out bool bInit)
        {
            HySDataLinkedList csIn = new HySDataLinkedList();
            HySDataLinkedList csOut = new HySDataLinkedList();
            McPropertyInfoRoot csInit = null;
            csModel.SetElement(new TestElement());
            csModel.SetStartTime(new HySTime(1000.0));
            csModel.SetSimulationTime(new HySTime(1000.0));
            csModel.SetDeltaTime(new HySTime(dDeltaTime));
            // bInit carries Initialize's result. The model is returned either way, so tests can
            // keep calling it after a failed initialisation.
            bInit = csModel.Initialize(ref csInit, ref csIn, ref csOut);
            return csModel;
        }

        /// <summary>
        /// The example placed from the library screen of the program as Program starts it, built
        /// and started from the Project menu, runs to the goal on the native stand-in (the wrapper
        /// asks the library whether the target is reached: the run ends only if it steps); with
        /// DLL_PATH set on its property screen to a library that does not exist, the start is
        /// refused at the initialisation, which the message list and the log tell.
        /// </summary>
        [Fact]
        public void ExamplePlacedAndRun_RunsToTheGoal_AMissingLibraryIsRefused()
        {
            // The setup callback copies the library into the home's bin folder before the program
            // starts.
            using (ProgramRun csRun = new ProgramRun("", h => File.Copy(LIB, h.Path_("bin/libnative_model.so"))))
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "Native", "native");
                Point p = new Point(100, 100);
                EditorTests.Place(csRun, csForm, McNativeExampleModelFactory.NATIVE_EXAMPLE.ToString(), p);
                // Each step waits on the main window's status label, whose text reads
                // "project:message".
                Func<string> csStatus = () => TestProgram.Field<ToolStripStatusLabel>(csRun.Viewer.GetMainForm(), "m_csStatusLabel").Text;
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => csStatus() == "native:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => csStatus() == "native:Calculation complete");

                // The library screen's placing mode is released, so the following double click on
                // the element opens its property screen.
                csRun.Menu(McDefine.BELVOLOR_LIBRARY_RELEASE);
                // Answer handles only the detail form, returning false for any other. It sets
                // DLL_PATH's value cell to a library that does not exist, then queues the ParaSet
                // click through BeginInvoke so it runs after the answer returns.
                csRun.Answer = f =>
                {
                    if (!(f is McDotNetModelCellPropertyDetailForm)) return false;
                    TestProgram.Field<DataGridView>(f, "ModelPropertyDataGridView").Rows.Cast<DataGridViewRow>()
                        .Single(r => (string)r.Cells[2].Value == McNativeExampleModelFactory.DLL_PATH).Cells[1].Value = "libnosuch_model.so";
                    f.BeginInvoke(new Action(() => TestProgram.Field<Button>(f, "ParaSet").PerformClick()));
                    return true;
                };
                EditorTests.Mouse(csForm, "MouseDoubleClick", p, MouseButtons.Left, 2);
                McDotNetModelCellPropertyForm csProperty = csRun.Form<McDotNetModelCellPropertyForm>();
                // DetailSet opens the detail form that Answer fills; ParaSet then stores the
                // property.
                TestProgram.Field<Button>(csProperty, "DetailSet").PerformClick();
                TestProgram.Field<Button>(csProperty, "ParaSet").PerformClick();
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => csStatus() == "native:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                // The build still succeeds: the missing library refuses the run only when the
                // start initialises the model.
                csRun.Until(() => csStatus() == "native:Calculation could not start");
                ListBox csList = TestProgram.Field<ListBox>(csForm, "m_csLogList");
                Assert.Contains(csList.Items.Cast<object>(), o => o.ToString().Contains("McNativeExampleModel.Initialize"));
                // The relative DLL_PATH is resolved against the home's bin folder, as the logged
                // full path shows.
                Assert.Contains("model library not usable: " + Path.Combine(csRun.Home.Path_("bin"), "libnosuch_model.so"),
                    File.ReadAllText(Directory.GetFiles(csRun.Home.Path_("log"), "*.log").Single()));
            }
        }

        [Fact]
        public void LibraryFailureCode_IsRecordedForTheProject()
        {
            Errors csErrors = new Errors();
            // The collector is registered under P1 in the calculation error table. The table is
            // deleted in finally, so other tests start without it.
            HySCommonInfoHash.CreateTable(McDefine.CALCULATION_ERROR_INF);
            HySCommonInfoHash.SetCorrespondData(McDefine.CALCULATION_ERROR_INF, "P1", csErrors);
            try
            {
                bool bInit;
                // the stand-in refuses to get ready without a positive step time (code 1)
                McNativeExampleModel csModel = Start(new McNativeExampleModel(LIB), 0.0, out bInit);
                // Initialize succeeds even with a zero step; the refusal comes at
                // ReadyCalculation.
                Assert.True(bInit);
                Assert.False(csModel.ReadyCalculation());
                // The recorded text is the element ID E1, then the wrapper's abend message with
                // the library's return code 1.
                Assert.Equal("E1: " + Resources.STATEMENT_ABEND_READYCALCUL_RET + "1", csErrors.Text);
            }
            finally
            {
                HySCommonInfoHash.DeleteTable(McDefine.CALCULATION_ERROR_INF);
            }
        }

        [Fact]
        public void LibraryMissingExports_OptionalOnesCountAsDone_ANeededOneFailsInitialize()
        {
            // Console output is captured and the log is woken with console display on, so the
            // wrapper's log lines can be searched in csConsole. The old writer and the log are
            // restored in finally.
            StringWriter csConsole = new StringWriter();
            TextWriter csOldOut = Console.Out;
            HySLog csLog = new HySLog(HySLog.ONLINE);
            csLog.SetSysCslDisp(true);
            Console.SetOut(csConsole);
            csLog.WakeUp();
            try
            {
                bool bInit;
                McNativeExampleModel csModel = Start(new McNativeExampleModel(PARTIAL_LIB), 10.0, out bInit);
                // Without the needed IsConverged export, Initialize fails. ReadyCalculation still
                // succeeds, because a missing optional export counts as done.
                Assert.False(bInit);
                Assert.True(csModel.ReadyCalculation());
                Assert.Contains("required export IsConverged not found in " + PARTIAL_LIB, csConsole.ToString());

                // A path with no file behind it also fails Initialize, with a "cannot open" line.
                Start(new McNativeExampleModel(PARTIAL_LIB + ".none"), 10.0, out bInit);
                Assert.False(bInit);
                Assert.Contains("cannot open " + PARTIAL_LIB + ".none", csConsole.ToString());
            }
            finally
            {
                csLog.ShutDown();
                Console.SetOut(csOldOut);
            }
        }

        [Fact]
        public void Reanalysis_StepOverTheGoalEndsOnTheGoal_FusionAdvancesTheTime_ThenTheStepIsRestored()
        {
            bool bInit;
            // Reanalysis runs with a step of 30 from time 1000, with the goal set to 1100 and the
            // target to 1090.
            McNativeExampleModel csModel = Start(new ReanalysisModel(LIB), 30.0, out bInit);
            HySDataLinkedList csOut = new HySDataLinkedList();
            Assert.True(bInit);
            csModel.SetSimuGoalTime(new HySTime(1100.0));
            csModel.SetTargetTime(new HySTime(1090.0));
            csModel.SetSimulationTime(new HySTime(1120.0));

            // The step ending at 1120 began at 1120 - 30 = 1090, so IsConverged clips it to end on
            // the goal: time 1100, step 1100 - 1090 = 10, not yet converged.
            Assert.False(csModel.IsConverged());
            Assert.Equal(1100.0, csModel.GetSimulationTime().GetTime());
            Assert.Equal(10.0, csModel.GetDeltaTime().GetTime());
            // DataFusion records 1100 as done and moves the simulation time on by the clipped step
            // of 10, to 1110.
            csModel.DataFusion(ref csOut);
            Assert.Equal(1100.0, csModel.GetCalDoneTime().GetTime());
            Assert.Equal(1110.0, csModel.GetSimulationTime().GetTime());
            // GainSimulationTime puts the step back to the 30 set at start.
            csModel.GainSimulationTime();
            Assert.Equal(30.0, csModel.GetDeltaTime().GetTime());

            // a step that starts on the goal ends the run
            csModel.SetSimulationTime(new HySTime(1130.0));
            // 1130 - 30 = 1100, so this step starts exactly on the goal.
            Assert.True(csModel.IsConverged());
        }
    }
}
