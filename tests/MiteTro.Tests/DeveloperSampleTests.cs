using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.DetailForm;
using MiteTro.HYSSOP.CoreImpl.HSData;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The developer sample library (024) and its property screens (025) in the program as Program
    /// starts it: models placed from the library screen, connected, their transfer data and
    /// settings chosen on their screens, the network built and run from the Project menu.
    /// </summary>
    [Collection("home")]
    public class DeveloperSampleTests
    {
        /// <summary>
        /// Five records 10 minutes apart from dStart, each its lines: the time and the values of
        /// csBlock (on the time's line with bOneLine).
        /// </summary>
        private static string[][] Records(double dStart, Func<int, string[]> csBlock, bool bOneLine = false)
        {
            return Enumerable.Range(0, 5).Select(i => HySCalendar.GetString(new HySTime(dStart + 600 * i), HySCalendar.FORMAT.lSW_YEAR).ToString()).Select((t, i) =>
                bOneLine ? new[] { t + csBlock(i)[0] } : new[] { t }.Concat(csBlock(i)).ToArray()).ToArray();
        }

        /// <summary>
        /// A line of the canvas between pFrom and pTo: selected, given the transfer data kind csKind
        /// on the library screen's Transfer data tab, then on its transfer data screen (a double
        /// click) its sizes (text boxes by name) and the send and receive patterns of the
        /// lists' places iPatterns (the first ones when not given).
        /// </summary>
        internal static void Transfer(ProgramRun csRun, McDotNetModelCtlForm csForm, Point pFrom, Point pTo, HySObjectKind csKind, string[] sSizes, params int[] iPatterns)
        {
            Point pLine = new Point((pFrom.X + pTo.X) / 2, (pFrom.Y + pTo.Y) / 2);
            Func<int> csKinds = () => csForm.GetGraphicsManager().GetLineList().Count(l => l.GetViewerConnect().GetTranInfoPropertyInfo() != null);
            int iKinds = csKinds();
            EditorTests.Click(csForm, pLine);
            EditorTests.SetOnLibraryScreen(csRun, csKind.ToString());
            csRun.Until(() => csKinds() == iKinds + 1);
            Form csScreen = null;
            Func<Form, bool> csFill = f =>
            {
                if (!(f is McDotNetTranInfoCellPropertyForm || f is McDotNetTranInfoGeoPropertyForm || f is McDotNetMutualTranforPropertyForm) || csScreen != null)
                {
                    return csScreen == f;
                }
                csScreen = f;
                for (int i = 0; i < sSizes.Length; i += 2)
                {
                    Field<TextBox>(f, sSizes[i]).Text = sSizes[i + 1];
                }
                Field<ComboBox>(f, "UpperModelPattern").SelectedIndex = (iPatterns.Length > 0) ? iPatterns[0] : 1;
                Field<ComboBox>(f, "LowerModelPattern").SelectedIndex = (iPatterns.Length > 0) ? iPatterns[1] : 1;
                f.BeginInvoke(new Action(() => Field<Button>(f, "ParaSet").PerformClick()));
                return true;
            };
            // the mesh kinds' screen is modal, the cell arrays' and the two-way one's not
            csRun.Answer = csFill;
            EditorTests.Mouse(csForm, "MouseDoubleClick", pLine, MouseButtons.Left, 2);
            csFill(csScreen ?? csRun.Form<Form>(f => f is McDotNetTranInfoCellPropertyForm || f is McDotNetMutualTranforPropertyForm));
            csRun.Until(() => !csScreen.Visible);
            csRun.Answer = f => false;
        }

        /// <summary>The element at p: its property screen (a double click), Details (answered by csAnswer), OK.</summary>
        internal static void Settings(ProgramRun csRun, McDotNetModelCtlForm csForm, Point p, Func<Form, bool> csAnswer)
        {
            csRun.Answer = csAnswer;
            EditorTests.Mouse(csForm, "MouseDoubleClick", p, MouseButtons.Left, 2);
            McDotNetModelCellPropertyForm csProperty = csRun.Form<McDotNetModelCellPropertyForm>();
            Field<Button>(csProperty, "DetailSet").PerformClick();
            Field<Button>(csProperty, "ParaSet").PerformClick();
            csRun.Answer = f => false;
        }

        /// <summary>
        /// Answers a 025 detail form of type T: csFill sets its boxes, its file button's dialog is
        /// answered with sFile, then its OK is pressed.
        /// </summary>
        private static Func<Form, bool> FileForm<T>(string sFile, Action<T> csFill) where T : Form
        {
            int iStep = 0;
            return f =>
            {
                if (AnswerFileDialog(f, sFile))
                {
                    iStep = 2;
                    return true;
                }
                if (!(f is T))
                {
                    return false;
                }
                if (iStep == 0)
                {
                    iStep = 1;
                    csFill((T)f);
                    f.BeginInvoke(new Action(() => Field<Button>(f, "SlctCSVFileButton").PerformClick()));
                }
                else if (iStep == 2)
                {
                    iStep = 3;
                    f.BeginInvoke(new Action(() => Field<Button>(f, "OKBtn").PerformClick()));
                }
                return true;
            };
        }

        /// <summary>Answers the editor's generic detail form: the values of the rows of the given keys, then OK.</summary>
        internal static Func<Form, bool> Rows(params string[] sKeyValues)
        {
            return f =>
            {
                if (!(f is McDotNetModelCellPropertyDetailForm))
                {
                    return false;
                }
                DataGridView csGrid = Field<DataGridView>(f, "ModelPropertyDataGridView");
                for (int i = 0; i < sKeyValues.Length; i += 2)
                {
                    csGrid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == sKeyValues[i]).Cells[1].Value = sKeyValues[i + 1];
                }
                f.BeginInvoke(new Action(() => Field<Button>(f, "ParaSet").PerformClick()));
                return true;
            };
        }

        /// <summary>
        /// The 1-D, 2-D and 3-D test CSV inputs, each into a test CSV output (output interval 20
        /// minutes; a value that is not a number is not taken; the 3-D one's file outside the project
        /// group folder), the transfer data example into a
        /// 1-D output and the GIS mesh test data generator (2 x 3 cells) into another transfer data
        /// example: placed, set and run to the goal. Each output file holds its input's header and
        /// the records at least 20 minutes apart; the example's file its data fusion count plus the
        /// cell number (interval 10 minutes, 60 s steps); the second example logs the sum of the
        /// mesh it receives (cell [1, 2] and every cell: 7 n + 12 at the n-th mesh).
        /// </summary>
        [Fact]
        public void SamplesPlacedSetAndRun_OutputsHoldWhatTheirInputsSent()
        {
            using (ProgramRun csRun = new ProgramRun("", h => File.WriteAllText(h.Path_("conf/MiteTro.cfg"),
                Regex.Replace(File.ReadAllText(h.Path_("conf/MiteTro.cfg")), "LOG_LEVEL.*", "LOG_LEVEL\t=\tDEBUG"))))
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "Samples", "samples");
                double dStart = Math.Ceiling(McDotNetProjectJobTests.Models(csRun.Job<McDotNetViewerJob>("BELVOLOR")).Single().GetDataContainer().GetStartTime().GetTime());
                string[] sHeads = { "HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, Data0, Data1",
                    "HySCSVFileDim2Data,Ver1.0\nDataType, TimeSeries\nArray,3,x,2\nTime, Data",
                    "HySCSVFileDim3Data,Ver1.0\nDataType, TimeSeries\nArray,2,x,2,x,2\nTime, Data" };
                string[][][] sRecords = {
                    Records(dStart, i => new[] { "," + (i + 0.5) + "," + (i + 1) * 10 }, true),
                    Records(dStart, i => new[] { "," + i + "," + (i + 0.25) + "," + (i + 0.5), "," + (100 + i) + "," + (200 + i) + "," + (300 + i) }),
                    Records(dStart, i => new[] { ",Layer1," + i + "," + (i + 1), ",," + (10 + i) + "," + (11 + i), ",Layer2," + (100 + i) + "," + (101 + i), ",," + (110 + i) + "," + (111 + i) }) };
                string[] sIn = new string[3], sOut = new string[4];
                for (int i = 0; i < 3; i++)
                {
                    sIn[i] = csRun.Home.Write("Data/Samples/InputData/in" + (i + 1) + ".csv", sHeads[i] + "\n" + string.Join("\n", sRecords[i].SelectMany(r => r)) + "\n");
                    sOut[i] = csRun.Home.Path_("Data/Samples/OutputData/out" + (i + 1) + ".csv");
                }
                sOut[3] = csRun.Home.Path_("Data/Samples/OutputData/count.csv");
                // the 3-D output outside the project group folder
                sOut[2] = csRun.Home.Path_("Out/out3.csv");
                Directory.CreateDirectory(Path.GetDirectoryName(sOut[2]));

                Point[] pIn = Enumerable.Range(0, 5).Select(i => new Point(100, 60 + 80 * i)).ToArray();
                Point[] pOut = pIn.Select(p => new Point(400, p.Y)).ToArray();
                HySObjectKind[] csKinds = { McModelSampleDefine.TEST_FILE_IN_KIND, McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND, McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND,
                    McModelSampleDefine.TEST_TRANINFO_KIND, McModelSampleDefine.TEST_GIS_OUT_TESTMODEL_KIND,
                    McModelSampleDefine.TEST_FILE_OUT_KIND, McModelSampleDefine.TEST_FILE_OUT_KIND, McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND,
                    McModelSampleDefine.TEST_FILE_OUT_KIND, McModelSampleDefine.TEST_TRANINFO_KIND };
                for (int i = 0; i < csKinds.Length; i++)
                {
                    EditorTests.Place(csRun, csForm, csKinds[i].ToString(), (i < 5) ? pIn[i] : pOut[i - 5]);
                }
                EditorTests.Release(csRun, csForm);
                for (int i = 0; i < 5; i++)
                {
                    EditorTests.Connect(csForm, pIn[i], pOut[i]);
                }
                Transfer(csRun, csForm, pIn[0], pOut[0], McTranInfoDefine.D1_CELL_SERIAL, new[] { "Dimensional1", "2" });
                Transfer(csRun, csForm, pIn[1], pOut[1], McTranInfoDefine.D2_CELL_SERIAL, new[] { "Dimensional1", "3", "Dimensional2", "2" });
                Transfer(csRun, csForm, pIn[2], pOut[2], McTranInfoDefine.D3_CELL_SERIAL, new[] { "Dimensional1", "2", "Dimensional2", "2", "Dimensional3", "2" });
                Transfer(csRun, csForm, pIn[3], pOut[3], McTranInfoDefine.D1_CELL_SERIAL, new[] { "Dimensional1", "3" });
                Transfer(csRun, csForm, pIn[4], pOut[4], McTranInfoDefine.D2_GIS_MESH_SERIAL, new[] { "Longitude", "2", "Latitude", "3" });

                string[][] sDims = { new[] { "2" }, new[] { "3", "2" }, new[] { "2", "2", "2" } };
                for (int i = 0; i < 3; i++)
                {
                    string[] sDim = sDims[i];
                    Settings(csRun, csForm, pIn[i], FileForm<McDotNetTestReadCSVModelPropertyForm>(sIn[i], f =>
                    {
                        string[] sBoxes = { "SetDim1TextBox", "SetDim2TextBox", "SetDim3TextBox" };
                        for (int j = 0; j < sDim.Length; j++)
                        {
                            Field<TextBox>(f, sBoxes[j]).Text = sDim[j];
                        }
                    }));
                }
                double dRefused = 0;
                for (int i = 0; i < 4; i++)
                {
                    string sLag = (i < 3) ? "1200" : "600";
                    Settings(csRun, csForm, pOut[i], FileForm<McDotNetTestOutCSVModelPropertyForm>(sOut[i], f =>
                    {
                        Field<TextBox>(f, "SetTimeLagTextBox").Text = "x";
                        Field<McInitialInfo>(f, "m_csInitialInfo").GetInfo("OUTTIME_LAG", ref dRefused);
                        Field<TextBox>(f, "SetTimeLagTextBox").Text = sLag;
                    }));
                    Assert.Equal(3600.0, dRefused);
                }
                Settings(csRun, csForm, pIn[4], Rows("m_lLonDim", "2", "m_lLatDim", "3"));

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "samples:Model built", 20);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Status(csRun) == "samples:Calculation complete", 60);

                for (int i = 0; i < 3; i++)
                {
                    Assert.Equal(sHeads[i].Split('\n').Concat(new[] { 0, 2, 4 }.SelectMany(k => sRecords[i][k])), File.ReadAllLines(sOut[i]));
                }
                Assert.Equal(new[] { ",1,2,3", ",11,12,13", ",21,22,23" }, File.ReadAllLines(sOut[3]).Skip(3).Take(3).Select(s => s.Substring(s.IndexOf(','))));
                string sLog = File.ReadAllText(Directory.GetFiles(csRun.Home.Path_("log"), "*.log").Single());
                Assert.Contains("TranInfoInOutSampleModel Calculate: Input total: 19" + Environment.NewLine, sLog);
                Assert.Contains("TranInfoInOutSampleModel Calculate: Input total: 26" + Environment.NewLine, sLog);
            }
        }

        internal static string Status(ProgramRun csRun)
        {
            return Field<ToolStripStatusLabel>(csRun.Viewer.GetMainForm(), "m_csStatusLabel").Text;
        }

        /// <summary>
        /// A 2-D test CSV input whose third record repeats the second's time, into a test CSV
        /// output (interval 10 minutes): the repeated record is passed over and the records after
        /// it are still sent.
        /// </summary>
        [Fact]
        public void D2CsvInput_ARecordRepeatingATime_IsPassedOverAndTheLaterRecordsAreSent()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "Samples", "samples");
                double dStart = Math.Ceiling(McDotNetProjectJobTests.Models(csRun.Job<McDotNetViewerJob>("BELVOLOR")).Single().GetDataContainer().GetStartTime().GetTime());
                string sHead = "HySCSVFileDim2Data,Ver1.0\nDataType, TimeSeries\nArray,3,x,2\nTime, Data";
                string[][] sRecords = Records(dStart, i => new[] { "," + i + "," + (i + 0.25) + "," + (i + 0.5), "," + (100 + i) + "," + (200 + i) + "," + (300 + i) });
                sRecords[2][0] = sRecords[1][0];
                string sIn = csRun.Home.Write("Data/Samples/InputData/in.csv", sHead + "\n" + string.Join("\n", sRecords.SelectMany(r => r)) + "\n");
                string sOut = csRun.Home.Path_("Data/Samples/OutputData/out.csv");
                Point pIn = new Point(100, 60), pOut = new Point(400, 60);
                EditorTests.Place(csRun, csForm, McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND.ToString(), pIn);
                EditorTests.Place(csRun, csForm, McModelSampleDefine.TEST_FILE_OUT_KIND.ToString(), pOut);
                EditorTests.Release(csRun, csForm);
                EditorTests.Connect(csForm, pIn, pOut);
                Transfer(csRun, csForm, pIn, pOut, McTranInfoDefine.D2_CELL_SERIAL, new[] { "Dimensional1", "3", "Dimensional2", "2" });
                Settings(csRun, csForm, pIn, FileForm<McDotNetTestReadCSVModelPropertyForm>(sIn, f =>
                {
                    Field<TextBox>(f, "SetDim1TextBox").Text = "3";
                    Field<TextBox>(f, "SetDim2TextBox").Text = "2";
                }));
                Settings(csRun, csForm, pOut, FileForm<McDotNetTestOutCSVModelPropertyForm>(sOut, f => Field<TextBox>(f, "SetTimeLagTextBox").Text = "600"));

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "samples:Model built", 20);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Status(csRun) == "samples:Calculation complete", 60);
                Assert.Equal(sHead.Split('\n').Concat(new[] { 0, 1, 3, 4 }.SelectMany(k => sRecords[k])), File.ReadAllLines(sOut));
            }
        }

        /// <summary>
        /// The transfer data example fed 3 cells by another and sending 5 cells to a test CSV
        /// output (interval 10 minutes): the run completes and the output holds its records.
        /// </summary>
        [Fact]
        public void TransferSample_ThreeCellsInAndFiveCellsOut_RunsToTheGoal()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "Samples", "samples");
                string sOut = csRun.Home.Path_("Data/Samples/OutputData/out.csv");
                Point pA = new Point(100, 60), pB = new Point(100, 140), pOut = new Point(400, 140);
                EditorTests.Place(csRun, csForm, McModelSampleDefine.TEST_TRANINFO_KIND.ToString(), pA);
                EditorTests.Place(csRun, csForm, McModelSampleDefine.TEST_TRANINFO_KIND.ToString(), pB);
                EditorTests.Place(csRun, csForm, McModelSampleDefine.TEST_FILE_OUT_KIND.ToString(), pOut);
                EditorTests.Release(csRun, csForm);
                EditorTests.Connect(csForm, pA, pB);
                EditorTests.Connect(csForm, pB, pOut);
                Transfer(csRun, csForm, pA, pB, McTranInfoDefine.D1_CELL_SERIAL, new[] { "Dimensional1", "3" });
                Transfer(csRun, csForm, pB, pOut, McTranInfoDefine.D1_CELL_SERIAL, new[] { "Dimensional1", "5" });
                Settings(csRun, csForm, pOut, FileForm<McDotNetTestOutCSVModelPropertyForm>(sOut, f => Field<TextBox>(f, "SetTimeLagTextBox").Text = "600"));

                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_BUILD);
                csRun.Until(() => Status(csRun) == "samples:Model built", 20);
                csRun.Menu(McDefine.BELVOLOR_PROJECT_CALC_START);
                csRun.Until(() => Status(csRun) != "samples:Model built" && Status(csRun) != "samples:Calculation running", 60);
                Assert.Equal("samples:Calculation complete", Status(csRun));
                string sRow = File.ReadAllLines(sOut)[3];
                Assert.Equal(",1,2,3,4,5", sRow.Substring(sRow.IndexOf(',')));
            }
        }
    }
}
