/*
 * Saves and restores the line graph window's settings through one file named by SetSaveFileName,
 * which must be set before either call. SetConversion copies the arrays and values it is given
 * into this object's fields, turns colours into ARGB ints, reads the date pickers' values and the
 * hour and minute combos' selected indexes, then serializes the whole object into the file through
 * HySFile. GetConservation reads such an object back and hands its fields out through the ref
 * arguments, writing the dates and indexes straight into the given controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Settings of the line graph window kept between sessions in one file (by default
    /// ..\temp\._GraphSaveInfo.obj, a serialized copy of this object): the files of each axis
    /// group, the checked items (row = file, column = data column), the legend colours and item
    /// group IDs (LA, RL, RB) in legend order, the axis bounds and labels, the automatic flags,
    /// the X range fields and the check count of each group.
    /// </summary>
    [Serializable]
    public class HySEvViewConservation
    {
        /// <summary>
        /// Left out of the stored copy, so a loaded object has no file name; that does not matter
        /// because only its other fields are copied out.
        /// </summary>
        [NonSerialized]
        private string m_sSaveFileName;

        private int[] m_iLAIndexColumn;
        private int[] m_iLAIndexRow;
        private int[] m_iRALineIndexColumn;
        private int[] m_iRALineIndexRow;
        /// <summary>
        /// The right axis bar group keeps a single column and row, not arrays like the other two
        /// groups.
        /// </summary>
        private int m_iRABarIndexColumn;
        private int m_iRABarIndexRow;
        private string[] m_sLAFileName;
        private string[] m_sRALineFileName;
        private string[] m_sRABarFileName;
        /// <summary>
        /// Colours are kept as ARGB ints and rebuilt with Color.FromArgb on reading, so a named
        /// colour such as Color.Red comes back as an unnamed colour with the same value and no
        /// longer compares equal to Color.Red.
        /// </summary>
        private int[] m_iColor;
        private string[] m_sID;
        private float m_fWaterLevelMaxY;
        private float m_fWaterLevelMinY;
        private float m_fFlowMeterMaxY;
        private float m_fFlowMeterMinY;
        private bool m_bIsAutoFit;
        private bool m_bAutoStatus;
        private bool m_bAutoBounds;
        private string m_sLeftLabel;
        private string m_sRightLabel;
        private DateTime m_csStartDate;
        private DateTime m_csEndDate;
        /// <summary>
        /// Hours and minutes are stored as combo indexes, not as values, so they only mean the same
        /// thing when the combos hold the same items in the same order on restore.
        /// </summary>
        private int m_iHourStart;
        private int m_iHourEnd;
        private int m_iMinuteStart;
        private int m_iMinuteEnd;
        private int m_iLACheckNum;
        private int m_iRALineCheckNum;
        private int m_iRABarCheckNum;

        /// <summary>Sets the file the settings are written to and read from.</summary>
        public void SetSaveFileName(string sFileName)
        {
            // Read only when a HySFile is built in SetConversion or GetConservation.
            m_sSaveFileName = sFileName;
        }

        /// <summary>
        /// Writes the settings to the file (its folder is made when missing). Returns 1 when
        /// written, -1 when the file could not be written.
        /// </summary>
        public int SetConversion(int[] iLAIndexColumn, int[] iLAIndexRow,
            int[] iRALineIndexColumn, int[] iRALineIndexRow,
            int iRABarIndexColumn, int iRABarIndexRow,
            string[] sLAFileName, string[] sRALineFileName, string[] sRABarFileName,
            Color[] csColor, string[] sID,
            float fWaterLevelMaxY, float fWaterLevelMinY, float fFlowMeterMaxY, float fFlowMeterMinY,
            bool bIsAutoFit, bool bAutoStatus, bool bAutoBounds,
            string sLeftLabel, string sRightLabel,
            DateTimePicker dtpStart, DateTimePicker dtpEnd,
            ComboBox cmbHourStart, ComboBox cmbHourEnd, ComboBox cmbMinuteStart, ComboBox cmbMinuteEnd,
            int iLACheckNum, int iRALineCheckNum, int iRABarCheckNum)
        {
            // The arrays are cloned so that later changes to the caller's arrays do not alter what
            // is written; a null array throws here, before the file is touched.
            m_iLAIndexColumn = (int[])iLAIndexColumn.Clone();
            m_iLAIndexRow = (int[])iLAIndexRow.Clone();
            m_iRALineIndexColumn = (int[])iRALineIndexColumn.Clone();
            m_iRALineIndexRow = (int[])iRALineIndexRow.Clone();
            m_iRABarIndexColumn = iRABarIndexColumn;
            m_iRABarIndexRow = iRABarIndexRow;
            m_sLAFileName = (string[])sLAFileName.Clone();
            m_sRALineFileName = (string[])sRALineFileName.Clone();
            m_sRABarFileName = (string[])sRABarFileName.Clone();
            m_iColor = new int[csColor.Length];
            // Example: Color.Red is 0xFFFF0000, stored as -65536.
            for (int i = 0; i < csColor.Length; i++)
            {
                m_iColor[i] = csColor[i].ToArgb();
            }
            m_sID = (string[])sID.Clone();
            m_fWaterLevelMaxY = fWaterLevelMaxY;
            m_fWaterLevelMinY = fWaterLevelMinY;
            m_fFlowMeterMaxY = fFlowMeterMaxY;
            m_fFlowMeterMinY = fFlowMeterMinY;
            m_bIsAutoFit = bIsAutoFit;
            m_bAutoStatus = bAutoStatus;
            m_bAutoBounds = bAutoBounds;
            m_sLeftLabel = sLeftLabel;
            m_sRightLabel = sRightLabel;
            // The picker's full DateTime is kept; the hour and minute of the range come from the
            // combos below.
            m_csStartDate = dtpStart.Value;
            m_csEndDate = dtpEnd.Value;
            m_iHourStart = cmbHourStart.SelectedIndex;
            m_iHourEnd = cmbHourEnd.SelectedIndex;
            m_iMinuteStart = cmbMinuteStart.SelectedIndex;
            m_iMinuteEnd = cmbMinuteEnd.SelectedIndex;
            m_iLACheckNum = iLACheckNum;
            m_iRALineCheckNum = iRALineCheckNum;
            m_iRABarCheckNum = iRABarCheckNum;

            // The file is created for writing and its folder made if needed; any non-zero result
            // from Open means it could not be opened, and -1 is returned with nothing written.
            HySFile csFile = new HySFile(m_sSaveFileName);
            if (csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) != 0)
            {
                return -1;
            }
            try
            {
                // Serializes this object with the fields just set; a zero result from
                // SerializeAndSave becomes 1 and anything else -1.
                return csFile.SerializeAndSave(this) == 0 ? 1 : -1;
            }
            catch (Exception ex)
            {
                // An exception is logged and reported as -1; the finally block closes the file
                // whether writing succeeded, failed or threw.
                HySLog.LogOut(HySLog.ONLINE, "HySEvViewConservation.SetConversion", ex.Message);
                return -1;
            }
            finally
            {
                csFile.Close();
            }
        }

        /// <summary>
        /// Reads the settings from the file into the arguments. Without a readable file nothing is
        /// changed except the colours and IDs, which become empty (no saved legend), and -1 is
        /// returned; 1 when read.
        /// </summary>
        public int GetConservation(ref int[] iLAIndexColumn, ref int[] iLAIndexRow,
            ref int[] iRALineIndexColumn, ref int[] iRALineIndexRow,
            ref int iRABarIndexColumn, ref int iRABarIndexRow,
            ref string[] sLAFileName, ref string[] sRALineFileName, ref string[] sRABarFileName,
            ref Color[] csColor, ref string[] sID,
            ref float fWaterLevelMaxY, ref float fWaterLevelMinY, ref float fFlowMeterMaxY, ref float fFlowMeterMinY,
            ref bool bIsAutoFit, ref bool bAutoStatus, ref bool bAutoBounds,
            ref string sLeftLabel, ref string sRightLabel,
            ref DateTimePicker dtpStart, ref DateTimePicker dtpEnd,
            ref ComboBox cmbHourStart, ref ComboBox cmbHourEnd, ref ComboBox cmbMinuteStart, ref ComboBox cmbMinuteEnd,
            ref int iLACheckNum, ref int iRALineCheckNum, ref int iRABarCheckNum)
        {
            // Cleared before any check, so every failed read still hands back empty colour and ID
            // arrays while the other arguments keep what the caller passed.
            csColor = new Color[0];
            sID = new string[0];
            HySEvViewConservation csSaved = null;
            HySFile csFile = new HySFile(m_sSaveFileName);
            // Exist is checked first so that a missing file returns -1 without an attempt to open
            // it.
            if (!csFile.Exist() ||
                csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0)
            {
                return -1;
            }
            try
            {
                // The cast with as gives null when the file holds another type, and a thrown
                // exception leaves csSaved null too, so both end in -1 below.
                csSaved = csFile.LoadAndDeserialize() as HySEvViewConservation;
            }
            catch (Exception ex)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySEvViewConservation.GetConservation", ex.Message);
            }
            finally
            {
                csFile.Close();
            }
            if (csSaved == null)
            {
                return -1;
            }

            // The loaded arrays are handed out as they are, not copied; the loaded object itself
            // is not kept.
            iLAIndexColumn = csSaved.m_iLAIndexColumn;
            iLAIndexRow = csSaved.m_iLAIndexRow;
            iRALineIndexColumn = csSaved.m_iRALineIndexColumn;
            iRALineIndexRow = csSaved.m_iRALineIndexRow;
            iRABarIndexColumn = csSaved.m_iRABarIndexColumn;
            iRABarIndexRow = csSaved.m_iRABarIndexRow;
            sLAFileName = csSaved.m_sLAFileName;
            sRALineFileName = csSaved.m_sRALineFileName;
            sRABarFileName = csSaved.m_sRABarFileName;
            // Rebuilds each colour from its stored ARGB int, keeping legend order so colours stay
            // aligned with the IDs.
            csColor = new Color[csSaved.m_iColor.Length];
            for (int i = 0; i < csColor.Length; i++)
            {
                csColor[i] = Color.FromArgb(csSaved.m_iColor[i]);
            }
            sID = csSaved.m_sID;
            fWaterLevelMaxY = csSaved.m_fWaterLevelMaxY;
            fWaterLevelMinY = csSaved.m_fWaterLevelMinY;
            fFlowMeterMaxY = csSaved.m_fFlowMeterMaxY;
            fFlowMeterMinY = csSaved.m_fFlowMeterMinY;
            bIsAutoFit = csSaved.m_bIsAutoFit;
            bAutoStatus = csSaved.m_bAutoStatus;
            bAutoBounds = csSaved.m_bAutoBounds;
            sLeftLabel = csSaved.m_sLeftLabel;
            sRightLabel = csSaved.m_sRightLabel;
            // Assigning to the controls needs the saved dates to lie within each picker's allowed
            // range and the saved indexes to fit the combos' current items, or the setter throws
            // after the earlier arguments have already been changed.
            dtpStart.Value = csSaved.m_csStartDate;
            dtpEnd.Value = csSaved.m_csEndDate;
            cmbHourStart.SelectedIndex = csSaved.m_iHourStart;
            cmbHourEnd.SelectedIndex = csSaved.m_iHourEnd;
            cmbMinuteStart.SelectedIndex = csSaved.m_iMinuteStart;
            cmbMinuteEnd.SelectedIndex = csSaved.m_iMinuteEnd;
            iLACheckNum = csSaved.m_iLACheckNum;
            iRALineCheckNum = csSaved.m_iRALineCheckNum;
            iRABarCheckNum = csSaved.m_iRABarCheckNum;
            return 1;
        }
    }
}
