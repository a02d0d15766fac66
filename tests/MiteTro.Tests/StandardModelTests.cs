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
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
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

        /// <summary>An element of a listed library's kind with its (edited) property and initial info.</summary>
        private static McStructElement Place(McStructInfo csStruct, string sAssembly, HySObjectKind csKind, Action<McCellModelPropertyInfo> csEdit, out McCellModelPropertyInfo csProp)
        {
            McModelFactory csFactory = TestLibrary.CreateFactory(sAssembly);
            HySID csLib = (HySID)csFactory.CreateFactoryID();
            McStructElement csElm = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
            csProp = (McCellModelPropertyInfo)csFactory.CreateModelPropertyInfo(csLib, csKind);
            csEdit(csProp);
            csElm.SetModelInfo(new McModelInfo((HySID)csElm.GetID(), csProp, csFactory.CreateModelInitialInfo(csLib, csKind)));
            return csElm;
        }

        /// <summary>
        /// The 2-D mesh table output fed by the developer sample's GIS mesh generator (3 x 2 cells,
        /// 5-minute steps), placed and run as the program does: the header, then a row per record the
        /// lag of 20 minutes lets through.
        /// </summary>
        [Fact]
        public void GisMeshOut_FedByTheSampleGenerator_WritesTheMeshTableFileWithItsHeaderThinnedByTheLag()
        {
            SimulatorTests.WithProgram((csViewer, csWaitFor) =>
            {
                McStructInfo csStruct = new McStructInfo();
                McGroupPropertyInfo csGrProp = new McGroupPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM);
                csGrProp.SetStepTime(300);
                csStruct.SetModelInfo(new McModelInfo((HySID)csStruct.GetID(), csGrProp, null));
                McCellModelPropertyInfo csGenProp, csOutProp;
                McStructElement csGen = Place(csStruct, "MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper", McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND,
                    p => { p.SetInfo("m_lLonDim", 3L); p.SetInfo("m_lLatDim", 2L); }, out csGenProp);
                McStructElement csOut = Place(csStruct, "MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel", BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND,
                    p => { p.SetInfo("OUTTIME_LAG", 1200.0); p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "mesh.d2gis"); }, out csOutProp);
                McGeoMeshTranInfoPropertyInfo csTranProp = (McGeoMeshTranInfoPropertyInfo)new McSystemModelFactory().CreateTranInfoPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McTranInfoDefine.D2_GIS_MESH_SERIAL);
                csTranProp.SetDim(3, 2);
                csTranProp.SetSendTranInfoPattern(csGenProp.GetSendPattern(0));
                csTranProp.SetReceiveTranInfoPattern(csOutProp.GetReceivePattern(0));
                csStruct.AddInternalConnection(new HySID(""), csGen.GetID(), null, csOut.GetID(), null).SetTranInfoPropertyInfo(csTranProp, null);
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetID(new HySID("GIS"));
                csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csStruct);
                McProjectInfData csPrjInfo = new McProjectInfData(new HySID("GIS"), McDefine.SIMULATOR_KIND);
                csPrjInfo.SetProjectGroupName(new HySString("Group"));
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csPrjInfo);
                csContainer.SetStartTime(new HySTime(T0));
                csContainer.SetGoalTime(new HySTime(T0 + 2400));

                SimulatorTests.Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, 0, "GIS", csContainer);
                SimulatorTests.Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, "GIS");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_OK_MODEL_CONSTRUCTION));
                SimulatorTests.Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, "GIS");
                Assert.NotNull(csWaitFor(HySEventObject.NOTICE_COMPLETE_SIMULATION));

                string[] sLines = File.ReadAllLines(HySEnvInf.GetDataHomeDirectory().ToString() + "\\Group\\mesh.d2gis");
                // the area the generator set on the series (centre 138, 35.5; 0.12 x 0.11 degrees)
                Assert.Equal(new[] { "MeshKind,XY_COORDINATES_VALUES_SERIAL", "Array,3,X,2", "Location,137.94,138.06,35.445,35.555" }, sLines.Skip(1).Take(3));
                Assert.Equal("Time,Data", sLines[8]);
                // steps every 5 minutes, the lag of 20 minutes lets through those at 0, 20 and 40 minutes
                // (the 1st, 5th and 9th send); cells latitude by latitude, longitude inside, three values
                // each (flow = sends + lon + lat, stage, rain in the column lon = (sends - 1) mod 3)
                Assert.Equal(12, sLines.Length);
                Assert.StartsWith(T0.ToString(CultureInfo.InvariantCulture) + ",1,0,10,2,0.1,0,3,0.2,0,2,0.1,10,", sLines[9]);
                Assert.StartsWith((T0 + 1200).ToString(CultureInfo.InvariantCulture) + ",5,0,0,6,0.1,10,7,0.2,0,", sLines[10]);
                Assert.StartsWith((T0 + 2400).ToString(CultureInfo.InvariantCulture) + ",9,0,0,10,0.1,0,11,0.2,10,", sLines[11]);
            }, "MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.dll\nMiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.dll\n");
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
