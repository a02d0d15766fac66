using System;
using System.Globalization;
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
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The standard model library (013): CSV input, CSV output and merged CSV output run in a group.</summary>
    [Collection("home")]
    public class StandardModelTests
    {
        private static readonly HySID LIB = BelvolorStandardModelDefine.BELVOLOR_STANDARD_MODEL_LIB;
        private static readonly BelvolorStandardModelFactory Factory = new BelvolorStandardModelFactory();
        /// <summary>2020/01/01 00:00:00 as a HySTime second count</summary>
        private static readonly double T0 = (new DateTime(2020, 1, 1) - new DateTime(1970, 1, 1)).TotalSeconds;

        private class ProjectInfo : HySDataRoot, McProjectInfDataIF
        {
            public HySString GetProjectGroupName() { return new HySString("Group"); }
        }

        /// <summary>Five records at 00:00, 00:10, … 00:40 with the values (i+1, 10(i+1), …) in lDim columns.</summary>
        private static string InputCsv(int lDim, double dScale)
        {
            string sText = "HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime";
            for (int j = 0; j < lDim; j++) { sText += ", V" + j; }
            for (int i = 0; i < 5; i++)
            {
                sText += "\n2020/01/01 00:" + (i * 10).ToString("00") + ":00";
                for (int j = 0; j < lDim; j++) { sText += "," + (i + 1) * Math.Pow(10, j) * dScale; }
            }
            return sText + "\n";
        }

        /// <summary>An element of the library's kind, made and set up through the factory.</summary>
        private static McCalElement Element(string sID, HySObjectKind csKind, Action<McCellModelPropertyInfo> csSetProperty, out McCellModelPropertyInfo csProp)
        {
            McCalElement csElm = new McCalElement(new HySID(sID));
            McCalModel csModel = Factory.CreateCalModel(csKind);
            csModel.SetCalInfo(Factory.CreateCalInfo(csKind));
            csProp = (McCellModelPropertyInfo)Factory.CreateModelProperty(LIB, csKind);
            csSetProperty(csProp);
            csElm.SetCalModel(csModel);
            Assert.True(csModel.SetProperty(csProp));
            return csElm;
        }

        private static McCalElement Input(string sID, string sFile, long lDim)
        {
            McCellModelPropertyInfo csProp;
            return Element(sID, BelvolorStandardModelDefine.CSV_FILE_IN_KIND, p => { p.SetInfo("m_csInFileNameWithPath", sFile); p.SetInfo("m_lDim1", lDim); }, out csProp);
        }

        /// <summary>A connection from the CSV input's send pattern to the output's receive pattern, lDim cells.</summary>
        private static McTimeSeriesD1CellArrayTranInfo Tran(McCellModelPropertyInfo csOutProp, long lDim)
        {
            McCellModelPropertyInfo csInProp = (McCellModelPropertyInfo)Factory.CreateModelProperty(LIB, BelvolorStandardModelDefine.CSV_FILE_IN_KIND);
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, McTranInfoDefine.D1_CELL_SERIAL);
            csProp.SetDim(lDim);
            csProp.SetMaxRecordDataNum(100);
            csProp.SetSendTranInfoPattern(csInProp.GetSendPattern(0));
            csProp.SetReceiveTranInfoPattern(csOutProp.GetReceivePattern(0));
            McTimeSeriesD1CellArrayTranInfo csTran = new McTimeSeriesD1CellArrayTranInfo(csProp);
            csTran.SetProperty(csProp);
            return csTran;
        }

        /// <summary>Runs the group from 00:00 to 00:40 in 10-minute steps (lot LOT1, project group "Group").</summary>
        private static void Run(McGrElement csGroup, McCmnElement[] csMembers, McTimeSeriesD1CellArrayTranInfo[] csTrans)
        {
            Run(csGroup, csMembers, () => { foreach (McTimeSeriesD1CellArrayTranInfo csTran in csTrans) { csTran.SetUpperElmTimeStep(); } });
        }

        /// <summary>As above; csSetTimeSteps gives the transfer data the time step of their senders.</summary>
        private static void Run(McGrElement csGroup, McCmnElement[] csMembers, Action csSetTimeSteps)
        {
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, new ProjectInfo());
            csContainer.SetData(HySCalcLotInfo.DATA_KEY_CALC_LOT, new HySCalcLotInfo(new HySID("LOT1"), new HySTime(0)));
            HySTime csStep = new HySTime(600);
            HySTime csStart = new HySTime(T0), csGoal = new HySTime(T0 + 2400);
            csGroup.SetDeltaTime(csStep);
            foreach (McCmnElement csElm in csMembers) { csElm.SetDeltaTime(csStep); }
            csGroup.SetStartTime(csStart);
            csGroup.SetSimulationTime(csStart);
            csGroup.SetSimuGoalTime(csGoal);
            csGroup.SetSimDataContainer(csContainer);
            McStructErrorInfo csErrors = new McStructCheckData();
            Assert.True(csGroup.Prepare(ref csErrors), "prepare");
            foreach (McCmnElement csElm in csMembers) { Assert.True(csElm.Prepare(ref csErrors), "prepare member"); }
            McTranInfoDataPool.SetSimInfo("", csStart, csGoal, csStep);
            csSetTimeSteps();
            McTranInfoDataPool.RegisterDataType("");
            Assert.True(csGroup.IsAbleToCalculate(ref csErrors), "check " + Describe(csErrors));
            Assert.True(csGroup.SimInitialize(), "initialize");
            Assert.True(csGroup.ReadyCalculation(), "ready");
            for (int i = 0; i < 4; i++)
            {
                HySTime csNow = csGroup.GetCalModel().GetSimulationTime().Clone();
                csGroup.SetNextTargetTime(ref csNow, ref csStep);
                Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.Calculate());
                csGroup.GainSimulationTime();
            }
        }

        private static string Describe(McStructErrorInfo csErrors)
        {
            McStructCheckData csCheck = (McStructCheckData)csErrors;
            string sText = "";
            for (long i = 0; i < csCheck.GetCheckDataCount(); i++) { sText += csCheck.GetCheckData(i).m_sMessage + ";"; }
            return sText;
        }

        private static McGrElement Group()
        {
            McGrElement csGroup = new McGrElement(new HySID("G"));
            McSubSystemCtl csCtl = new McSubSystemCtl();
            csGroup.SetCalModel(csCtl);
            csCtl.SetProperty(new McGroupPropertyInfo(LIB, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM));
            return csGroup;
        }

        private static TestHome Home()
        {
            TestHome csHome = new TestHome();
            csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\n");
            new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
            return csHome;
        }

        /// <summary>CSV input -> CSV output with switch, names and lag; the written file's lines.</summary>
        private static string[] RunInOut(TestHome csHome, long lSwitch, double dLag)
        {
            csHome.Write("Data/Group/in.csv", InputCsv(2, 1));
            McCalElement csIn = Input("A", "in.csv", 2);
            McCellModelPropertyInfo csOutProp;
            McCalElement csOut = Element("B", BelvolorStandardModelDefine.CSV_FILE_OUT_KIND, p =>
            {
                p.SetInfo("OUTTIME_LAG", dLag);
                p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, lSwitch);
                p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "out.csv");
                p.SetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, "res");
                p.SetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, "r.csv");
            }, out csOutProp);
            McTimeSeriesD1CellArrayTranInfo csTran = Tran(csOutProp, 2);
            McGrElement csGroup = Group();
            csGroup.AddElement(csOut);
            csGroup.AddElement(csIn);
            csGroup.AddConnection(new HySID("AB"), csIn, csOut, csTran);
            Run(csGroup, new McCmnElement[] { csIn, csOut }, new[] { csTran });
            string sFile = csHome.Path_(lSwitch == 1 ? "Data/Group/out.csv" : "Data/Group/res/LOT1/r.csv");
            Assert.True(File.Exists(sFile));
            return File.ReadAllLines(sFile);
        }

        [Fact]
        public void CsvInToCsvOut_WritesTheRecordsThinnedByTheLagToTheOverwriteFile()
        {
            using (TestHome csHome = Home())
            {
                csHome.Write("Data/Group/out.csv", "left from an earlier run\n");
                string[] sLines = RunInOut(csHome, 1, 1200);
                Assert.Equal(new[] { "HySCSVFileData,Ver1.0", "DataType, TimeSeries", "Time, Data0, Data1",
                    "2020/01/01 00:00:00,1,10", "2020/01/01 00:20:00,3,30", "2020/01/01 00:40:00,5,50" }, sLines);
            }
        }

        [Fact]
        public void CsvOut_WithoutOverwriteWritesEveryRecordUnderDirectoryAndCalculationLot()
        {
            using (TestHome csHome = Home())
            {
                string[] sLines = RunInOut(csHome, 2, 0);
                Assert.Equal(8, sLines.Length);
                Assert.Equal("2020/01/01 00:10:00,2,20", sLines[4]);
                Assert.False(File.Exists(csHome.Path_("Data/Group/out.csv")));
            }
        }

        /// <summary>
        /// Sends a 2-D mesh (3 x 2 cells, 2 values) into its GIS mesh series at each step: cell
        /// (lon, lat) holds (minutes since 00:00 + 10 lon + lat, -1).
        /// </summary>
        private class MeshSender : McIOCtlModlBase
        {
            protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf) { return true; }
            protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf) { return true; }
            protected override bool Initialize(ref McPropertyInfoRoot csInitialData) { return true; }
            public override bool SetProperty(McModelPropertyIF csPropertyInfo) { return true; }
            protected override long DataFusion()
            {
                McTimeSeriesGeoD2MeshTranInfo csSeries = (McTimeSeriesGeoD2MeshTranInfo)m_csOutputData[0];
                HySGeoDim2MeshData csMesh = (HySGeoDim2MeshData)csSeries.CreateNewRecord();
                for (int iLon = 0; iLon < 3; iLon++)
                {
                    for (int iLat = 0; iLat < 2; iLat++)
                    {
                        csMesh.GetMeshData()[iLon, iLat].m_dData[0] = (m_csSimTime.GetTime() - T0) / 60 + 10 * iLon + iLat;
                        csMesh.GetMeshData()[iLon, iLat].m_dData[1] = -1;
                    }
                }
                csMesh.SetTime(m_csSimTime);
                csSeries.AddData(csMesh);
                return 0;
            }
        }

        /// <summary>
        /// The 2-D mesh table output of the library as the simulator loads it, fed by a 2-D GIS mesh
        /// series every 10 minutes: the header, then a row per record the lag of 20 minutes lets through.
        /// </summary>
        [Fact]
        public void GisMeshOut_WritesTheMeshTableFileWithItsHeaderThinnedByTheLag()
        {
            using (TestHome csHome = Home())
            {
                McModelFactory csLib = TestLibrary.CreateFactory("MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel");
                HySObjectKind csKind = BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND;
                McCalElement csOut = new McCalElement(new HySID("O"));
                csOut.SetCalModel(csLib.CreateCalModel(LIB, csKind, new HySID("O")));
                csOut.SetCalInfo(csLib.CreateCalInfo(LIB, csKind, new HySID("O")));
                McCellModelPropertyInfo csOutProp = (McCellModelPropertyInfo)csLib.CreateModelPropertyInfo(LIB, csKind);
                csOutProp.SetInfo("OUTTIME_LAG", 1200.0);
                csOutProp.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "mesh.d2gis");
                Assert.True(csOut.GetCalModel().SetProperty(csOutProp));
                csOut.PresetInitializeData(csLib.CreateModelInitialInfo(LIB, csKind));
                McCalElement csSend = new McCalElement(new HySID("S"));
                csSend.SetCalModel(new MeshSender());

                McGeoMeshTranInfoPropertyInfo csTranProp = new McGeoMeshTranInfoPropertyInfo(LIB, McTranInfoDefine.D2_GIS_MESH_SERIAL);
                csTranProp.SetKind(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH);
                csTranProp.SetDim(3, 2);
                csTranProp.SetMaxRecordDataNum(100);
                McTranInfoPattern csPattern = (McTranInfoPattern)csOutProp.GetReceivePattern(0);
                HySDataCharacteristicInCell csCell = csPattern.CreateCellDataCharacteristic(2);
                csCell.SetDataKind(0, "depth", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
                csCell.SetDataKind(1, "flag", HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "-");
                csPattern.SetCellDataCharacteristic(csCell);
                csTranProp.SetSendTranInfoPattern(csPattern);
                csTranProp.SetReceiveTranInfoPattern(csPattern);
                McTimeSeriesGeoD2MeshTranInfo csTran = new McTimeSeriesGeoD2MeshTranInfo(csTranProp);
                csTran.SetProperty(csTranProp);
                csTran.SetLocation(135, 135.3, 35, 35.2);

                McGrElement csGroup = Group();
                csGroup.AddElement(csOut);
                csGroup.AddElement(csSend);
                csGroup.AddConnection(new HySID("SO"), csSend, csOut, csTran);
                Run(csGroup, new McCmnElement[] { csSend, csOut }, csTran.SetUpperElmTimeStep);

                string[] sLines = File.ReadAllLines(csHome.Path_("Data/Group/mesh.d2gis"));
                Assert.Equal(new[] { "MeshKind,XY_COORDINATES_VALUES_SERIAL", "Array,3,X,2", "Location,135,135.3,35,35.2" }, sLines.Skip(1).Take(3));
                Assert.Equal(new[] { "Unit,m,-", "Time,Data" }, sLines.Skip(7).Take(2));
                Assert.Equal(11, sLines.Length);
                // records at 00:10 … 00:40; with the lag of 20 minutes 00:10 and 00:30 are written
                // latitude by latitude, longitude inside, both values of a cell together
                Assert.Equal((T0 + 600).ToString(CultureInfo.InvariantCulture) + ",10,-1,20,-1,30,-1,11,-1,21,-1,31,-1", sLines[9]);
                Assert.StartsWith((T0 + 1800).ToString(CultureInfo.InvariantCulture) + ",30,-1,", sLines[10]);
            }
        }

        [Fact]
        public void MergedCsvOut_WritesTheInputsSideBySideInThePropertyOrder()
        {
            using (TestHome csHome = Home())
            {
                csHome.Write("Data/Group/a.csv", InputCsv(1, 1));
                csHome.Write("Data/Group/b.csv", InputCsv(2, 2));
                McCalElement csA = Input("A", "a.csv", 1), csB = Input("B", "b.csv", 2);
                McCellModelPropertyInfo csOutProp;
                McCalElement csM = Element("M", BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND, p =>
                {
                    p.SetInfo("OUTTIME_LAG", 0.0);
                    p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "merged.csv");
                    p.AddInfoType(BelvolorStandardModelDefine.INPUT_LINE_NUM, "Line", McDefine.ValKind.TEXT);
                    p.SetInfo(BelvolorStandardModelDefine.INPUT_LINE_NUM, "2");
                    p.AddInfoType("0", "Item", McDefine.ValKind.TEXT);
                    p.SetInfo("0", "B");
                    p.AddInfoType("1", "Item", McDefine.ValKind.TEXT);
                    p.SetInfo("1", "A");
                }, out csOutProp);
                McTimeSeriesD1CellArrayTranInfo csAM = Tran(csOutProp, 1), csBM = Tran(csOutProp, 2);
                McGrElement csGroup = Group();
                csGroup.AddElement(csM);
                csGroup.AddElement(csA);
                csGroup.AddElement(csB);
                csGroup.AddConnection(new HySID("AM"), csA, csM, csAM);
                csGroup.AddConnection(new HySID("BM"), csB, csM, csBM);
                Run(csGroup, new McCmnElement[] { csA, csB, csM }, new[] { csAM, csBM });

                string[] sLines = File.ReadAllLines(csHome.Path_("Data/Group/merged.csv"));
                Assert.Equal("Time, B_0, B_1, A_0", sLines[2]);
                Assert.Equal("2020/01/01 00:00:00,2,20,1", sLines[3]);
                Assert.Equal("2020/01/01 00:40:00,10,100,5", sLines[7]);
                Assert.Equal(8, sLines.Length);
            }
        }
    }
}
