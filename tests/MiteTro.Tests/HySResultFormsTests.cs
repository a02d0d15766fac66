using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSDBA;
using MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The Report and GIS jobs from MiteTroMain's menus, on result records registered as the
    /// calculation result DB output registers a run's results.
    /// </summary>
    [Collection("home")]
    public class HySResultFormsTests
    {
        private static readonly DateTime START = new DateTime(2026, 7, 1);

        /// <summary>
        /// A record as the result DB output (McCalResultDBAccessOut) registers one data kind of an
        /// element: the project's and element's keys, data type and sizes, lot, run date and chunk
        /// number, kept as a calculation result; a step every 10 minutes from START, cell c at step
        /// i holding dOffset + 10 c + i.
        /// </summary>
        private static HySStockData Result(string sProject, string sElement, HySObjectKind csKind, long lCells, int iSteps, double dOffset = 0)
        {
            HySTimeSeriesD1CellArrayData csSeries = new HySTimeSeriesD1CellArrayData(lCells, 1);
            for (int i = 0; i < iSteps; i++)
            {
                HySD1CellArrayData csRec = (HySD1CellArrayData)csSeries.CreateNewRecord();
                csRec.SetTime(HySCalendar.Exchange(START.AddMinutes(10 * i)));
                for (long c = 0; c < lCells; c++)
                {
                    csRec.GetCell(c).m_dData[0] = dOffset + 10 * c + i;
                }
                csSeries.AddData(csRec);
            }
            return Stock(sProject, sElement, HySDataKindDefine.D1_CELL_SERIAL, lCells, 0, csKind, csSeries);
        }

        /// <summary>A 2-D mesh record (3 × 2 cells over lon 139..139.3, lat 35..35.2, two hours) of the cells' kind csCellKind, kept under csKind.</summary>
        private static HySStockData Mesh(string sProject, string sElement, HySObjectKind csCellKind, HySObjectKind csKind)
        {
            return Stock(sProject, sElement, HySDataKindDefine.D2_GIS_MESH_SERIAL, 3, 2, csKind, MeshData(csCellKind));
        }

        /// <summary>The mesh of Mesh: cell (x, y) at hour h holds 0.5 x + y + h.</summary>
        private static HySGeoDim2MeshSerialData MeshData(HySObjectKind csCellKind)
        {
            HySGeoDim2MeshSerialData csMesh = new HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH, 3, 2, 1);
            csMesh.GetCellDataCharacteristic().SetDataKind(0, "depth", csCellKind, "m");
            csMesh.SetLocation(139.0, 139.3, 35.0, 35.2);
            for (int h = 0; h < 2; h++)
            {
                HySGeoDim2MeshData csRec = (HySGeoDim2MeshData)csMesh.CreateNewRecord();
                csRec.SetTime(HySCalendar.Exchange(START.AddHours(h)));
                for (int x = 0; x < 3; x++)
                    for (int y = 0; y < 2; y++)
                        csRec.GetMeshData()[x, y].m_dData = new[] { 0.5 * x + y + h };
                csMesh.AddData(csRec);
            }
            return csMesh;
        }

        private static HySStockData Stock(string sProject, string sElement, HySObjectKind csType, long lDim1, long lDim2, HySObjectKind csKind, HySDataRoot csData)
        {
            HySStockData csStock = new HySStockData(new HySObjectKind("BELVOLOR"), new HySID("P-" + sProject));
            HySDataHashTable csKeys = new HySDataHashTable();
            csKeys.AddObject(HySCalResultDataQueryFieldNames.PROJECT_NAME, new HySString(sProject));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.MANAGER_NAME, new HySString("tester"));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_ID, new HySID(sElement));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.ELEMENT_NAME, new HySString(sElement + " name"));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_TYPE, csType);
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM1, new HySLong(lDim1));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM2, new HySLong(lDim2));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.DATA_DIM3, new HySLong(0));
            csKeys.AddObject(HySQueryFieldNames.LOT_ID, new HySID("LOT-" + sProject));
            csKeys.AddObject(HySCalResultDataQueryFieldNames.CALC_EXEC_DATE, HySCalendar.CreateNowTime());
            csKeys.AddObject(HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO, new HySLong(0));
            csStock.SetKeyInfo(csKeys);
            csStock.SetPeservedPeriod(HySStockData.PeservedPeriod.CALCULATION_RESULT);
            csStock.SetDataKind(csKind);
            csStock.SetData(csData);
            return csStock;
        }

        private static void Register(params HySStockData[] csRecords)
        {
            HySStockDataList csList = new HySStockDataList();
            foreach (HySStockData csRecord in csRecords)
            {
                csList.AddLast(csRecord);
            }
            Assert.True(new HySCalResultDataDBA().RegisterNew(csList));
        }

        /// <summary>The preserved period of the records of element sElement in the DB.</summary>
        private static HySStockData.PeservedPeriod Period(string sElement)
        {
            HySQueryCtlData csQuery = new HySQueryCtlData();
            csQuery.SetQueryEntryData(new HySQueryEntryData(HySCalResultDataQueryFieldNames.ELEMENT_ID, typeof(HySID), HySQueryCompareMode.EQUALS, new HySID(sElement)));
            HySStockDataList csList;
            Assert.True(new HySCalResultDataDBA().SearchList(csQuery, out csList));
            return ((HySStockData)csList.GetData(0)).GetPeservedPeriod();
        }

        private static void Click(object csForm, string sButton)
        {
            Field<Button>(csForm, sButton).PerformClick();
        }

        /// <summary>Runs the form's private handler sHandler as its control does.</summary>
        private static void Handler(object csForm, string sHandler, EventArgs csArgs)
        {
            csForm.GetType().GetMethod(sHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csForm, new object[] { null, csArgs });
        }

        /// <summary>Types sValue into the first condition row of grid sGrid of a search form.</summary>
        private static void Condition(Form csSearch, string sGrid, string sColumn, string sValue)
        {
            DataGridView csGrid = Field<DataGridView>(csSearch, sGrid);
            if (csGrid.RowCount < 2)
            {
                csGrid.Rows.Add();
            }
            csGrid[sColumn, 0].Value = sValue;
        }

        /// <summary>Clicks Search select of the search form and waits for a result form of type T whose grid sGrid shows iRows rows.</summary>
        private static T Search<T>(ProgramRun csRun, Form csSearch, string sGrid, int iRows) where T : Form
        {
            Click(csSearch, "SearchSelectButton");
            return csRun.Form<T>(f => Field<DataGridView>(f, sGrid).RowCount == iRows);
        }

        private static List<PointF[]> Lines(HySReportGraphForm csGraph)
        {
            return Field<List<PointF[]>>(csGraph, "m_csLines");
        }

        private static string Text(string sKey)
        {
            return HysMessage.GetString(sKey);
        }

        [Fact]
        public void LineGraphJob_FindsTheRunsRecords_DrawsTheChosenOverDates_AndMakesOnePermanent()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                Register(Result("River A", "E1", HySDataKindDefine.WATER_LEVEL, 1, 6), Result("River A", "E2", HySDataKindDefine.QUANTITY_OF_WATER_FLOW, 1, 6, 100),
                    Result("River A", "E3", HySDataKindDefine.WATER_LEVEL, 3, 6), Result("Basin B", "E4", HySDataKindDefine.SCALOR_RAIN_FALL, 1, 6));
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_LINEGRAPH);
                HySDotNetSearchConditionForm csSearch = csRun.Form<HySDotNetSearchConditionForm>();
                Button csSelect = Field<Button>(csSearch, "SearchSelectButton");
                Assert.True(csSelect.Bottom <= csSearch.ClientSize.Height && csSelect.Right <= csSearch.ClientSize.Width, "Search select inside the form at its opening size");

                // conditions that match nothing: an empty list and a message saying so; Search select on it asks for ticks
                Condition(csSearch, "DataGridView_Calc_Result", "ProjectName", "Nobody");
                HySDotNetResultSelectionForm csResult = Search<HySDotNetResultSelectionForm>(csRun, csSearch, "ResultDataGridView", 0);
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_INFO_NO_SEARCH_RESULT")));
                Click(csResult, "SearchSelectButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_WARNING_SELECT_RESULT")));

                // by part of the project name: the single-cell records of River A, none of them permanent
                Condition(csSearch, "DataGridView_Calc_Result", "ProjectName", "River");
                csResult = Search<HySDotNetResultSelectionForm>(csRun, csSearch, "ResultDataGridView", 2);
                DataGridView csGrid = Field<DataGridView>(csResult, "ResultDataGridView");
                Assert.Equal(new[] { "E1 name", "E2 name" }, Enumerable.Range(0, 2).Select(i => csGrid["ElementName", i].Value).OrderBy(s => s));
                Assert.All(Enumerable.Range(0, 2), i => Assert.Equal(false, csGrid["PermanentRepositoryFlag", i].Value));
                Assert.True(File.Exists(csRun.Home.Path_("temp/SearchCondition_DispFormLineGraph.xml")));

                csGrid["DisplayCheckFlag", 0].Value = true;
                csGrid["DisplayCheckFlag", 1].Value = true;
                Click(csResult, "SearchSelectButton");
                HySReportGraphForm csGraph = csRun.Form<HySReportGraphForm>(f => Lines(f).Count == 2);
                Assert.Equal(new[] { 2f, 102f }, Lines(csGraph).Select(l => l[2].Y).OrderBy(y => y));
                MethodInfo csXText = typeof(HySReportGraphForm).GetMethod("XText", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal("2026/07/01 00:50", csXText.Invoke(csGraph, new object[] { Lines(csGraph)[0][5].X }));

                // permanent: the ticked row's record becomes permanent, the other long-term
                int iE1 = csGrid["ElementName", 0].Value.Equals("E1 name") ? 0 : 1;
                csGrid["PermanentRepositoryFlag", iE1].Value = true;
                Click(csResult, "PermanentButton");
                csRun.Until(() => Period("E1") == HySStockData.PeservedPeriod.PERMANENT);
                Assert.Equal(HySStockData.PeservedPeriod.LONG_TERM, Period("E2"));
                Assert.Equal(HySStockData.PeservedPeriod.CALCULATION_RESULT, Period("E4"));
            }
        }

        [Fact]
        public void HydroHyetographJob_DrawsTheChosenRainAndFlow_AndMakesTheRainPermanent()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                Register(Result("Basin B", "R1", HySDataKindDefine.SCALOR_RAIN_FALL, 1, 4), Result("Basin B", "Q1", HySDataKindDefine.QUANTITY_OF_WATER_FLOW, 1, 4, 50));
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_HYDROHYETO);
                HySDotNetResultSelectionHydroHyetoForm csResult = Search<HySDotNetResultSelectionHydroHyetoForm>(csRun, csRun.Form<HySDotNetSearchConditionForm>(), "RainFallResultDataGridView", 1);
                DataGridView csRain = Field<DataGridView>(csResult, "RainFallResultDataGridView");
                DataGridView csFlow = Field<DataGridView>(csResult, "WaterFlowResultDataGridView");
                Assert.Equal(1, csFlow.RowCount);
                Assert.Equal(false, csRain["RainFallPermanentRepositoryFlag", 0].Value);   // a calculation result: not permanent
                Assert.True(Field<Button>(csResult, "RainFallPermanentButton").Top >= csRain.Bottom, "Permanent below the rainfall list");
                csRain["RainFallDisplayCheckFlag", 0].Value = true;
                csFlow["WaterFlowDisplayCheckFlag", 0].Value = true;
                Click(csResult, "SearchSelectButton");
                HySReportGraphForm csGraph = csRun.Form<HySReportGraphForm>(f => Lines(f).Count == 2);
                Assert.Equal(new[] { new[] { 0f, 1f, 2f, 3f }, new[] { 50f, 51f, 52f, 53f } }, Lines(csGraph).Select(l => l.Select(p => p.Y).ToArray()).OrderBy(l => l[0]));

                csRain["RainFallPermanentRepositoryFlag", 0].Value = true;
                Click(csResult, "RainFallPermanentButton");
                csRun.Until(() => Period("R1") == HySStockData.PeservedPeriod.PERMANENT);
            }
        }

        [Fact]
        public void RiverbedJob_DrawsOneLineAStepAlongTheCells()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                Register(Result("River A", "E3", HySDataKindDefine.WATER_LEVEL, 3, 4), Result("River A", "E1", HySDataKindDefine.WATER_LEVEL, 1, 4));
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_RIVERBED);
                HySDotNetResultSelectionForm csResult = Search<HySDotNetResultSelectionForm>(csRun, csRun.Form<HySDotNetSearchConditionForm>(), "ResultDataGridView", 1);
                Field<DataGridView>(csResult, "ResultDataGridView")["DisplayCheckFlag", 0].Value = true;
                Click(csResult, "SearchSelectButton");
                HySReportGraphForm csGraph = csRun.Form<HySReportGraphForm>(f => Lines(f).Count == 4);
                Assert.Equal(new[] { 2f, 12f, 22f }, Lines(csGraph)[2].Select(p => p.Y));
                Assert.Equal(new[] { 1f, 2f, 3f }, Lines(csGraph)[2].Select(p => p.X));
            }
        }

        [Fact]
        public void HQAndTableJobs_HQRowsNamedByFile_TheTableWritesTheChosenLines_EachSearchFormItsOwnConditions()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                Register(Result("River A", "E1", HySDataKindDefine.WATER_LEVEL, 1, 3), Result("River A", "E3", HySDataKindDefine.WATER_LEVEL, 2, 2, 100));
                string sHQ1 = csRun.Home.Write("data/hq1.csv", "Value,Q\n1,100\n2,300\n");
                string sHQ2 = csRun.Home.Write("data/hq2.csv", "Value,Q\n1,50\n3,500\n");
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_HQ);
                HySDotNetSearchConditionForm csSearch = csRun.Form<HySDotNetSearchConditionForm>();
                DataGridView csFiles = Field<DataGridView>(csSearch, "DataGridView_External");
                csFiles.Rows.Add(2);
                csFiles["ExternalFileName", 0].Value = sHQ1;
                csFiles["ExternalFileName", 1].Value = sHQ2;
                HySDotNetResultSelectionForm csResult = Search<HySDotNetResultSelectionForm>(csRun, csSearch, "ResultDataGridView", 2);
                DataGridView csGrid = Field<DataGridView>(csResult, "ResultDataGridView");
                Assert.Equal(new[] { "hq1.csv", "hq2.csv" }, new[] { csGrid["ElementName", 0].Value, csGrid["ElementName", 1].Value });
                csGrid["DisplayCheckFlag", 0].Value = true;
                csGrid["DisplayCheckFlag", 1].Value = true;
                Click(csResult, "SearchSelectButton");
                HySReportGraphForm csGraph = csRun.Form<HySReportGraphForm>(f => Lines(f).Count == 2);
                Assert.Equal(new[] { new PointF(100, 1), new PointF(300, 2) }, Lines(csGraph)[0]);
                Click(csResult, "CloseButton");

                // the table's search form shows none of the H-Q rows; the chosen lines go to the CSV file chosen
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_EXCEL);
                csSearch = csRun.Form<HySDotNetSearchConditionForm>(f => f != csSearch && !f.IsDisposed);
                Assert.Equal(0, Field<DataGridView>(csSearch, "DataGridView_External").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Condition(csSearch, "DataGridView_Calc_Result", "ProjectName", "River");
                csResult = Search<HySDotNetResultSelectionForm>(csRun, csSearch, "ResultDataGridView", 2);
                csGrid = Field<DataGridView>(csResult, "ResultDataGridView");
                csGrid["DisplayCheckFlag", 0].Value = true;
                csGrid["DisplayCheckFlag", 1].Value = true;
                string sTable = csRun.Home.Path_("data/table.csv");
                csRun.Answer = f => AnswerFileDialog(f, sTable);
                Click(csResult, "SearchSelectButton");
                csRun.Until(() => File.Exists(sTable));
                string[] sLines = File.ReadAllLines(sTable);
                Assert.Equal(new[] { "Time", "Scalar_m_WaterLevel 1", "Scalar_m_WaterLevel 2", "Scalar_m_WaterLevel 3" }, sLines[1].Split(','));
                Assert.Equal(new[] { "2026/07/01 00:00:00", "2026/07/01 00:10:00", "2026/07/01 00:20:00" }, sLines.Skip(2).Select(s => s.Split(',')[0]));
                // a row a time: E1's value, E3's two cells (empty after E3's last step)
                Assert.Equal(new[] { "0 100 110", "1 101 111", "2" }, sLines.Skip(2).Select(s => string.Join(" ", s.Split(',').Skip(1).Where(v => v.Length > 0).OrderBy(v => v.Length).ThenBy(v => v))));
                Assert.Empty(Application.OpenForms.OfType<HySReportGraphForm>());
            }
        }

        /// <summary>A free TCP port on the loopback.</summary>
        internal static int FreePort()
        {
            var csListener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            csListener.Start();
            int iPort = ((System.Net.IPEndPoint)csListener.LocalEndpoint).Port;
            csListener.Stop();
            return iPort;
        }

        /// <summary>Runs csJob with the GIS viewer stand-in listening on the port of the program's conf\DioVista.ini; csLines gives the lines it received.</summary>
        private static void WithGisViewer(Action<ProgramRun, Func<string[]>> csJob)
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                int iPort = FreePort();
                csRun.Home.Write("conf/DioVista.ini", "DIOVISTA_PATH=\\bin\\none.exe\nDIOVISTA_HOST=127.0.0.1\nDIOVISTA_PORT=" + iPort + "\n");
                string sRecord = csRun.Home.Path_("gis.txt");
                Process csStub = Process.Start(new ProcessStartInfo("mono", "\"" + csRun.Home.Path_("bin/GisViewerStub.exe") + "\" \"" + sRecord + "\" " + iPort)
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
                Assert.Equal("ready", csStub.StandardOutput.ReadLine());
                try
                {
                    csJob(csRun, () => File.Exists(sRecord) ? File.ReadAllLines(sRecord) : new string[0]);
                }
                finally
                {
                    HySGISDispBaseMapScreen.SendToGISViewer("QUIT");
                    csStub.WaitForExit(5000);
                }
            }
        }

        [Fact]
        public void MeshResultsJob_TheChosenMeshGoesToTheGISViewerInTheWaterLevelLegend_KmlAlsoForAMeshOfANonGISKind()
        {
            WithGisViewer((csRun, csReceived) =>
            {
                Register(Mesh("Flood C", "M1", HySDataKindDefine.FLOODING_WATER_DEPTH, HySDataKindDefine.GIS_FLOODING_WATER_DEPTH),
                    Mesh("Flood D", "M2", HySDataKindDefine.WATER_LEVEL, HySDataKindDefine.WATER_LEVEL));
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_MESH_DB);
                HySDotNetResultSelectionGISForm csResult = Search<HySDotNetResultSelectionGISForm>(csRun, csRun.Form<HySDotNetSearchConditionGISForm>(), "ResultDataGridView", 2);
                DataGridView csGrid = Field<DataGridView>(csResult, "ResultDataGridView");
                int iGIS = csGrid["ElementName", 0].Value.Equals("M1 name") ? 0 : 1;
                csGrid["DisplayCheckFlag", iGIS].Value = true;
                csGrid["DisplayCheckFlag", 1 - iGIS].Value = false;
                Click(csResult, "SearchSelectButton");
                string sKml = csRun.Home.Path_("temp/GIS2DMesh.kml");
                csRun.Until(() => csReceived().Contains("OPEN " + sKml));
                Assert.Equal("BASEMAP", csReceived()[0]);
                string sText = File.ReadAllText(sKml);
                Assert.Contains("<color>00FFD2A0</color>", sText);   // 0 m: the water level legend's, transparent
                Assert.Contains("<color>B4FF5000</color>", sText);   // 1.5 m: up to 2 m, alpha 180, blue 255, green 80, red 0
                Assert.Contains("139.1,35.1,0 139.2,35.1,0 139.2,35.2,0 139.1,35.2,0 139.1,35.1,0", sText);
                Assert.Empty(Application.OpenForms.OfType<HySReportGraphForm>());

                // Kml on the mesh kept under a kind that is no GIS kind: one KML file a step
                csGrid["DisplayCheckFlag", iGIS].Value = false;
                csGrid["DisplayCheckFlag", 1 - iGIS].Value = true;
                Directory.CreateDirectory(csRun.Home.Path_("data"));
                csRun.Answer = f => AnswerFileDialog(f, csRun.Home.Path_("data/raw.kml"));
                Click(csResult, "KMLButton");
                csRun.Until(() => File.Exists(csRun.Home.Path_("data/raw_20260701 01-00-00.kml")));
                Assert.True(File.Exists(csRun.Home.Path_("data/raw_20260701 00-00-00.kml")));
            });
        }

        [Fact]
        public void BaseMapAndResultsJob_OneMapFormForEveryMapDisp_WaterLevelLegendForTheGISKind_KmlOutAndBadFileSaySo()
        {
            WithGisViewer((csRun, csReceived) =>
            {
                string sD2gis = csRun.Home.Path_("data/level.d2gis");
                Directory.CreateDirectory(Path.GetDirectoryName(sD2gis));
                HySGeoDim2MeshSerialData csMesh = MeshData(HySDataKindDefine.GIS_WATER_LEVEL);
                HySFile csFile = new HySFile(sD2gis);
                csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                csMesh.CSVHeaderWrite(csFile);
                csMesh.SetCursorFirst();
                for (long i = 0; i < csMesh.GetCount(); i++, csMesh.MoveCursorNext())
                {
                    csMesh.CSVDataAppend(csFile, (HySGeoDim2MeshData)csMesh.GetCursorData());
                }
                csFile.Close();

                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE);
                HySGISResultDispCtlForm csCtl = csRun.Form<HySGISResultDispCtlForm>();
                csRun.Answer = f => AnswerFileDialog(f, sD2gis);
                Click(csCtl, "DispFileSelectButton");
                csRun.Until(() => Field<DataGridView>(csCtl, "DataSelectGridView").RowCount == 1);
                Handler(csCtl, "DataSelectGridView_CellContentClick", new DataGridViewCellEventArgs(0, 0));
                Click(csCtl, "MapDispButton");
                Click(csCtl, "MapDispButton");
                string sKml = csRun.Home.Path_("temp/GIS2DMesh.kml");
                csRun.Until(() => csReceived().Count(s => s == "OPEN " + sKml) == 2);
                Assert.Equal(2, Application.OpenForms.OfType<HySGISMapForm>().Count());   // the base map's and the mesh's
                Assert.Contains("<color>00FFD2A0</color>", File.ReadAllText(sKml));

                string sOut = csRun.Home.Path_("data/level.kml");
                csRun.Answer = f => AnswerFileDialog(f, sOut);
                Click(csCtl, "KMLOutButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_INFO_COMPLETE_OUTPUT_KML_FILE")));
                Assert.Contains("<color>B4FF5000</color>", File.ReadAllText(sOut));

                string sBad = csRun.Home.Write("data/bad.d2gis", "not a mesh\n1,2\n");
                csRun.Answer = f => AnswerFileDialog(f, sBad);
                Click(csCtl, "DispFileSelectButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_ERR_KML_PROCESSING")));

                int iBaseMaps = csReceived().Count(s => s == "BASEMAP");
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE_V1_0_0);
                csRun.Until(() => csReceived().Count(s => s == "BASEMAP") == iBaseMaps + 1);
                Assert.Equal(2, Application.OpenForms.OfType<HySGISMapForm>().Count());
            });
        }
    }
}
