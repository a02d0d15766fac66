/*
 * Checks the ocean base library by building its kinds through the library's own factory and
 * running them for a few four-hour steps in a PARALLEL subsystem group with small hand-written
 * partner models. The partners push fixed values over two-way links and record what comes back, so
 * each assertion compares those records with the share or flux the library's rules should give.
 * Every run follows one order: add members and connections, set times and the data container,
 * Prepare the group then each member, set the data pool's simulation info, set each transfer
 * side's upper time step, register data types, then check, initialize and loop. A separate test
 * checks the static physics helpers directly, and the home collection keeps these tests from
 * running alongside the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The ocean base library (026): its kinds run in a group; the physics helpers the models rest on.</summary>
    [Collection("home")]
    public class OceanBaseTests
    {
        /// <summary>
        /// Names the library in every factory call and transfer property below, so the factory, the
        /// elements and the links all belong to this one library.
        /// </summary>
        private static readonly HySID LIB = MzOceanBaseDefine.OCEANBASE_MODEL_LIB;
        /// <summary>2020/01/01 00:00:00 as a HySTime second count</summary>
        private static readonly double T0 = (new DateTime(2020, 1, 1) - new DateTime(1970, 1, 1)).TotalSeconds;

        /// <summary>
        /// Project data put into the container; the group name it gives is the folder under Data in
        /// which the CSV output is then looked for.
        /// </summary>
        private class ProjectInfo : HySDataRoot, McProjectInfDataIF
        {
            /// <summary>
            /// Returns a new string on each call; only this name matters to the tests.
            /// </summary>
            public HySString GetProjectGroupName() { return new HySString("Group"); }
        }

        /// <summary>
        /// A partner of the atmosphere on a two-way flow: sends its values each step and records the
        /// first value the atmosphere sends back.
        /// </summary>
        private class Partner : McInterCnnctModel
        {
            /// <summary>
            /// Written, in order, into the data items of the first send cell; more values than that
            /// cell holds would run past its data array.
            /// </summary>
            private readonly double[] m_dSend;
            /// <summary>
            /// Gets one entry per link on each receive, so with one link Received[5] is the sixth
            /// value that came back.
            /// </summary>
            public readonly List<double> Received = new List<double>();
            /// <summary>
            /// The partner gets the plain calculation info of a connected model; no factory is
            /// involved.
            /// </summary>
            public Partner(params double[] dSend) { m_dSend = dSend; SetCalInfo(new McInterCnnctModelCalInfo()); }
            /// <summary>
            /// Accepts any initial data and reads none of it.
            /// </summary>
            protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return true; }
            /// <summary>
            /// Sends once at initialization, so the other side has the partner's values before the
            /// first step.
            /// </summary>
            protected override bool SendInitData(long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData) { SendData(); return true; }
            protected override void ReceiveData()
            {
                // Only data item 0 of cell 0 is kept from each link's interpolated receive cells.
                foreach (McRdvSndTranInfoPair csPair in m_csSndRcvCellData) { Received.Add(csPair.m_csRcvInf.GetInterpolatedCellD1()[0].m_dData[0]); }
            }
            protected override void SendData()
            {
                foreach (McRdvSndTranInfoPair csPair in m_csSndRcvCellData)
                {
                    // The send cells are taken fresh on each send and filled for every link the
                    // partner has.
                    HySCellData[] csCells = csPair.m_csSndInf.PrepareSendCellD1();
                    for (int i = 0; i < m_dSend.Length; i++) { csCells[0].m_dData[i] = m_dSend[i]; }
                }
            }
            /// <summary>
            /// Computes nothing: the partner's whole behaviour is its fixed SendData and its
            /// recording ReceiveData.
            /// </summary>
            protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData) { return 0; }
        }

        /// <summary>An ocean element that has 8 to give in every layer each step (the base's predation rules).</summary>
        private class Prey : MzOceanModelElement
        {
            /// <summary>
            /// Overrides only the calculation, so everything else, including how the captured mass
            /// is shared among predators, comes from the library's ocean element.
            /// </summary>
            protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
            {
                // Each step sets the captured mass of every layer to 8, the amount the predation
                // test expects to be split as 6 and 2.
                for (int i = 0; i < m_csOcnBacedlInf.m_lLayerNumber; i++) { m_csOcnBacedlInf.m_dCapturedMass[i] = 8; }
                return 0;
            }
        }

        /// <summary>A partner on a two-way flow sending a value per layer cell; keeps each layer's first value it last got.</summary>
        private class LayerPartner : McInterCnnctModel
        {
            private readonly double[] m_dLayer;
            public double[] Received;
            public LayerPartner(params double[] dLayer) { m_dLayer = dLayer; SetCalInfo(new McInterCnnctModelCalInfo()); }
            protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return true; }
            protected override bool SendInitData(long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData) { SendData(); return true; }
            protected override void ReceiveData()
            {
                // Reads only the first link, so a LayerPartner is meant to sit on exactly one
                // connection.
                HySCellData[] csCells = m_csSndRcvCellData[0].m_csRcvInf.GetInterpolatedCellD1();
                // Replaced on each receive rather than appended, so after a run it holds the last
                // step's values, one per layer cell.
                Received = Array.ConvertAll(csCells, c => c.m_dData[0]);
            }
            protected override void SendData()
            {
                HySCellData[] csCells = m_csSndRcvCellData[0].m_csSndInf.PrepareSendCellD1();
                // Value j goes to layer cell j; cells past the given values are left as
                // PrepareSendCellD1 returned them.
                for (int j = 0; j < m_dLayer.Length; j++) { csCells[j].m_dData[0] = m_dLayer[j]; }
            }
            protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData) { return 0; }
        }

        /// <summary>An element of the library's kind, made through the factory as the program makes it.</summary>
        private static McCalElement Element(McModelFactory csFactory, string sID, HySObjectKind csKind, out McCellModelPropertyInfo csProp)
        {
            // Builds an element the way the program does: the model and its calculation info from
            // the factory, then the property set on the model, then the factory's initial data
            // preset on the element.
            McCalElement csElm = new McCalElement(new HySID(sID));
            McCalModel csModel = csFactory.CreateCalModel(LIB, csKind, new HySID(sID));
            csModel.SetCalInfo(csFactory.CreateCalInfo(LIB, csKind, new HySID(sID)));
            // The property is handed back so the caller can read its send and receive patterns, or
            // change it and set it again.
            csProp = (McCellModelPropertyInfo)((McBasicModelFactoryBase)csFactory).CreateModelProperty(LIB, csKind);
            csElm.SetCalModel(csModel);
            Assert.True(csModel.SetProperty(csProp));
            csElm.PresetInitializeData(((McBasicModelFactoryBase)csFactory).CreateModelInitialInfo(LIB, csKind));
            return csElm;
        }

        /// <summary>A two-way transfer data on the pattern, lDim cells each way.</summary>
        private static McTimeSeriesMutualCellTranInfor Mutual(McMutualTranInfoPattern csPattern, long lDim = 1)
        {
            // One property describes both directions: the same pattern is set for sending and
            // receiving, with lDim cells and room for 20 records.
            McMutualTranInfoProperty csProp = new McMutualTranInfoProperty(LIB, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL);
            csProp.SetDim(lDim);
            csProp.SetMaxRecordDataNum(20);
            csProp.SetSendTranInfoPattern(csPattern);
            csProp.SetReceiveTranInfoPattern(csPattern);
            // The property yields one property per direction; each side's transfer info is made
            // from it, has it set, and the pair is joined as downstream then upstream.
            var (csDownProp, csUpProp) = csProp.GetTranInfoProperty();
            McTimeSeriesD1CellArrayTranInfo csDown = new McTimeSeriesD1CellArrayTranInfo(csDownProp);
            McTimeSeriesD1CellArrayTranInfo csUp = new McTimeSeriesD1CellArrayTranInfo(csUpProp);
            csDown.SetProperty(csDownProp);
            csUp.SetProperty(csUpProp);
            McTimeSeriesMutualCellTranInfor csMutual = new McTimeSeriesMutualCellTranInfor(csProp);
            csMutual.SetTranInfo(csDown, csUp);
            return csMutual;
        }

        /// <summary>
        /// One group runs all four library kinds side by side, each with partners, for six steps,
        /// exactly one day.
        /// </summary>
        [Fact]
        public void BaseKinds_RunInFourHourStepsExchangingByTheirRulesAndTheCsvOutWritesTheAtmosphere()
        {
            using (TestHome csHome = new TestHome())
            {
                // Puts the data home at Data, which is where the CSV output is looked for at the
                // end.
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
                // Reads the environment settings from MiteTro.cfg without starting a log.
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                McModelFactory csFactory = TestLibrary.CreateFactory("MiteTro.BELVOLOR.Ocean.McOceanBaseModel");
                Assert.Equal(LIB, csFactory.CreateFactoryID());
                // The factory lists four kinds: the column, atmosphere, branch and CSV output
                // built below.
                Assert.Equal(4, csFactory.GetCalModelInfoList().GetCount());

                McCellModelPropertyInfo csColProp, csAirProp, csBrProp, csOutProp;
                McCalElement csCol = Element(csFactory, "C", MzOceanBaseDefine.OCEAN_COLUMN_KIND, out csColProp);
                McCalElement csAir = Element(csFactory, "A", MzOceanBaseDefine.ATMOSPHERE_KIND, out csAirProp);
                McCalElement csBr = Element(csFactory, "B", MzOceanBaseDefine.BRANCH_CONFLUENT_KIND, out csBrProp);
                McCalElement csOut = Element(csFactory, "O", MzOceanBaseDefine.DEBUG_CSV_OUT_KIND, out csOutProp);
                // The output file name is changed on the property and set on the model again, so
                // the model works with the new name.
                csOutProp.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "ocean.csv");
                Assert.True(csOut.GetCalModel().SetProperty(csOutProp));

                // The atmosphere's debug cells (7 layers) go to the CSV output.
                McCellArrayTranInfoPropertyInfo csDbgProp = new McCellArrayTranInfoPropertyInfo(LIB, McTranInfoDefine.D1_CELL_SERIAL);
                // Seven cells, one per layer, which is also the number of value columns in each
                // CSV row.
                csDbgProp.SetDim(7);
                csDbgProp.SetMaxRecordDataNum(20);
                csDbgProp.SetSendTranInfoPattern(csAirProp.GetSendPattern(MzOceanBaseDefine.DEBUG_OUT));
                csDbgProp.SetReceiveTranInfoPattern(csOutProp.GetReceivePattern(0));
                McTimeSeriesD1CellArrayTranInfo csDbg = new McTimeSeriesD1CellArrayTranInfo(csDbgProp);
                csDbg.SetProperty(csDbgProp);

                // Two emitters (CO2 1, O2 demand 2 and 6) upstream of the atmosphere on the CO2 emission
                // flow; the sea surface downstream on the gas flow, with O2 and CO2 concentrations 4
                // and 0.5 under the atmosphere's equilibrium ones.
                McCalElement csE1 = new McCalElement(new HySID("E1")), csE2 = new McCalElement(new HySID("E2")), csS = new McCalElement(new HySID("S"));
                // Each emitter sends a CO2 value of 1 and O2 demands of 2 and 6, so the atmosphere
                // has 8 of demand to share in total.
                Partner csEm1 = new Partner(1, 2), csEm2 = new Partner(1, 6);
                // The sea sits 4 below the O2 equilibrium and 0.5 below the CO2 one, both taken at
                // 20.
                double dSeaO2 = MzOceanModelElement.GetDisolveO2(20) - 4, dSeaCO2 = MzOceanModelElement.GetDisolveCO2(20) - 0.5;
                // Of the five values, items 2 and 3 carry the sea's O2 and CO2 concentrations; the
                // others are zero.
                Partner csSea = new Partner(0, 0, dSeaO2, dSeaCO2, 0);
                csE1.SetCalModel(csEm1);
                csE2.SetCalModel(csEm2);
                csS.SetCalModel(csSea);
                // The gas link takes the atmosphere's send pattern, and the emission links below
                // take its receive pattern, matching the side the atmosphere is on in each
                // connection.
                McTimeSeriesMutualCellTranInfor csGas = Mutual((McMutualTranInfoPattern)csAirProp.GetSendPattern(MzOceanBaseDefine.GASS_DISSOLVE));
                // The branch passes 8 from its upstream partner to its two downstream partners, which
                // ask with weights 3 and 1, and the asks (4) back up; 7 layer cells on each link.
                McCalElement csP = new McCalElement(new HySID("P")), csD1 = new McCalElement(new HySID("D1")), csD2 = new McCalElement(new HySID("D2"));
                // The upstream partner sends 8; the downstream partners send their weights 3 and
                // 1, which are also what goes back up (3 + 1 = 4).
                Partner csUp = new Partner(8), csDown1 = new Partner(3), csDown2 = new Partner(1);
                csP.SetCalModel(csUp);
                csD1.SetCalModel(csDown1);
                csD2.SetCalModel(csDown2);
                // All three branch links use the branch's common data pattern with seven layer
                // cells.
                McMutualTranInfoPattern csCommon = (McMutualTranInfoPattern)csBrProp.GetReceivePattern(MzOceanBaseDefine.COMMON_DATA);
                McTimeSeriesMutualCellTranInfor csPB = Mutual(csCommon, 7), csBD1 = Mutual(csCommon, 7), csBD2 = Mutual(csCommon, 7);
                // An ocean element gives its 8 to two predators asking 3 and 1 (it has the column's
                // layers and flows).
                McCalElement csF = new McCalElement(new HySID("F")), csQ1 = new McCalElement(new HySID("Q1")), csQ2 = new McCalElement(new HySID("Q2"));
                // The prey is built by hand but takes the column kind's property and initial data,
                // so it has the column's layers and flows.
                Prey csPrey = new Prey();
                csPrey.SetCalInfo(new MzOceanModelElementCalInfo());
                McCellModelPropertyInfo csPreyProp = (McCellModelPropertyInfo)((McBasicModelFactoryBase)csFactory).CreateModelProperty(LIB, MzOceanBaseDefine.OCEAN_COLUMN_KIND);
                csF.SetCalModel(csPrey);
                Assert.True(csPrey.SetProperty(csPreyProp));
                csF.PresetInitializeData(((McBasicModelFactoryBase)csFactory).CreateModelInitialInfo(LIB, MzOceanBaseDefine.OCEAN_COLUMN_KIND));
                Partner csPred1 = new Partner(3), csPred2 = new Partner(1);
                csQ1.SetCalModel(csPred1);
                csQ2.SetCalModel(csPred2);
                // Both predation links use the prey's send pattern, since the prey is upstream of
                // each predator.
                McMutualTranInfoPattern csPredation = (McMutualTranInfoPattern)csPreyProp.GetSendPattern(MzOceanBaseDefine.PREDATION);
                McTimeSeriesMutualCellTranInfor csFQ1 = Mutual(csPredation, 7), csFQ2 = Mutual(csPredation, 7);
                McTimeSeriesMutualCellTranInfor csCo1 = Mutual((McMutualTranInfoPattern)csAirProp.GetReceivePattern(MzOceanBaseDefine.CO2_EMISSION));
                McTimeSeriesMutualCellTranInfor csCo2 = Mutual((McMutualTranInfoPattern)csAirProp.GetReceivePattern(MzOceanBaseDefine.CO2_EMISSION));

                // A subsystem controller drives the group; PARALLEL is the data fusion timing set
                // on its property.
                McGrElement csGroup = new McGrElement(new HySID("G"));
                McSubSystemCtl csCtl = new McSubSystemCtl();
                csGroup.SetCalModel(csCtl);
                McGroupPropertyInfo csGrProp = new McGroupPropertyInfo(LIB, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM);
                csGrProp.SetDataFusionTiming(McDefine.DataFusionTiming.PARALLEL);
                csCtl.SetProperty(csGrProp);
                // Thirteen members; every one is given the step and prepared below.
                McCmnElement[] csMembers = { csE1, csE2, csS, csP, csD1, csD2, csF, csQ1, csQ2, csCol, csBr, csAir, csOut };
                foreach (McCmnElement csElm in csMembers) { csGroup.AddElement(csElm); }
                // Each connection runs from its second argument, upstream, to its third,
                // downstream, over the given transfer data.
                csGroup.AddConnection(new HySID("AO"), csAir, csOut, csDbg);
                csGroup.AddConnection(new HySID("E1A"), csE1, csAir, csCo1);
                csGroup.AddConnection(new HySID("E2A"), csE2, csAir, csCo2);
                csGroup.AddConnection(new HySID("AS"), csAir, csS, csGas);
                csGroup.AddConnection(new HySID("PB"), csP, csBr, csPB);
                csGroup.AddConnection(new HySID("BD1"), csBr, csD1, csBD1);
                csGroup.AddConnection(new HySID("BD2"), csBr, csD2, csBD2);
                csGroup.AddConnection(new HySID("FQ1"), csF, csQ1, csFQ1);
                csGroup.AddConnection(new HySID("FQ2"), csF, csQ2, csFQ2);

                // The container carries the project info, which gives the output folder name, and
                // a calculation lot.
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, new ProjectInfo());
                csContainer.SetData(HySCalcLotInfo.DATA_KEY_CALC_LOT, new HySCalcLotInfo(new HySID("LOT1"), new HySTime(0)));
                HySTime csStep = new HySTime(4 * 3600);
                // Goal = start + 6 × 14400 s = start + 86400 s, one day of four-hour steps.
                HySTime csStart = new HySTime(T0), csGoal = new HySTime(T0 + 6 * 4 * 3600);
                csGroup.SetDeltaTime(csStep);
                foreach (McCmnElement csElm in csMembers) { csElm.SetDeltaTime(csStep); }
                csGroup.SetStartTime(csStart);
                csGroup.SetSimulationTime(csStart);
                csGroup.SetSimuGoalTime(csGoal);
                csGroup.SetSimDataContainer(csContainer);
                McStructErrorInfo csErrors = new McStructCheckData();
                // The group is prepared before its members, and each member must also prepare
                // without error.
                Assert.True(csGroup.Prepare(ref csErrors));
                foreach (McCmnElement csElm in csMembers) { Assert.True(csElm.Prepare(ref csErrors)); }
                // Sets the data pool's simulation start, goal and step before the transfer sides
                // are given their time steps and before the data types are registered.
                McTranInfoDataPool.SetSimInfo("", csStart, csGoal, csStep);
                // Every one-way and two-way transfer side gets the time step of its upper element;
                // the remaining two-way links get the same treatment in the next loop.
                foreach (McTimeSeriesD1CellArrayTranInfo csTran in new[] { csDbg,
                    (McTimeSeriesD1CellArrayTranInfo)csCo1.GetDownstream(), (McTimeSeriesD1CellArrayTranInfo)csCo1.GetUpstream(),
                    (McTimeSeriesD1CellArrayTranInfo)csCo2.GetDownstream(), (McTimeSeriesD1CellArrayTranInfo)csCo2.GetUpstream(),
                    (McTimeSeriesD1CellArrayTranInfo)csGas.GetDownstream(), (McTimeSeriesD1CellArrayTranInfo)csGas.GetUpstream() })
                {
                    csTran.SetUpperElmTimeStep();
                }
                foreach (McTimeSeriesMutualCellTranInfor csMutual in new[] { csPB, csBD1, csBD2, csFQ1, csFQ2 })
                {
                    ((McTimeSeriesD1CellArrayTranInfo)csMutual.GetDownstream()).SetUpperElmTimeStep();
                    ((McTimeSeriesD1CellArrayTranInfo)csMutual.GetUpstream()).SetUpperElmTimeStep();
                }
                // Registers the data types once every transfer side has its time step.
                McTranInfoDataPool.RegisterDataType("");
                // The structure check, initialization and readiness must each succeed before the
                // first step.
                Assert.True(csGroup.IsAbleToCalculate(ref csErrors));
                Assert.True(csGroup.SimInitialize());
                Assert.True(csGroup.ReadyCalculation());
                for (int i = 0; i < 6; i++)
                {
                    // A copy of the model's current simulation time is passed in as the start of
                    // the next target step.
                    HySTime csNow = csGroup.GetCalModel().GetSimulationTime().Clone();
                    csGroup.SetNextTargetTime(ref csNow, ref csStep);
                    // Each of the six steps must return the normal calculation code; the time is
                    // then advanced by one step.
                    Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.Calculate());
                    csGroup.GainSimulationTime();
                }

                // The sea gets (4 h / 1 day) x (equilibrium - sea concentration) of O2 each step.
                Assert.All(csSea.Received, d => Assert.Equal(4.0 / 6, d, 9));
                // The atmosphere grants O2 to the emitters in proportion to their demands.
                Assert.Equal(2.0, csEm1.Received[5], 9);
                // Of the 8 demanded, the first emitter asked 2 and the second 6, so a grant
                // proportional to demand returns each its own demand.
                Assert.Equal(6.0, csEm2.Received[5], 9);

                // The ocean element splits its 8 between the predators in proportion to their asks.
                Assert.Equal(6.0, csPred1.Received[5], 6);
                // 8 × 3/(3+1) = 6 and 8 × 1/(3+1) = 2.
                Assert.Equal(2.0, csPred2.Received[5], 6);
                // The branch shares what comes down in proportion to the downstream weights (8 x 3/4,
                // 8 x 1/4) and sends the sum of what comes back (4) up.
                Assert.Equal(6.0, csDown1.Received[5], 6);
                Assert.Equal(2.0, csDown2.Received[5], 6);
                // What comes back from the two downstream partners is 3 + 1 = 4, passed up as one
                // sum.
                Assert.Equal(4.0, csUp.Received[5], 6);

                // Header (4 lines) and a row a step; the daily mean O2 emission (-4 dissolved into
                // the sea) appears once a day has passed, in each of the 7 layer cells.
                string[] sLines = File.ReadAllLines(csHome.Path_("Data/Group/ocean.csv"));
                // The file begins with this marker line, and the four header lines come before the
                // step rows.
                Assert.StartsWith("HySCSVFileData,Ver1.0", sLines[0]);
                // One row per step: 4 header lines plus 6 rows.
                Assert.Equal(4 + 6, sLines.Length);
                // The fifth row is stamped 00:00 + 4 × 4 h = 16:00 and is still zero in all seven
                // cells.
                Assert.Equal("2020/01/01 16:00:00,0,0,0,0,0,0,0", sLines[8]);
                // The last row is the sixth, stamped 00:00 + 5 × 4 h = 20:00, and has a time plus
                // seven cells.
                string[] sLast = sLines[9].Split(',');
                Assert.Equal("2020/01/01 20:00:00", sLast[0]);
                Assert.Equal(8, sLast.Length);
                // Six steps × 4/6 dissolved into the sea = 4 over the day, shown as an emission of
                // −4 in the seventh cell and, per the comment above, in each cell.
                Assert.Equal(-4.0, double.Parse(sLast[7], System.Globalization.CultureInfo.InvariantCulture), 6);
            }
        }

        /// <summary>
        /// Pure static helpers, so no home or group is needed.
        /// </summary>
        [Fact]
        public void PhysicsHelpers_DepthTemperatureDensityAndUptake()
        {
            // Three depths give 21, 12.5 and 1.5; the expected values are fixed here, not derived.
            Assert.Equal(21.0, MzOceanModelElement.Temperature(0), 9);
            Assert.Equal(12.5, MzOceanModelElement.Temperature(175), 9);
            Assert.Equal(1.5, MzOceanModelElement.Temperature(5000), 9);
            Assert.Equal(1.03049, MzOceanModelElement.WaterDensity(500), 9);
            Assert.Equal(1.07104, MzOceanModelElement.WaterDensity(12000), 9);
            // Equal arguments give half, as a Monod uptake does at its half-saturation point.
            Assert.Equal(0.5, MzOceanModelElement.Monod(2, 2), 9);
            // Equal arguments give 1, and doubling the first gives 2 × e^(1−2) = 2/e, the light
            // ratio times exp(1 − ratio).
            Assert.Equal(1.0, MzOceanModelElement.Steele(3, 3), 9);
            Assert.Equal(2.0 / Math.E, MzOceanModelElement.Steele(6, 3), 9);
            // A particle heavier than the water sinks (positive speed); a lighter one rises.
            Assert.True(MzOceanModelElement.DroppingV(0, 1, 2.0) > 0);
            // Only the sign is checked: with the other arguments the same, the third argument
            // decides whether the particle sinks or rises.
            Assert.True(MzOceanModelElement.DroppingV(0, 1, 1.0) < 0);
        }

        /// <summary>The members in a PARALLEL group with the given two-way links, run iSteps steps of 4 hours.</summary>
        private static void RunGroup(McCmnElement[] csMembers, (McCmnElement, McCmnElement, McTimeSeriesMutualCellTranInfor)[] csLinks, int iSteps)
        {
            // Repeats the main test's group setup for two-way links only; connections are named
            // L0, L1 and so on in link order.
            McGrElement csGroup = new McGrElement(new HySID("G"));
            McSubSystemCtl csCtl = new McSubSystemCtl();
            csGroup.SetCalModel(csCtl);
            McGroupPropertyInfo csGrProp = new McGroupPropertyInfo(LIB, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM);
            csGrProp.SetDataFusionTiming(McDefine.DataFusionTiming.PARALLEL);
            csCtl.SetProperty(csGrProp);
            foreach (McCmnElement csElm in csMembers) { csGroup.AddElement(csElm); }
            for (int i = 0; i < csLinks.Length; i++) { csGroup.AddConnection(new HySID("L" + i), csLinks[i].Item1, csLinks[i].Item2, csLinks[i].Item3); }
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, new ProjectInfo());
            csContainer.SetData(HySCalcLotInfo.DATA_KEY_CALC_LOT, new HySCalcLotInfo(new HySID("LOT1"), new HySTime(0)));
            // Goal = start + iSteps × 14400 s, so the loop below ends exactly at the goal.
            HySTime csStep = new HySTime(4 * 3600), csStart = new HySTime(T0), csGoal = new HySTime(T0 + iSteps * 4 * 3600);
            csGroup.SetDeltaTime(csStep);
            foreach (McCmnElement csElm in csMembers) { csElm.SetDeltaTime(csStep); }
            csGroup.SetStartTime(csStart);
            csGroup.SetSimulationTime(csStart);
            csGroup.SetSimuGoalTime(csGoal);
            csGroup.SetSimDataContainer(csContainer);
            McStructErrorInfo csErrors = new McStructCheckData();
            Assert.True(csGroup.Prepare(ref csErrors));
            // Members are prepared only after the group, as in the main test.
            foreach (McCmnElement csElm in csMembers) { Assert.True(csElm.Prepare(ref csErrors)); }
            McTranInfoDataPool.SetSimInfo("", csStart, csGoal, csStep);
            // Both sides of each two-way link get their upper element's time step before the data
            // types are registered.
            foreach (var csLink in csLinks)
            {
                ((McTimeSeriesD1CellArrayTranInfo)csLink.Item3.GetDownstream()).SetUpperElmTimeStep();
                ((McTimeSeriesD1CellArrayTranInfo)csLink.Item3.GetUpstream()).SetUpperElmTimeStep();
            }
            McTranInfoDataPool.RegisterDataType("");
            Assert.True(csGroup.IsAbleToCalculate(ref csErrors));
            Assert.True(csGroup.SimInitialize());
            Assert.True(csGroup.ReadyCalculation());
            // Each step copies the current time, targets one step ahead, calculates and advances,
            // failing on any abnormal return code.
            for (int i = 0; i < iSteps; i++)
            {
                HySTime csNow = csGroup.GetCalModel().GetSimulationTime().Clone();
                csGroup.SetNextTargetTime(ref csNow, ref csStep);
                Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.Calculate());
                csGroup.GainSimulationTime();
            }
        }

        /// <summary>The branch splits what comes back up among its upstream partners by their values of the same layer.</summary>
        [Fact]
        public void Branch_SendsWhatComesBackUpInEachLayerByTheUpstreamValuesOfThatLayer()
        {
            // Only the branch and three layer partners are needed; no data home or output file is
            // involved.
            using (TestHome csHome = new TestHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                McModelFactory csFactory = TestLibrary.CreateFactory("MiteTro.BELVOLOR.Ocean.McOceanBaseModel");
                McCellModelPropertyInfo csBrProp;
                McCalElement csBr = Element(csFactory, "B", MzOceanBaseDefine.BRANCH_CONFLUENT_KIND, out csBrProp);
                // The two upstream partners send 3 and 1 in layer 0, 1 and 3 in layer 1; 4 comes
                // back up in layer 0 and 8 in layer 1.
                LayerPartner csUp1 = new LayerPartner(3, 1), csUp2 = new LayerPartner(1, 3), csDown = new LayerPartner(4, 8, 4, 4, 4, 4, 4);
                McCalElement csU1 = new McCalElement(new HySID("U1")), csU2 = new McCalElement(new HySID("U2")), csD = new McCalElement(new HySID("D"));
                csU1.SetCalModel(csUp1);
                csU2.SetCalModel(csUp2);
                csD.SetCalModel(csDown);
                McMutualTranInfoPattern csCommon = (McMutualTranInfoPattern)csBrProp.GetReceivePattern(MzOceanBaseDefine.COMMON_DATA);
                // Three steps are run, and the partners keep the last values they received.
                RunGroup(new McCmnElement[] { csU1, csU2, csD, csBr },
                    new (McCmnElement, McCmnElement, McTimeSeriesMutualCellTranInfor)[] { (csU1, csBr, Mutual(csCommon, 7)), (csU2, csBr, Mutual(csCommon, 7)), (csBr, csD, Mutual(csCommon, 7)) }, 3);

                // Downstream layer 1 gets the upstream sum, 1 + 3 = 4.
                Assert.Equal(4.0, csDown.Received[1], 6);
                // Layer 0 splits 4 as 4 × 3/4 = 3 and 4 × 1/4 = 1.
                Assert.Equal(3.0, csUp1.Received[0], 6);
                Assert.Equal(1.0, csUp2.Received[0], 6);
                // Layer 1 splits 8 by that layer's own values, 8 × 1/4 = 2 and 8 × 3/4 = 6, not by
                // layer 0's weights.
                Assert.Equal(2.0, csUp1.Received[1], 6);
                Assert.Equal(6.0, csUp2.Received[1], 6);
            }
        }
    }
}
