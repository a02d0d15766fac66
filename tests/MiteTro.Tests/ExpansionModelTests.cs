using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>Shares the process-wide transfer data pool (McTranInfoDataPool), so not run beside the other classes using it.</summary>
    [Collection("transfer data pool")]
    public class ExpansionModelTests
    {
        private static readonly HySID LIB = new HySID("Test.Lib");

        /// <summary>
        /// A two-way model: each step it records what the partner sent, adds one to its level and
        /// sends the level back on every two-way connection.
        /// </summary>
        private class Tank : McInterCnnctModel
        {
            public double Level;
            public readonly List<double> Received = new List<double>();
            public Tank(double dLevel) { Level = dLevel; SetCalInfo(new McInterCnnctModelCalInfo()); }
            protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return true; }
            protected override bool SendInitData(long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
            {
                SendData();
                return true;
            }
            protected override void ReceiveData()
            {
                foreach (McRdvSndTranInfoPair csPair in m_csSndRcvCellData)
                {
                    Received.Add(csPair.m_csRcvInf.GetInterpolatedCellD1()[0].m_dData[0]);
                }
            }
            protected override void SendData()
            {
                foreach (McRdvSndTranInfoPair csPair in m_csSndRcvCellData)
                {
                    csPair.m_csSndInf.PrepareSendCellD1()[0].m_dData[0] = Level;
                }
            }
            protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
            {
                Level += 1;
                return 0;
            }
        }

        /// <summary>A two-way transfer data joined as the system factory joins them: one D1 cell series per direction.</summary>
        private static McTimeSeriesMutualCellTranInfor Mutual(McMutualTranInfoPattern csPattern)
        {
            foreach (McTranInfoPattern csSub in new[] { csPattern.GetDwnPattern(), csPattern.GetUpPattern() })
            {
                csSub.SetCellDataCharacteristic(csSub.CreateCellDataCharacteristic(1));
            }
            McMutualTranInfoProperty csProp = new McMutualTranInfoProperty(LIB, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL);
            csProp.SetDim(1);
            csProp.SetMaxRecordDataNum(10);
            csProp.SetSendTranInfoPattern(csPattern);
            csProp.SetReceiveTranInfoPattern(csPattern);
            var (csDownProp, csUpProp) = csProp.GetTranInfoProperty();
            McTimeSeriesD1CellArrayTranInfo csDown = new McTimeSeriesD1CellArrayTranInfo(csDownProp);
            McTimeSeriesD1CellArrayTranInfo csUp = new McTimeSeriesD1CellArrayTranInfo(csUpProp);
            csDown.SetProperty(csDownProp);
            csUp.SetProperty(csUpProp);
            McTimeSeriesMutualCellTranInfor csMutual = new McTimeSeriesMutualCellTranInfor(csProp);
            csMutual.SetTranInfo(csDown, csUp);
            return csMutual;
        }

        [Fact]
        public void LinkedBothWays_TheModelsExchangeTheirLevelsEachStep()
        {
            McModelFactory csFactory = TestLibrary.CreateFactory("MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel");
            Assert.Equal(McExpansionModelDefine.EXPANSION_MODEL_LIB, csFactory.CreateFactoryID());
            McMutualTranInfoPattern csPattern = McExpansionModelFactory.CreateMutualTranInfo(
                "heat", new HySID("HEAT"), McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL, "heat down", "heat up");
            McTimeSeriesMutualCellTranInfor csMutual = Mutual(csPattern);

            McGrElement csGroup = new McGrElement(new HySID("G"));
            McSubSystemCtl csCtl = new McSubSystemCtl();
            csGroup.SetCalModel(csCtl);
            McGroupPropertyInfo csGrProp = new McGroupPropertyInfo(LIB, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM);
            csGrProp.SetDataFusionTiming(McDefine.DataFusionTiming.SYNCHRONOUS);
            csCtl.SetProperty(csGrProp);
            McCalElement csA = new McCalElement(new HySID("A")), csB = new McCalElement(new HySID("B"));
            Tank csTankA = new Tank(10), csTankB = new Tank(100);
            csA.SetCalModel(csTankA);
            csB.SetCalModel(csTankB);
            csGroup.AddElement(csB);
            csGroup.AddElement(csA);
            csGroup.AddConnection(new HySID("AB"), csA, csB, csMutual);

            HySTime csStep = new HySTime(60);
            foreach (McCmnElement csElm in new McCmnElement[] { csGroup, csA, csB })
            {
                csElm.SetDeltaTime(csStep);
            }
            csGroup.SetStartTime(new HySTime(0));
            csGroup.SetSimulationTime(new HySTime(0));
            csGroup.SetSimuGoalTime(new HySTime(120));
            McStructErrorInfo csErrors = new McStructCheckData();
            Assert.True(csGroup.Prepare(ref csErrors) && csA.Prepare(ref csErrors) && csB.Prepare(ref csErrors));
            McTranInfoDataPool.SetSimInfo("", new HySTime(0), new HySTime(120), csStep);
            ((McTimeSeriesD1CellArrayTranInfo)csMutual.GetDownstream()).SetUpperElmTimeStep();
            ((McTimeSeriesD1CellArrayTranInfo)csMutual.GetUpstream()).SetUpperElmTimeStep();
            McTranInfoDataPool.RegisterDataType("");
            Assert.True(csGroup.IsAbleToCalculate(ref csErrors));
            Assert.True(csGroup.SimInitialize());

            for (int i = 0; i < 2; i++)
            {
                HySTime csNow = csGroup.GetCalModel().GetSimulationTime().Clone();
                csGroup.SetNextTargetTime(ref csNow, ref csStep);
                Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.Calculate());
                csGroup.GainSimulationTime();
            }

            Assert.Equal(new[] { 100.0, 101.0 }, csTankA.Received);
            Assert.Equal(new[] { 11.0, 12.0 }, csTankB.Received);
        }

        [Fact]
        public void CheckMutualElmTran_TellsTheTwoWayPatternAndItsDirections()
        {
            McMutualTranInfoPattern csPattern = McExpansionModelFactory.CreateMutualTranInfo(
                "heat", new HySID("HEAT"), McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL, "heat down", "heat up");

            Assert.Equal(-1, McExpansionModelFactory.CheckMutualElmTran(csPattern));
            Assert.Equal(1, McExpansionModelFactory.CheckMutualElmTran(csPattern.GetDwnPattern()));
            Assert.Equal(2, McExpansionModelFactory.CheckMutualElmTran(csPattern.GetUpPattern()));
            Assert.Equal("F)_HEAT", csPattern.GetDwnPattern().GetPatternID().ToString());
            Assert.Equal(HySDefine.InterpolateType.Non, csPattern.GetUpPattern().GetInterpolateType());
            Assert.Equal(0, McExpansionModelFactory.CheckMutualElmTran(
                new McTranInfoPattern(new HySID("HEAT"), McTranInfoDefine.D1_CELL_SERIAL, "one way")));
            Assert.Equal(-99, McExpansionModelFactory.CheckMutualElmTran(null));
        }

        [Fact]
        public void CreateMutualTranInfo_GivesSubPatternsOnlyToTheOneDimensionalKind()
        {
            McMutualTranInfoPattern csSingle = McExpansionModelFactory.CreateMutualTranInfo(
                "s", new HySID("S"), McTranInfoDefine.MUTUAL_SINGLE_TRAN_SERIAL, "d", "u");

            Assert.NotNull(csSingle);
            Assert.Null(csSingle.GetDwnPattern());
            Assert.Null(McExpansionModelFactory.CreateMutualTranInfo(
                "x", new HySID("X"), McTranInfoDefine.D1_CELL_SERIAL, "d", "u"));
        }
    }
}
