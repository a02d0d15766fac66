using System;
using System.IO;
using System.Linq;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.Ocean.McOceanSampleModels;
using MiteTro.BELVOLOR.Ocean.McOceanSampleTest;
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
        private static void RunDetritusLoop(string sAssembly, string sColumnAssembly, bool bPhyto)
        {
            using (TestHome csHome = new TestHome())
            {
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                Net csNet = new Net(sAssembly);
                McCellModelPropertyInfo csZProp, csDProp, csOProp, csCProp;
                csNet.Add("C", MzOceanBaseDefine.OCEAN_COLUMN_KIND, out csCProp, TestLibrary.CreateFactory(sColumnAssembly));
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
                MzOceanModelElementCalInfo csPInf = null;
                if (bPhyto)
                {
                    // Phytoplankton take nutrients and CO2, are eaten by the zooplankton and die into the detritus.
                    McCellModelPropertyInfo csNProp, csPProp;
                    McCalElement csN = csNet.Add("N", MzOceanBaseDefine.FERTILIZER_KIND, out csNProp);
                    McCalElement csP = csNet.Add("P", MzOceanBaseDefine.PHYTOPLANKTONS_KIND, out csPProp);
                    csNet.Mutual(csN, (McMutualTranInfoPattern)csNProp.GetSendPattern(MzOceanBaseDefine.PHOTOSYNTHESIS), csP);
                    csNet.Mutual(csG, (McMutualTranInfoPattern)csGProp.GetSendPattern(MzOceanBaseDefine.CO2_ABSORPTION), csP);
                    csNet.Mutual(csP, (McMutualTranInfoPattern)csPProp.GetSendPattern(MzOceanBaseDefine.PREDATION), csZ);
                    csNet.Link(csP, csPProp.GetSendPattern(MzOceanBaseDefine.EXCRETION_DEATH), csD, csDProp.GetReceivePattern(MzOceanBaseDefine.EXCRETION_DEATH));
                    csPInf = (MzOceanModelElementCalInfo)csP.GetCalModel().GetCalInfo();
                }
                else
                {
                    // The test library's nutrient and its model template run beside them.
                    McCellModelPropertyInfo csNProp, csXProp;
                    csNet.Add("N", MzOceanBaseDefine.FERTILIZER_KIND, out csNProp);
                    csNet.Add("X", MzTestOceanDefine.T_XXX_MODEL_KIND, out csXProp);
                }

                MzOceanDetritusCalInfo csDInf = (MzOceanDetritusCalInfo)csD.GetCalModel().GetCalInfo();
                MzOceanModelElementCalInfo csZInf = (MzOceanModelElementCalInfo)csZ.GetCalModel().GetCalInfo();
                // The detritus starts with the layer masses of the library's initial info.
                McInitialInfo csDInit = (McInitialInfo)((McBasicModelFactoryBase)csNet.Factory).CreateModelInitialInfo(csNet.Lib, MzOceanBaseDefine.DETRITUS_KIND);
                double dPrev = Enumerable.Range(0, 7).Sum(i => { double d = 0; csDInit.GetInfo("TotalMass_L" + i, ref d); return d; });
                var csBottom = new System.Collections.Generic.List<double>();
                var csIn = new System.Collections.Generic.List<double>();
                var csOut = new System.Collections.Generic.List<double>();
                var csZSent = new System.Collections.Generic.List<double>();
                var csPSent = new System.Collections.Generic.List<double>();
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
                    csPSent.Add(csPInf == null ? 0 : Sum(csPInf.m_ExcretionMass) + Sum(csPInf.m_Death));
                    csEaten.Add(Sum(csZInf.m_EatenMass));
                    csBottom.Add(csDInf.m_TotalSelfMass[6]);
                });
                // What came in is the excretion and deaths the living kinds sent: in the same step from a
                // kind that calculates before the detritus, else in the next.
                Func<System.Collections.Generic.List<double>, int, int, double> At = (l, k, iLag) => k - iLag < 0 ? 0 : l[k - iLag];
                int[] iOrders = new[] { 0, 1, 2, 3 }.Where(c => Enumerable.Range(0, 6).All(k =>
                    Math.Abs(At(csZSent, k, c & 1) + At(csPSent, k, c >> 1) - csIn[k]) < 1e-9)).ToArray();
                Assert.NotEmpty(iOrders);
                // What the detritus gave reached the zooplankton (in the next step when they calculate
                // before the detritus): the share of a request is taken over the requests' sum plus 1E-8,
                // so at most 1E-8 a layer stays unsent; with phytoplankton the zooplankton eat more.
                int iEatLag = 1 - (iOrders[0] & 1);
                for (int k = iEatLag; k < 6; k++)
                {
                    double dLost = csOut[k - iEatLag] - csEaten[k];
                    if (csPInf == null) { Assert.InRange(dLost, -1e-12, 7e-8); } else { Assert.True(dLost < 7e-8); }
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

        [Fact]
        public void SampleLibrary_ZooplanktonAndDetritusExchangeMassConsistentlyAndTheCsvOutWritesIt()
        {
            RunDetritusLoop("MiteTro.BELVOLOR.Ocean.McOceanSampleModels", "MiteTro.BELVOLOR.Ocean.McOceanSampleModels", true);
        }

        [Fact]
        public void TestLibrary_ZooplanktonAndDetritusExchangeMassConsistentlyAndTheCsvOutWritesIt()
        {
            RunDetritusLoop("MiteTro.BELVOLOR.Ocean.McOceanSampleTest", "MiteTro.BELVOLOR.Ocean.McOceanBaseModel", false);
        }
    }
}
