using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.BusiProc;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The monitor window of a calculation (HySMoniterScreen with HySDotNetMoniterForm, made by the display factories).</summary>
    [Collection("home")]
    public class HySMonitorTests
    {
        /// <summary>Display data of element E1 as the display business procedure keeps it: one line graph of 3 cells, water level [m].</summary>
        private static HySDataContainer MonitorData(out HySTimeSeriesD1CellArrayData csSeries)
        {
            HySDataContainer csContainer = new HySDataContainer(new HySID("Prj"));
            HySDispBusiProcedureCtlInfo csCtlInfo = new HySDispBusiProcedureCtlInfo(HySDefine.DISP_FORM_MONITER);
            csContainer.SetData(HySDispDefine.DISPCTL_INFO_KEYS, csCtlInfo);
            HySDispInstanceCommon csInstance = new HySDispInstanceCommon(1);
            HySDataLinkedList csList = csInstance.GetDataLinkedListArray()[0];
            csList.AddLast(HySMoniterScreen.LINE_GRAPH_D1_CELL_SERIAL);
            HySDataCharacteristicInCell csChara = new HySDataCharacteristicInCell(1);
            csChara.SetDataKind(0, "Water level", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
            csList.AddLast(csChara);
            csList.AddLast(new HySString("3"));
            csSeries = new HySTimeSeriesD1CellArrayData(3, 1);
            csList.AddLast(csSeries);
            csCtlInfo.SetPeculiarDataList(new HySObjectKind("E1"), csInstance);
            return csContainer;
        }

        /// <summary>One calculation step: cell i holds 100 i + t / 60 at t seconds.</summary>
        private static void Step(HySTimeSeriesD1CellArrayData csSeries, double dTime)
        {
            HySD1CellArrayData csRec = (HySD1CellArrayData)csSeries.CreateNewRecord();
            csRec.SetTime(new HySTime(dTime));
            for (long i = 0; i < 3; i++) csRec.GetCell(i).m_dData[0] = 100 * i + dTime / 60;
            csSeries.AddData(csRec);
        }

        /// <summary>Hands the viewer its events and runs the forms until bDone holds (about 10 s at most).</summary>
        private static void Pump(HySDotNetViewer csViewer, Func<bool> bDone)
        {
            for (int i = 0; i < 200 && !bDone(); i++)
            {
                csViewer.EventWatch();
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(bDone());
        }

        private static void Send(HySDotNetViewer csViewer, long lEventNo, long lSubEventNo, HySDataRoot csData)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, lEventNo, lSubEventNo);
            csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetSuppID(new HySID("P1"));
            csEvent.SetData(csData);
            Assert.True(csViewer.PutEvent(csEvent));
        }

        /// <summary>
        /// Project P1 as opened in the model editor: a source (value = time x 2, a model of the test
        /// library) sends to a line graph monitor (any value, 0 s to 180 s, 60 s step).
        /// </summary>
        private static HySSimulationDataContainer Project(out McStructElement csGraph)
        {
            McStructInfo csStruct = new McStructInfo();
            McStructElement csSource = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
            McCellModelPropertyInfo csProp = new McCellModelPropertyInfo(new HySID("Test.ModelLibrary"), new HySObjectKind("Source"));
            csProp.SetInfo("FACTOR", 2.0);
            csSource.SetModelInfo(new McModelInfo((HySID)csSource.GetID(), csProp, null));
            csGraph = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
            McPropertyInfoRoot csGraphProp = new McSystemModelFactory().CreateModelPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McModelLibraryDefine.MODEL_SCREEN_OUT_LINES);
            csGraph.SetModelInfo(new McModelInfo((HySID)csGraph.GetID(), csGraphProp, null));
            McStructConnection csCon = csStruct.AddInternalConnection(new HySID(""), csSource.GetID(), null, csGraph.GetID(), null);
            McCellArrayTranInfoPropertyInfo csTran = new McCellArrayTranInfoPropertyInfo(new HySID("Test.ModelLibrary"), McTranInfoDefine.SINGLE_CELL_SERIAL);
            csTran.SetMaxRecordDataNum(10);
            McTranInfoPattern csSend = new McTranInfoPattern(new HySID("V"), McTranInfoDefine.SINGLE_CELL_SERIAL, "value");
            csSend.SetCellDataCharacteristic(csSend.CreateCellDataCharacteristic(1));
            csTran.SetSendTranInfoPattern(csSend);
            // the graph's receive pattern of any value, here a water level [m]
            McTranInfoPattern csReceive = new McTranInfoPattern(HySMoniterScreen.LINE_GRAPH_SINGLE_CELL_ANY, McTranInfoDefine.SINGLE_CELL_SERIAL, "value");
            HySDataCharacteristicInCell csChara = csReceive.CreateCellDataCharacteristic(1);
            csChara.SetDataKind(0, "Water level", HySDataCharacteristicInCell.DATA_KIND.VIKIND_STAGE, "m");
            csReceive.SetCellDataCharacteristic(csChara);
            csTran.SetReceiveTranInfoPattern(csReceive);
            csCon.SetTranInfoPropertyInfo(csTran, null);
            McProjectInfData csInf = new McProjectInfData(new HySID("P1"), McDefine.SIMULATOR_KIND);
            csInf.SetProjectGroupName(new HySString("G1"));
            csInf.SetProjectName(new HySString("P1"));
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetID(new HySID("P1"));
            csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csStruct);
            csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
            csContainer.SetData(McDefine.HYM_DATA_SIMULATION_INFO, new McSimulationStatus());
            csContainer.SetStartTime(new HySTime(0));
            csContainer.SetGoalTime(new HySTime(180));
            return csContainer;
        }

        /// <summary>
        /// From the model editor: a double click on a graph monitor element of the opened project
        /// asks for its monitor window (the display business procedure gives the project's monitor
        /// screen its display container, and the window of the element opens); the simulator's
        /// run of the project then fills the window (the monitor model puts its records into the
        /// element's display data; the editor's start notice sets the window drawing), its table
        /// shows each record under the receive pattern's "label [unit]", and the end notice stops
        /// its redrawing.
        /// </summary>
        [Fact]
        public void MonitorWindow_OpenedFromTheEditorFollowsTheRun()
        {
            using (TestHome csHome = new TestHome("HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"
                + "BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n"))
            {
                string sBin = Path.GetDirectoryName(typeof(HySMonitorTests).Assembly.Location);
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                File.Copy(Path.Combine(sBin, "TestModelLibrary.dll"), csHome.Path_("ModelLibrary/TestModelLibrary.dll"));
                csHome.Write("conf/libs.txt", "TestModelLibrary.dll\n");
                File.Copy(Path.Combine(sBin, "..", "..", "conf", "MiteTroMenu.xml"), csHome.Path_("conf/menu.xml"));
                csHome.Write("conf/di.xml", "<components>" + string.Concat(new[] { typeof(HySDotNetViewerFactory), typeof(HySCommonDispBusiProcedureFactory),
                    typeof(HySDispScreenFactory), typeof(HySDispViewFormFactory), typeof(McDotNetViewerJobFactory), typeof(McDotNetScreenFactory),
                    typeof(McFigureUnityFactory), typeof(McBusiProcedureFactory), typeof(McSimulatorFactory) }.Select(Component)) + "</components>");
                Directory.CreateDirectory(csHome.Path_("temp"));
                TestController csCtl = new TestController();
                csCtl.SetSystemController(csCtl);
                csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
                Assert.True(csCtl.Initialize());
                Assert.True(csCtl.WakeUp());
                HySDotNetViewer csViewer = csCtl.Viewer;
                try
                {
                    McStructElement csGraph;
                    Send(csViewer, HySEventObject.CMND_NEW_SIMULATOR_CREATE, McDefine.BELVOLOR_FILE_OPEN, Project(out csGraph));
                    McDotNetViewerJob csJob = (McDotNetViewerJob)csViewer.GetViewerJob(McDefine.SIMULATOR_KIND.GetString());
                    McDotNetModelCtlForm csEditor = null;
                    Pump(csViewer, () => csJob.GetScreen(new HySString("P1")) != null
                        && (csEditor = Field<McDotNetModelCtlForm>(csJob.GetScreen(new HySString("P1")), "m_csModelCtlForm")).GetGraphicsManager().GetElementList().Count == 2);
                    Assert.True(csEditor.LineGraphScreenDisp(csEditor.GetGraphicsManager().GetElementList().First(e => e.GetID().ToString() == csGraph.GetID().ToString())));
                    HySDotNetMoniterForm csForm = null;
                    Pump(csViewer, () => (csForm = Application.OpenForms.OfType<HySDotNetMoniterForm>().FirstOrDefault()) != null);
                    Assert.EndsWith(" " + csGraph.GetID(), csForm.Text);
                    Field<Button>(csForm, "TableChange").PerformClick();

                    Send(csViewer, HySEventObject.CMND_MODEL_CONSTRUCTION, 0, null);
                    Send(csViewer, HySEventObject.CMND_START_SIMULATION, 0, null);
                    DataGridView csTable = Field<DataGridView>(csForm, "LineTableDataGridView");
                    System.Windows.Forms.Timer csTimer = Field<System.Windows.Forms.Timer>(csForm, "DspTimer");
                    Pump(csViewer, () => csTable.RowCount == 3 && csTable.ColumnCount == 2 && !csTimer.Enabled);
                    Assert.Equal("Water level [m]", csTable.Columns[1].HeaderText);
                    Assert.Equal("1970/01/01 00:02:00", csTable[0, 2].Value);
                    Assert.Equal("240", csTable[1, 2].Value);
                }
                finally
                {
                    foreach (Form csForm in Application.OpenForms.Cast<Form>().ToArray()) csForm.Dispose();
                    csViewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>
        /// Fixing the left maximum keeps it above the minimum in use: with a minimum of 1000 and a
        /// maximum box of 500 the box becomes 1001, and the axis runs from 1000 to 1001.
        /// </summary>
        [Fact]
        public void MonitorWindow_FixedMaximumStaysAboveTheMinimum()
        {
            HySTimeSeriesD1CellArrayData csSeries;
            HySDataContainer csData = MonitorData(out csSeries);
            Step(csSeries, 0);
            Step(csSeries, 150000);
            using (HySDotNetMoniterForm csForm = new HySDotNetMoniterForm())
            {
                csForm.SetID(new HySID("E1"));
                csForm.SetDispResultData(csData);
                csForm.Initialize();
                csForm.Show();
                Application.DoEvents();
                HySDotNetDrawMonitor csDraw = Field<HySDotNetDrawMonitor>(csForm, "m_csDrawMonitor");
                Assert.Equal(2500, csDraw.GetLeftSetMax());

                Field<NumericUpDown>(csForm, "YLeftMinScaleNumericUpDown").Value = 1000;
                NumericUpDown csMax = Field<NumericUpDown>(csForm, "YLeftScaleNumericUpDown");
                csMax.Value = 500;
                Field<CheckBox>(csForm, "YLeftScaleCheckBox").Checked = true;
                Assert.Equal(1001m, csMax.Value);
                Assert.Equal(1000, csDraw.GetLeftSetMin());
                Assert.Equal(1001, csDraw.GetLeftSetMax());
            }
        }
    }
}
