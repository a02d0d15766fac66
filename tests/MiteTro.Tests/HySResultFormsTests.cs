using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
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
    /// The Report and GIS jobs from MiteTroMain's menus, on the results of networks drawn in the
    /// model editor and run from it (Project > Build model, Start calculation) into the
    /// calculation result DB output and the GIS mesh file output.
    /// </summary>
    [Collection("home")]
    public class HySResultFormsTests
    {
        /// <summary>the first record of the CSV input: the next whole minute, in the period of a new project (from now on)</summary>
        private static DateTime DAY;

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

        /// <summary>
        /// Project > New (group River, project river) with the input file River\InputFile.csv (the
        /// CSV input's default): a record every 10 minutes from DAY, series A = i + 1, B = 10 (i + 1).
        /// </summary>
        private static McDotNetModelCtlForm River(ProgramRun csRun)
        {
            DAY = DateTime.Now.Date.AddMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes) + 1);
            csRun.Home.Write("Data/River/InputFile.csv", "HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, A, B\n"
                + string.Concat(Enumerable.Range(0, 5).Select(i => DAY.AddMinutes(10 * i).ToString("yyyy/MM/dd HH:mm:ss") + "," + (i + 1) + "," + 10 * (i + 1) + "\n")));
            return EditorTests.NewProject(csRun, "River", "river");
        }

        /// <summary>Places each model (kind, point) with the library screen, then releases the library.</summary>
        private static void Place(ProgramRun csRun, McDotNetModelCtlForm csForm, params object[] csKindsAndPoints)
        {
            for (int i = 0; i < csKindsAndPoints.Length; i += 2)
            {
                EditorTests.Place(csRun, csForm, csKindsAndPoints[i].ToString(), (Point)csKindsAndPoints[i + 1]);
            }
            EditorTests.Release(csRun, csForm);
        }

        /// <summary>
        /// Connects pFrom to pTo (Shift+drag) and gives the line the transfer data kind csKind (the
        /// line clicked, the kind Set on the library screen's Transfer data tab); on its transfer
        /// data screen (a double click on the line) the sender's pattern, the receiver's when it
        /// has one, the text boxes (name, value pairs) and OK.
        /// </summary>
        private static void Link(ProgramRun csRun, McDotNetModelCtlForm csForm, Point pFrom, Point pTo, HySObjectKind csKind, params string[] sBoxes)
        {
            EditorTests.Connect(csForm, pFrom, pTo);
            Point pLine = new Point((pFrom.X + pTo.X) / 2, (pFrom.Y + pTo.Y) / 2);
            EditorTests.Click(csForm, pLine);
            McGraphicsElement csLine = csForm.GetGraphicsManager().GetSelectionList()[0];
            EditorTests.SetOnLibraryScreen(csRun, csKind.ToString());
            csRun.Until(() => csLine.GetViewerConnect().GetTranInfoPropertyInfo() != null);
            bool bFilled = false;
            Func<Form, bool> csFill = f =>
            {
                foreach (string sBox in new[] { "UpperModelPattern", "LowerModelPattern", "MeshKind" })
                {
                    ComboBox csBox = f.Controls.Find(sBox, true).FirstOrDefault() as ComboBox;
                    // a pattern list starts with the blank choice
                    int iItem = (csBox == null) ? -1 : sBox.EndsWith("Pattern") ? Math.Min(1, csBox.Items.Count - 1) : csBox.Items.Cast<object>().ToList().FindIndex(o => o.ToString().Length > 0);
                    if (iItem >= 0)
                    {
                        csBox.SelectedIndex = iItem;
                    }
                }
                for (int i = 0; i < sBoxes.Length; i += 2)
                {
                    Field<TextBox>(f, sBoxes[i]).Text = sBoxes[i + 1];
                }
                Click(f, "ParaSet");
                return bFilled = true;
            };
            // the geographic mesh's screen is modal, the cell array's not
            Func<Form, bool> csOurs = f => f.Text.EndsWith(csLine.GetID().ToString());
            // (answered once its send patterns are listed)
            DateTime csShown = DateTime.MaxValue;
            csRun.Answer = f => csOurs(f) && (Field<ComboBox>(f, "UpperModelPattern").Items.Count == 0 || bFilled
                || (csShown = (csShown == DateTime.MaxValue) ? DateTime.Now : csShown) > DateTime.Now.AddSeconds(-1) || csFill(f));
            EditorTests.Mouse(csForm, "MouseDoubleClick", pLine, MouseButtons.Left, 2);
            csRun.Until(() => bFilled || Application.OpenForms.OfType<McDotNetTranInfoCellPropertyForm>().Any(f => csOurs(f) && Field<ComboBox>(f, "UpperModelPattern").Items.Count > 0));
            if (!bFilled)
            {
                // the screen gives the shown form its line's settings first
                DateTime csSettled = DateTime.Now.AddSeconds(1);
                csRun.Until(() => DateTime.Now > csSettled);
                csFill(Application.OpenForms.OfType<McDotNetTranInfoCellPropertyForm>().First(csOurs));
            }
            csRun.Answer = f => false;
            csRun.Until(() => !Application.OpenForms.Cast<Form>().Any(csOurs));
            // the screen sets the chosen patterns on the line through the model screen
            csRun.Until(() => ((McCellArrayTranInfoPropertyInfo)csLine.GetViewerConnect().GetTranInfoPropertyInfo()).GetUpperConnectionPatternID().ToString() != "");
        }

        /// <summary>
        /// The property screen of the cell model at p (a double click): on its detail form (modal)
        /// the text boxes named or the rows keyed by the (name, value) pairs are set; Set, OK.
        /// </summary>
        private static void CellModel(ProgramRun csRun, McDotNetModelCtlForm csForm, Point p, params string[] sValues)
        {
            csRun.Answer = f =>
            {
                if (!f.GetType().Name.EndsWith("DetailForm"))
                {
                    return false;
                }
                DataGridView csGrid = f.Controls.Find("ModelPropertyDataGridView", true).FirstOrDefault() as DataGridView;
                for (int i = 0; i < sValues.Length; i += 2)
                {
                    if (csGrid == null)
                    {
                        Field<TextBox>(f, sValues[i]).Text = sValues[i + 1];
                    }
                    else
                    {
                        csGrid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == sValues[i]).Cells[1].Value = sValues[i + 1];
                    }
                }
                Click(f, "ParaSet");
                return true;
            };
            EditorTests.Mouse(csForm, "MouseDoubleClick", p, MouseButtons.Left, 2);
            McDotNetModelCellPropertyForm csProperty = csRun.Form<McDotNetModelCellPropertyForm>(f => !f.IsDisposed);
            Click(csProperty, "DetailSet");
            Click(csProperty, "ParaSet");
            csRun.Answer = f => false;
        }

        /// <summary>The property screen of the result DB output at p: its name, every step kept (thinning interval 0), OK.</summary>
        private static void DBOutput(ProgramRun csRun, McDotNetModelCtlForm csForm, Point p, string sName)
        {
            EditorTests.Mouse(csForm, "MouseDoubleClick", p, MouseButtons.Left, 2);
            McDotNetModelPropertyForm csProperty = csRun.Form<McDotNetModelPropertyForm>(f => !f.IsDisposed);
            Field<TextBox>(csProperty, "ModelName").Text = sName;
            Field<DataGridView>(csProperty, "ModelPropertyDataGridView").Rows.Cast<DataGridViewRow>()
                .Single(r => (string)r.Cells[2].Value == McCalResultDBAccessOut.MODEL_DBACCESS_OUT_THIN_OUT_SIZE_KEY).Cells[1].Value = "0";
            Click(csProperty, "ParaSet");
        }

        /// <summary>Project > Build model, then Start calculation, until the calculation is complete.</summary>
        private static void Run(ProgramRun csRun, McDotNetModelCtlForm csForm)
        {
            ToolStripStatusLabel csStatus = Field<ToolStripStatusLabel>(csRun.Viewer.GetMainForm(), "m_csStatusLabel");
            Func<string, string> csShown = sText => csStatus.Text == sText ? sText : csStatus.Text + " | " + string.Join(" | ", Field<ListBox>(csForm, "m_csLogList").Items.Cast<object>());
            csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
            csRun.Until(() => csStatus.Text.StartsWith("river:Model"));
            Assert.True(csStatus.Text == "river:Model built", csShown("river:Model built"));
            csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
            csRun.Until(() => csStatus.Text.StartsWith("river:Calculation") && !csStatus.Text.EndsWith("running"), 30);
            Assert.True(csStatus.Text == "river:Calculation complete", csShown("river:Calculation complete"));
        }

        /// <summary>The records of the result DB output named sElement, oldest chunk first (whole, with their data).</summary>
        private static HySStockData[] Records(string sElement)
        {
            HySQueryCtlData csQuery = new HySQueryCtlData();
            csQuery.SetQueryEntryData(new HySQueryEntryData(HySCalResultDataQueryFieldNames.ELEMENT_NAME, typeof(HySString), HySQueryCompareMode.EQUALS, new HySString(sElement)));
            HySStockDataList csList;
            Assert.True(new HySCalResultDataDBA().SearchList(csQuery, out csList));
            return Enumerable.Range(0, (int)csList.GetCount()).Select(i =>
            {
                HySStockData csData;
                Assert.True(new HySCalResultDataDBA().GetData(((HySStockData)csList.GetData(i)).GetID(), out csData));
                return csData;
            }).OrderBy(d => { long l = 0; return ((HySLong)d.GetKeyInfo(ref l).GetObject(HySCalResultDataQueryFieldNames.CALC_RESULT_SEQNO)).m_lValue; }).ToArray();
        }

        /// <summary>The preserved period of the (first) record of sElement.</summary>
        private static HySStockData.PeservedPeriod Period(string sElement)
        {
            return Records(sElement)[0].GetPeservedPeriod();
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

        private static readonly string CSV_IN = BelvolorStandardModelDefine.CSV_FILE_IN_KIND.ToString(), DB_OUT = McModelLibraryDefine.HYM_MODEL_CALRESULT_DBA_OUT.ToString();
        private static readonly Point P1 = new Point(100, 100), P2 = new Point(400, 100), P3 = new Point(100, 250), P4 = new Point(400, 250);

        /// <summary>The rows of the result list of a search form once it shows at least iRows.</summary>
        private static DataGridView Found(ProgramRun csRun, string sGrid, int iRows)
        {
            return Field<DataGridView>(csRun.Form<Form>(f => f.Visible && f.Controls.Find(sGrid, true).Any(g => ((DataGridView)g).RowCount >= iRows)), sGrid);
        }

        private static int Row(DataGridView csGrid, string sColumn, string sValue)
        {
            return csGrid.Rows.Cast<DataGridViewRow>().Single(r => sValue.Equals(r.Cells[sColumn].Value)).Index;
        }

        /// <summary>
        /// A CSV input (one series) into a result DB output "A", run from the editor, registers its
        /// record under &lt;home&gt;\CalResultData\&lt;data kind&gt;_&lt;element ID&gt;\. Report > Line graph:
        /// conditions that match nothing say so, part of the project's name finds the run's
        /// record, which is drawn over its dates, and its permanent tick makes it permanent.
        /// </summary>
        [Fact]
        public void RunRegistersItsResults_LineGraphDrawsThem_PermanentKeepsOne()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = River(csRun);
                Place(csRun, csForm, CSV_IN, P1, DB_OUT, P2);
                Link(csRun, csForm, P1, P2, McTranInfoDefine.D1_CELL_SERIAL, "Dimensional1", "1");
                DBOutput(csRun, csForm, P2, "A");
                Run(csRun, csForm);
                string sA = csForm.GetStructInfo().GetElementByUserName(new HySString("A")).GetID().ToString();
                Assert.True(File.Exists(csRun.Home.Path_("CalResultData/Scalar_Any_" + sA + "/CalResultData.mng")));
                Assert.Single(Records("A"));

                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_LINEGRAPH);
                HySDotNetSearchConditionForm csSearch = csRun.Form<HySDotNetSearchConditionForm>();
                Button csSelect = Field<Button>(csSearch, "SearchSelectButton");
                Assert.True(csSearch.ClientRectangle.Contains(csSearch.RectangleToClient(csSelect.RectangleToScreen(csSelect.ClientRectangle))), "Search select in sight at the opening size");
                Condition(csSearch, "DataGridView_Calc_Result", "ProjectName", "lake");
                Click(csSearch, "SearchSelectButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_INFO_NO_SEARCH_RESULT")));
                Condition(csSearch, "DataGridView_Calc_Result", "ProjectName", "riv");
                Click(csSearch, "SearchSelectButton");
                DataGridView csGrid = Found(csRun, "ResultDataGridView", 1);
                int iA = Row(csGrid, "ElementName", "A");
                Assert.Equal(false, csGrid["PermanentRepositoryFlag", iA].Value);
                Click(csGrid.FindForm(), "SearchSelectButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_WARNING_SELECT_RESULT")));   // nothing ticked yet
                csGrid["DisplayCheckFlag", iA].Value = true;
                Click(csGrid.FindForm(), "SearchSelectButton");
                HySReportGraphForm csGraph = csRun.Form<HySReportGraphForm>(f => Lines(f).Count == 1);
                Assert.Equal(new[] { 1f, 2f, 3f, 4f, 5f }, Lines(csGraph)[0].Select(p => p.Y));
                MethodInfo csXText = typeof(HySReportGraphForm).GetMethod("XText", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal(DAY.AddMinutes(40).ToString("yyyy/MM/dd HH:mm"), csXText.Invoke(csGraph, new object[] { Lines(csGraph)[0][4].X }));
                csGrid["PermanentRepositoryFlag", iA].Value = true;
                Click(csGrid.FindForm(), "PermanentButton");
                csRun.Until(() => Period("A") == HySStockData.PeservedPeriod.PERMANENT);
            }
        }

        /// <summary>
        /// No model of the libraries sends a rainfall series a run could register, so the rainfall
        /// and flow records are registered here as the result DB output registers a run's.
        /// </summary>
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
                csRun.Until(() => Period("R1 name") == HySStockData.PeservedPeriod.PERMANENT);
            }
        }

        /// <summary>
        /// A CSV input of two series into a result DB output, run from the editor. Report >
        /// Riverbed shape draws a line a step along its two cells; Report > H-Q graph takes H-Q
        /// files only (no model makes them), named by file (one without a Time/Value header among the
        /// ticked: a message, no graph); Report > Table (CSV) (its search form
        /// without the H-Q rows) writes the record's series to the file chosen.
        /// </summary>
        [Fact]
        public void RiverbedHQAndTableJobs_OnATwoSeriesRun()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = River(csRun);
                Place(csRun, csForm, CSV_IN, P1, DB_OUT, P2);
                CellModel(csRun, csForm, P1, "Dim1_TextBox", "2");
                Link(csRun, csForm, P1, P2, McTranInfoDefine.D1_CELL_SERIAL, "Dimensional1", "2");
                DBOutput(csRun, csForm, P2, "both");
                Run(csRun, csForm);

                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_RIVERBED);
                HySDotNetSearchConditionForm csSearch = csRun.Form<HySDotNetSearchConditionForm>();
                Click(csSearch, "SearchSelectButton");
                DataGridView csGrid = Found(csRun, "ResultDataGridView", 1);
                csGrid["DisplayCheckFlag", 0].Value = true;
                Click(csGrid.FindForm(), "SearchSelectButton");
                HySReportGraphForm csGraph = csRun.Form<HySReportGraphForm>(f => Lines(f).Count == 5);
                Assert.Equal(new[] { new PointF(1, 3), new PointF(2, 30) }, Lines(csGraph)[2]);
                Click(csGrid.FindForm(), "CloseButton");

                string sHQ1 = csRun.Home.Write("data/hq1.csv", "Value,Q\n0.5,100\n2,300\n");
                string sHQ2 = csRun.Home.Write("data/hq2.csv", "Value,Q\n1,50\n3,500\n");
                string sHQ3 = csRun.Home.Write("data/hq3.csv", "Level,Q\n1,50\n");
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_HQ);
                csSearch = csRun.Form<HySDotNetSearchConditionForm>(f => f != csSearch && f.Visible);
                DataGridView csFiles = Field<DataGridView>(csSearch, "DataGridView_External");
                csFiles.Rows.Add(3);
                csFiles["ExternalFileName", 0].Value = sHQ1;
                csFiles["ExternalFileName", 1].Value = sHQ2;
                csFiles["ExternalFileName", 2].Value = sHQ3;
                Click(csSearch, "SearchSelectButton");
                csGrid = Found(csRun, "ResultDataGridView", 3);
                Assert.Equal(new[] { "hq1.csv", "hq2.csv" }, new[] { csGrid["ElementName", 0].Value, csGrid["ElementName", 1].Value });
                // a file without a Time/Value header among the ticked: a message, no graph window
                csGrid["DisplayCheckFlag", 0].Value = true;
                csGrid["DisplayCheckFlag", 2].Value = true;
                Click(csGrid.FindForm(), "SearchSelectButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_ERR_READ_RESULT")));
                Assert.DoesNotContain(Application.OpenForms.OfType<HySReportGraphForm>(), f => f.Text == HySDefine.DISP_FORM_HQ_GRAPH.ToString());
                csGrid["DisplayCheckFlag", 2].Value = false;
                csGrid["DisplayCheckFlag", 1].Value = true;
                Click(csGrid.FindForm(), "SearchSelectButton");
                csGraph = csRun.Form<HySReportGraphForm>(f => f.Visible && Lines(f).Count == 2);
                Assert.Equal(new[] { new PointF(100, 0.5f), new PointF(300, 2) }, Lines(csGraph)[0]);
                Click(csGrid.FindForm(), "CloseButton");

                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_EXCEL);
                csSearch = csRun.Form<HySDotNetSearchConditionForm>(f => f != csSearch && !f.IsDisposed && f.Visible);
                Assert.Equal(0, Field<DataGridView>(csSearch, "DataGridView_External").Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Condition(csSearch, "DataGridView_Calc_Result", "ProjectName", "river");
                Click(csSearch, "SearchSelectButton");
                csGrid = Found(csRun, "ResultDataGridView", 1);
                csGrid["DisplayCheckFlag", 0].Value = true;
                string sTable = csRun.Home.Path_("data/table.csv");
                csRun.Answer = f => AnswerFileDialog(f, sTable);
                Click(csGrid.FindForm(), "SearchSelectButton");
                csRun.Until(() => File.Exists(sTable));
                Assert.Equal(new[] { "Time,Scalar_Any 1,Scalar_Any 2" }.Concat(Enumerable.Range(0, 5).Select(i => DAY.AddMinutes(10 * i).ToString("yyyy/MM/dd HH:mm:ss") + "," + (i + 1) + "," + 10 * (i + 1))),
                    File.ReadAllLines(sTable).Skip(1));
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

        /// <summary>
        /// The developer sample's 2-D GIS test data generator (a mesh of 3 x 2 cells: flow, water
        /// level 0.1 (x + y), rainfall) into a result DB output "mesh" and into the standard
        /// library's GIS mesh file output (River\OutputFile.d2gis, a row an hour), run from the
        /// editor, with the GIS viewer stand-in listening. GIS > 2-D mesh results: the run's
        /// water level goes to the GIS viewer in the water level legend (0 transparent, up to
        /// 0.5 m light blue), Kml writes a file a step of its flow. GIS > Base map and results: the
        /// run's file, its water level drawn the same, Kmlout writes it, a malformed file says so;
        /// every Map disp to one map form. GIS > Base map asks for the base map. After a second run,
        /// ticking its row in 2-D mesh results shows its three kinds below, each drawn.
        /// </summary>
        [Fact]
        public void GISJobs_OnTheMeshOfARun()
        {
            WithGisViewer((csRun, csReceived) =>
            {
                McDotNetModelCtlForm csForm = River(csRun);
                Place(csRun, csForm, McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND, P1, DB_OUT, P2, BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND, P4);
                Link(csRun, csForm, P1, P2, McTranInfoDefine.D2_GIS_MESH_SERIAL, "Latitude", "2", "Longitude", "3");
                Link(csRun, csForm, P1, P4, McTranInfoDefine.D2_GIS_MESH_SERIAL, "Latitude", "2", "Longitude", "3");
                CellModel(csRun, csForm, P1, "m_lLatDim", "2", "m_lLonDim", "3");
                DBOutput(csRun, csForm, P2, "mesh");
                Run(csRun, csForm);
                Assert.Equal(3, Records("mesh").Length);

                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_MESH_DB);
                Click(csRun.Form<HySDotNetSearchConditionGISForm>(), "SearchSelectButton");
                DataGridView csGrid = Found(csRun, "ResultDataGridView", 3);
                Form csResult = csGrid.FindForm();
                int iLevel = Row(csGrid, "DataKind", HySDataKindDefine.NAME_WATER_LEVEL.ToString());
                int iFlow = Row(csGrid, "DataKind", HySDataKindDefine.NAME_QUANTITY_OF_WATER_FLOW.ToString());
                foreach (DataGridViewRow csRow in csGrid.Rows)
                {
                    csRow.Cells["DisplayCheckFlag"].Value = csRow.Index == iLevel;
                }
                Click(csResult, "SearchSelectButton");
                string sKml = csRun.Home.Path_("temp/GIS2DMesh.kml");
                csRun.Until(() => csReceived().Contains("OPEN " + sKml));
                Assert.Equal("BASEMAP", csReceived()[0]);
                string sText = File.ReadAllText(sKml);
                Assert.Contains("<color>00FFD2A0</color>", sText);   // 0 m: transparent
                Assert.Contains("<color>B4FFD2A0</color>", sText);   // 0.1 to 0.3 m: up to 0.5 m, alpha 180, blue 255, green 210, red 160
                Assert.Contains("137.98,35.5,0 138.02,35.5,0 138.02,35.555,0 137.98,35.555,0 137.98,35.5,0", sText);   // cell (1, 1)
                Assert.DoesNotContain("<color>A0", sText);   // no colour of the legend of any value

                csGrid["DisplayCheckFlag", iLevel].Value = false;
                csGrid["DisplayCheckFlag", iFlow].Value = true;
                Directory.CreateDirectory(csRun.Home.Path_("data"));
                csRun.Answer = f => AnswerFileDialog(f, csRun.Home.Path_("data/flow.kml"));
                Click(csResult, "KMLButton");
                csRun.Until(() => Directory.GetFiles(csRun.Home.Path_("data"), "flow_*.kml").Length == 73);   // six hours of 300 s steps and the start

                string sD2gis = csRun.Home.Path_("Data/River/OutputFile.d2gis");
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE);
                HySGISResultDispCtlForm csCtl = csRun.Form<HySGISResultDispCtlForm>();
                csRun.Answer = f => AnswerFileDialog(f, sD2gis);
                Click(csCtl, "DispFileSelectButton");
                csRun.Until(() => Field<DataGridView>(csCtl, "DataSelectGridView").RowCount == 3);
                Handler(csCtl, "DataSelectGridView_CellContentClick", new DataGridViewCellEventArgs(0, 1));
                File.Delete(sKml);
                int iMaps = Application.OpenForms.OfType<HySGISMapForm>().Count();
                Click(csCtl, "MapDispButton");
                Click(csCtl, "MapDispButton");
                csRun.Until(() => csReceived().Count(s => s == "OPEN " + sKml) == 3);
                Assert.Equal(iMaps + 1, Application.OpenForms.OfType<HySGISMapForm>().Count());   // one map form for both
                Assert.Contains("<color>B4FFD2A0</color>", File.ReadAllText(sKml));

                string sOut = csRun.Home.Path_("data/level.kml");
                csRun.Answer = f => AnswerFileDialog(f, sOut);
                Click(csCtl, "KMLOutButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_INFO_COMPLETE_OUTPUT_KML_FILE")));
                Assert.Equal(7, File.ReadAllText(sOut).Split(new[] { "<Folder>" }, StringSplitOptions.None).Length - 1);   // an hour a row

                string sBad = csRun.Home.Write("data/bad.d2gis", "not a mesh\n1,2\n");
                csRun.Answer = f => AnswerFileDialog(f, sBad);
                Click(csCtl, "DispFileSelectButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_ERR_KML_PROCESSING")));

                int iBaseMaps = csReceived().Count(s => s == "BASEMAP");
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_BASE_V1_0_0);
                csRun.Until(() => csReceived().Count(s => s == "BASEMAP") == iBaseMaps + 1);

                string sLot = (string)csGrid["LotID", iLevel].Value;
                Run(csRun, csForm);
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_DISP_GIS_MESH_DB);
                Click(csRun.Form<HySDotNetSearchConditionGISForm>(f => f.Visible), "SearchSelectButton");
                csGrid = Found(csRun, "ResultDataGridView", 6);
                Handler(csGrid.FindForm(), "ResultDataGridView_CellContentClick", new DataGridViewCellEventArgs(0, csGrid.Rows.Cast<DataGridViewRow>().First(r => r.Visible && !sLot.Equals(r.Cells["LotID"].Value)).Index));
                DataGridView csKinds = Field<DataGridView>(csGrid.FindForm(), "ClonResultDataGridView");
                Assert.Equal(3, Enumerable.Range(0, csKinds.RowCount).Count(j => csKinds.Rows[j].Visible && csKinds.GetRowDisplayRectangle(j, false).Height > 0));
            });
        }

        /// <summary>
        /// Report > Line graph: a comma typed in a text condition (the subject) leaves the
        /// condition's fields in place, so the search runs and the conditions are kept.
        /// </summary>
        [Fact]
        public void LineGraphSearch_TakesACommaInATextCondition()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                Register(Result("Basin B", "Q1", HySDataKindDefine.QUANTITY_OF_WATER_FLOW, 1, 4));
                csRun.Menu(HySDotNetViewerDefine.SYSTEM_TOOL_REPORT_LINEGRAPH);
                HySDotNetSearchConditionForm csSearch = csRun.Form<HySDotNetSearchConditionForm>();
                Condition(csSearch, "DataGridView_Calc_Result", "Subject", "flood, north");
                Click(csSearch, "SearchSelectButton");
                csRun.Until(() => csRun.Messages.Contains(Text("HYS_MSG_INFO_NO_SEARCH_RESULT")));
            }
        }
    }
}
