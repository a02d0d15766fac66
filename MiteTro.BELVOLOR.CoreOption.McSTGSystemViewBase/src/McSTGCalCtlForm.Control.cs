using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase.Properties;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
    /// <summary>
    /// The control side of the STG calculation control form: the handlers of its controls, the
    /// display of the projects' states, the button states of each notice of the group, the input
    /// check of the period and the graph output CSV files.
    /// </summary>
    public partial class McSTGCalCtlForm
    {
        /// <summary>index of the edit tab page</summary>
        protected const int EDIT_TAB = 0;
        /// <summary>index of the calculation tab page</summary>
        protected const int CAL_TAB = 1;
        /// <summary>first lines of a graph output CSV file (the line graph's file form)</summary>
        protected static readonly string[] CSV_HEADER = { "HySCSVFileData,Ver1.0", "DataType, TimeSeries" };

        /// <summary>The five rows of the shown page: the project ID of each (after MakePrjID).</summary>
        protected HySID[] PageIDs()
        {
            return new HySID[] { m_csPrj01, m_csPrj02, m_csPrj03, m_csPrj04, m_csPrj05 };
        }

        /// <summary>The 16 CSV name boxes of the graph output page, in their order.</summary>
        protected TextBox[] CsvNameBoxes()
        {
            return new TextBox[] { CsvNameTextBox01, CsvNameTextBox02, CsvNameTextBox03, CsvNameTextBox04, CsvNameTextBox05,
                CsvNameTextBox06, CsvNameTextBox07, CsvNameTextBox08, CsvNameTextBox09, CsvNameTextBox10, CsvNameTextBox11,
                CsvNameTextBox12, CsvNameTextBox13, CsvNameTextBox14, CsvNameTextBox15, CsvNameTextBox16 };
        }

        //==========================================================
        // display

        /// <summary>
        /// Shows the state of each project of the page (status box of the calculation tab, name
        /// colour of the colour table) and the group's state.
        /// </summary>
        public void DispReflesh()
        {
            if (m_csSTGMngData == null)
            {
                return;
            }
            HySID[] csIDs = PageIDs();
            TextBox[] csStatus = { PrjStatus1D, PrjStatus2D, PrjStatus3D, PrjStatus4D, PrjStatus5D };
            TextBox[] csNamesE = { ProjectNameTextBox1_E, ProjectNameTextBox2_E, ProjectNameTextBox3_E, ProjectNameTextBox4_E, ProjectNameTextBox5_E };
            TextBox[] csNamesD = { ProjectNameTextBox1_D, ProjectNameTextBox2_D, ProjectNameTextBox3_D, ProjectNameTextBox4_D, ProjectNameTextBox5_D };
            for (int i = 0; i < csIDs.Length; i++)
            {
                McSTGSysCtlInfo csCtlInfo = m_csSTGMngData.GetCtlInfo(csIDs[i]);
                csStatus[i].Text = (csCtlInfo == null) ? "" : StatusText(csCtlInfo);
                // red marks a failed project; otherwise the default text colour
                Color csColor = SystemColors.WindowText;
                if (m_csTextBoxColorTbl != null && m_csTextBoxColorTbl[csIDs[i].ToString()] is Color && (Color)m_csTextBoxColorTbl[csIDs[i].ToString()] == Color.Red)
                {
                    csColor = Color.Red;
                }
                csNamesE[i].ForeColor = csColor;
                csNamesD[i].ForeColor = csColor;
            }
            CurrentTimeBox.Text = HySCalendar.ToString(HySCalendar.CreateNowTime(), HySCalendar.FORMAT.DATE);
        }

        /// <summary>The status text of a project: its calculation state (with the progress while it calculates).</summary>
        protected static string StatusText(McSTGSysCtlInfo csCtlInfo)
        {
            long lStatus = csCtlInfo.GetCalStatus();
            if (lStatus == McSTGSysCtlInfo.MODEL_EXIST_STATE || lStatus == McSTGSysCtlInfo.MODEL_CONSTRUCTION_STATE)
            {
                return BelvolorSTGSystemViewBaseResource.STATE_ADJUSTMENT_COMPLETION;
            }
            if (lStatus == McSTGSysCtlInfo.INITIAL_STATE)
            {
                return BelvolorSTGSystemViewBaseResource.STATE_INITIALIZATION;
            }
            if (lStatus == McSTGSysCtlInfo.CALCULATION_STATE)
            {
                return BelvolorSTGSystemViewBaseResource.STATE_DURING_THE_CALCULATION + " " + csCtlInfo.GetCalProgress() + "%";
            }
            if (lStatus == McSTGSysCtlInfo.PAUSE_STATE || lStatus == McSTGSysCtlInfo.STOP_STATE)
            {
                return BelvolorSTGSystemViewBaseResource.STATE_CALCULATION_END;
            }
            if (lStatus == McSTGSysCtlInfo.END_STATE)
            {
                return BelvolorSTGSystemViewBaseResource.STATE_CALCULATION_COMPLETION;
            }
            return "";
        }

        /// <summary>Starts (true) or stops the redraw timer that refreshes the display while the group calculates.</summary>
        public void RefleshTimerOnOff(bool bOnOff)
        {
            bAutoRefleshFlg = bOnOff;
            RedrawTimer.Enabled = bOnOff;
        }

        /// <summary>Back to the state before a calculation: the tabs free, start and reset on, stop off.</summary>
        public void DispReset()
        {
            m_bTabLockFlg = false;
            SetCalButtons(true, false, true);
            DispReflesh();
        }

        /// <summary>Enables the start, stop and reset buttons.</summary>
        protected void SetCalButtons(bool bStart, bool bStop, bool bReset)
        {
            CalStartButton.Enabled = bStart;
            CalStopButton.Enabled = bStop;
            CalResetButton.Enabled = bReset;
        }

        /// <summary>Every project's model is built: the calculation tab is shown, ready to start.</summary>
        public void CompleteSTGModelConstruction()
        {
            m_bTabLockFlg = false;
            SetCalButtons(true, false, true);
            STGTabControl.SelectedIndex = CAL_TAB;
        }

        /// <summary>Every project was initialised (reset): ready to start.</summary>
        public void NoticeSTGCalInitialize()
        {
            m_bTabLockFlg = false;
            SetCalButtons(true, false, true);
        }

        /// <summary>The group started: only stop is possible, the calculation tab stays shown.</summary>
        public void NoticeSTGCalStart()
        {
            m_bTabLockFlg = true;
            SetCalButtons(false, true, false);
            STGTabControl.SelectedIndex = CAL_TAB;
        }

        /// <summary>The group stopped: start and reset again, the tabs free.</summary>
        public void NoticeSTGCalStop()
        {
            m_bTabLockFlg = false;
            SetCalButtons(true, false, true);
        }

        /// <summary>
        /// Every project completed the round. One round (fixed period): start and reset again, the
        /// tabs free; repeated rounds go on (stop only).
        /// </summary>
        public void NoticeSTGCalComplete()
        {
            if (m_csSTGMngData != null && m_csSTGMngData.GetSTGCalType() == McSTGSysManageData.STGCalType.CYCLE)
            {
                return;
            }
            m_bTabLockFlg = false;
            SetCalButtons(true, false, true);
        }

        /// <summary>STG data was loaded: its models are to be built again, so the edit tab is shown with start off.</summary>
        public void NoticeSTGOpen()
        {
            m_bTabLockFlg = false;
            m_iSTGPage = 0;
            DispPrjArea();
            SetCalButtons(false, false, false);
            STGTabControl.SelectedIndex = EDIT_TAB;
        }

        //==========================================================
        // input check

        /// <summary>
        /// Checks the edit tab before Set: a group with a name and at least one project; in the
        /// cycle mode the interval and both offsets are whole minutes (interval above 0), else the
        /// period ends after it starts. Shows the reason and returns false when not.
        /// </summary>
        protected bool CheckInputData()
        {
            string sError = null;
            if (m_csSTGMngData == null || m_csSTGMngData.GetKeyList() == null)
            {
                sError = MSG_ERROR_NON_INPUT;
            }
            else if (SimuCycleRadioBtnE.Checked)
            {
                foreach (TextBox csBox in new TextBox[] { CalCycleTextBoxE, CalStartPeriodTextBoxE, CalGoalPeriodTextBoxE })
                {
                    string sText = csBox.Text.Trim();
                    int iValue;
                    if (sText.Length == 0)
                    {
                        sError = MSG_ERROR_NON_INPUT;
                    }
                    else if (!int.TryParse(sText, out iValue) || iValue < 0)
                    {
                        sError = MSG_ERROR_NOT_USE_CHAR;
                    }
                    else if (csBox == CalCycleTextBoxE && iValue == 0)
                    {
                        sError = MSG_ERROR_CAL_TIME;
                    }
                    if (sError != null)
                    {
                        csBox.Focus();
                        break;
                    }
                }
            }
            else if (SimuDayEndTimeE.Value <= SimuDayStartTimeE.Value)
            {
                sError = MSG_ERROR_CAL_TERM;
            }
            if (sError != null)
            {
                MessageBox.Show(sError, MSGBOX_TITLE2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        //==========================================================
        // graph output CSV files

        /// <summary>The folder of the graph output CSV files: the project group's folder under the data home.</summary>
        protected string CsvFolder()
        {
            return HySEnvInf.GetDataHomeDirectory().ToString() + "\\" + m_csPrjGrName.ToString();
        }

        /// <summary>Fills the CSV name boxes with the names of the CSV files in the output folder (sorted; at most 16).</summary>
        public void ReadCSVFileName()
        {
            CsvOutputPathTextBox.Text = CsvFolder();
            TextBox[] csBoxes = CsvNameBoxes();
            string[] sFiles = Directory.Exists(CsvOutputPathTextBox.Text) ? Directory.GetFiles(CsvOutputPathTextBox.Text, "*.csv") : new string[0];
            Array.Sort(sFiles, StringComparer.Ordinal);
            for (int i = 0; i < csBoxes.Length; i++)
            {
                csBoxes[i].Text = (i < sFiles.Length) ? Path.GetFileNameWithoutExtension(sFiles[i]) : "";
            }
            m_bCsvFileNameInputFlg = false;
        }

        /// <summary>
        /// Makes each CSV file named in the boxes (".csv" added) that is not in the output folder
        /// yet, with the line graph's header. A name with a character a file name cannot hold is
        /// refused; false when a name is refused or a file cannot be written.
        /// </summary>
        public bool MakeCsvFile()
        {
            string sFolder = CsvOutputPathTextBox.Text;
            foreach (TextBox csBox in CsvNameBoxes())
            {
                string sName = csBox.Text.Trim();
                if (sName.Length == 0)
                {
                    continue;
                }
                if (sName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || sName.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
                {
                    MessageBox.Show(MSG_ERROR_FILENAME + Environment.NewLine + sName, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                string sFile = sFolder + "\\" + sName + ".csv";
                try
                {
                    if (!File.Exists(sFile))
                    {
                        Directory.CreateDirectory(sFolder);
                        File.WriteAllLines(sFile, CSV_HEADER);
                    }
                }
                catch (Exception ex)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McSTGCalCtlForm", "MakeCsvFile", BelvolorSTGSystemViewBaseResource.STATEMENT_CATCH_EXCEPTION + ex.Message);
                    MessageBox.Show(MSG_ERROR_MAKECSV + Environment.NewLine + sFile, MSGBOX_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            m_bCsvFileNameInputFlg = false;
            return true;
        }

        /// <summary>Make files button.</summary>
        private void MakeCsvFile(object sender, EventArgs e)
        {
            MakeCsvFile();
        }

        /// <summary>A CSV name was typed: the files are to be made again.</summary>
        private void CsvNameTextBoxChangedEvent(object sender, EventArgs e)
        {
            m_bCsvFileNameInputFlg = true;
        }

        /// <summary>The output folder changed (another project group): the files are to be made again.</summary>
        private void CsvOutputPathTextBoxChangedEvent(object sender, EventArgs e)
        {
            m_bCsvFileNameInputFlg = true;
        }

        /// <summary>The project group shown changed: the CSV output folder follows it.</summary>
        private void ProjectGroupBoxETextBoxChangedEvent(object sender, EventArgs e)
        {
            if (ProjectGroupBoxE.Text.Length > 0)
            {
                m_csPrjGrName = new HySString(ProjectGroupBoxE.Text);
                CsvOutputPathTextBox.Text = CsvFolder();
            }
        }

        //==========================================================
        // projects of the page

        /// <summary>The row (0-4) of a row's control by the last digit of its name (Prj03Button: row 2).</summary>
        protected static int RowOf(object sender)
        {
            string sName = ((Control)sender).Name;
            int iDigit = sName.LastIndexOfAny("0123456789".ToCharArray());
            return sName[iDigit] - '1';
        }

        /// <summary>
        /// Add... of a row: the project file dialog of the data home; the chosen project is added
        /// under the row's ID with its data container read from its file.
        /// </summary>
        private void AddProject(object sender, EventArgs e)
        {
            if (m_csSTGMngData == null)
            {
                return;
            }
            McDotNetProjectFileDialog csDialog = new McDotNetProjectFileDialog(HySEnvInf.GetDataHomeDirectory());
            if (csDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            AddProject(PageIDs()[RowOf(sender)], csDialog.GetProjectGroupName(), new HySString(csDialog.FileName));
        }

        /// <summary>
        /// Adds (or replaces) project csPrjID: project group csGroup, its project file csFile (read
        /// as its data container). False, with a message, when the group is full or the file cannot
        /// be read.
        /// </summary>
        internal bool AddProject(HySID csPrjID, HySString csGroup, HySString csFile)
        {
            HySSimulationDataContainer csContainer = null;
            HySFile csHySFile = new HySFile(csFile);
            if (csHySFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == 0)
            {
                try
                {
                    csContainer = csHySFile.DataRead() as HySSimulationDataContainer;
                }
                catch (Exception ex)
                {
                    // not a project file (or of a library not loaded)
                    HySLog.LogOut(HySLog.ONLINE, "McSTGCalCtlForm", "AddProject", BelvolorSTGSystemViewBaseResource.STATEMENT_CATCH_EXCEPTION + ex.Message);
                }
                csHySFile.Close();
            }
            if (csContainer == null)
            {
                MessageBox.Show(MSG_ERROR_FILENAME + Environment.NewLine + csFile.ToString(), MSGBOX_TITLE2, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (!m_csSTGMngData.AddData(csPrjID, new McSTGSysCtlInfo(csGroup, new HySString(Path.GetFileName(csFile.ToString().Replace('\\', '/'))))))
            {
                MessageBox.Show(MSG_INFO_ADD_PROJECT, MSGBOX_TITLE2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            m_csSTGMngData.SetDataContainer(csPrjID, csContainer);
            SetPrjNameColorSet(csPrjID, McSTGCalCtlScreen.ColorNo.BLACK);
            DispPrjArea();
            return true;
        }

        private void PrjEdtButton1_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjEdit(m_csPrj01); }
        private void PrjEdtButton2_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjEdit(m_csPrj02); }
        private void PrjEdtButton3_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjEdit(m_csPrj03); }
        private void PrjEdtButton4_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjEdit(m_csPrj04); }
        private void PrjEdtButton5_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjEdit(m_csPrj05); }
        private void PrjDelButton1_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjDel(m_csPrj01); }
        private void PrjDelButton2_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjDel(m_csPrj02); }
        private void PrjDelButton3_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjDel(m_csPrj03); }
        private void PrjDelButton4_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjDel(m_csPrj04); }
        private void PrjDelButton5_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.PrjDel(m_csPrj05); }

        /// <summary>Previous page (rows of 5 projects, pages 0-3).</summary>
        private void PrevButtonE_Click(object sender, EventArgs e)
        {
            if (m_iSTGPage > 0)
            {
                m_iSTGPage--;
            }
            DispPrjArea();
        }

        /// <summary>Next page.</summary>
        private void NextButtonE_Click(object sender, EventArgs e)
        {
            if (m_iSTGPage < 3)
            {
                m_iSTGPage++;
            }
            DispPrjArea();
        }

        /// <summary>Clear: every project taken out of the group.</summary>
        private void STGClearButton_Click(object sender, EventArgs e)
        {
            if (m_csSTGMngData == null)
            {
                return;
            }
            HySDataLinkedList csKeys = m_csSTGMngData.GetKeyList();
            while (csKeys != null)
            {
                HySID csID = new HySID(csKeys.GetData(0) as HySString);
                m_csSTGMngData.DeleteData(csID);
                SetPrjNameColorSet(csID, McSTGCalCtlScreen.ColorNo.CONTROL);
                csKeys = m_csSTGMngData.GetKeyList();
            }
            m_iSTGPage = 0;
            DispPrjArea();
        }

        //==========================================================
        // STG data and calculation buttons

        private void SaveSTGProject(object sender, EventArgs e) { m_csSTGCalCtlScreen.SaveSTGProject(); }
        private void NewSaveSTGProject(object sender, EventArgs e) { m_csSTGCalCtlScreen.NewSaveSTGProject(); }
        private void LoadSTGProject(object sender, EventArgs e) { m_csSTGCalCtlScreen.LoadSTGProject(); }
        private void CalStartButton_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.STGCalStart(); }
        private void CalStopButton_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.STGCalStop(); }
        private void CalResetButton_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.STGCalReset(); }
        private void Help_Button_Click(object sender, EventArgs e) { m_csSTGCalCtlScreen.DispHelp(); }

        /// <summary>Redraw timer: the projects' states while the group calculates.</summary>
        private void RedrawTimer_Tick(object sender, EventArgs e)
        {
            DispReflesh();
        }

        /// <summary>Force stop timer: the group is stopped once.</summary>
        private void ForceStopTimer_Tick(object sender, EventArgs e)
        {
            ForceStopTimer.Stop();
            m_csSTGCalCtlScreen.STGCalStop();
        }

        /// <summary>While the group calculates the tabs stay on the calculation page.</summary>
        private void STGTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_bTabLockFlg && STGTabControl.SelectedIndex != CAL_TAB)
            {
                STGTabControl.SelectedIndex = CAL_TAB;
            }
        }

        //==========================================================
        // period inputs: the edit tab's values go to the calculation tab's display

        private void STGNameTextBoxE_TextChanged(object sender, EventArgs e) { STGNameTextBoxD.Text = STGNameTextBoxE.Text; }
        private void SimuDayStartTimeE_ValueChanged(object sender, EventArgs e) { SimuDayStartTimeD.Value = SimuDayStartTimeE.Value; }
        private void SimuDayEndTimeE_ValueChanged(object sender, EventArgs e) { SimuDayEndTimeD.Value = SimuDayEndTimeE.Value; }

        /// <summary>Cycle chosen: the interval and offsets are entered, the dates are not.</summary>
        private void SimuCycleRadioBtnE_CheckedChanged(object sender, EventArgs e)
        {
            SetTermInputs();
        }

        /// <summary>Period chosen: the dates are entered, the interval and offsets are not.</summary>
        private void SimuFromToRadioBtnE_CheckedChanged(object sender, EventArgs e)
        {
            SetTermInputs();
        }

        /// <summary>Enables the period inputs of the chosen mode and shows the mode on the calculation tab.</summary>
        protected void SetTermInputs()
        {
            bool bCycle = SimuCycleRadioBtnE.Checked;
            CalCycleTextBoxE.Enabled = bCycle;
            CalStartPeriodTextBoxE.Enabled = bCycle;
            CalGoalPeriodTextBoxE.Enabled = bCycle;
            SimuDayStartTimeE.Enabled = !bCycle;
            SimuDayEndTimeE.Enabled = !bCycle;
            SimuCycleRadioBtnD.Checked = bCycle;
            SimuFromToRadioBtnD.Checked = !bCycle;
        }

        // the calculation tab's copies are not read; the edit boxes are read when Set is pressed
        private void SimuDayStartTimeD_ValueChanged(object sender, EventArgs e) { }
        private void SimuDayEndTimeD_ValueChanged(object sender, EventArgs e) { }
        private void CalCycleTextBoxE_TextChanged(object sender, EventArgs e) { }
        private void CalStartPeriodTextBoxE_TextChanged(object sender, EventArgs e) { }
        private void CalGoalPeriodTextBoxE_TextChanged(object sender, EventArgs e) { }
        private void CalCycleTextBoxE_DockChanged(object sender, EventArgs e) { }
        private void CalStartPeriodTextBoxE_DockChanged(object sender, EventArgs e) { }
        private void HourTextBox_TextChanged(object sender, EventArgs e) { }
        private void MinTextBox_TextChanged(object sender, EventArgs e) { }

        //==========================================================
        // form

        /// <summary>Shown: the first page and the period inputs of the mode; nothing to start until the models are built.</summary>
        private void McSTGCalCtlForm_Load(object sender, EventArgs e)
        {
            SetTermInputs();
            if (m_csSTGMngData != null)
            {
                DispPrjArea();
            }
            SetCalButtons(false, false, false);
        }

        /// <summary>Activated: the screen's form is the one the edit menu acts on.</summary>
        private void McSTGCalCtlForm_Activated(object sender, EventArgs e)
        {
            if (m_csSTGCalCtlScreen != null)
            {
                m_csSTGCalCtlScreen.SetScreenStatus(true);
            }
        }

        /// <summary>Deactivated.</summary>
        private void McSTGCalCtlForm_Deactivate(object sender, EventArgs e)
        {
            if (m_csSTGCalCtlScreen != null)
            {
                m_csSTGCalCtlScreen.SetScreenStatus(false);
            }
        }

        /// <summary>
        /// Closing. The form has no close button (CS_NOCLOSE); where the platform still shows one
        /// (Mono), a close by the user hides the form instead (the job shows it again). Else the
        /// timers end and a running group is stopped.
        /// </summary>
        private void McSTGCalCtlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                return;
            }
            RedrawTimer.Stop();
            if (m_bTabLockFlg && m_csSTGCalCtlScreen != null)
            {
                m_csSTGCalCtlScreen.STGCalStop();
            }
        }

        /// <summary>Closed: the force stop timer ends too.</summary>
        private void FormClosedEvent(object sender, FormClosedEventArgs e)
        {
            ForceStopTimer.Stop();
        }

        //==========================================================
        // edit menu: acts on the text box that has the focus

        /// <summary>The text box with the focus, or null.</summary>
        protected TextBox FocusedTextBox()
        {
            Control csControl = ActiveControl;
            while (csControl is ContainerControl && ((ContainerControl)csControl).ActiveControl != null)
            {
                csControl = ((ContainerControl)csControl).ActiveControl;
            }
            return csControl as TextBox;
        }

        internal void NoticeUndoEvent() { TextBox csBox = FocusedTextBox(); if (csBox != null && csBox.CanUndo) csBox.Undo(); }
        /// <summary>Redo: a text box has one undo step, so redo undoes the undo.</summary>
        internal void NoticeRedoEvent() { NoticeUndoEvent(); }
        internal void NoticeCutEvent() { TextBox csBox = FocusedTextBox(); if (csBox != null && !csBox.ReadOnly) csBox.Cut(); }
        internal void NoticeCopyEvent() { TextBox csBox = FocusedTextBox(); if (csBox != null) csBox.Copy(); }
        internal void NoticePasteEvent() { TextBox csBox = FocusedTextBox(); if (csBox != null && !csBox.ReadOnly) csBox.Paste(); }
        internal void NoticeDeleteEvent() { TextBox csBox = FocusedTextBox(); if (csBox != null && !csBox.ReadOnly) csBox.SelectedText = ""; }
        internal void NoticeAllSelectEvent() { TextBox csBox = FocusedTextBox(); if (csBox != null) csBox.SelectAll(); }
    }
}
