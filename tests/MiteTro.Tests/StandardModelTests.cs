using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The standard model library (013) and its property screens (014) in the program as Program
    /// starts it: its models placed from the library screen, set on their own screens, connected
    /// with the transfer data kinds and patterns a user chooses, run through the Project menu.
    /// </summary>
    [Collection("home")]
    public class StandardModelTests
    {
        private static readonly Point IN_A = new Point(100, 100), IN_B = new Point(100, 250), IN_C = new Point(100, 400), GEN = new Point(100, 550);
        private static readonly Point OUT_A = new Point(400, 100), MERGED = new Point(400, 250), OUT_C = new Point(400, 400), MESH = new Point(400, 550);

        /// <summary>A CSV time series file of five records, every ten minutes from csStart, sValues(i) the values of record i.</summary>
        private static string Csv(string sHeader, DateTime csStart, Func<int, string> sValues)
        {
            return sHeader + string.Concat(Enumerable.Range(0, 5).Select(i => csStart.AddMinutes(10 * i).ToString("yyyy/MM/dd HH:mm:ss") + sValues(i) + "\n"));
        }

        /// <summary>The transfer data kind csKind Set on the library screen: the lines drawn then take it.</summary>
        private static void PickTransfer(ProgramRun csRun, McDotNetModelCtlForm csForm, HySObjectKind csKind)
        {
            EditorTests.SetOnLibraryScreen(csRun, csKind.ToString());
            csRun.Until(() => Field<McModelInfo>(csForm, "m_csPickedTransInfo")?.GetModelKind().Equals(csKind) == true);
        }

        /// <summary>The property screen of the element at pElm: its name set, its Detail form answered by csDetail (a modal form), then OK.</summary>
        private static void SetElement(ProgramRun csRun, McDotNetModelCtlForm csForm, Point pElm, string sName, Action<Form> csDetail)
        {
            // the library's own detail form (014's forms are in 013's namespace); another form (a message box) is closed
            csRun.Answer = f => { if (f.GetType().Namespace != typeof(BelvolorStandardModelDefine).Namespace) return false; csDetail(f); return true; };
            EditorTests.Mouse(csForm, "MouseDoubleClick", pElm, MouseButtons.Left, 2);
            McDotNetModelCellPropertyForm csProperty = csRun.Form<McDotNetModelCellPropertyForm>();
            if (sName != null)
            {
                Field<TextBox>(csProperty, "ModelName").Text = sName;
            }
            Field<Button>(csProperty, "DetailSet").PerformClick();
            csRun.Answer = f => false;
            Field<Button>(csProperty, "ParaSet").PerformClick();
            Assert.True(csProperty.IsDisposed);
        }

        /// <summary>The output detail form: lag, and the overwrite file or (sFile null) the directory and file name.</summary>
        private static void SetOutput(Form csDetail, int iLag, string sFile, string sDir = null, string sDirFile = null)
        {
            Field<NumericUpDown>(csDetail, "Interval_UpDown").Value = iLag;
            Field<RadioButton>(csDetail, sFile != null ? "UpDate_RadioButton" : "Auto_RadioButton").Checked = true;
            if (sFile != null)
            {
                Field<TextBox>(csDetail, "OverWriteFileName_TextBox").Text = sFile;
            }
            else
            {
                Field<TextBox>(csDetail, "WriteDirectory_TextBox").Text = sDir;
                Field<TextBox>(csDetail, "WriteFileName_TextBox").Text = sDirFile;
            }
        }

        /// <summary>The CSV input detail form: file, dimension count and sizes.</summary>
        private static void SetInput(Form csDetail, string sFile, params long[] lSizes)
        {
            Field<TextBox>(csDetail, "FileName_TextBox").Text = sFile;
            Field<RadioButton>(csDetail, "Dim" + lSizes.Length + "_RadioButton").Checked = true;
            for (int i = 0; i < lSizes.Length; i++)
            {
                Field<TextBox>(csDetail, "Dim" + (i + 1) + "_TextBox").Text = lSizes[i].ToString();
            }
        }

        /// <summary>The transfer data screen of the line from pFrom to pTo (a double click on it): the first send and receive patterns its kind offers, then csSet (sizes), OK.</summary>
        private static void SetLine<T>(ProgramRun csRun, McDotNetModelCtlForm csForm, Point pFrom, Point pTo, Action<T> csSet) where T : Form
        {
            HySIdentifier csFromID = csForm.HitTest(pFrom).GetID(), csToID = csForm.HitTest(pTo).GetID();
            McGraphicsElement csLine = csForm.GetGraphicsManager().GetLineList().Single(l =>
            {
                HySIdentifier csFrom = null, csTo = null;
                l.GetViewerConnect().GetConnectionElement(ref csFrom, ref csTo);
                return csFrom.Equals(csFromID) && csTo.Equals(csToID);
            });
            long lXa = 0, lYa = 0, lXb = 0, lYb = 0;
            csLine.GetPort(0).GetPosition(ref lXa, ref lYa);
            csLine.GetPort(1).GetPosition(ref lXb, ref lYb);
            bool bDone = false;
            Action<T> csFill = t =>
            {
                Field<ComboBox>(t, "UpperModelPattern").SelectedIndex = 1;
                Field<ComboBox>(t, "LowerModelPattern").SelectedIndex = 1;
                csSet(t);
                Field<Button>(t, "ParaSet").PerformClick();
                bDone = true;
            };
            Func<Form, bool> csMine = f => f is T && f.Text.EndsWith(csLine.GetID().ToString());
            // the GIS mesh kind's screen is modal, the cell array kinds' is not
            csRun.Answer = f => { if (!csMine(f)) return false; csFill((T)f); return true; };
            EditorTests.Mouse(csForm, "MouseDoubleClick", new Point((int)(lXa + lXb) / 2, (int)(lYa + lYb) / 2), MouseButtons.Left, 2);
            if (!bDone)
            {
                csFill(csRun.Form<T>(f => csMine(f)));
            }
            csRun.Answer = f => false;
        }

        /// <summary>
        /// In a new project: three CSV inputs (1-D of three and two values, 2-D of 3 x 2), a CSV
        /// output of the first (overwrite file, 20-minute lag), a merged CSV output of the two 1-D
        /// inputs (the second input's columns moved first), a CSV output of the 2-D input (new file
        /// names in a directory per calculation lot), and the developer sample's 2-D GIS mesh
        /// generator into the GIS mesh output; a size that is not a number and a file name with ':'
        /// are refused in red. Build model and Start calculation: each output holds its inputs'
        /// values.
        /// </summary>
        [Fact]
        public void StandardModelsPlacedSetAndRunFromTheEditor()
        {
            // the property screen libraries are loaded afresh from this home (another test may have loaded them from its own)
            McPropertyScreenFactorySet.g_McPropertyScreenFactorySet = null;
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "Std", "std");
                DateTime csStart = new DateTime(1970, 1, 1).AddSeconds(Math.Ceiling(CalcMenuTests.Model(csRun, "std").GetDataContainer().GetStartTime().GetTime()) + 60);
                string sTime = csStart.ToString("yyyy/MM/dd HH:mm:ss");
                csRun.Home.Write("Data/Std/a.csv", Csv("HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, A0, A1, A2\n", csStart, i => "," + 1.5 * (i + 1) + "," + (10 * i + 0.25) + "," + -i));
                csRun.Home.Write("Data/Std/b.csv", Csv("HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, B0, B1\n", csStart, i => "," + 7 * (i + 1) + "," + 0.5 * i));
                string sC = Csv("HySCSVFileDim2Data,Ver1.0\nDataType, TimeSeries\nArray,3,x,2\nTime, Data\n", csStart, i => "\n,1" + i + "0,1" + i + "1,1" + i + "2\n,2" + i + "0,2" + i + "1,2" + i + "2");
                csRun.Home.Write("Data/Std/c.csv", sC);

                foreach (Point p in new[] { IN_A, IN_B, IN_C })
                {
                    EditorTests.Place(csRun, csForm, BelvolorStandardModelDefine.CSV_FILE_IN_KIND.ToString(), p);
                }
                EditorTests.Place(csRun, csForm, BelvolorStandardModelDefine.CSV_FILE_OUT_KIND.ToString(), OUT_A);
                EditorTests.Place(csRun, csForm, BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND.ToString(), MERGED);
                EditorTests.Place(csRun, csForm, BelvolorStandardModelDefine.CSV_FILE_OUT_KIND.ToString(), OUT_C);
                EditorTests.Place(csRun, csForm, McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND.ToString(), GEN);
                EditorTests.Place(csRun, csForm, BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND.ToString(), MESH);
                csRun.Menu(McDefine.BELVOLOR_LIBRARY_RELEASE);
                PickTransfer(csRun, csForm, McTranInfoDefine.D1_CELL_SERIAL);
                EditorTests.Connect(csForm, IN_A, OUT_A);
                EditorTests.Connect(csForm, IN_A, MERGED);
                EditorTests.Connect(csForm, IN_B, MERGED);
                PickTransfer(csRun, csForm, McTranInfoDefine.D2_CELL_SERIAL);
                EditorTests.Connect(csForm, IN_C, OUT_C);
                PickTransfer(csRun, csForm, McTranInfoDefine.D2_GIS_MESH_SERIAL);
                EditorTests.Connect(csForm, GEN, MESH);
                csRun.Menu(McDefine.BELVOLOR_LIBRARY_RELEASE);
                Assert.Equal(5, csForm.GetStructInfo().GetConnectionCount());

                Color csRefused = Color.Empty;
                SetElement(csRun, csForm, IN_A, "inA", f =>
                {
                    SetInput(f, "a.csv", 1);
                    Field<TextBox>(f, "Dim1_TextBox").Text = "x";
                    Field<Button>(f, "ParaSet").PerformClick();
                    csRefused = f.Visible ? Field<TextBox>(f, "Dim1_TextBox").BackColor : Color.Empty;
                    Field<TextBox>(f, "Dim1_TextBox").Text = "3";
                    Field<Button>(f, "ParaSet").PerformClick();
                });
                Assert.Equal(Color.Red, csRefused);
                SetElement(csRun, csForm, IN_B, "inB", f => { SetInput(f, "b.csv", 2); Field<Button>(f, "ParaSet").PerformClick(); });
                SetElement(csRun, csForm, IN_C, null, f => { SetInput(f, "c.csv", 3, 2); Field<Button>(f, "ParaSet").PerformClick(); });
                SetElement(csRun, csForm, OUT_A, null, f => { SetOutput(f, 1200, "outA.csv"); Field<Button>(f, "ParaSet").PerformClick(); });
                SetElement(csRun, csForm, OUT_C, null, f => { SetOutput(f, 1, null, "res", "r.csv"); Field<Button>(f, "ParaSet").PerformClick(); });
                string[] sOrder = null;
                SetElement(csRun, csForm, MERGED, null, f =>
                {
                    SetOutput(f, 600, "merged.csv");
                    ListBox csList = Field<ListBox>(f, "InputElementList");
                    csList.SelectedIndex = csList.Items.Cast<string>().ToList().FindIndex(s => s.EndsWith("[inB]"));
                    Field<Button>(f, "UpButton").PerformClick();
                    sOrder = csList.Items.Cast<string>().ToArray();
                    Field<Button>(f, "ParaSet").PerformClick();
                });
                Assert.Equal(new[] { "[inB]", "[inA]" }, sOrder.Select(s => s.Substring(s.IndexOf('['))));

                SetLine<McDotNetTranInfoCellPropertyForm>(csRun, csForm, IN_A, OUT_A, f => Field<TextBox>(f, "Dimensional1").Text = "3");
                SetLine<McDotNetTranInfoCellPropertyForm>(csRun, csForm, IN_A, MERGED, f => Field<TextBox>(f, "Dimensional1").Text = "3");
                SetLine<McDotNetTranInfoCellPropertyForm>(csRun, csForm, IN_B, MERGED, f => Field<TextBox>(f, "Dimensional1").Text = "2");
                SetLine<McDotNetTranInfoCellPropertyForm>(csRun, csForm, IN_C, OUT_C, f =>
                {
                    Assert.True(Field<TextBox>(f, "Dimensional2").Enabled);
                    Field<TextBox>(f, "Dimensional1").Text = "3";
                    Field<TextBox>(f, "Dimensional2").Text = "2";
                });
                // the generator's mesh of 40 x 30 cells
                SetLine<McDotNetTranInfoGeoPropertyForm>(csRun, csForm, GEN, MESH, f =>
                {
                    ComboBox csKind = Field<ComboBox>(f, "MeshKind");
                    csKind.SelectedIndex = csKind.Items.Count - 1;
                    Field<TextBox>(f, "Longitude").Text = "40";
                    Field<TextBox>(f, "Latitude").Text = "30";
                });

                EditorTests.Mouse(csForm, "MouseDoubleClick", MESH, MouseButtons.Left, 2);
                Form csMesh = csRun.Form<Form>(f => f.GetType().Name == "McDotNetGISFileOUTPropertyDetailForm");
                SetOutput(csMesh, 1200, "bad:name");
                Field<Button>(csMesh, "ParaSet").PerformClick();
                Assert.Equal(Color.Red, Field<TextBox>(csMesh, "OverWriteFileName_TextBox").BackColor);
                Field<TextBox>(csMesh, "OverWriteFileName_TextBox").Text = "mesh.d2gis";
                Field<Button>(csMesh, "ParaSet").PerformClick();
                Assert.True(csMesh.IsDisposed);

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => CalcMenuTests.Status(csRun) == "std:Model built");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => CalcMenuTests.Status(csRun) == "std:Calculation complete", 60);

                Func<string, string[]> csLines = s => File.ReadAllLines(csRun.Home.Path_("Data/Std/" + s));
                Func<int, string> csAt = i => csStart.AddMinutes(10 * i).ToString("yyyy/MM/dd HH:mm:ss");
                // the records the 20-minute lag lets through
                Assert.Equal(new[] { "HySCSVFileData,Ver1.0", "DataType, TimeSeries", "Time, Data0, Data1, Data2",
                    csAt(0) + ",1.5,0.25,0", csAt(2) + ",4.5,20.25,-2", csAt(4) + ",7.5,40.25,-4" }, csLines("outA.csv"));
                string[] sMerged = csLines("merged.csv");
                Assert.Matches("^Time, E[0-9a-f]{8}\\[inB\\]_0, E[0-9a-f]{8}\\[inB\\]_1, E[0-9a-f]{8}\\[inA\\]_0, E[0-9a-f]{8}\\[inA\\]_1, E[0-9a-f]{8}\\[inA\\]_2$", sMerged[2]);
                Assert.Equal(new[] { csAt(0) + ",7,0,1.5,0.25,0", csAt(1) + ",14,0.5,3,10.25,-1", csAt(4) + ",35,2,7.5,40.25,-4" }, new[] { sMerged[3], sMerged[4], sMerged[7] });
                Assert.Equal(8, sMerged.Length);
                // the 2-D series as read, under res\<calculation lot>\r.csv
                string sLot = Assert.Single(Directory.GetFiles(csRun.Home.Path_("Data/Std/res"), "r.csv", SearchOption.AllDirectories));
                Assert.Equal(sC.TrimEnd('\n').Split('\n'), File.ReadAllLines(sLot));
                Assert.False(File.Exists(csRun.Home.Path_("Data/Std/OutputFile.csv")));
                // the mesh table: the generator's header, then a row every 20 minutes (every 4th of its 5-minute sends);
                // cells latitude by latitude, three values each: flow = sends + lon + lat, stage, rain 10 where lon = sends - 1
                string[] sMesh = csLines("mesh.d2gis");
                Assert.Equal(new[] { "MeshKind,XY_COORDINATES_VALUES_SERIAL", "Array,40,X,30" }, sMesh.Skip(1).Take(2));
                Assert.StartsWith(",1,0,10,2,0.1,0,3,0.2,0,", sMesh[9].Substring(sMesh[9].IndexOf(',')));
                Assert.StartsWith(",5,0,0,6,0.1,0,7,0.2,0,8,0.3", sMesh[10].Substring(sMesh[10].IndexOf(',')));
                Assert.Equal(1200.0, double.Parse(sMesh[10].Split(',')[0], CultureInfo.InvariantCulture) - double.Parse(sMesh[9].Split(',')[0], CultureInfo.InvariantCulture), 3);
            }
        }

        /// <summary>The one-value GIS mesh output with its data home at m_sHome.</summary>
        private class GisCell1ValOut : McGISFileOutCell1ValMdl
        {
            public string m_sHome;
            public override HySString GetDataHomeDirectory() { return new HySString(m_sHome); }
        }

        /// <summary>
        /// Runs the developer sample's mesh generator (2 x 3 cells, 300 s steps from time 0) into the
        /// one-value GIS mesh output (made here: no library lists it) of project group Grp of data
        /// home sHome for iSteps steps, the output set as the standard GIS output's settings edited by
        /// csEdit (the same keys).
        /// </summary>
        private static void RunGisCell1ValOut(string sHome, Action<McCellModelPropertyInfo> csEdit, int iSteps)
        {
            HySID csSampleLib = McModelSampleDefine.SAMPLE_MODEL_LIB, csStdLib = BelvolorStandardModelDefine.BELVOLOR_STANDARD_MODEL_LIB;
            McModelFactory csSample = TestLibrary.CreateFactory("MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper");
            McModelFactory csStd = TestLibrary.CreateFactory("MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel");
            HySObjectKind csGenKind = McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND;
            McCellModelPropertyInfo csGenProp = (McCellModelPropertyInfo)csSample.CreateModelPropertyInfo(csSampleLib, csGenKind);
            csGenProp.SetInfo("m_lLonDim", 2L);
            csGenProp.SetInfo("m_lLatDim", 3L);
            McCalElement csGen = new McCalElement(new HySID("G1"));
            csGen.SetCalModel(csSample.CreateCalModel(csSampleLib, csGenKind, new HySID("G1")));
            csGen.SetCalInfo(csSample.CreateCalInfo(csSampleLib, csGenKind, new HySID("G1")));
            csGen.GetCalModel().SetProperty(csGenProp);

            McCellModelPropertyInfo csOutProp = (McCellModelPropertyInfo)csStd.CreateModelPropertyInfo(csStdLib, BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND);
            csEdit(csOutProp);
            McCalElement csOut = new McCalElement(new HySID("O1"));
            csOut.SetCalModel(new GisCell1ValOut { m_sHome = sHome });
            csOut.SetCalInfo(new McGISFileOutCell1ValInfo());
            csOut.GetCalModel().SetProperty(csOutProp);
            McProjectInfData csPrj = new McProjectInfData(new HySID("P1"), McDefine.SIMULATOR_KIND);
            csPrj.SetProjectGroupName(new HySString("Grp"));
            HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
            csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csPrj);
            csOut.SetSimDataContainer(csContainer);

            McGeoMeshTranInfoPropertyInfo csTranProp = new McGeoMeshTranInfoPropertyInfo(csStdLib, McTranInfoDefine.D2_GIS_MESH_SERIAL);
            csTranProp.SetKind(HySGeoMesh.MESH_DATA_KIND.XY_COORDINATES_VALUES_SERIAL);
            csTranProp.SetDim(2, 3);
            csTranProp.SetMaxRecordDataNum(10);
            csTranProp.SetSendTranInfoPattern(csGenProp.GetSendPattern(new HySID("D2_GIS_MESH_SERIAL_Out")));
            csTranProp.SetReceiveTranInfoPattern(csOutProp.GetReceivePattern(BelvolorStandardModelDefine.GIS_OUT_RECEIVE_PATTERN));
            McTimeSeriesGeoD2MeshTranInfo csTran = new McTimeSeriesGeoD2MeshTranInfo(csTranProp);
            csTran.SetProperty(csTranProp);

            McGrElement csGroup = new McGrElement(new HySID("G"));
            McSubSystemCtl csCtl = new McSubSystemCtl();
            csGroup.SetCalModel(csCtl);
            csCtl.SetProperty(new McGroupPropertyInfo(csStdLib, McModelLibraryDefine.HYM_MODEL_SUBSYSTEM));
            csGroup.AddElement(csOut);
            csGroup.AddElement(csGen);
            csGroup.AddConnection(new HySID("C"), csGen, csOut, csTran);
            HySTime csStep = new HySTime(300);
            foreach (McCmnElement csElm in new McCmnElement[] { csGroup, csGen, csOut })
            {
                csElm.SetDeltaTime(csStep);
            }
            csGroup.SetStartTime(new HySTime(0));
            csGroup.SetSimulationTime(new HySTime(0));
            csGroup.SetSimuGoalTime(new HySTime(300 * iSteps));
            McStructErrorInfo csErrors = new McStructCheckData();
            Assert.True(csGroup.Prepare(ref csErrors) && csGen.Prepare(ref csErrors) && csOut.Prepare(ref csErrors));
            Assert.True(csGroup.IsAbleToCalculate(ref csErrors));
            Assert.True(csGroup.SimInitialize());
            for (int i = 0; i < iSteps; i++)
            {
                HySTime csNow = csGroup.GetCalModel().GetSimulationTime().Clone();
                csGroup.SetNextTargetTime(ref csNow, ref csStep);
                Assert.Equal(McDefine.CALCULATION_NORMAL_RETURN, csGroup.Calculate());
                csGroup.GainSimulationTime();
            }
        }

        /// <summary>
        /// The one-value GIS mesh output not overwriting, with a write directory and a file name:
        /// its file (the header of the generator's mesh) is written in that directory of the project
        /// group folder.
        /// </summary>
        [Fact]
        public void GisCell1ValOutputNotOverwriting_WritesInItsWriteDirectoryOfTheProjectGroup()
        {
            string sHome = Path.Combine(Path.GetTempPath(), "gis1val-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sHome, "Grp"));
            try
            {
                RunGisCell1ValOut(sHome, p =>
                {
                    p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, 0L);
                    p.SetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, "res");
                    p.SetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, "g1val.d2gis");
                }, 2);
                string sFile = Path.Combine(sHome, "Grp", "res", "g1val.d2gis");
                Assert.True(File.Exists(sFile));
                Assert.Equal(new[] { "Array,2,X,3", "Location,137.94,138.06,35.445,35.555" }, File.ReadAllLines(sFile).Skip(2).Take(2));
            }
            finally
            {
                Directory.Delete(sHome, true);
                File.Delete("g1val.d2gis");
            }
        }

        /// <summary>
        /// The one-value GIS mesh output with an output lag of 300 s (its setting is in seconds)
        /// over four 300 s steps of the generator: a row for each mesh 300 s after the last row.
        /// </summary>
        [Fact]
        public void GisCell1ValOutput_LagInSeconds_WritesAMeshEveryLag()
        {
            string sHome = Path.Combine(Path.GetTempPath(), "gis1val-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(sHome, "Grp"));
            try
            {
                RunGisCell1ValOut(sHome, p =>
                {
                    p.SetInfo("OUTTIME_LAG", 300.0);
                    p.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "lag.d2gis");
                }, 4);
                string[] sLines = File.ReadAllLines(Path.Combine(sHome, "Grp", "lag.d2gis"));
                Assert.Equal("Time,Data", sLines[8]);
                Assert.Equal(new[] { "300", "600", "900", "1200" }, sLines.Skip(9).Select(s => s.Split(',')[0]));
                Assert.StartsWith("300,2,0,0,3,0.1,10,", sLines[9]);
            }
            finally
            {
                Directory.Delete(sHome, true);
            }
        }
    }
}
