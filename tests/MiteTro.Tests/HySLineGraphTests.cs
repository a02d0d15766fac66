using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySLineGraphTests
    {
        private static readonly DateTime START = new DateTime(2026, 7, 1, 0, 0, 0);

        /// <summary>A 1-D CSV series file: one line every 10 minutes from START, values from csValue(line).</summary>
        private static string Csv(TestHome csHome, string sName, string sLabels, int iLines, Func<int, double[]> csValue)
        {
            StringBuilder csText = new StringBuilder("HySCSVFileData,Ver1.0\nDataType, TimeSeries\nTime, " + sLabels + "\n");
            for (int i = 0; i < iLines; i++)
            {
                csText.Append(START.AddMinutes(10 * i).ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture));
                foreach (double d in csValue(i))
                {
                    csText.Append(",").Append(d.ToString(CultureInfo.InvariantCulture));
                }
                csText.Append("\n");
            }
            return csHome.Write("data/" + sName, csText.ToString());
        }

        private static T Field<T>(object csObj, string sName)
        {
            return (T)csObj.GetType().GetField(sName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(csObj);
        }

        /// <summary>Opens a line graph window the way the menu does: the job of the factory, its screen factory, the menu callback.</summary>
        private static HySDotNetLineGraphForm OpenWindow(out HySViewerJob csJob)
        {
            csJob = new HySEvViewViewerJobFactory().CreateViewerJob(null);
            csJob.SetScreenFactory(new HySEvViewScreenFactory());
            Assert.True(csJob.Initialize());
            Assert.Equal(0, csJob.MenuCallBack(HySEvGrphDefine.HYSDOTNETLINEGRAPH_DISP_SCREEN, false));
            return Application.OpenForms.OfType<HySDotNetLineGraphForm>().Single();
        }

        /// <summary>
        /// Runs one of the form's "open file" buttons, answering its file dialog with sPath; returns
        /// the message boxes it showed.
        /// </summary>
        private static List<string> OpenFile(HySDotNetLineGraphForm csForm, string sButton, string sPath)
        {
            bool bAnswered = false;
            Timer csTimer = new Timer { Interval = 100 };
            csTimer.Tick += (s, e) =>
            {
                Form csDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (bAnswered || csDialog == null)
                {
                    return;
                }
                bAnswered = true;
                object csOwner = Field<object>(csDialog, "owner");
                object csView = typeof(FileDialog).GetField("mwfFileView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csOwner);
                csView.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(csView, new object[] { null, Path.GetDirectoryName(sPath) });
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csOwner)).Text = Path.GetFileName(sPath);
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csOwner, new object[] { null, EventArgs.Empty });
            };
            csTimer.Start();
            try
            {
                MethodInfo csClick = typeof(HySDotNetLineGraphForm).GetMethod(sButton + "_Open_File_Dialog_button_Click", BindingFlags.NonPublic | BindingFlags.Instance);
                return TestHome.CloseMessageBoxes(() => csClick.Invoke(csForm, new object[] { null, EventArgs.Empty }));
            }
            finally
            {
                csTimer.Dispose();
            }
        }

        /// <summary>
        /// The menu opens a line graph window; it restores the saved files and checked items from
        /// ..\temp\._GraphSaveInfo.obj, reads the CSV files, builds one series per checked column
        /// (values in their minute slots), sets the X range to the data's span and the Y axes to
        /// whole numbers around the data. Closing it writes the settings back.
        /// </summary>
        [Fact]
        public void LineGraphJob_RestoresSavedFiles_BuildsSeriesAndAxes_AndSavesOnClose()
        {
            using (TestHome csHome = new TestHome())
            {
                string sLevel = Csv(csHome, "level.csv", "A, B", 7, i => new[] { 0.5 * i - 0.4, 3.2 - 0.5 * i });
                string sFlow = Csv(csHome, "flow.csv", "Q", 7, i => new[] { 5.0 * i + 2 });
                int[] iLA = Enumerable.Repeat(-1, 16).ToArray(), iLR = (int[])iLA.Clone(), iRL = (int[])iLA.Clone(), iRR = (int[])iLA.Clone();
                iLA[0] = 0; iLR[0] = 0; iLA[1] = 1; iLR[1] = 0; iRL[0] = 0; iRR[0] = 0;
                string[] sLeft = new string[8], sRight = new string[8], sBar = new string[8];
                sLeft[0] = sLevel; sRight[0] = sFlow;
                ComboBox csCombo = new ComboBox();
                csCombo.Items.Add("00");
                csCombo.SelectedIndex = 0;
                HySEvViewConservation csSave = new HySEvViewConservation();
                csSave.SetSaveFileName(HySDotNetLineGraphForm.g_sGrphSaveFileName);
                Assert.Equal(1, csSave.SetConversion(iLA, iLR, iRL, iRR, -1, -1, sLeft, sRight, sBar,
                    new[] { Color.Blue, Color.Green, Color.Red }, new[] { "LA", "LA", "RL" }, -9999, -9999, -9999, -9999,
                    true, true, true, "Level", "Flow", new DateTimePicker(), new DateTimePicker(), csCombo, csCombo, csCombo, csCombo, 2, 1, 0));

                HySViewerJob csJob;
                HySDotNetLineGraphForm csForm = OpenWindow(out csJob);

                Assert.Equal(START, csForm.m_DtStart);
                Assert.Equal(START.AddHours(1), csForm.m_DtEnd);
                Assert.Equal(2, csForm.m_WaterLevelItems.Length);
                Assert.Single(csForm.m_FlowMeterItems);
                Assert.Equal(61, csForm.m_WaterLevelItems[0].Count);
                Assert.Equal(0.6f, csForm.m_WaterLevelItems[0][20].WaterLevel, 4);
                Assert.Equal(2.2f, csForm.m_WaterLevelItems[1][20].WaterLevel, 4);
                Assert.Equal(HySEvViewDefine.g_InvalidValue2, csForm.m_WaterLevelItems[0][15].WaterLevel);
                Assert.Equal(32f, csForm.m_FlowMeterItems[0][60].FlowMeter);
                // left: data -0.4 .. 3.2 -> -1 .. 4; right: flow 2 .. 32 and the (empty) bar axis's 0 .. 9 -> 0 .. 32
                Assert.Equal(4f, Field<float>(csForm, "m_WaterLevelMaxY"));
                Assert.Equal(-1f, Field<float>(csForm, "m_WaterLevelMinY"));
                Assert.Equal(32f, Field<float>(csForm, "m_FlowMeterMaxY"));
                Assert.Equal(0f, Field<float>(csForm, "m_FlowMeterMinY"));

                csForm.Close();
                File.Delete(sFlow);
                csSave = new HySEvViewConservation();
                csSave.SetSaveFileName(HySDotNetLineGraphForm.g_sGrphSaveFileName);
                Color[] csColor = null;
                string[] sID = null, sL = null, sR = null, sB = null;
                int[] iA = null, iB = null, iC = null, iD = null;
                int iE = 0, iF = 0, iLAn = 0, iRLn = 0, iRBn = 0;
                float fA = 0, fB = 0, fC = 0, fD = 0;
                bool bA = false, bB = false, bC = false;
                string sLabelL = null, sLabelR = null;
                DateTimePicker csStart = new DateTimePicker(), csEnd = new DateTimePicker();
                ComboBox csH1 = new ComboBox(), csH2 = new ComboBox(), csM1 = new ComboBox(), csM2 = new ComboBox();
                foreach (ComboBox csBox in new[] { csH1, csH2, csM1, csM2 })
                {
                    csBox.Items.AddRange(new object[] { "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23" });
                }
                Assert.Equal(1, csSave.GetConservation(ref iA, ref iB, ref iC, ref iD, ref iE, ref iF, ref sL, ref sR, ref sB, ref csColor, ref sID,
                    ref fA, ref fB, ref fC, ref fD, ref bA, ref bB, ref bC, ref sLabelL, ref sLabelR, ref csStart, ref csEnd, ref csH1, ref csH2, ref csM1, ref csM2,
                    ref iLAn, ref iRLn, ref iRBn));
                Assert.Equal(new[] { sLevel, sFlow }, new[] { sL[0], sR[0] });
                Assert.Equal(new[] { "LA", "LA", "RL" }, sID);
                Assert.Equal(Color.Red.ToArgb(), csColor[2].ToArgb());
                Assert.Equal(new[] { 2, 1, 0 }, new[] { iLAn, iRLn, iRBn });
                Assert.Equal(new[] { 0, 1 }, new[] { csH1.SelectedIndex, csH2.SelectedIndex });

                // a window opened now finds the flow file gone: only the level file comes back
                csForm = OpenWindow(out csJob);
                Assert.Equal(2, csForm.m_WaterLevelItems.Length);
                Assert.Empty(csForm.m_FlowMeterItems);
                csForm.Close();
                csJob.Terminate();
            }
        }

        /// <summary>
        /// Without a settings file nothing is restored. An axis group takes at most 8 files and a
        /// file at most 90,000 records; a file that is not a time series CSV is refused.
        /// </summary>
        [Fact]
        public void LineGraph_OpenFile_Limits()
        {
            using (TestHome csHome = new TestHome())
            {
                HySViewerJob csJob;
                HySDotNetLineGraphForm csForm = OpenWindow(out csJob);
                Assert.Empty(csForm.m_WaterLevelItems);
                try
                {
                    for (int i = 0; i < 8; i++)
                    {
                        Assert.Empty(OpenFile(csForm, "Left_Axis", Csv(csHome, "f" + i + ".csv", "V", 3, n => new[] { (double)n })));
                    }
                    Assert.Equal(new[] { HysMessage.GetString("HYS_MSG_INFO_OVER_READ_FILES") },
                        OpenFile(csForm, "Left_Axis", Csv(csHome, "f8.csv", "V", 3, n => new[] { (double)n })));

                    Assert.Empty(OpenFile(csForm, "Right_Axis_Line", Csv(csHome, "max.csv", "V", 90000, n => new[] { 1.0 })));
                    Assert.Equal(new[] { HysMessage.GetString("HYS_MSG_INFO_OVER_RECODE_SIZE") },
                        OpenFile(csForm, "Right_Axis_Line", Csv(csHome, "over.csv", "V", 90001, n => new[] { 1.0 })));
                    Assert.Equal(new[] { HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE") },
                        OpenFile(csForm, "Right_Axis_Bar", csHome.Write("data/text.csv", "Time,V\n2026/07/01 00:00,1\n")));
                    Assert.Equal(8, Field<int>(csForm, "m_LeftAxisReadDataNum"));
                    Assert.Equal(1, Field<int>(csForm, "m_RightAxisLineReadDataNum"));
                    Assert.Equal(0, Field<int>(csForm, "m_RightAxisBarReadDataNum"));
                }
                finally
                {
                    csForm.Close();
                    csJob.Terminate();
                }
            }
        }
    }
}
