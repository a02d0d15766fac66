/*
 * Tests of the calculation core: a subsystem group ordering its members by their connections, loop
 * checks, structure checks, the receiving side of a time series, a stepped run that hands data
 * from sender to receiver, data merge, and shared records in the transfer data pool. Helpers build
 * elements carrying a model that accepts anything and does nothing, a group run by a subsystem
 * controller, and a one-cell transfer. Several tests set up the static McTranInfoDataPool, always
 * in the same order: SetSimInfo, SetUpperElmTimeStep on each transfer, then RegisterDataType. That
 * pool is shared state across tests.
 */
using System.Collections.Generic;
using System.Linq;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Tool.Msg;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so the tests here and others in this
    /// collection never touch the static transfer data pool at the same time.
    /// </summary>
    [Collection("transfer data pool")]
    public class BelvolorCoreTests
    {
        /// <summary>
        /// Library ID given to every property info these helpers build.
        /// </summary>
        private static readonly HySID LIB = new HySID("Test.Lib");

        /// <summary>A model that accepts any connection and does nothing.</summary>
        private class Model : McBasicCalculateModelBase
        {
            /// <summary>
            /// Calculation info with no data of its own: Clone makes an empty copy and CopyInfo
            /// only reports success.
            /// </summary>
            private class Info : McCalInfo
            {
                public override McCalInfo Clone() { return new Info(); }
                public override bool CopyInfo(McCalInfo csOrgInfo) { return true; }
            }
            /// <summary>
            /// The model gets its calculation info at construction, so no element ever holds a
            /// model without one.
            /// </summary>
            public Model() { SetCalInfo(new Info()); }
            protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData) { return true; }
            protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData) { return true; }
            protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return true; }
            protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return 0; }
            protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData) { return 0; }
            public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo) { return true; }
        }

        /// <summary>
        /// Each call creates a new model, so no two elements share one.
        /// </summary>
        private static McCalElement Element(string sID)
        {
            McCalElement csElm = new McCalElement(new HySID(sID));
            csElm.SetCalModel(new Model());
            return csElm;
        }

        /// <summary>
        /// Every group has the ID "G", which the structure check test expects in its error record.
        /// Its controller is a McSubSystemCtl, and bLoopPermission decides whether a cycle among
        /// its members is accepted or reported as a structure error.
        /// </summary>
        private static McGrElement Group(bool bLoopPermission)
        {
            McGrElement csGroup = new McGrElement(new HySID("G"));
            McSubSystemCtl csCtl = new McSubSystemCtl();
            csGroup.SetCalModel(csCtl);
            McGroupPropertyInfo csProp = new McGroupPropertyInfo(LIB, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM);
            csProp.SetLoopPermission(bLoopPermission);
            csCtl.SetProperty(csProp);
            return csGroup;
        }

        /// <summary>
        /// A 1-D cell transfer with one cell. It is used where only the connection between two
        /// elements matters, not the data it carries.
        /// </summary>
        private static McTranInfo Tran()
        {
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, McTranInfoDefine.D1_CELL);
            csProp.SetDim(1);
            return new McD1CellArrayTranInfo(csProp);
        }

        /// <summary>
        /// The IDs of the group's members, joined by commas in the order of the group's element
        /// list. That list is the one CheckCalculationOrder rearranges; for example, a chain A→B→C
        /// gives "A,B,C".
        /// </summary>
        private static string Order(McGrElement csGroup)
        {
            return string.Join(",", csGroup.GetGroupCtl().GetElementList().Select(e => e.GetID().ToString()));
        }

        [Fact]
        public void MessageTexts_ComeFromTheEmbeddedResources()
        {
            Assert.Equal("Model management", McMessage.GetString("MC_MSG_TITLE_MODEL_MANAGEMENT"));
        }

        [Fact]
        public void SubSystem_PutsEachMemberAfterTheMembersItReceivesFrom()
        {
            McGrElement csGroup = Group(false);
            McCalElement csA = Element("A"), csB = Element("B"), csC = Element("C");
            csGroup.AddElement(csC);
            csGroup.AddElement(csB);
            csGroup.AddElement(csA);
            csGroup.AddConnection(new HySID("AB"), csA, csB, Tran());
            csGroup.AddConnection(new HySID("BC"), csB, csC, Tran());

            Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.CheckCalculationOrder());
            Assert.Equal("A,B,C", Order(csGroup));
        }

        [Fact]
        public void SubSystem_ALoopIsAStructErrorUnlessLoopsArePermitted()
        {
            // Both settings run in one test. Without permission the cycle gives the struct-error
            // return; with permission, the normal return.
            foreach (bool bPermit in new[] { false, true })
            {
                McGrElement csGroup = Group(bPermit);
                McCalElement csA = Element("A"), csB = Element("B");
                csGroup.AddElement(csA);
                csGroup.AddElement(csB);
                csGroup.AddConnection(new HySID("AB"), csA, csB, Tran());
                // This second connection closes the cycle A→B→A.
                csGroup.AddConnection(new HySID("BA"), csB, csA, Tran());

                Assert.Equal(bPermit ? McDefine.CALCULATION_NORMAL_RETURN : McDefine.CALCULATION_ABEND_RETURN_BECAUSE_OF_STRUCT_ERROR,
                    csGroup.CheckCalculationOrder());
            }
        }

        [Fact]
        public void StructCheck_RecordsALoopAndAMemberWithoutModel()
        {
            McGrElement csGroup = Group(false);
            McCalElement csA = Element("A"), csB = Element("B");
            // An element with no calculation model, the second fault to be recorded.
            McCalElement csNoModel = new McCalElement(new HySID("N"));
            csGroup.AddElement(csA);
            csGroup.AddElement(csB);
            csGroup.AddElement(csNoModel);
            csGroup.AddConnection(new HySID("AB"), csA, csB, Tran());
            csGroup.AddConnection(new HySID("BA"), csB, csA, Tran());
            // One check data object collects errors across Prepare and IsAbleToCalculate.
            McStructErrorInfo csErrors = new McStructCheckData();

            // Prepare succeeds for the group and both members despite the cycle. The faults only
            // show at IsAbleToCalculate.
            Assert.True(csGroup.Prepare(ref csErrors) && csA.Prepare(ref csErrors) && csB.Prepare(ref csErrors));
            Assert.False(csGroup.IsAbleToCalculate(ref csErrors));

            McStructCheckData csCheck = (McStructCheckData)csErrors;
            // Exactly two errors: first the element without a model (ID "N"), then the loop,
            // recorded under the group's ID "G".
            Assert.Equal(2, csCheck.GetCheckDataCount(McDefine.MessageLevel.Error));
            Assert.Equal("N", csCheck.GetCheckData(0).m_csID.ToString());
            Assert.Equal("G", csCheck.GetCheckData(1).m_csID.ToString());
        }

        [Fact]
        public void TimeSeries_ReceiverInterpolatesLinearlyAndKeepsTheEndValuesOutsideTheRecords()
        {
            McTranInfoPattern csPattern = new McTranInfoPattern(new HySID("Q"), McTranInfoDefine.D1_CELL_SERIAL, "flow");
            HySDataCharacteristicInCell csChara = csPattern.CreateCellDataCharacteristic(1);
            csChara.SetDataKind(0, "Q", HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW, "m3/s");
            csPattern.SetCellDataCharacteristic(csChara);
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, McTranInfoDefine.D1_CELL_SERIAL);
            csProp.SetDim(2);
            csProp.SetMaxRecordDataNum(10);
            csProp.SetSendTranInfoPattern(csPattern);
            csProp.SetReceiveTranInfoPattern(csPattern);
            McTimeSeriesD1CellArrayTranInfo csTran = new McTimeSeriesD1CellArrayTranInfo(csProp);
            csTran.SetProperty(csProp);
            // Pool settings for the empty project name: a term of 0 to 600 s with a 60 s step. The
            // transfer's step and the pool registration follow in the order the pool needs.
            McTranInfoDataPool.SetSimInfo("", new HySTime(0), new HySTime(600), new HySTime(60));
            csTran.SetUpperElmTimeStep();
            McTranInfoDataPool.RegisterDataType("");

            McSendCellDataIF csSend = csTran.GetSendCellData();
            // Two records: at 0 s the cells hold 10 and 1, at 60 s they hold 70 and 7.
            foreach (double dT in new[] { 0.0, 60.0 })
            {
                csSend.SetCurrentTime(new HySTime(dT));
                HySCellData[] csCells = csSend.PrepareSendCellD1();
                csCells[0].m_dData[0] = 10 + dT;
                csCells[1].m_dData[0] = 1 + dT / 10;
                csSend.SendData();
            }

            McReceiveCellData csRecv = (McReceiveCellData)csTran.GetReceiveCellData();
            // Sets the receiver's current time to dT and reads value 0 of cell lCell at that time.
            double At(double dT, long lCell)
            {
                csRecv.SetCurrentTime(new HySTime(dT));
                return csRecv.Data(csRecv.GetInterpolatedCell(lCell), 0);
            }
            // Worked values: at 30 s, linear interpolation gives (10+70)/2 = 40 and (1+7)/2 = 4.
            // At 90 s, after the last record, the value stays 70. At -10 s, before the first
            // record, it stays 10.
            Assert.Equal(2, csTran.GetCount());
            Assert.Equal(40.0, At(30, 0), 6);
            Assert.Equal(4.0, At(30, 1), 6);
            Assert.Equal(70.0, At(90, 0), 6);
            Assert.Equal(10.0, At(-10, 0), 6);
            // With no interpolation, 30 s gets the earlier record (10). With NextInterpolate, it
            // gets the later one (70).
            csRecv.SetInterpolateType(HySDefine.InterpolateType.Non);
            Assert.Equal(10.0, At(30, 0), 6);
            csRecv.SetInterpolateType(HySDefine.InterpolateType.NextInterpolate);
            Assert.Equal(70.0, At(30, 0), 6);
        }

        /// <summary>Sends its simulation time (at the end of each step) on every output.</summary>
        private class Source : Model
        {
            /// <summary>
            /// Writes the model's current simulation time into the first value of the first cell of
            /// each output.
            /// </summary>
            protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
            {
                for (long i = 0; i < lOutputDataNum; i++)
                {
                    csOutputCellData[i].PrepareSendCellD1()[0].m_dData[0] = m_csSimTime.GetTime();
                }
                return 0;
            }
        }

        /// <summary>Records what it receives at the start of each step.</summary>
        private class Sink : Model
        {
            /// <summary>
            /// Values in the order Calculate was called, one per step.
            /// </summary>
            public readonly List<double> Received = new List<double>();
            protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
            {
                HySCellData csCell = csInputCellData[0].GetInterpolatedCellD1()[0];
                Received.Add(csInputCellData[0].Data(csCell, 0));
                return 0;
            }
        }

        [Fact]
        public void SubSystem_RunsUpperMembersFirstAndHandsDataOnEachStep()
        {
            McTranInfoPattern csPattern = new McTranInfoPattern(new HySID("V"), McTranInfoDefine.SINGLE_CELL_SERIAL, "value");
            csPattern.SetCellDataCharacteristic(csPattern.CreateCellDataCharacteristic(1));
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, McTranInfoDefine.SINGLE_CELL_SERIAL);
            csProp.SetMaxRecordDataNum(10);
            csProp.SetSendTranInfoPattern(csPattern);
            csProp.SetReceiveTranInfoPattern(csPattern);
            // A single-cell time series keeping up to 10 records, with the same pattern on the
            // send and receive sides.
            McTimeSeriesSingleCellTranInfo csTran = new McTimeSeriesSingleCellTranInfo(csProp);
            csTran.SetProperty(csProp);

            McGrElement csGroup = Group(false);
            McCalElement csA = new McCalElement(new HySID("A")), csB = new McCalElement(new HySID("B"));
            Sink csSink = new Sink();
            csA.SetCalModel(new Source());
            csB.SetCalModel(csSink);
            // B is added before A, so "A,B" in the result comes from the connection A→B.
            csGroup.AddElement(csB);
            csGroup.AddElement(csA);
            csGroup.AddConnection(new HySID("AB"), csA, csB, csTran);
            HySTime csStep = new HySTime(60);
            // The group and both members step by 60 s.
            foreach (McCmnElement csElm in new McCmnElement[] { csGroup, csA, csB })
            {
                csElm.SetDeltaTime(csStep);
            }
            csGroup.SetStartTime(new HySTime(0));
            csGroup.SetSimulationTime(new HySTime(0));
            csGroup.SetSimuGoalTime(new HySTime(180));
            McStructErrorInfo csErrors = new McStructCheckData();
            Assert.True(csGroup.Prepare(ref csErrors) && csA.Prepare(ref csErrors) && csB.Prepare(ref csErrors));
            // The pool is set up after the elements are prepared and before IsAbleToCalculate,
            // with the run's term of 0 to 180 s.
            McTranInfoDataPool.SetSimInfo("", new HySTime(0), new HySTime(180), csStep);
            csTran.SetUpperElmTimeStep();
            McTranInfoDataPool.RegisterDataType("");
            Assert.True(csGroup.IsAbleToCalculate(ref csErrors));
            Assert.True(csGroup.SimInitialize());

            for (int i = 0; i < 3; i++)
            {
                // A copy of the group's current time is passed by ref to SetNextTargetTime,
                // together with the 60 s step.
                HySTime csNow = csGroup.GetCalModel().GetSimulationTime().Clone();
                csGroup.SetNextTargetTime(ref csNow, ref csStep);
                Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.Calculate());
                // Moves the group's simulation time on to the target before the next step.
                csGroup.GainSimulationTime();
            }

            Assert.Equal("A,B", Order(csGroup));
            // Worked trace: A sends its end-of-step time (60, 120, 180). In step 1, B at 0 s sees
            // only the 60 record, and an end value is kept outside the records, so it gets 60. In
            // step 2 it gets 60 at 60 s; in step 3, 120 at 120 s. The last record is at 180 s.
            Assert.Equal(new[] { 60.0, 60.0, 120.0 }, csSink.Received);
            Assert.Equal(180.0, csTran.GetLastTime().GetTime());
        }

        /// <summary>
        /// A single-cell series whose cell carries lValues values. The pattern ID includes the
        /// count, so the merge's input (1) and output (2) patterns differ.
        /// </summary>
        private static McTimeSeriesSingleCellTranInfo Series(long lValues)
        {
            McTranInfoPattern csPattern = new McTranInfoPattern(new HySID("V" + lValues), McTranInfoDefine.SINGLE_CELL_SERIAL, "value");
            csPattern.SetCellDataCharacteristic(csPattern.CreateCellDataCharacteristic(lValues));
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, McTranInfoDefine.SINGLE_CELL_SERIAL);
            csProp.SetMaxRecordDataNum(10);
            csProp.SetSendTranInfoPattern(csPattern);
            csProp.SetReceiveTranInfoPattern(csPattern);
            McTimeSeriesSingleCellTranInfo csTran = new McTimeSeriesSingleCellTranInfo(csProp);
            csTran.SetProperty(csProp);
            return csTran;
        }

        /// <summary>Records every value of the cell it receives.</summary>
        private class CellSink : Model
        {
            /// <summary>
            /// Appends every value of the first input's cell, so one step adds as many entries as
            /// the cell has values.
            /// </summary>
            public readonly List<double> Received = new List<double>();
            protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
            {
                HySCellData csCell = csInputCellData[0].GetInterpolatedCellD1()[0];
                Received.AddRange(csCell.m_dData);
                return 0;
            }
        }

        [Fact]
        public void DataMerge_TakesEachValueFromTheNamedInputOrTheIndefiniteValue()
        {
            // The merge steps by 60 s. Its output cell has two values: value 0 is tied to the
            // input from element A, and value 1 has no input and takes the indefinite value -5.
            McDataMergePropertyInfo csMergeProp = new McDataMergePropertyInfo(LIB, McModelLibraryDefine.HYM_MODEL_DATA_MERGE);
            csMergeProp.SetStepTime(60);
            csMergeProp.SetOutputCellCharacteristic(new HySDataCharacteristicInCell(2));
            csMergeProp.GetMergeConnection().SetIdx(0, 0, new HySID("A"), 0);
            csMergeProp.GetMergeConnection().SetIndefiniteValue(1, -5.0);
            McDataMergeModel csMerge = new McDataMergeModel();
            Assert.True(csMerge.SetProperty(csMergeProp));

            McGrElement csGroup = Group(false);
            McCalElement csA = new McCalElement(new HySID("A")), csM = new McCalElement(new HySID("M")), csS = new McCalElement(new HySID("S"));
            CellSink csSink = new CellSink();
            csA.SetCalModel(new Source());
            csM.SetCalModel(csMerge);
            csS.SetCalModel(csSink);
            csGroup.AddElement(csS);
            csGroup.AddElement(csM);
            csGroup.AddElement(csA);
            // Input series with one value (A to M), output series with two values (M to S).
            McTimeSeriesSingleCellTranInfo csIn = Series(1), csOut = Series(2);
            csGroup.AddConnection(new HySID("AM"), csA, csM, csIn);
            csGroup.AddConnection(new HySID("MS"), csM, csS, csOut);
            HySTime csStep = new HySTime(60);
            // M is not given a delta time here; its step is set by SetStepTime on its property.
            foreach (McCmnElement csElm in new McCmnElement[] { csGroup, csA, csS })
            {
                csElm.SetDeltaTime(csStep);
            }
            // A goal of 60 s means a single step.
            csGroup.SetSimuGoalTime(new HySTime(60));
            McStructErrorInfo csErrors = new McStructCheckData();
            // Every element, the merge included, must prepare successfully before the pool is set
            // up.
            foreach (McCmnElement csElm in new McCmnElement[] { csGroup, csA, csM, csS })
            {
                Assert.True(csElm.Prepare(ref csErrors));
            }
            McTranInfoDataPool.SetSimInfo("", new HySTime(0), new HySTime(60), csStep);
            csIn.SetUpperElmTimeStep();
            csOut.SetUpperElmTimeStep();
            McTranInfoDataPool.RegisterDataType("");
            Assert.True(csGroup.IsAbleToCalculate(ref csErrors));
            Assert.True(csGroup.SimInitialize());
            HySTime csNow = new HySTime(0);
            csGroup.SetNextTargetTime(ref csNow, ref csStep);

            Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.Calculate());
            Assert.Equal("A,M,S", Order(csGroup));
            // A sends 60 at the end of the step; the merge passes it as value 0 and fills value 1
            // with -5.
            Assert.Equal(new[] { 60.0, -5.0 }, csSink.Received);
        }

        /// <summary>
        /// Records shared by a sender's two receivers (common use, project "PoolRuns"): the pool
        /// keeps the shared record of the sender's latest time only, and a run set up again
        /// (SetSimInfo, as each Initialize does) gets new records, not those of the earlier run.
        /// </summary>
        [Fact]
        public void DataPool_SharedRecords_KeptForTheLatestTimeOnly_ANewRunGetsNewOnes()
        {
            // Common use is a static switch of the pool. The earlier value is put back in the
            // finally block so other tests see it unchanged.
            bool bCommonUse = McTranInfoDataPool.m_bCommonUseFlg;
            McTranInfoDataPool.m_bCommonUseFlg = true;
            try
            {
                McTranInfoPattern csPattern = new McTranInfoPattern(new HySID("Q"), McTranInfoDefine.D1_CELL_SERIAL, "flow");
                csPattern.SetCellDataCharacteristic(csPattern.CreateCellDataCharacteristic(1));
                McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, McTranInfoDefine.D1_CELL_SERIAL);
                csProp.SetDim(2);
                csProp.SetMaxRecordDataNum(10);
                csProp.SetSendTranInfoPattern(csPattern);
                csProp.SetReceiveTranInfoPattern(csPattern);
                McCalElement csSender = new McCalElement(new HySID("PoolSender"));
                // Two transfers with the same property and the same upper element stand for one
                // sender's two receivers.
                McTranInfoCommon[] csCommons = new McTranInfoCommon[2];
                for (int i = 0; i < 2; i++)
                {
                    McTimeSeriesD1CellArrayTranInfo csTran = new McTimeSeriesD1CellArrayTranInfo(csProp);
                    csTran.SetProperty(csProp);
                    csCommons[i] = (McTranInfoCommon)csTran.GetCommonInf();
                    csCommons[i].SetUpperElement(csSender);
                }
                // The same kind is used to register the data type and for every lookup below, so
                // they all refer to one pool entry.
                HySObjectKind csKind = new HySObjectKind(typeof(McD1CellArrayTranInfo).FullName + "[2][1]");
                McTranInfoDataPool.RegistData("PoolRuns", csKind, new McD1CellArrayTranInfo(csProp));
                // a run set up: its term and step, each receiver's share, the pool
                System.Action csSetUp = () =>
                {
                    McTranInfoDataPool.SetSimInfo("PoolRuns", new HySTime(0), new HySTime(600), new HySTime(60));
                    foreach (McTranInfoCommon csCommon in csCommons)
                    {
                        // Each receiver's share is registered with a 60 s step and 10 records,
                        // matching SetMaxRecordDataNum(10).
                        McTranInfoDataPool.SetUpperElmTimeStep("PoolRuns", csKind, new HySTime(60), 10, csCommon);
                    }
                    McTranInfoDataPool.RegisterDataType("PoolRuns");
                };
                // the records the two receivers get at a time: one shared record
                System.Func<double, McTranInfo> csStep = dT =>
                {
                    McTranInfo[] csGot = new McTranInfo[2];
                    for (int i = 0; i < 2; i++)
                    {
                        csCommons[i].GetSendCellData().SetCurrentTime(new HySTime(dT));
                        // Both receivers ask at the same time, dT. Assert.Same then requires the
                        // pool to hand them one shared record object.
                        csGot[i] = McTranInfoDataPool.GetNewData("PoolRuns", csKind, csCommons[i]);
                    }
                    Assert.Same(csGot[0], csGot[1]);
                    return csGot[0];
                };

                // a run stopped after its first step, then set up and run again: new records
                csSetUp();
                // First run: set up and stepped only once, at 0 s.
                McTranInfo csFirstRun = csStep(0);
                csSetUp();
                // The same time in a run that was set up again must give a different record object
                // from the first run.
                McTranInfo csSecondRun = csStep(0);
                Assert.NotSame(csFirstRun, csSecondRun);
                // Five more times (60 to 300 s), so the sender reaches six times in this run.
                for (double dT = 60; dT <= 300; dT += 60)
                {
                    csStep(dT);
                }
                // the shared records of the earlier times are not kept for the whole run
                System.Collections.Hashtable csShared = (System.Collections.Hashtable)typeof(McTranInfoDataPool)
                    .GetField("m_csCommonTable", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                // Shared records are keyed by sender ID, project name and pattern ID joined
                // together. After six times only one record, the latest, remains under that key.
                Assert.Equal(1, ((System.Collections.Hashtable)csShared["PoolSender" + "PoolRuns" + "Q"]).Count);
            }
            finally
            {
                // Restores the switch even if an assertion above failed.
                McTranInfoDataPool.m_bCommonUseFlg = bCommonUse;
            }
        }
    }
}
