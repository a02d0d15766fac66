using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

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
        /// <summary>A monitor form that records what the screen does with it.</summary>
        private class TestMonitorForm : HySMoniterFormIF
        {
            public static List<TestMonitorForm> Made = new List<TestMonitorForm>();
            public HySIdentifier ID;
            public HySKind FromKind;
            public long Number;
            public HySContainer Data;
            public int Shown, Closed;
            public void SetScreen(HySScreen csScreen) { }
            public void SetID(HySIdentifier csID) { ID = csID; }
            public HySIdentifier GetID() { return ID; }
            public void Initialize() { }
            public void Terminate() { }
            public void Show() { Shown++; }
            public void Hide() { }
            public void Renew() { }
            public void Close() { Closed++; }
            public void InitiateScreen() { }
            public bool EventCallback(HySSysEvent csEvent) { return true; }
            public HySViewFormBaseIF Clone() { TestMonitorForm csNew = new TestMonitorForm(); Made.Add(csNew); return csNew; }
            public void SetFromSimKind(HySKind csKind) { FromKind = csKind; }
            public HySKind GetFromSimKind() { return FromKind; }
            public void SetFormNumber(long lNumber) { Number = lNumber; }
            public long GetFormNumber() { return Number; }
            public void SetDispResultData(HySContainer csContainer) { Data = csContainer; }
        }

        /// <summary>A viewer that keeps the events the screen sends.</summary>
        private class TestViewer : HySViewer
        {
            public List<HySEventObject> Sent = new List<HySEventObject>();
            public bool PutEvent(HySSysEvent csEvent) { Sent.Add((HySEventObject)csEvent); return true; }
            public void SetController(HySControllerRoot csCtl) { }
            public void SetFactoryMng(HySFactoryMng csFactoryMng) { }
            public bool Initialize() { return true; }
            public void Run() { }
            public bool Terminate() { return true; }
            public bool EventCallback(HySSysEvent csEvent) { return true; }
            public HySViewerJob GetViewerJob(HySString csKind) { return null; }
        }

        private static HySEventObject Display(long lSubEvent, string sElement)
        {
            HySEventObject csEvent = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISPLY_COMMON, lSubEvent);
            csEvent.SetResponseInfo(new HySID(sElement));
            csEvent.SetSubData(new HySObjectKind("Sim"));
            return csEvent;
        }

        /// <summary>
        /// The monitor screen opens one form per response ID (a copy of its template form, given the
        /// calculation's display data and the asking simulator's kind); a second request for the ID
        /// shows the same form again. Closing one ID closes its form and tells the simulator; a later
        /// request opens a new one. A form handed over after the template is used for the next new
        /// ID with the lowest free form number. The close command closes all and asks the viewer to
        /// close the screen.
        /// </summary>
        [Fact]
        public void MonitorScreen_OneFormPerResponseID()
        {
            TestMonitorForm.Made.Clear();
            TestViewer csViewer = new TestViewer();
            HySMoniterScreen csScreen = new HySMoniterScreen();
            csScreen.SetID(new HySID("Model1"));
            csScreen.SetSimKind(new HySObjectKind("Sim"));
            csScreen.SetViewer(csViewer);
            TestMonitorForm csTemplate = new TestMonitorForm();
            csScreen.SetViewForm(csTemplate);
            HySDataContainer csData = new HySDataContainer(new HySID("C"));
            HySEventObject csOpen = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN);
            csOpen.SetSubData(csData);
            csScreen.SetDispEventData(csOpen);

            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E1"));
            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E2"));
            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E1"));
            Assert.Equal(2, TestMonitorForm.Made.Count);
            TestMonitorForm csE1 = TestMonitorForm.Made[0];
            Assert.Equal(new[] { "E1", "E2" }, TestMonitorForm.Made.Select(f => f.ID.ToString()));
            Assert.Equal(new[] { 2, 1 }, TestMonitorForm.Made.Select(f => f.Shown));
            Assert.Same(csData, csE1.Data);
            Assert.Equal("Sim", csE1.FromKind.ToString());

            csScreen.EventCallback(Display(HySDispDefine.NOTICE_SCREEN_CLOSE, "E1"));
            Assert.Equal(1, csE1.Closed);
            HySEventObject csNotice = csViewer.Sent.Single();
            Assert.Equal(HySEventObject.NOTICE_DISPLY_OK, csNotice.GetEventNo());
            Assert.Equal(HySDispDefine.NOTICE_SCREEN_CLOSE, csNotice.GetSubEventNo());
            Assert.Equal("E1", csNotice.GetSuppID().ToString());
            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E1"));
            Assert.Equal(3, TestMonitorForm.Made.Count);

            TestMonitorForm csHeld = new TestMonitorForm();
            TestMonitorForm.Made[1].Number = 2;
            csScreen.SetViewForm(csHeld);
            csScreen.EventCallback(Display(HySDispDefine.NOTICE_FROM_DISPLAY, "E3"));
            Assert.Equal("E3", csHeld.ID.ToString());
            Assert.Equal(1, csHeld.Number);

            csScreen.EventCallback(new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_CLOSE_SCREEN));
            Assert.Equal(1, csTemplate.Closed);
            Assert.Equal(new[] { 1, 1, 1 }, TestMonitorForm.Made.Skip(1).Select(f => f.Closed).Concat(new[] { csHeld.Closed }));
            HySEventObject csClose = csViewer.Sent.Last();
            Assert.Equal(HySEventObject.CMND_CLOSE_SCREEN, csClose.GetEventNo());
            Assert.Equal("Model1", csClose.GetSuppID().ToString());
            Assert.Equal(HySDefine.DISP_FORM_MONITER, csClose.GetData());
        }
    }
}
