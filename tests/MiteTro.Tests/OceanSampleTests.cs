using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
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
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The ocean sample (027) and test (028) libraries with the base library's (026) atmosphere and
    /// CSV output, placed and run in the program's model editor; the sample nutrient's sharing rule.
    /// </summary>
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

        /// <summary>A line's point a third of the way from its sending end (clear of the lines that cross it halfway).</summary>
        private static Point LinePoint(McGraphicsElement csLine)
        {
            long lX0 = 0, lY0 = 0, lX1 = 0, lY1 = 0;
            csLine.GetPort(0).GetPosition(ref lX0, ref lY0);
            csLine.GetPort(1).GetPosition(ref lX1, ref lY1);
            return new Point((int)(2 * lX0 + lX1) / 3, (int)(2 * lY0 + lY1) / 3);
        }

        private static McCellModelPropertyInfo Prop(McDotNetModelCtlForm csForm, Point pElm)
        {
            return (McCellModelPropertyInfo)csForm.HitTest(pElm).GetModelInfo().GetPropertyInfo();
        }

        /// <summary>
        /// The transfer data kind csKind chosen on the library screen's Transfer data tab and Set,
        /// nothing selected (a click on the empty canvas first; selected lines would take it): the
        /// lines drawn next take it.
        /// </summary>
        private static void PickTransfer(ProgramRun csRun, McDotNetModelCtlForm csForm, HySObjectKind csKind)
        {
            EditorTests.Click(csForm, new Point(700, 500));
            EditorTests.SetOnLibraryScreen(csRun, csKind.ToString());
            csRun.Until(() => Field<McModelInfo>(csForm, "m_csPickedTransInfo")?.GetModelKind().ToString() == csKind.ToString());
        }

        /// <summary>
        /// Shift+drag from the element at pFrom to the one at pTo (the transfer data kind picked on
        /// the library screen goes with the line), then a double click on the line opens its
        /// transfer data screen (the two-way one for a two-way kind), where the sender's pattern of
        /// flow csFlow and the receiver's pattern of the same name are chosen for 7 layer cells and Set.
        /// </summary>
        private static void Flow(ProgramRun csRun, McDotNetModelCtlForm csForm, Point pFrom, HySID csFlow, Point pTo, bool bTwoWay)
        {
            EditorTests.Connect(csForm, pFrom, pTo);
            McGraphicsElement csLine = csForm.GetGraphicsManager().GetLineList().Last();
            string sSend = ((McTranInfoPattern)Prop(csForm, pFrom).GetSendPattern(csFlow)).GetName().ToString();
            EditorTests.Click(csForm, LinePoint(csLine));
            EditorTests.Mouse(csForm, "MouseDoubleClick", LinePoint(csLine), MouseButtons.Left, 2);
            EditorTests.Mouse(csForm, "MouseUp", LinePoint(csLine));
            Form csScreen = bTwoWay ? (Form)csRun.Form<McDotNetMutualTranforPropertyForm>() : csRun.Form<McDotNetTranInfoCellPropertyForm>();
            Assert.EndsWith(csLine.GetID().ToString(), csScreen.Text);
            Field<ComboBox>(csScreen, "UpperModelPattern").SelectedItem = sSend;
            ComboBox csLower = Field<ComboBox>(csScreen, "LowerModelPattern");
            csLower.SelectedItem = csLower.Items.Cast<string>().Contains(sSend) ? sSend : csLower.Items[1];
            Field<TextBox>(csScreen, "Dimensional1").Text = "7";
            Field<Button>(csScreen, "ParaSet").PerformClick();
            csRun.Until(() => csScreen.IsDisposed);
        }

        /// <summary>
        /// The ocean placed, connected, set and run in the model editor as a user does it: the
        /// nutrient, dissolved gas, zooplankton and detritus of library sLibrary, the 027
        /// phytoplankton, the 026 atmosphere and CSV output placed from the library screen; two-way
        /// flows (the library screen's 1-D two-way series, each line's two-way transfer screen
        /// choosing the sender's and the receiver's patterns): nutrient to phytoplankton
        /// (photosynthesis), gas to phytoplankton (CO2) and zooplankton (breathing), atmosphere to
        /// gas, phytoplankton and detritus to zooplankton (predation); one-way 1-D cell series:
        /// excretion and deaths of phytoplankton and zooplankton to the detritus, the detritus's
        /// debug cells to the CSV output, whose file is set on its property screen. The loop of
        /// flows is permitted in Project parameters; Build model and Start calculation run the
        /// project's six hours in 4-hour steps. Returns the CSV output's rows (7 detritus layers).
        /// </summary>
        private static double[][] RunOcean(string sLibrary)
        {
            const string SAMPLE = "Mc.Sample.OceanSampleModels.Fctry", BASE = "Mz.Ocean.OceanBaseModel.Fctry";
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "Ocean", "sea");
                Point n = new Point(100, 100), p = new Point(300, 100), z = new Point(500, 100);
                Point a = new Point(100, 300), g = new Point(300, 300), d = new Point(500, 300), o = new Point(300, 500);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.FERTILIZER_KIND.ToString(), n, sLibrary);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.PHYTOPLANKTONS_KIND.ToString(), p, SAMPLE);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.ZOOPLANKTONS_KIND.ToString(), z, sLibrary);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.ATMOSPHERE_KIND.ToString(), a, BASE);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.DISSOLVE_GAS_KIND.ToString(), g, sLibrary);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.DETRITUS_KIND.ToString(), d, sLibrary);
                EditorTests.Place(csRun, csForm, MzOceanBaseDefine.DEBUG_CSV_OUT_KIND.ToString(), o, BASE);
                EditorTests.Release(csRun, csForm);

                PickTransfer(csRun, csForm, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL);
                Flow(csRun, csForm, n, MzOceanBaseDefine.PHOTOSYNTHESIS, p, true);
                Flow(csRun, csForm, g, MzOceanBaseDefine.CO2_ABSORPTION, p, true);
                Flow(csRun, csForm, g, MzOceanBaseDefine.BREATHING, z, true);
                Flow(csRun, csForm, a, MzOceanBaseDefine.GASS_DISSOLVE, g, true);
                Flow(csRun, csForm, p, MzOceanBaseDefine.PREDATION, z, true);
                Flow(csRun, csForm, d, MzOceanBaseDefine.PREDATION, z, true);
                PickTransfer(csRun, csForm, McTranInfoDefine.D1_CELL_SERIAL);
                Flow(csRun, csForm, p, MzOceanBaseDefine.EXCRETION_DEATH, d, false);
                Flow(csRun, csForm, z, MzOceanBaseDefine.EXCRETION_DEATH, d, false);
                Flow(csRun, csForm, d, MzOceanBaseDefine.DEBUG_OUT, o, false);

                csRun.Answer = f =>
                {
                    if (!(f is McDotNetModelCellPropertyDetailForm)) return false;
                    Field<DataGridView>(f, "ModelPropertyDataGridView").Rows.Cast<DataGridViewRow>()
                        .Single(r => (string)r.Cells[2].Value == BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME).Cells[1].Value = "ocean.csv";
                    Field<Button>(f, "ParaSet").PerformClick();
                    return true;
                };
                EditorTests.Mouse(csForm, "MouseDoubleClick", o, MouseButtons.Left, 2);
                McDotNetModelCellPropertyForm csProperty = csRun.Form<McDotNetModelCellPropertyForm>();
                Field<Button>(csProperty, "DetailSet").PerformClick();
                Field<Button>(csProperty, "ParaSet").PerformClick();
                csRun.Answer = f => false;
                csRun.Menu(McDefine.BELVOLOR_PROJECT_PARA_SET);
                McDotNetFigUnityPropertyForm csParameters = csRun.Form<McDotNetFigUnityPropertyForm>();
                Field<CheckBox>(csParameters, "LoopCheckBox").Checked = true;
                Field<Button>(csParameters, "ParaSet").PerformClick();

                ToolStripStatusLabel csStatus = Field<ToolStripStatusLabel>(csRun.Viewer.GetMainForm(), "m_csStatusLabel");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => csStatus.Text == "sea:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => csStatus.Text == "sea:Calculation complete", 60);
                return File.ReadAllLines(csRun.Home.Path_("Data/Ocean/ocean.csv")).Skip(4)
                    .Select(l => l.Split(',').Skip(1).Select(v => double.Parse(v, System.Globalization.CultureInfo.InvariantCulture)).ToArray()).ToArray();
            }
        }

        /// <summary>027's ocean with the 026 atmosphere and CSV output, run from the model editor: the detritus layers change over the run.</summary>
        [Fact]
        public void SampleOcean_PlacedConnectedTwoWaySetAndRunInTheEditor()
        {
            double[][] dRows = RunOcean("Mc.Sample.OceanSampleModels.Fctry");
            Assert.Equal(2, dRows.Length);
            Assert.All(dRows, r => Assert.Equal(7, r.Length));
            Assert.NotEqual(dRows[0], dRows[1]);
        }

        /// <summary>028's test nutrient, dissolved gas, zooplankton and detritus in the same ocean, run from the model editor.</summary>
        [Fact]
        public void TestOcean_PlacedConnectedTwoWaySetAndRunInTheEditor()
        {
            double[][] dRows = RunOcean("Mzz.Ocean.Model.TEST.Fctry");
            Assert.Equal(2, dRows.Length);
            Assert.All(dRows, r => Assert.Equal(7, r.Length));
            Assert.NotEqual(dRows[0], dRows[1]);
        }

        /// <summary>
        /// The sample zooplankton fed by one prey and breathing from one gas: after a step it asks
        /// the prey for food and the gas for O2 for the same mass after growth, so the two requests
        /// stand as its eating coefficient to its O2 absorption ratio.
        /// </summary>
        [Fact]
        public void SampleZooplankton_AsksForFoodAndO2ForTheSameMass()
        {
            using (TestHome csHome = new TestHome())
            {
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                Net csNet = new Net("MiteTro.BELVOLOR.Ocean.McOceanSampleModels");
                McCellModelPropertyInfo csZProp, csCProp;
                csNet.Add("C", MzOceanBaseDefine.OCEAN_COLUMN_KIND, out csCProp);
                McCalElement csZ = csNet.Add("Z", MzOceanBaseDefine.ZOOPLANKTONS_KIND, out csZProp);
                // The prey offers 0.1 of food out of its mass of 1000 (density 1); the gas gives 0.1 of O2.
                Partner csPrey = new Partner(0.1, 0, 0, 1000, 1), csGas = new Partner(0.1);
                McCalElement csE1 = new McCalElement(new HySID("P1")), csE2 = new McCalElement(new HySID("P2"));
                csE1.SetCalModel(csPrey);
                csE2.SetCalModel(csGas);
                csNet.AddOther(csE1);
                csNet.AddOther(csE2);
                csNet.Mutual(csE1, (McMutualTranInfoPattern)csZProp.GetReceivePattern(MzOceanBaseDefine.PREDATION), csZ);
                csNet.Mutual(csE2, (McMutualTranInfoPattern)csZProp.GetReceivePattern(MzOceanBaseDefine.BREATHING), csZ);
                csNet.Run(3, () => { });

                double dEatK = 0, dO2AbsRatio = 0;
                csZProp.GetInfo("m_dEatK", ref dEatK);
                csZProp.GetInfo("m_O2AbsRatio", ref dO2AbsRatio);
                Assert.NotEqual(1.0, dEatK);
                Assert.True(csGas.Received.Last() > 0);
                Assert.Equal(dEatK / dO2AbsRatio, csPrey.Received.Last() / csGas.Received.Last(), 6);
            }
        }
    }
}
