using System;
using System.IO;
using System.Linq;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.Ocean.McOceanSampleModels;
using MiteTro.BELVOLOR.Ocean.McOceanSampleTest;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The ocean sample (027) and test (028) libraries: their kinds run joined in a group.</summary>
    [Collection("home")]
    public class OceanSampleTests
    {
        /// <summary>2020/01/01 00:00:00 as a HySTime second count</summary>
        private static readonly double T0 = (new DateTime(2020, 1, 1) - new DateTime(1970, 1, 1)).TotalSeconds;

        private class ProjectInfo : HySDataRoot, McProjectInfDataIF
        {
            public HySString GetProjectGroupName() { return new HySString("Group"); }
        }

        /// <summary>A network of one library's kinds in a PARALLEL group, stepped 4 hours at a time.</summary>
        private sealed class Net
        {
            public readonly HySID Lib;
            public readonly McModelFactory Factory;
            public readonly McGrElement Group = new McGrElement(new HySID("G"));
            private readonly System.Collections.Generic.List<McCmnElement> m_csMembers = new System.Collections.Generic.List<McCmnElement>();
            private readonly System.Collections.Generic.List<McTimeSeriesD1CellArrayTranInfo> m_csTrans = new System.Collections.Generic.List<McTimeSeriesD1CellArrayTranInfo>();
            private int m_iConn;

            public Net(string sAssembly)
            {
                Factory = TestLibrary.CreateFactory(sAssembly);
                Lib = (HySID)Factory.CreateFactoryID();
                McSubSystemCtl csCtl = new McSubSystemCtl();
                Group.SetCalModel(csCtl);
                McGroupPropertyInfo csGrProp = new McGroupPropertyInfo(Lib, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM);
                csGrProp.SetDataFusionTiming(McDefine.DataFusionTiming.PARALLEL);
                csGrProp.SetLoopPermission(true);
                csCtl.SetProperty(csGrProp);
            }

            /// <summary>An element of the kind made through the factory as the program makes it.</summary>
            public McCalElement Add(string sID, HySObjectKind csKind, out McCellModelPropertyInfo csProp, McModelFactory csFactory = null, Action<McCellModelPropertyInfo> csEdit = null)
            {
                csFactory = csFactory ?? Factory;
                HySID csLib = (HySID)csFactory.CreateFactoryID();
                McCalElement csElm = new McCalElement(new HySID(sID));
                McCalModel csModel = csFactory.CreateCalModel(csLib, csKind, new HySID(sID));
                csModel.SetCalInfo(csFactory.CreateCalInfo(csLib, csKind, new HySID(sID)));
                csProp = (McCellModelPropertyInfo)((McBasicModelFactoryBase)csFactory).CreateModelProperty(csLib, csKind);
                csEdit?.Invoke(csProp);
                csElm.SetCalModel(csModel);
                Assert.True(csModel.SetProperty(csProp));
                csElm.PresetInitializeData(((McBasicModelFactoryBase)csFactory).CreateModelInitialInfo(csLib, csKind));
                Group.AddElement(csElm);
                m_csMembers.Add(csElm);
                return csElm;
            }

            /// <summary>A member element made outside the factory.</summary>
            public void AddOther(McCalElement csElm)
            {
                Group.AddElement(csElm);
                m_csMembers.Add(csElm);
            }

            /// <summary>A one-way 7-layer link on the sender's and the receiver's patterns.</summary>
            public void Link(McCalElement csFrom, McTranInfoPatternPropertyIF csSend, McCalElement csTo, McTranInfoPatternPropertyIF csRcv)
            {
                McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(Lib, McTranInfoDefine.D1_CELL_SERIAL);
                csProp.SetDim(7);
                csProp.SetMaxRecordDataNum(20);
                csProp.SetSendTranInfoPattern(csSend);
                csProp.SetReceiveTranInfoPattern(csRcv);
                McTimeSeriesD1CellArrayTranInfo csTran = new McTimeSeriesD1CellArrayTranInfo(csProp);
                csTran.SetProperty(csProp);
                m_csTrans.Add(csTran);
                Group.AddConnection(new HySID("L" + (m_iConn++)), csFrom, csTo, csTran);
            }

            /// <summary>A two-way 7-layer link on the upstream element's pattern.</summary>
            public void Mutual(McCalElement csUp, McMutualTranInfoPattern csPattern, McCalElement csDown)
            {
                McMutualTranInfoProperty csProp = new McMutualTranInfoProperty(Lib, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL);
                csProp.SetDim(7);
                csProp.SetMaxRecordDataNum(20);
                csProp.SetSendTranInfoPattern(csPattern);
                csProp.SetReceiveTranInfoPattern(csPattern);
                var (csDownProp, csUpProp) = csProp.GetTranInfoProperty();
                McTimeSeriesD1CellArrayTranInfo csD = new McTimeSeriesD1CellArrayTranInfo(csDownProp), csU = new McTimeSeriesD1CellArrayTranInfo(csUpProp);
                csD.SetProperty(csDownProp);
                csU.SetProperty(csUpProp);
                McTimeSeriesMutualCellTranInfor csMutual = new McTimeSeriesMutualCellTranInfor(csProp);
                csMutual.SetTranInfo(csD, csU);
                m_csTrans.Add(csD);
                m_csTrans.Add(csU);
                Group.AddConnection(new HySID("M" + (m_iConn++)), csUp, csDown, csMutual);
            }

            /// <summary>Prepares and initialises the group; each step calls csAfterStep after it.</summary>
            public void Run(int iSteps, Action csAfterStep)
            {
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, new ProjectInfo());
                csContainer.SetData(HySCalcLotInfo.DATA_KEY_CALC_LOT, new HySCalcLotInfo(new HySID("LOT1"), new HySTime(0)));
                HySTime csStep = new HySTime(4 * 3600), csStart = new HySTime(T0), csGoal = new HySTime(T0 + iSteps * 4 * 3600);
                Group.SetDeltaTime(csStep);
                foreach (McCmnElement csElm in m_csMembers) { csElm.SetDeltaTime(csStep); }
                Group.SetStartTime(csStart);
                Group.SetSimulationTime(csStart);
                Group.SetSimuGoalTime(csGoal);
                Group.SetSimDataContainer(csContainer);
                McStructErrorInfo csErrors = new McStructCheckData();
                Assert.True(Group.Prepare(ref csErrors), "group prepare");
                foreach (McCmnElement csElm in m_csMembers) { Assert.True(csElm.Prepare(ref csErrors), "prepare " + csElm.GetID()); }
                McTranInfoDataPool.SetSimInfo("", csStart, csGoal, csStep);
                foreach (McTimeSeriesD1CellArrayTranInfo csTran in m_csTrans) { csTran.SetUpperElmTimeStep(); }
                McTranInfoDataPool.RegisterDataType("");
                bool bAble = Group.IsAbleToCalculate(ref csErrors);
                McStructCheckData csChk = (McStructCheckData)csErrors;
                Assert.True(bAble, string.Join("; ", Enumerable.Range(0, (int)csChk.GetCheckDataCount()).Select(i => csChk.GetCheckData(i).m_csID + ":" + csChk.GetCheckData(i).m_sMessage)));
                Assert.True(Group.SimInitialize(), "init");
                Assert.True(Group.ReadyCalculation(), "ready");
                for (int i = 0; i < iSteps; i++)
                {
                    HySTime csNow = Group.GetCalModel().GetSimulationTime().Clone();
                    Group.SetNextTargetTime(ref csNow, ref csStep);
                    Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, Group.Calculate());
                    Group.GainSimulationTime();
                    csAfterStep();
                }
            }
        }

        private static double Sum(double[] dLayers) { return dLayers.Sum(); }

        /// <summary>A partner on a two-way 7-layer flow: sends its values in every layer, records layer 0's first value it gets.</summary>
        private class Partner : MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McInterCnnctModel
        {
            private readonly double[] m_dSend;
            public readonly System.Collections.Generic.List<double> Received = new System.Collections.Generic.List<double>();
            public Partner(params double[] dSend) { m_dSend = dSend; SetCalInfo(new MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McInterCnnctModelCalInfo()); }
            protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData) { return true; }
            protected override bool SendInitData(long lOnlySendDataNum, ref MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McRdvSndTranInfoPair[] csRcvSndCelDataCellData) { SendData(); return true; }
            protected override void ReceiveData()
            {
                foreach (var csPair in m_csSndRcvCellData) { Received.Add(csPair.m_csRcvInf.GetInterpolatedCellD1()[0].m_dData[0]); }
            }
            protected override void SendData()
            {
                foreach (var csPair in m_csSndRcvCellData)
                {
                    HySCellData[] csCells = csPair.m_csSndInf.PrepareSendCellD1();
                    foreach (HySCellData csCell in csCells) { for (int i = 0; i < m_dSend.Length; i++) { csCell.m_dData[i] = m_dSend[i]; } }
                }
            }
            protected override long Calculate(long lOnlyReceveDataNum, ref MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McReceiveOnlyTranInfo[] csOnlyReceiveCellData, long lOnlySendDataNum, ref MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McSendOnlyTranInfo[] csOnlySelDataCellData, long lRcvSndDataNum, ref MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.McRdvSndTranInfoPair[] csRcvSndCelDataCellData) { return 0; }
        }

        [Fact]
        public void SampleNutrient_SharesWhatItHasInProportionToTheRequests()
        {
            using (TestHome csHome = new TestHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                Net csNet = new Net("MiteTro.BELVOLOR.Ocean.McOceanSampleModels");
                McCellModelPropertyInfo csNProp, csCProp;
                csNet.Add("C", MzOceanBaseDefine.OCEAN_COLUMN_KIND, out csCProp);
                McCalElement csN = csNet.Add("N", MzOceanBaseDefine.FERTILIZER_KIND, out csNProp);
                // Two plankton ask for 3 and 1 of each nutrient in every layer, more than the layers hold.
                Partner csP1 = new Partner(3, 3, 3, 3), csP2 = new Partner(1, 1, 1, 1);
                McCalElement csE1 = new McCalElement(new HySID("P1")), csE2 = new McCalElement(new HySID("P2"));
                csE1.SetCalModel(csP1);
                csE2.SetCalModel(csP2);
                csNet.AddOther(csE1);
                csNet.AddOther(csE2);
                McMutualTranInfoPattern csPhoto = (McMutualTranInfoPattern)csNProp.GetSendPattern(MzOceanBaseDefine.PHOTOSYNTHESIS);
                csNet.Mutual(csN, csPhoto, csE1);
                csNet.Mutual(csN, csPhoto, csE2);
                csNet.Run(4, () => { });

                // Each gets its share of what the surface layer held (3/4 and 1/4), and all of it is handed out.
                Assert.True(csP1.Received.Sum() > 0);
                for (int i = 0; i < csP1.Received.Count; i++) { Assert.Equal(3 * csP2.Received[i], csP1.Received[i], 15); }
                Assert.Equal(4.82E-05, csP1.Received.Sum() + csP2.Received.Sum(), 12);
            }
        }

        /// <summary>
        /// Zooplankton eat the detritus and send their excretion and deaths back to it; the detritus
        /// (sinking between layers) and the CSV output are joined as a program joins them. Each step the
        /// detritus total changes by what it received less what it gave to the predators, and what it
        /// gave is what the zooplankton ate.
        /// </summary>
        [Fact]
        public void TestLibrary_ZooplanktonAndDetritusExchangeMassConsistentlyAndTheCsvOutWritesIt()
        {
            using (TestHome csHome = new TestHome())
            {
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                Net csNet = new Net("MiteTro.BELVOLOR.Ocean.McOceanSampleTest");
                McCellModelPropertyInfo csZProp, csDProp, csOProp, csCProp;
                csNet.Add("C", MzOceanBaseDefine.OCEAN_COLUMN_KIND, out csCProp, TestLibrary.CreateFactory("MiteTro.BELVOLOR.Ocean.McOceanBaseModel"));
                McCalElement csZ = csNet.Add("Z", MzOceanBaseDefine.ZOOPLANKTONS_KIND, out csZProp);
                McCalElement csD = csNet.Add("D", MzOceanBaseDefine.DETRITUS_KIND, out csDProp);
                McCalElement csO = csNet.Add("O", MzOceanBaseDefine.DEBUG_CSV_OUT_KIND, out csOProp, TestLibrary.CreateFactory("MiteTro.BELVOLOR.Ocean.McOceanBaseModel"),
                    p => { p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, 1L); p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "ocean.csv"); });
                csNet.Mutual(csD, (McMutualTranInfoPattern)csDProp.GetSendPattern(MzOceanBaseDefine.PREDATION), csZ);
                csNet.Link(csZ, csZProp.GetSendPattern(MzOceanBaseDefine.EXCRETION_DEATH), csD, csDProp.GetReceivePattern(MzOceanBaseDefine.EXCRETION_DEATH));
                csNet.Link(csD, csDProp.GetSendPattern(MzOceanBaseDefine.DEBUG_OUT), csO, csOProp.GetReceivePattern(0));
                // The dissolved gas gives the zooplankton their O2.
                McCellModelPropertyInfo csGProp;
                McCalElement csG = csNet.Add("G", MzOceanBaseDefine.DISSOLVE_GAS_KIND, out csGProp);
                csNet.Mutual(csG, (McMutualTranInfoPattern)csGProp.GetSendPattern(MzOceanBaseDefine.BREATHING), csZ);
                // The test library's nutrient and its model template run beside them.
                McCellModelPropertyInfo csNProp, csXProp;
                csNet.Add("N", MzOceanBaseDefine.FERTILIZER_KIND, out csNProp);
                csNet.Add("X", MzTestOceanDefine.T_XXX_MODEL_KIND, out csXProp);

                MzOceanDetritusCalInfo csDInf = (MzOceanDetritusCalInfo)csD.GetCalModel().GetCalInfo();
                MzOceanModelElementCalInfo csZInf = (MzOceanModelElementCalInfo)csZ.GetCalModel().GetCalInfo();
                // The detritus starts with the layer masses of the library's initial info.
                McInitialInfo csDInit = (McInitialInfo)((McBasicModelFactoryBase)csNet.Factory).CreateModelInitialInfo(csNet.Lib, MzOceanBaseDefine.DETRITUS_KIND);
                double dPrev = Enumerable.Range(0, 7).Sum(i => { double d = 0; csDInit.GetInfo("TotalMass_L" + i, ref d); return d; });
                var csBottom = new System.Collections.Generic.List<double>();
                var csIn = new System.Collections.Generic.List<double>();
                var csOut = new System.Collections.Generic.List<double>();
                var csZSent = new System.Collections.Generic.List<double>();
                var csEaten = new System.Collections.Generic.List<double>();
                csNet.Run(6, () =>
                {
                    double dNow = Sum(csDInf.m_TotalSelfMass);
                    // The detritus total moves by what came in less what the predators took (sinking
                    // between layers keeps it).
                    Assert.Equal(dNow - dPrev, csDInf.d_TotalIN - csDInf.d_TotalOUT, 9);
                    dPrev = dNow;
                    csIn.Add(csDInf.d_TotalIN);
                    csOut.Add(csDInf.d_TotalOUT);
                    csZSent.Add(Sum(csZInf.m_ExcretionMass) + Sum(csZInf.m_Death));
                    csEaten.Add(Sum(csZInf.m_EatenMass));
                    csBottom.Add(csDInf.m_TotalSelfMass[6]);
                });
                // What came in is the excretion and deaths the zooplankton sent: in the same step when
                // they calculate before the detritus, else in the next.
                int[] iLags = new[] { 0, 1 }.Where(l => Enumerable.Range(0, 6).All(k => Math.Abs((k - l < 0 ? 0 : csZSent[k - l]) - csIn[k]) < 1e-9)).ToArray();
                Assert.NotEmpty(iLags);
                // What the detritus gave reached the zooplankton (in the next step when they calculate
                // before the detritus): the share of a request is taken over the requests' sum plus 1E-8,
                // so at most 1E-8 a layer stays unsent.
                int iEatLag = 1 - iLags[0];
                for (int k = iEatLag; k < 6; k++)
                {
                    Assert.InRange(csOut[k - iEatLag] - csEaten[k], -1e-12, 7e-8);
                }
                Assert.True(csOut.Sum() > 0);
                // Detritus sinks to the seabed layer.
                Assert.True(csBottom[5] > csBottom[1] && csBottom[1] > csBottom[0]);

                // Header (4 lines) and a row a step (stamped at the step's start) with the 7 layers' detritus mass.
                string[] sLines = File.ReadAllLines(csHome.Path_("Data/Group/ocean.csv"));
                Assert.StartsWith("HySCSVFileData,Ver1.0", sLines[0]);
                Assert.Equal(4 + 6, sLines.Length);
                Assert.StartsWith("2020/01/01 20:00:00,", sLines[9]);
                for (int i = 0; i < 6; i++)
                {
                    string[] sRow = sLines[4 + i].Split(',');
                    Assert.Equal(8, sRow.Length);
                    Assert.Equal(csBottom[i], double.Parse(sRow[7], System.Globalization.CultureInfo.InvariantCulture), 9);
                }
            }
        }

        /// <summary>A network described as the editor describes it, on the libraries of the library list.</summary>
        private sealed class OceanStruct
        {
            public readonly McStructInfo Info = new McStructInfo();
            private readonly McSystemModelFactory m_csSys = new McSystemModelFactory();

            /// <summary>The structure's group: 4-hour steps, PARALLEL data fusion, loops permitted.</summary>
            public OceanStruct()
            {
                McGroupPropertyInfo csGrProp = new McGroupPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM);
                csGrProp.SetStepTime(4 * 3600);
                csGrProp.SetDataFusionTiming(McDefine.DataFusionTiming.PARALLEL);
                csGrProp.SetLoopPermission(true);
                Info.SetModelInfo(new McModelInfo((HySID)Info.GetID(), csGrProp, null));
            }

            /// <summary>An element of the library's kind with the library's property (csEdit changes it) and initial info.</summary>
            public McStructElement Add(string sName, string sAssembly, HySObjectKind csKind, Action<McCellModelPropertyInfo> csEdit = null)
            {
                McModelFactory csFactory = TestLibrary.CreateFactory(sAssembly);
                HySID csLib = (HySID)csFactory.CreateFactoryID();
                McStructElement csElm = Info.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
                csElm.SetElementName(new HySString(sName));
                McCellModelPropertyInfo csProp = (McCellModelPropertyInfo)csFactory.CreateModelPropertyInfo(csLib, csKind);
                csEdit?.Invoke(csProp);
                csElm.SetModelInfo(new McModelInfo((HySID)csElm.GetID(), csProp, csFactory.CreateModelInitialInfo(csLib, csKind)));
                return csElm;
            }

            private static McCellModelPropertyInfo Prop(McStructElement csElm) { return (McCellModelPropertyInfo)csElm.GetModelInfo().GetPropertyInfo(); }

            /// <summary>
            /// A 7-layer connection of the sender's flow csFlow to the receiver's pattern of the same
            /// flow (or its first one): two-way when the flow's pattern is.
            /// </summary>
            public void Link(McStructElement csFrom, HySID csFlow, McStructElement csTo)
            {
                McTranInfoPatternPropertyIF csSend = Prop(csFrom).GetSendPattern(csFlow);
                McTranInfoPatternPropertyIF csRcv = Prop(csTo).GetReceivePattern(csFlow) ?? Prop(csTo).GetReceivePattern(0);
                McStructConnection csCon = Info.AddInternalConnection(new HySID(""), csFrom.GetID(), null, csTo.GetID(), null);
                McCellArrayTranInfoPropertyInfo csProp;
                if (csSend is McMutualTranInfoPattern)
                {
                    McMutualTranInfoProperty csMutual = (McMutualTranInfoProperty)m_csSys.CreateTranInfoPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL);
                    csMutual.SetUpperConnectionPattern((McMutualTranInfoPattern)csSend);
                    csMutual.SetLowerConnectionPattern((McMutualTranInfoPattern)csRcv);
                    csProp = csMutual;
                }
                else
                {
                    csProp = (McCellArrayTranInfoPropertyInfo)m_csSys.CreateTranInfoPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McTranInfoDefine.D1_CELL_SERIAL);
                    csProp.SetSendTranInfoPattern(csSend);
                    csProp.SetReceiveTranInfoPattern(csRcv);
                }
                csProp.SetDim(7);
                csCon.SetTranInfoPropertyInfo(csProp, null);
            }
        }

        /// <summary>
        /// An ocean network of the sample kinds placed and run as the program does: the nutrient
        /// feeds the phytoplankton, the dissolved gas gives them CO2 and the zooplankton and bacteria
        /// O2 (taking what the atmosphere dissolves), the zooplankton eat the phytoplankton, the
        /// bacteria and the detritus, the bacteria eat the detritus and give their nutrients back,
        /// the living kinds' excretion and deaths go to the detritus, the fertilising human action
        /// emits CO2 into the atmosphere; the CSV output writes the detritus layers.
        /// </summary>
        [Fact]
        public void SampleNetwork_RunsThroughTheSimulatorMassesMoveConsistentlyAndTheCsvOutWritesThem()
        {
            const string SAMPLE = "MiteTro.BELVOLOR.Ocean.McOceanSampleModels", BASE = "MiteTro.BELVOLOR.Ocean.McOceanBaseModel";
            SimulatorTests.WithProgram((csViewer, csWaitFor) =>
            {
                HySEnvInf.SetDataHomeDirectory(new HySString(HySEnvInf.GetHomeDirectory().ToString() + "\\Data"));
                OceanStruct csNet = new OceanStruct();
                csNet.Add("column", SAMPLE, MzOceanBaseDefine.OCEAN_COLUMN_KIND);
                McStructElement csN = csNet.Add("nutrient", SAMPLE, MzOceanBaseDefine.FERTILIZER_KIND);
                McStructElement csP = csNet.Add("phytoplankton", SAMPLE, MzOceanBaseDefine.PHYTOPLANKTONS_KIND);
                McStructElement csZ = csNet.Add("zooplankton", SAMPLE, MzOceanBaseDefine.ZOOPLANKTONS_KIND);
                McStructElement csB = csNet.Add("bacteria", SAMPLE, MzOceanBaseDefine.BACTERIA_KIND);
                McStructElement csD = csNet.Add("detritus", SAMPLE, MzOceanBaseDefine.DETRITUS_KIND);
                McStructElement csG = csNet.Add("gas", SAMPLE, MzOceanBaseDefine.DISSOLVE_GAS_KIND);
                McStructElement csH = csNet.Add("fertilising", SAMPLE, MzOceanBaseDefine.HUMAN_FERTILIZER_KIND);
                McStructElement csA = csNet.Add("atmosphere", BASE, MzOceanBaseDefine.ATMOSPHERE_KIND);
                McStructElement csO = csNet.Add("csv", BASE, MzOceanBaseDefine.DEBUG_CSV_OUT_KIND,
                    p => { p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, 1L); p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "ocean.csv"); });
                csNet.Link(csN, MzOceanBaseDefine.PHOTOSYNTHESIS, csP);
                csNet.Link(csG, MzOceanBaseDefine.CO2_ABSORPTION, csP);
                csNet.Link(csG, MzOceanBaseDefine.BREATHING, csZ);
                csNet.Link(csG, MzOceanBaseDefine.BREATHING, csB);
                csNet.Link(csA, MzOceanBaseDefine.GASS_DISSOLVE, csG);
                csNet.Link(csP, MzOceanBaseDefine.PREDATION, csZ);
                csNet.Link(csB, MzOceanBaseDefine.PREDATION, csZ);
                csNet.Link(csD, MzOceanBaseDefine.PREDATION, csZ);
                csNet.Link(csD, MzOceanBaseDefine.PREDATION, csB);
                csNet.Link(csB, MzOceanBaseDefine.BCT_FERTILIZER, csN);
                csNet.Link(csH, MzOceanBaseDefine.HUMAN_FERTILIZER, csN);
                csNet.Link(csH, MzOceanBaseDefine.CO2_EMISSION, csA);
                foreach (McStructElement csLiving in new[] { csP, csZ, csB })
                {
                    csNet.Link(csLiving, MzOceanBaseDefine.EXCRETION_DEATH, csD);
                }
                csNet.Link(csD, MzOceanBaseDefine.DEBUG_OUT, csO);
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetID(new HySID("OCEAN"));
                csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csNet.Info);
                McProjectInfData csPrjInfo = new McProjectInfData(new HySID("OCEAN"), McDefine.SIMULATOR_KIND);
                csPrjInfo.SetProjectGroupName(new HySString("Group"));
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csPrjInfo);
                csContainer.SetStartTime(new HySTime(T0));
                csContainer.SetGoalTime(new HySTime(T0 + 6 * 4 * 3600));

                SimulatorTests.Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "OCEAN", csContainer);
                SimulatorTests.Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "OCEAN");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
                SimulatorTests.Send(csViewer, HySEventObject.CMND_INITIALIZE_SIMULATION, 0, "OCEAN");
                Assert.Equal(McDefine.HYM_OK_SUBEVENT, csWaitFor(HySEventObject.NOTICE_INITIALIZE_SIMULATION).GetSubEventNo());
                SimulatorTests.Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "OCEAN");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_COMPLETE_SIMULATION));
                Assert.Equal(McSimulationStatus.CalculationStatus.FINISHED, ((McSimulationStatus)csContainer.GetData(McDefine.HYM_DATA_SIMULATION_INFO)).GetCalcStatus());

                // The state of the models after the last step.
                McGrElementCtl csCtl = TestSimulatorFactory.Last.GetProjectSimulation(new HySID("OCEAN")).GetFigureUnity().GetGroupCtl();
                Func<McStructElement, McCalInfo> Inf = e => csCtl.GetElementList().Cast<McCmnElement>().First(c => c.GetID().Equals(e.GetID())).GetCalModel().GetCalInfo();
                MzOceanDetritusCalInfo csDInf = (MzOceanDetritusCalInfo)Inf(csD);
                MzOceanModelElementCalInfo csZInf = (MzOceanModelElementCalInfo)Inf(csZ), csPInf = (MzOceanModelElementCalInfo)Inf(csP), csBInf = (MzOceanModelElementCalInfo)Inf(csB);
                MzOceanNutrientCalInfo csNInf = (MzOceanNutrientCalInfo)Inf(csN);
                MzOceanDissolveGassCalInfo csGInf = (MzOceanDissolveGassCalInfo)Inf(csG);
                MzOceanAtmosphereCalInfo csAInf = (MzOceanAtmosphereCalInfo)Inf(csA);
                MzOceanHumanActCalInfo csHInf = (MzOceanHumanActCalInfo)Inf(csH);

                // Header (4 lines) and a row a step (stamped at the step's start) with the 7 layers' detritus mass.
                string[] sLines = File.ReadAllLines(HySEnvInf.GetDataHomeDirectory().ToString() + "\\Group\\ocean.csv");
                Assert.StartsWith("HySCSVFileData,Ver1.0", sLines[0]);
                Assert.Equal(4 + 6, sLines.Length);
                Assert.StartsWith("2020/01/01 20:00:00,", sLines[9]);
                double[][] dRows = sLines.Skip(4).Select(l => l.Split(',').Skip(1).Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).ToArray();
                Assert.All(dRows, r => Assert.Equal(7, r.Length));
                for (int i = 0; i < 7; i++) { Assert.Equal(csDInf.m_TotalSelfMass[i], dRows[5][i], 9); }
                // Detritus sinks to the seabed layer.
                Assert.True(dRows[5][6] > dRows[1][6] && dRows[1][6] > dRows[0][6]);

                // Excretion and deaths: the detritus total moved by what came in less what its
                // predators took; what came in holds what the phytoplankton (calculated before it)
                // sent in the step, the bacteria and zooplankton (after it) send in the next.
                Assert.Equal(Sum(csDInf.m_TotalSelfMass) - Sum(dRows[4]), csDInf.d_TotalIN - csDInf.d_TotalOUT, 9);
                Assert.True(csDInf.d_TotalIN > Sum(csPInf.m_ExcretionMass) + Sum(csPInf.m_Death) && Sum(csPInf.m_Death) > 0);
                Assert.True(Sum(csZInf.m_ExcretionMass) + Sum(csZInf.m_Death) > 0 && Sum(csBInf.m_ExcretionMass) + Sum(csBInf.m_Death) > 0);
                // Predation: what the detritus gave went to the bacteria (which eat only it) and the
                // zooplankton (which also eat the phytoplankton and the bacteria).
                Assert.InRange(csDInf.d_TotalOUT - Sum(csBInf.m_EatenMass), -1e-12, Sum(csZInf.m_EatenMass));
                Assert.True(Sum(csBInf.m_EatenMass) > 0);
                // Photosynthesis and breathing: the nutrient and the dissolved gas gave what the
                // phytoplankton, zooplankton and bacteria asked.
                Assert.True(Sum(csNInf.m_AvailableN) > 0 && Sum(csGInf.m_AvailableO2) > 0);
                // The human action's CO2 (its daily emission over 4 hours) reached the atmosphere,
                // which granted the O2 it demands.
                Assert.Equal(28000.0 / 365 * 1000 / 6, csHInf.m_HmnCO2Emission, 6);
                Assert.Equal(csHInf.m_HmnCO2Emission, csAInf.m_CO2Emission, 6);
                Assert.Equal(csHInf.m_HmnReqO2, csAInf.m_AvailableO2, 6);
            }, "MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel.dll\n" + BASE + ".dll\n" + SAMPLE + ".dll\n");
        }
    }
}
