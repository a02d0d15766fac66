using System;
using System.Diagnostics;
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
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The Project menu's calculation items and the Model menu of the model editor, in the program
    /// as Program starts it. A project's model screen becomes the active one through its form's
    /// Activated event; networks the editor would draw are made by the model generator or handed
    /// to the business procedure as the project screen hands a new project.
    /// </summary>
    [Collection("home")]
    public class CalcMenuTests
    {
        private static readonly BindingFlags ANY = BindingFlags.NonPublic | BindingFlags.Instance;
        private static readonly HySID STD = BelvolorStandardModelDefine.BELVOLOR_STANDARD_MODEL_LIB;
        /// <summary>2020/01/01 00:00:00 as a HySTime second count</summary>
        private static readonly double T0 = (new DateTime(2020, 1, 1) - new DateTime(1970, 1, 1)).TotalSeconds;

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
            typeof(HySDotNetForm).GetMethod("HySDotNetForm_Activated", ANY).Invoke(Form(csModel), new object[] { Form(csModel), EventArgs.Empty });
            HySID csPrjID = csModel.GetDataContainer().GetID();
            csRun.Until(() => csPrjID.Equals(Job(csRun).GetActiveProject()));
            // the project screen learns it from the broadcast
            McDotNetProjectCtlScreen csProjects = Job(csRun).GetScreen(new HySString(McDefine.PROJECTSCREEN_ID)) as McDotNetProjectCtlScreen;
            csRun.Until(() => csProjects == null || csPrjID.Equals(Field<HySID>(csProjects, "m_csActivePrjID")));
        }

        /// <summary>The lines of the model window's message list.</summary>
        private static string[] Messages(McDotNetModelCtlScreen csModel)
        {
            return Field<ListBox>(Form(csModel), "m_csLogList").Items.Cast<object>().Select(o => o.ToString()).ToArray();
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

        /// <summary>Answers a file dialog (Mono's dialog form) with sPath; false for another form.</summary>
        private static bool AnswerFile(Form csForm, string sPath)
        {
            FieldInfo csOwner = csForm.GetType().GetField("owner", ANY);
            FileDialog csDialog = (csOwner == null) ? null : csOwner.GetValue(csForm) as FileDialog;
            if (csDialog == null)
            {
                return false;
            }
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", ANY).GetValue(csDialog)).Text = sPath;
            csForm.BeginInvoke(new Action(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", ANY).Invoke(csDialog, new object[] { null, EventArgs.Empty })));
            return true;
        }

        /// <summary>Project > New (group sGroup, project sName): its model screen, made the active one.</summary>
        private static McDotNetModelCtlScreen NewProject(ProgramRun csRun, string sGroup, string sName)
        {
            csRun.Answer = f => AnswerProject(f, sGroup, sName);
            csRun.Menu(McDefine.BELVOLOR_PROJECT_NEW);
            McDotNetModelCtlScreen csModel = Model(csRun, sName);
            csRun.Answer = f => false;
            Activate(csRun, csModel);
            return csModel;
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
            csRun.Answer = f => AnswerFile(f, sFile);
            Field<Button>(csForm, "Openbutton").PerformClick();
            csRun.Answer = f => false;
            Assert.Equal(sFile, Field<TextBox>(csForm, "textBox1").Text);
            Field<Button>(csForm, "ModelConstructionStart").PerformClick();
            McDotNetModelCtlScreen csModel = Model(csRun, Path.GetFileNameWithoutExtension(sFile));
            Activate(csRun, csModel);
            return csModel;
        }

        /// <summary>An element of the standard library's kind csKind (its property made by the library, set by csSet).</summary>
        private static McStructElement Standard(McStructInfo csStruct, string sName, HySObjectKind csKind, Action<McCellModelPropertyInfo> csSet)
        {
            McStructElement csElm = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, csKind);
            csElm.SetElementName(new HySString(sName));
            McCellModelPropertyInfo csProp = (McCellModelPropertyInfo)McModelFactorySet.g_McModelFactorySet.CreateModelPropertyInfo(STD, csKind);
            csSet(csProp);
            csElm.SetModelInfo(new McModelInfo((HySID)csElm.GetID(), csProp, McModelFactorySet.g_McModelFactorySet.CreateModelInitialInfo(STD, csKind)));
            return csElm;
        }

        /// <summary>
        /// A project of group G named sName, a CSV input of G\in.csv (sFile) and, with bOutput, a
        /// 1-D cell series connection (one cell) into a CSV output of G\out.csv, as the editor draws them: the
        /// connection's property knows its two models and the patterns chosen by their IDs, as the
        /// transfer data screen sets them; 10-minute steps from 2020/01/01 00:00 for lSteps steps.
        /// The project screen is opened (Project > New, cancelled), the project is handed to the
        /// business procedure as the project screen hands a new one, and its screen made active.
        /// </summary>
        private static McDotNetModelCtlScreen CsvProject(ProgramRun csRun, string sName, bool bOutput, long lSteps)
        {
            csRun.Menu(McDefine.BELVOLOR_PROJECT_NEW);
            csRun.Until(() => Job(csRun).GetScreen(new HySString(McDefine.PROJECTSCREEN_ID)) != null && !Application.OpenForms.Cast<Form>().Any(f => f.Modal));
            McStructInfo csStruct = new McStructInfo();
            ((McFigUnityPropertyInfo)csStruct.GetModelInfo().GetPropertyInfo()).SetTimeStep(new HySTime(600));
            McStructElement csIn = Standard(csStruct, "in", BelvolorStandardModelDefine.CSV_FILE_IN_KIND, p => p.SetInfo("m_csInFileNameWithPath", "in.csv"));
            if (bOutput)
            {
                McStructElement csOut = Standard(csStruct, "out", BelvolorStandardModelDefine.CSV_FILE_OUT_KIND, p =>
                {
                    p.SetInfo("OUTTIME_LAG", 0.0);
                    p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "out.csv");
                });
                McStructConnection csCon = csStruct.AddInternalConnection(new HySID(""), csIn.GetID(), null, csOut.GetID(), null);
                McCellArrayTranInfoPropertyInfo csTran = (McCellArrayTranInfoPropertyInfo)McModelFactorySet.g_McModelFactorySet.CreateTranInfoPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McTranInfoDefine.D1_CELL_SERIAL);
                csTran.SetDim(1);
                csTran.SetUpperModelInfo(csIn.GetModelInfo());
                csTran.SetLowerModelInfo(csOut.GetModelInfo());
                csTran.SetUpperConnectionPatternID(BelvolorStandardModelDefine.CSV_IN_SEND_PATTERN);
                csTran.SetLowerConnectionPatternID(BelvolorStandardModelDefine.CSV_OUT_RECEIVE_PATTERN);
                csCon.SetTranInfoPropertyInfo(csTran, null);
            }
            McProjectInfData csInf = new McProjectInfData(new HySID(Guid.NewGuid().ToString("N")), McDefine.SIMULATOR_KIND);
            csInf.SetProjectGroupName(new HySString("G"));
            csInf.SetProjectName(new HySString(sName));
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetID(csInf.GetProjectID());
            csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csStruct);
            csContainer.SetStartTime(new HySTime(T0));
            csContainer.SetGoalTime(new HySTime(T0 + 600 * lSteps));
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_BUSIPROCEDURE, HySEventObject.CMND_NEW_SIMULATOR_CREATE, McDefine.BELVOLOR_PROJECT_NEW);
            csEvent.SetToSimKind(McDefine.SIMULATOR_KIND);
            csEvent.SetSuppID(csInf.GetProjectID());
            csEvent.SetData(csContainer);
            csEvent.SetSubData(csInf);
            Assert.True(csRun.Viewer.PutEvent(csEvent));
            McDotNetModelCtlScreen csModel = Model(csRun, sName);
            Activate(csRun, csModel);
            return csModel;
        }

        private static McSimulationStatus.CalculationStatus Calc(McDotNetModelCtlScreen csModel)
        {
            return csModel.GetSimulationStatusData().GetCalcStatus();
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
                McDotNetModelCtlScreen csModel = NewProject(csRun, "Basin", "river");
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

        /// <summary>Model > Check model: a CSV input sending to nothing is reported in the message list.</summary>
        [Fact]
        public void CheckModelReportsAnInputThatSendsNowhere()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csModel = CsvProject(csRun, "lone", false, 4);
                csRun.Menu(McDefine.BELVOLOR_MODEL_CHECK);
                string sInput = ((McStructInfo)csModel.GetDataContainer().GetData(McDefine.HYM_DATA_STRUCT_INFO)).GetElementByUserName(new HySString("in")).GetID().ToString();
                csRun.Until(() => Messages(csModel).Any(s => s.StartsWith("Error " + sInput)));
                Assert.Equal("lone:Model could not be built", Status(csRun));
            }
        }

        /// <summary>
        /// Project > Build model and Start calculation on a CSV input connected to a CSV output by
        /// the patterns chosen for the connection: a missing input file is reported in the message
        /// list and the status bar, then with the file the output holds the input's values; the
        /// status bar and the log follow the calculation.
        /// </summary>
        [Fact]
        public void BuildAndStart_CsvInputIntoCsvOutput_MissingInputIsReported()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csModel = CsvProject(csRun, "csv", true, 4);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "csv:Model built");
                Assert.Empty(Messages(csModel));

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Status(csRun) == "csv:Calculation could not start");
                Assert.Contains(Messages(csModel), s => s.Contains("in.csv"));

                File.WriteAllText(csRun.Home.Path_("Data/G/in.csv"), "HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, V0\n"
                    + string.Join("", Enumerable.Range(0, 5).Select(i => "2020/01/01 00:" + (i * 10).ToString("00") + ":00," + (i + 1) * 1.5 + "\n")));
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "csv:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Calc(csModel) == McSimulationStatus.CalculationStatus.FINISHED && Status(csRun) == "csv:Calculation complete");
                Assert.Equal(new[] { "2020/01/01 00:00:00,1.5", "2020/01/01 00:10:00,3", "2020/01/01 00:20:00,4.5", "2020/01/01 00:30:00,6", "2020/01/01 00:40:00,7.5" },
                    File.ReadAllLines(csRun.Home.Path_("Data/G/out.csv")).Skip(3));
                Assert.Contains("csv:Calculation complete", File.ReadAllText(Directory.GetFiles(csRun.Home.Path_("log"), "*.log").Single()));
            }
        }

        /// <summary>Pause, Start again, Stop and Reset of a long run: each changes the calculation state and the status bar.</summary>
        [Fact]
        public void PauseStartStopReset_ChangeTheStateShown()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csModel = CsvProject(csRun, "long", true, 2000000);
                File.WriteAllText(csRun.Home.Path_("Data/G/in.csv"), "HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, V0\n2020/01/01 00:00:00,1\n");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "long:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Status(csRun) == "long:Calculation running");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_PAUSE);
                csRun.Until(() => Calc(csModel) == McSimulationStatus.CalculationStatus.INTERRUPTED && Status(csRun) == "long:Calculation paused");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Calc(csModel) == McSimulationStatus.CalculationStatus.CALCULATING && Status(csRun) == "long:Calculation running");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_STOP);
                csRun.Until(() => Calc(csModel) == McSimulationStatus.CalculationStatus.FINISHED_STOP && Status(csRun) == "long:Calculation stopped");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_RESET);
                csRun.Until(() => Calc(csModel) == McSimulationStatus.CalculationStatus.INITIAL && Status(csRun).StartsWith("long:Initialized"));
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
                csRun.Answer = f => AnswerFile(f, sFile);
                csRun.Menu(McDefine.BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL);
                csRun.Until(() => File.Exists(sFile) && new FileInfo(sFile).Length > 0);

                McDotNetModelCtlScreen csOther = NewProject(csRun, "Basin", "other");
                csRun.Answer = f => AnswerFile(f, sFile);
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

        /// <summary>Model > Load project into model: a saved project chosen in the project dialog becomes a group of the active project's network.</summary>
        [Fact]
        public void LoadProjectIntoModelAddsItsNetworkAsAGroup()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                GeneratedChain(csRun, csRun.Home.Path_("Data/Gen/chain.xml"));
                csRun.Menu(McDefine.BELVOLOR_PROJECT_SAVE);
                csRun.Until(() => File.Exists(csRun.Home.Path_("Data/Gen/chain.cmprj")));

                McDotNetModelCtlScreen csModel = NewProject(csRun, "Basin", "lower");
                csRun.Answer = f => AnswerProject(f, "Gen", "chain");
                csRun.Menu(McDefine.BELVOLOR_MODEL_LOAD_PROJECT);
                csRun.Until(() => Form(csModel).GetStructInfo().GetElmCount() == 1);
                McStructGroupElement csGroup = (McStructGroupElement)Form(csModel).GetStructInfo().GetElement(0);
                Assert.Equal("chain", csGroup.GetElementName().ToString());
                Assert.Equal(4, csGroup.GetElmCount());
                Assert.Equal("sample1", csGroup.GetElement(0).GetElementName().ToString());
            }
        }

        /// <summary>Model > Optimise transfer data on a built network: each connection keeps the records its receiver needs, and the model stays built.</summary>
        [Fact]
        public void OptimiseTransferDataFitsTheRecordsOfTheConnections()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlScreen csModel = CsvProject(csRun, "opt", true, 4);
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
                    NewProject(csRun, "Basin", "river");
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
                csRun.Answer = f => AnswerFile(f, sProgram);
                csRun.Menu(McDefine.BELVOLOR_SETTING_GISPATH);
                csRun.Answer = f => false;
                csRun.Until(() => csRun.Messages.Contains(McMessageText("MC_MSG_INFO_COMPLETE_GISPATH")));
                byte[] bIni = File.ReadAllBytes(csRun.Home.Path_("conf/DioVista.ini"));
                Assert.Equal("DIOVISTA_PATH=" + sProgram, System.Text.Encoding.UTF8.GetString(bIni).Split('\n')[0].TrimEnd('\r'));
            }
        }
    }
}
