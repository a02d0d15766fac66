using System;
using System.IO;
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
    /// (stubs/NativeModel, built into bin/ by build-and-test).
    /// </summary>
    [Collection("home")]
    public class ModelDLLWrapperTests
    {
        internal static readonly string LIB = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "libnative_model.so"));
        internal static readonly string PARTIAL_LIB = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin", "libnative_model_partial.so"));

        private class Errors : McStructErrorInfo, HySRoot
        {
            public string Text = "";
            public void AddCheckErrorData(HySIdentifier csID, HySKind csKind, string sMessage) { Text += csID + ": " + sMessage; }
            public void AddCheckWarningData(HySIdentifier csID, HySKind csKind, string sMessage) { }
            public void AddSimuErrorData(HySIdentifier csID, HySKind csKind, string sMessage) { }
        }

        /// <summary>The example model in reanalysis mode.</summary>
        private class ReanalysisModel : McNativeExampleModel
        {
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
            bInit = csModel.Initialize(ref csInit, ref csIn, ref csOut);
            return csModel;
        }

        [Fact]
        public void ExampleModel_StepsThroughTheNativeLibrary_UntilItReportsTheTarget()
        {
            bool bInit;
            McNativeExampleModel csModel = Start(new McNativeExampleModel(LIB), 10.0, out bInit);
            HySDataLinkedList csIn = new HySDataLinkedList();
            HySDataLinkedList csOut = new HySDataLinkedList();
            Assert.True(bInit);
            Assert.True(csModel.ReadyCalculation());
            int iSteps = 0;
            foreach (double dTarget in new[] { 1030.0, 1060.0 })
            {
                csModel.SetTargetTime(new HySTime(dTarget));
                // the library's own time decides: the model's time is not compared in forecast mode
                for (int i = 0; i < 100 && !csModel.IsConverged(); i++)
                {
                    Assert.Equal(0, csModel.Calculate(ref csIn));
                    Assert.Equal(0, csModel.DataFusion(ref csOut));
                    csModel.GainSimulationTime();
                    iSteps++;
                }
                Assert.True(csModel.IsConverged());
                Assert.Equal(dTarget, csModel.GetSimulationTime().GetTime());
            }
            Assert.Equal(6, iSteps);
            Assert.True(csModel.CompleteCalculation());
            // the library has ended its run: a second completion is its failure code
            Assert.False(csModel.CompleteCalculation());
        }

        [Fact]
        public void LibraryFailureCode_IsRecordedForTheProject()
        {
            Errors csErrors = new Errors();
            HySCommonInfoHash.CreateTable(McDefine.CALCULATION_ERROR_INF);
            HySCommonInfoHash.SetCorrespondData(McDefine.CALCULATION_ERROR_INF, "P1", csErrors);
            try
            {
                bool bInit;
                // the stand-in refuses to get ready without a positive step time (code 1)
                McNativeExampleModel csModel = Start(new McNativeExampleModel(LIB), 0.0, out bInit);
                Assert.True(bInit);
                Assert.False(csModel.ReadyCalculation());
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
                Assert.False(bInit);
                Assert.True(csModel.ReadyCalculation());
                Assert.Contains("required export IsConverged not found in " + PARTIAL_LIB, csConsole.ToString());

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
            McNativeExampleModel csModel = Start(new ReanalysisModel(LIB), 30.0, out bInit);
            HySDataLinkedList csOut = new HySDataLinkedList();
            Assert.True(bInit);
            csModel.SetSimuGoalTime(new HySTime(1100.0));
            csModel.SetTargetTime(new HySTime(1090.0));
            csModel.SetSimulationTime(new HySTime(1120.0));

            Assert.False(csModel.IsConverged());
            Assert.Equal(1100.0, csModel.GetSimulationTime().GetTime());
            Assert.Equal(10.0, csModel.GetDeltaTime().GetTime());
            csModel.DataFusion(ref csOut);
            Assert.Equal(1100.0, csModel.GetCalDoneTime().GetTime());
            Assert.Equal(1110.0, csModel.GetSimulationTime().GetTime());
            csModel.GainSimulationTime();
            Assert.Equal(30.0, csModel.GetDeltaTime().GetTime());

            // a step that starts on the goal ends the run
            csModel.SetSimulationTime(new HySTime(1130.0));
            Assert.True(csModel.IsConverged());
        }
    }
}
