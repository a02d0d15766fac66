using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The Project menu's calculation items and the Model menu of the model editor, in the program
    /// as Program starts it. Networks are placed in the editor as a user places them (library
    /// screen, canvas, property and transfer data screens) or made by the model generator.
    /// </summary>
    [Collection("home")]
    public class CalcMenuTests
    {
        private static readonly BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>places of the CSV input, the CSV output and the graph monitor on the canvas</summary>
        private static readonly Point IN = new Point(100, 100), OUT = new Point(400, 100), GRAPH = new Point(400, 250);

        private static McDotNetViewerJob Job(ProgramRun csRun)
        {
            return csRun.Job<McDotNetViewerJob>(McDefine.SIMULATOR_KIND.GetString().ToString());
        }

        /// <summary>The model screen of project sName once it has its data container.</summary>
        internal static McDotNetModelCtlScreen Model(ProgramRun csRun, string sName)
        {
            McDotNetModelCtlScreen csModel = null;
            csRun.Until(() => (csModel = McDotNetProjectJobTests.Models(Job(csRun)).FirstOrDefault(
                m => m.GetDataContainer() != null && m.GetProjectName().ToString() == sName)) != null);
            return csModel;
        }

        private static McDotNetModelCtlForm Form(McDotNetModelCtlScreen csModel)
        {
            return Field<McDotNetModelCtlForm>(csModel, "m_csModelCtlForm");
        }

        /// <summary>The model window becomes the active window (its Activated event): its project is the active one.</summary>
        private static void Activate(ProgramRun csRun, McDotNetModelCtlScreen csModel)
        {
            Raise(Form(csModel), "Activated", EventArgs.Empty);
            HySID csPrjID = csModel.GetDataContainer().GetID();
            csRun.Until(() => csPrjID.Equals(Job(csRun).GetActiveProject()));
            // the project screen learns it from the broadcast
            McDotNetProjectCtlScreen csProjects = Job(csRun).GetScreen(new HySString(McDefine.PROJECTSCREEN_ID)) as McDotNetProjectCtlScreen;
            csRun.Until(() => csProjects == null || csPrjID.Equals(Field<HySID>(csProjects, "m_csActivePrjID")));
        }

        /// <summary>The lines of the model window's message list.</summary>
        private static string[] Messages(McDotNetModelCtlForm csForm)
        {
            return Field<ListBox>(csForm, "m_csLogList").Items.Cast<object>().Select(o => o.ToString()).ToArray();
        }

        internal static string Status(ProgramRun csRun)
        {
            return Field<ToolStripStatusLabel>(csRun.Viewer.GetMainForm(), "m_csStatusLabel").Text;
        }

        /// <summary>Answers the project file dialog with group and project; false for another form.</summary>
        private static bool AnswerProject(Form csForm, string sGroup, string sProject)
        {
            if (!(csForm is McDotNetProjectFileDialog))
            {
                return false;
            }
            Field<TextBox>(csForm, "ProjectGroup_TextBox").Text = sGroup;
            Field<TextBox>(csForm, "ProjectName_TextBox").Text = sProject;
            Field<Button>(csForm, "Open_button").PerformClick();
            return true;
        }

        /// <summary>
        /// Settings > Model generator: the example chain of iElements transfer samples, its
        /// structure file chosen with Open… as sFile; the project it opens, made the active one.
        /// </summary>
        private static McDotNetModelCtlScreen GeneratedChain(ProgramRun csRun, string sFile, int iElements = 4)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(sFile));
            csRun.Menu(McDefine.BELVOLOR_TOOL_MODEL_GENERATOER);
            McDotNetModelGenerateCtlForm csForm = csRun.Form<McDotNetModelGenerateCtlForm>();
            ComboBox csCombo = Field<ComboBox>(csForm, "comboBox1");
            csCombo.SelectedIndex = csCombo.Items.IndexOf("Chain of transfer samples");
            typeof(McDotNetModelGenerateCtlForm).GetMethod("comboBox1_SelectionChangeCommitted", ANY).Invoke(csForm, new object[] { csCombo, EventArgs.Empty });
            Field<DataGridView>(csForm, "FileListGridView").Rows[0].Cells[1].Value = iElements.ToString();
            csRun.Answer = f => AnswerFileDialog(f, sFile);
            Field<Button>(csForm, "Openbutton").PerformClick();
            csRun.Answer = f => false;
            Assert.Equal(sFile, Field<TextBox>(csForm, "textBox1").Text);
            Field<Button>(csForm, "ModelConstructionStart").PerformClick();
            McDotNetModelCtlScreen csModel = Model(csRun, Path.GetFileNameWithoutExtension(sFile));
            Activate(csRun, csModel);
            return csModel;
        }

        /// <summary>
        /// The property screen of the element at pView (a double click), its Details form (of type
        /// sDetail) filled by csFill and set, then the screen's OK.
        /// </summary>
        private static void SetProperty(ProgramRun csRun, McDotNetModelCtlForm csForm, Point pView, string sDetail, Action<Form> csFill)
        {
            csRun.Answer = f =>
            {
                if (f.GetType().Name != sDetail) return false;
                csFill(f);
                Field<Button>(f, "ParaSet").PerformClick();
                return true;
            };
            EditorTests.Mouse(csForm, "MouseDoubleClick", pView, MouseButtons.Left, 2);
            McDotNetModelCellPropertyForm csProperty = csRun.Form<McDotNetModelCellPropertyForm>();
            Field<Button>(csProperty, "DetailSet").PerformClick();
            Field<Button>(csProperty, "ParaSet").PerformClick();
            csRun.Answer = f => false;
        }

        /// <summary>
        /// The transfer data screen of the line at pLine (a double click): the upper model's send
        /// pattern and the lower model's receive pattern chosen (the one each offers), then OK.
        /// </summary>
        private static void ChoosePatterns(ProgramRun csRun, McDotNetModelCtlForm csForm, Point pLine)
        {
            EditorTests.Mouse(csForm, "MouseDoubleClick", pLine, MouseButtons.Left, 2);
            McDotNetTranInfoCellPropertyForm csTran = csRun.Form<McDotNetTranInfoCellPropertyForm>();
            Field<ComboBox>(csTran, "UpperModelPattern").SelectedIndex = 1;
            Field<ComboBox>(csTran, "LowerModelPattern").SelectedIndex = 1;
            Field<Button>(csTran, "ParaSet").PerformClick();
            csRun.Until(() => csTran.IsDisposed);
        }

        /// <summary>
        /// Project > New (group G, project sName) and a network placed there as a user places it: a
        /// CSV input of in.csv into a CSV output of out.csv (every record: lag 600 s) and, with
        /// bMonitor, into a graph monitor (line graph output) below it; the files set on the
        /// property screens, the first line given its transfer data kind on the library screen's
        /// Transfer data tab, the second in the canvas's right-click library menu, and the patterns
        /// of each chosen on its transfer data screen. Its canvas form.
        /// </summary>
        private static McDotNetModelCtlForm CsvNetwork(ProgramRun csRun, string sName, bool bMonitor)
        {
            McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "G", sName);
            EditorTests.Place(csRun, csForm, BelvolorStandardModelDefine.CSV_FILE_IN_KIND.ToString(), IN);
            EditorTests.Place(csRun, csForm, BelvolorStandardModelDefine.CSV_FILE_OUT_KIND.ToString(), OUT);
            if (bMonitor)
            {
                EditorTests.Place(csRun, csForm, McModelLibraryDefine.MODEL_SCREEN_OUT_LINES.ToString(), GRAPH);
            }
            EditorTests.Release(csRun, csForm);
            SetProperty(csRun, csForm, IN, "McDotNetCSVFileINPropertyDetailForm", f => Field<TextBox>(f, "FileName_TextBox").Text = "in.csv");
            SetProperty(csRun, csForm, OUT, "McDotNetCSVFileOUTPropertyDetailForm", f =>
            {
                Field<NumericUpDown>(f, "Interval_UpDown").Value = 600;
                Field<TextBox>(f, "OverWriteFileName_TextBox").Text = "out.csv";
            });
            EditorTests.Connect(csForm, IN, OUT);
            Point pLine = new Point((IN.X + OUT.X) / 2, IN.Y);
            EditorTests.Click(csForm, pLine);
            EditorTests.SetOnLibraryScreen(csRun, McTranInfoDefine.D1_CELL_SERIAL.ToString());
            csRun.Until(() => csForm.GetGraphicsManager().GetLineList()[0].GetViewerConnect().GetTranInfoPropertyInfo() != null);
            ChoosePatterns(csRun, csForm, pLine);
            if (bMonitor)
            {
                csRun.Menu(McDefine.BELVOLOR_LIBRARY_RELEASE);
                EditorTests.Connect(csForm, IN, GRAPH);
                pLine = new Point((IN.X + GRAPH.X) / 2, (IN.Y + GRAPH.Y) / 2);
                EditorTests.Click(csForm, pLine);
                // the right-click menu's transfer data kind goes to the selected line; nothing is placed
                csRun.Until(() => csForm.GetLibraryMenu().Items.Count > 0);
                EditorTests.Mouse(csForm, "MouseDown", new Point(500, 400), MouseButtons.Right);
                csForm.GetLibraryMenu().Items.OfType<ToolStripMenuItem>().Single(i => i.Text == McModelLibraryDefine.SYSTEM_MODEL_FACTORY.ToString())
                    .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == McTranInfoDefine.NAME_D1_CELL_SERIAL.ToString()).PerformClick();
                csForm.GetLibraryMenu().Close();
                Assert.Equal(3, csForm.GetStructInfo().GetElmCount());
                Assert.NotNull(csForm.GetGraphicsManager().GetLineList()[1].GetViewerConnect().GetTranInfoPropertyInfo());
                ChoosePatterns(csRun, csForm, pLine);
            }
            return csForm;
        }

        /// <summary>The input file G\in.csv: iRecords records 10 minutes apart from the 10 minutes the project starts in, value 1.5 (i + 1); its lines.</summary>
        private static string[] WriteInput(ProgramRun csRun, int iRecords)
        {
            DateTime csNow = DateTime.Now;
            DateTime csT0 = new DateTime(csNow.Year, csNow.Month, csNow.Day, csNow.Hour, csNow.Minute / 10 * 10, 0);
            string[] sRecords = Enumerable.Range(0, iRecords).Select(i => csT0.AddMinutes(10 * i).ToString("yyyy/MM/dd HH:mm:ss") + "," + 1.5 * (i + 1)).ToArray();
            File.WriteAllText(csRun.Home.Path_("Data/G/in.csv"), "HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, V0\n" + string.Join("\n", sRecords) + "\n");
            return sRecords;
        }

        private static McDotNetModelCtlScreen Screen(McDotNetModelCtlForm csForm)
        {
            return (McDotNetModelCtlScreen)csForm.GetScreen();
        }

        private static McSimulationStatus.CalculationStatus Calc(McDotNetModelCtlForm csForm)
        {
            return Screen(csForm).GetSimulationStatusData().GetCalcStatus();
        }

        /// <summary>The library screen's Transfer data tab lists the system factory's transfer kinds (the GIS series too); the calculation models tab none of them.</summary>
        [Fact]
        public void LibraryScreenListsTheTransferKindsOnTheTransferDataTab()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                ListView[] csViews = Field<ListView[]>(csRun.Form<McDotNetLibraryCtlForm>(), "m_csModelListViews");
                csRun.Until(() => csViews[3].Items.Count > 0);
                Func<int, string[]> csNames = i => csViews[i].Items.Cast<ListViewItem>().Select(t => t.Text).ToArray();
                string[] sKinds = { McTranInfoDefine.NAME_D1_CELL_SERIAL.ToString(), McTranInfoDefine.NAME_D1_GIS.ToString(), McTranInfoDefine.NAME_D1_GIS_SERIAL.ToString(), McTranInfoDefine.NAME_D1_MUTUAL_SERIAL.ToString() };
                Assert.Empty(sKinds.Except(csNames(3)));
                Assert.Empty(sKinds.Intersect(csNames(0)));
            }
        }

        /// <summary>
        /// Settings > Model generator: Open… takes the file chosen (a '/' path, as Mono's dialog
        /// gives); the network opens as project "chain" of group "Gen" (the folder's name), with
        /// the generated period.
        /// </summary>
        [Fact]
        public void GeneratorOpenTakesTheChosenFile_TheProjectIsNamedFromIt()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csModel = GeneratedChain(csRun, csRun.Home.Path_("Data/Gen/chain.xml"));
                McProjectInfData csInf = (McProjectInfData)csModel.GetDataContainer().GetData(McDefine.HYM_DATA_PROJECT_INFO);
                Assert.Equal("Gen", csInf.GetProjectGroupName().ToString());
                Assert.True(File.Exists(csRun.Home.Path_("Data/Gen/InputData/ReadMe.txt")));
                Assert.Equal(6 * 3600.0, csInf.GetEndSimuTime().GetTime() - csInf.GetStartSimuTime().GetTime());
            }
        }

        /// <summary>
        /// A new project runs from now to six hours later (the generated project's period);
        /// Project > Project parameters opens the parameters of its whole structure, whose step set
        /// there is the network's.
        /// </summary>
        [Fact]
        public void NewProjectHasAPeriod_ProjectParametersSetsTheNetworksStep()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csModel = Screen(EditorTests.NewProject(csRun, "Basin", "river"));
                HySSimulationDataContainer csContainer = csModel.GetDataContainer();
                Assert.Equal(6 * 3600.0, csContainer.GetGoalTime().GetTime() - csContainer.GetStartTime().GetTime());
                Assert.Equal(6 * 3600.0, csModel.GetTimeStepMaxValue());

                csRun.Menu(McDefine.BELVOLOR_PROJECT_PARA_SET);
                McDotNetFigUnityPropertyForm csForm = csRun.Form<McDotNetFigUnityPropertyForm>();
                Assert.StartsWith(McDotNetViewerResourcesText("FORM_TITLE_PARAMETER"), csForm.Text);
                Field<ComboBox>(csForm, "DataFusionTimingComboBox").SelectedIndex = 1;
                Field<TextBox>(csForm, "TimeStep").Text = "300";
                Field<Button>(csForm, "ParaSet").PerformClick();
                McStructInfo csStruct = (McStructInfo)csContainer.GetData(McDefine.HYM_DATA_STRUCT_INFO);
                Assert.Equal(300.0, ((McFigUnityPropertyInfo)csStruct.GetModelInfo().GetPropertyInfo()).GetTimeStep().GetTime());
            }
        }

        private static string McDotNetViewerResourcesText(string sKey)
        {
            return (string)typeof(McDotNetViewerJob).Assembly.GetType("MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties.McDotNetViewerResources")
                .GetProperty(sKey, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        /// <summary>Model > Check model: a CSV input placed alone, sending to nothing, is reported in the message list.</summary>
        [Fact]
        public void CheckModelReportsAnInputThatSendsNowhere()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "G", "lone");
                EditorTests.Place(csRun, csForm, BelvolorStandardModelDefine.CSV_FILE_IN_KIND.ToString(), IN);
                csRun.Menu(McDefine.BELVOLOR_MODEL_CHECK);
                string sInput = csForm.GetStructInfo().GetElement(0).GetID().ToString();
                csRun.Until(() => Messages(csForm).Any(s => s.StartsWith("Error " + sInput)));
                Assert.Equal("lone:Model could not be built", Status(csRun));
            }
        }

        /// <summary>
        /// Project > Build model and Start calculation on a CSV input placed and connected to a CSV
        /// output in the editor: a missing input file is reported in the message list and the status
        /// bar, then with the file the output holds the input's records and the message is gone; the
        /// status bar and the log follow the calculation.
        /// </summary>
        [Fact]
        public void BuildAndStart_CsvInputIntoCsvOutput_MissingInputIsReported()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = CsvNetwork(csRun, "csv", false);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "csv:Model built");
                Assert.Empty(Messages(csForm));

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Status(csRun) == "csv:Calculation could not start");
                Assert.Contains(Messages(csForm), s => s.Contains("in.csv"));

                string[] sInput = WriteInput(csRun, 5);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Calc(csForm) == McSimulationStatus.CalculationStatus.FINISHED && Status(csRun) == "csv:Calculation complete");
                Assert.Equal(sInput, File.ReadAllLines(csRun.Home.Path_("Data/G/out.csv")).Skip(3).Select(l => string.Join(",", l.Split(',').Take(2))));
                // the refused start's messages are gone
                Assert.DoesNotContain(Messages(csForm), s => s.Contains("in.csv"));
                Assert.Contains("csv:Calculation complete", File.ReadAllText(Directory.GetFiles(csRun.Home.Path_("log"), "*.log").Single()));
            }
        }

        /// <summary>
        /// Pause right after Start, Start again, Stop right after Start and Reset: each changes the
        /// calculation state and the status bar. A double click on the graph monitor element of the
        /// paused run opens its monitor window, which follows the run on to its end (its table lists
        /// the input as received, a rising line up to the input's last value).
        /// </summary>
        [Fact]
        public void PauseStartStopReset_ChangeTheStateShown_TheMonitorFollowsTheRun()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = CsvNetwork(csRun, "long", true);
                WriteInput(csRun, 5);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "long:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_PAUSE);
                csRun.Until(() => Calc(csForm) == McSimulationStatus.CalculationStatus.INTERRUPTED && Status(csRun) == "long:Calculation paused");

                EditorTests.Mouse(csForm, "MouseDoubleClick", GRAPH, MouseButtons.Left, 2);
                HySDotNetMoniterForm csMonitor = csRun.Form<HySDotNetMoniterForm>();
                Field<Button>(csMonitor, "TableChange").PerformClick();
                DataGridView csTable = Field<DataGridView>(csMonitor, "LineTableDataGridView");
                // the rows so far (how far the run got before the pause depends on the machine's speed)
                int iAtPause = csTable.RowCount;

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Calc(csForm) == McSimulationStatus.CalculationStatus.FINISHED && Status(csRun) == "long:Calculation complete");
                // a row a minute from the start, the input interpolated up to its last record (7.5, at most 40 minutes on)
                csRun.Until(() => csTable.RowCount > 20 && csTable.RowCount > iAtPause);
                double[] dValues = Enumerable.Range(0, csTable.RowCount).Select(r => Convert.ToDouble(csTable[1, r].Value)).ToArray();
                Assert.True(dValues.Zip(dValues.Skip(1), (d, e) => e > d).All(b => b) && dValues[0] >= 1.5 && dValues.Last() > 7.0 && dValues.Last() <= 7.5, string.Join(";", dValues));

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_STOP);
                csRun.Until(() => Calc(csForm) == McSimulationStatus.CalculationStatus.FINISHED_STOP && Status(csRun) == "long:Calculation stopped");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_RESET);
                csRun.Until(() => Calc(csForm) == McSimulationStatus.CalculationStatus.INITIAL && Status(csRun).StartsWith("long:Initialized"));
            }
        }

        /// <summary>
        /// The developer transfer data sample (three values a cell) into a graph monitor ("Any
        /// information", one value a cell): the run reaches its goal and the monitor keeps each
        /// cell's first value (the sample's cell number plus its step count).
        /// </summary>
        [Fact]
        public void GraphMonitorOfTheTransferSampleKeepsTheValueItReceives()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "G", "sample");
                EditorTests.Place(csRun, csForm, McModelSampleDefine.TEST_TRANINFO_KIND.ToString(), IN);
                EditorTests.Place(csRun, csForm, McModelLibraryDefine.MODEL_SCREEN_OUT_LINES.ToString(), GRAPH);
                EditorTests.Release(csRun, csForm);
                EditorTests.Connect(csForm, IN, GRAPH);
                Point pLine = new Point((IN.X + GRAPH.X) / 2, (IN.Y + GRAPH.Y) / 2);
                EditorTests.Click(csForm, pLine);
                EditorTests.SetOnLibraryScreen(csRun, McTranInfoDefine.D1_CELL_SERIAL.ToString());
                csRun.Until(() => csForm.GetGraphicsManager().GetLineList()[0].GetViewerConnect().GetTranInfoPropertyInfo() != null);
                ChoosePatterns(csRun, csForm, pLine);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "sample:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Status(csRun).StartsWith("sample:Calculation") && !Status(csRun).EndsWith("running"), 60);
                Assert.Equal("sample:Calculation complete", Status(csRun));
                HySDataLinkedList csList = (HySDataLinkedList)Screen(csForm).GetDataContainer().GetData(new HySString(csForm.GetStructInfo().GetElement(1).GetID().ToString()));
                HySTimeSeriesD1CellArrayData csSeries = (HySTimeSeriesD1CellArrayData)csList.GetFirstData();
                HySCellData[] csLast = ((HySD1CellArrayData)csSeries.GetData(csSeries.GetCount() - 1)).GetCellData();
                Assert.Equal(1, csSeries.GetDataDimentionInCell());
                Assert.Equal(csLast[0].m_dData[0] + 2, csLast[2].m_dData[0]);
            }
        }

        /// <summary>Model > Show IDs and Show names (check items) switch what the canvas writes by its elements, names first shown.</summary>
        [Fact]
        public void ShowIDsAndShowNamesSwitchTheLabels()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "G", "labels");
                Assert.True(Field<bool>(csForm, "m_bDispName") && !Field<bool>(csForm, "m_bDispID"));
                csRun.Menu(McDefine.BELVOLOR_MODEL_DISP_ID_ON);
                csRun.Menu(McDefine.BELVOLOR_MODEL_DISP_NAME_ON);
                Assert.True(!Field<bool>(csForm, "m_bDispName") && Field<bool>(csForm, "m_bDispID"));
                csRun.Menu(McDefine.BELVOLOR_MODEL_DISP_ID_ON);
                Assert.False(Field<bool>(csForm, "m_bDispID"));
            }
        }

        /// <summary>Model > Write structure writes the generated network to a file; Model > Read structure reads it into another project, drawn as it was.</summary>
        [Fact]
        public void WriteStructureThenReadItIntoAnotherProject()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csChain = GeneratedChain(csRun, csRun.Home.Path_("Data/Gen/chain.xml"));
                string sFile = csRun.Home.Path_("Data/chain.str");
                csRun.Answer = f => AnswerFileDialog(f, sFile);
                csRun.Menu(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);
                csRun.Until(() => File.Exists(sFile) && new FileInfo(sFile).Length > 0);

                McDotNetModelCtlScreen csOther = Screen(EditorTests.NewProject(csRun, "Basin", "other"));
                csRun.Answer = f => AnswerFileDialog(f, sFile);
                csRun.Menu(McDefine.BELVOLOR_MODEL_STRUCTINFO_READ);
                csRun.Until(() => Form(csOther).GetStructInfo().GetElmCount() == 4);
                McStructInfo csRead = Form(csOther).GetStructInfo();
                Assert.Same(csRead, csOther.GetDataContainer().GetData(McDefine.HYM_DATA_STRUCT_INFO));
                Assert.Equal(3, csRead.GetConnectionCount());
                long lX = 0, lY = 0;
                csRead.GetElement(1).GetPosition(ref lX, ref lY);
                Assert.Equal(new long[] { 230, 120 }, new[] { lX, lY });
                Assert.Equal(McSimulationStatus.ModelSaveStatus.UNSAVED, csOther.GetSimulationStatusData().GetModelSaveStatus());
            }
        }

        /// <summary>Model > Load project into model: a saved project chosen in the project dialog becomes a group of the active project's network (with new IDs: into itself too).</summary>
        [Fact]
        public void LoadProjectIntoModelAddsItsNetworkAsAGroup()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csChain = GeneratedChain(csRun, csRun.Home.Path_("Data/Gen/chain.xml"));
                csRun.Menu(McDefine.BELVOLOR_PROJECT_SAVE);
                csRun.Until(() => File.Exists(csRun.Home.Path_("Data/Gen/chain.cmprj")));

                McDotNetModelCtlScreen csModel = Screen(EditorTests.NewProject(csRun, "Basin", "lower"));
                csRun.Answer = f => AnswerProject(f, "Gen", "chain");
                csRun.Menu(McDefine.BELVOLOR_MODEL_LOAD_PROJECT);
                csRun.Until(() => Form(csModel).GetStructInfo().GetElmCount() == 1);
                McStructGroupElement csGroup = (McStructGroupElement)Form(csModel).GetStructInfo().GetElement(0);
                Assert.Equal("chain", csGroup.GetElementName().ToString());
                Assert.Equal(4, csGroup.GetElmCount());
                Assert.Equal("sample1", csGroup.GetElement(0).GetElementName().ToString());
                // drawn where its members are: at the top-left of their places
                long lX = 0, lY = 0, lLeft = long.MaxValue, lTop = long.MaxValue;
                for (long i = 0; i < csGroup.GetElmCount(); i++)
                {
                    csGroup.GetElement(i).GetPosition(ref lX, ref lY);
                    lLeft = Math.Min(lLeft, lX);
                    lTop = Math.Min(lTop, lY);
                }
                csGroup.GetPosition(ref lX, ref lY);
                Assert.Equal(new[] { lLeft, lTop }, new[] { lX, lY });

                // loaded into itself, its IDs already drawn: a group with new IDs, and the network builds and runs
                Activate(csRun, csChain);
                csRun.Answer = f => AnswerProject(f, "Gen", "chain");
                csRun.Menu(McDefine.BELVOLOR_MODEL_LOAD_PROJECT);
                csRun.Until(() => Form(csChain).GetStructInfo().GetElmCount() == 5);
                McStructGroupElement csSelf = (McStructGroupElement)Form(csChain).GetStructInfo().GetElement(4);
                Assert.Equal(new long[] { 4, 3 }, new[] { csSelf.GetElmCount(), csSelf.GetConnectionCount() });
                csRun.Answer = f => false;
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "chain:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Status(csRun) == "chain:Calculation complete");
            }
        }

        /// <summary>Model > Optimise transfer data on a built network: each connection keeps the records its receiver needs, and the model stays built.</summary>
        [Fact]
        public void OptimiseTransferDataFitsTheRecordsOfTheConnections()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csModel = Screen(CsvNetwork(csRun, "opt", false));
                McStructInfo csStruct = (McStructInfo)csModel.GetDataContainer().GetData(McDefine.HYM_DATA_STRUCT_INFO);
                McCellArrayTranInfoPropertyInfo csTran = (McCellArrayTranInfoPropertyInfo)csStruct.GetConnection(0).GetTranInfoPropertyInfo();
                Assert.Equal(McTranInfoDefine.MAX_NUM_96, csTran.GetMaxRecordDataNum());
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "opt:Model built");

                csRun.Answer = f => { f.GetType().GetMethod("YesClick", ANY)?.Invoke(f, new object[] { null, EventArgs.Empty }); return f.GetType().GetMethod("YesClick", ANY) != null; };
                csRun.Menu(McDefine.BELVOLOR_MODEL_OPTIMIZE_TRANINFR);
                csRun.Answer = f => false;
                csRun.Until(() => csRun.Messages.Contains(McMessageText("MC_MSG_TITLE_OPTIMIZE_TRANINFO_OK")));
                Assert.Equal(2, csTran.GetMaxRecordDataNum());
                Assert.Equal(McSimulationStatus.ModelConstructionStatus.CONSTRUCTED, csModel.GetSimulationStatusData().GetModelConStatus());
            }
        }

        private static string McMessageText(string sKey)
        {
            return MiteTro.BELVOLOR.CoreImpl.Tool.Msg.McMessage.GetString(sKey);
        }

        /// <summary>Model > Result viewer display asks the GIS viewer (its stand-in on the port of conf/DioVista.ini) for the base map.</summary>
        [Fact]
        public void ResultViewerDisplayShowsTheBaseMapOnTheGISViewer()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                int iPort = HySResultFormsTests.FreePort();
                File.WriteAllText(csRun.Home.Path_("conf/DioVista.ini"), "DIOVISTA_PATH=\\bin\\none.exe\nDIOVISTA_HOST=127.0.0.1\nDIOVISTA_PORT=" + iPort + "\n");
                string sRecord = csRun.Home.Path_("gis.txt");
                Process csStub = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GisViewerStub.exe") + "\" \"" + sRecord + "\" " + iPort)
                    { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardInput = true });
                Assert.Equal("ready", csStub.StandardOutput.ReadLine());
                try
                {
                    EditorTests.NewProject(csRun, "Basin", "river");
                    csRun.Menu(McDefine.BELVOLOR_MODEL_CALCRESULT_VIEWERDISP);
                    csRun.Until(() => File.Exists(sRecord) && File.ReadAllText(sRecord).Contains("BASEMAP"));
                }
                finally
                {
                    csStub.StandardInput.Close();
                    MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySGISDispBaseMapScreen.SendToGISViewer("QUIT");
                    csStub.WaitForExit(5000);
                }
            }
        }

        /// <summary>Settings > GIS path writes the chosen program into conf/DioVista.ini, which still begins with its first key (no byte-order mark).</summary>
        [Fact]
        public void GISPathIsWrittenToTheIniFileWithoutAByteOrderMark()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                string sProgram = csRun.Home.Path_("bin/GisViewerStub.exe");
                csRun.Answer = f => AnswerFileDialog(f, sProgram);
                csRun.Menu(McDefine.BELVOLOR_SETTING_GISPATH);
                csRun.Answer = f => false;
                csRun.Until(() => csRun.Messages.Contains(McMessageText("MC_MSG_INFO_COMPLETE_GISPATH")));
                byte[] bIni = File.ReadAllBytes(csRun.Home.Path_("conf/DioVista.ini"));
                Assert.Equal("DIOVISTA_PATH=" + sProgram, System.Text.Encoding.UTF8.GetString(bIni).Split('\n')[0].TrimEnd('\r'));
            }
        }
    }
}
