/*
 * Tests the model base classes directly, without starting the program, using a stub state-type
 * model, a stub model factory and an error collector that records what the base reports. The
 * collector keeps messages in arrival order so a test can compare them as a list. Each test builds
 * its own objects, so no state carries over between tests.
 */
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Interface.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;

namespace MiteTro.Tests
{
    public class BelvolorInterfaceTests
    {
        /// <summary>
        /// Collects every reported message as one string, in arrival order. Simulation errors are
        /// prefixed with the element ID and kind, so an assertion can tell which element each
        /// message belongs to.
        /// </summary>
        private class Errors : McStructErrorInfo
        {
            public readonly List<string> Lines = new List<string>();
            public void AddCheckErrorData(HySIdentifier csID, HySKind csKind, string sMessage) { Lines.Add("check " + sMessage); }
            public void AddCheckWarningData(HySIdentifier csID, HySKind csKind, string sMessage) { Lines.Add("warning " + sMessage); }
            public void AddSimuErrorData(HySIdentifier csID, HySKind csKind, string sMessage) { Lines.Add(csID + " " + csKind + " " + sMessage); }
        }

        /// <summary>A state-type model whose receive check answers as told.</summary>
        private class Model : McStateCalModelBase
        {
            public bool ReceiveOk = true;
            /// <summary>
            /// Starts at -1, so a value of 0 afterwards shows that the receive check was called,
            /// and with how many inputs.
            /// </summary>
            public long ReceiveCount = -1;
            protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData) { ReceiveCount = lInputDataNum; return ReceiveOk; }
            protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData) { return true; }
            protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return true; }
            protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return 0; }
            protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData) { return 0; }
            public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo) { return true; }
        }

        private class Factory : McBasicModelFactoryBase
        {
            /// <summary>
            /// This is the only library ID the factory answers to. A new HySID with the same text
            /// is expected to match it, so EqualFactory compares by value.
            /// </summary>
            public static readonly HySID LIB = new HySID("Test.Lib");
            private class Info : McCalInfo
            {
                public override McCalInfo Clone() { return new Info(); }
                public override bool CopyInfo(McCalInfo csOrgInfo) { return true; }
            }
            public override HySID CreateFactoryID() { return LIB; }
            public override McCalModel CreateCalModel(HySObjectKind csModelKind) { return null; }
            public override McCalInfo CreateCalInfo(HySObjectKind csModelKind) { return new Info(); }
            public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind) { return null; }
            public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind) { return null; }
            /// <summary>
            /// Returns the base class's own list unchanged.
            /// </summary>
            public override HySDataLinkedList GetCalModelInfoList() { return m_csCalModelInforList; }
        }

        [Fact]
        public void IsAbleToCalculate_ReportsEveryProblem_AndTheModelsReceiveCheck()
        {
            // Setting ReceiveOk to false makes the receive check fail, which must appear as the
            // second reported error.
            Model csModel = new Model { ReceiveOk = false };
            csModel.SetElement(new TestElement());
            HySDataLinkedList csIn = new HySDataLinkedList();
            HySDataLinkedList csOut = new HySDataLinkedList();
            Errors csErrors = new Errors();
            McStructErrorInfo csInf = csErrors;

            Assert.False(csModel.IsAbleToCalculate(ref csIn, ref csOut, ref csInf));
            // no calc info, and the model refused its (empty) receive connections; the send check still ran
            Assert.Equal(0, csModel.ReceiveCount);
            // Both lines arrive through AddSimuErrorData as element ID, kind and message. No check
            // or warning line is expected, and the order is fixed: the missing calc info comes
            // first, the refused receive check second.
            Assert.Equal(new[] {
                "E1 CalculationElement " + BelvolorIFResources.STATEMENT_MCCALINFO_NO_SET,
                "E1 CalculationElement " + BelvolorIFResources.STATEMENT_REC_CHK_ANS_NG }, csErrors.Lines);
        }

        [Fact]
        public void StateModel_StepOverTheGoalIsShortenedToTheGoal_ThenTheStepIsRestored()
        {
            Model csModel = new Model();
            // A 30 s step, set so the test can see it restored after the shortened step.
            csModel.SetDeltaTime(new HySTime(30.0));
            HySDataLinkedList csIn = new HySDataLinkedList();
            HySDataLinkedList csOut = new HySDataLinkedList();
            McPropertyInfoRoot csInit = null;
            csModel.SetElement(new TestElement());
            csModel.Initialize(ref csInit, ref csIn, ref csOut);
            csModel.SetSimuGoalTime(new HySTime(120.0));
            csModel.SetTargetTime(new HySTime(100.0));
            // 130 lies past the goal of 120, so the time is cut back to 120 and the step becomes
            // goal minus target, 120 - 100 = 20.
            csModel.SetSimulationTime(new HySTime(130.0));

            Assert.False(csModel.IsConverged());
            Assert.Equal(120.0, csModel.GetSimulationTime().GetTime());
            Assert.Equal(20.0, csModel.GetDeltaTime().GetTime());
            // Gaining time after the shortened step brings the step back to the 30 s set before.
            csModel.GainSimulationTime();
            Assert.Equal(30.0, csModel.GetDeltaTime().GetTime());
        }

        [Fact]
        public void ModelFactory_KnowsItsLibrary_AndGivesTheCalInfoTheAskedID()
        {
            Factory csFactory = new Factory();
            Assert.True(csFactory.EqualFactory(new HySID("Test.Lib")));
            Assert.False(csFactory.EqualFactory(new HySID("Other.Lib")));
            // A null ID is answered with false rather than an exception.
            Assert.False(csFactory.EqualFactory(null));
            // The cast reaches the three-argument CreateCalInfo, which takes the library, the kind
            // and an element ID; that element ID becomes the info's ID.
            McCalInfo csInfo = ((McModelFactory)csFactory).CreateCalInfo(Factory.LIB, new HySObjectKind("K"), new HySID("Elm7"));
            Assert.Equal("Elm7", csInfo.GetID().ToString());
        }

        [Fact]
        public void DefineNames_OfOneKindShareAValue()
        {
            // a value kind set by a model library under one name is read by the forms under another
            Assert.Equal(McDefine.ValKind.DOUBLE_VAL, McDefine.ValKind.VAL_D);
            // The data fusion timing likewise has two names for one value.
            Assert.Equal(McDefine.DataFusionTiming.SYNCHRONOUS, McDefine.DataFusionTiming.Model);
        }
    }
}
