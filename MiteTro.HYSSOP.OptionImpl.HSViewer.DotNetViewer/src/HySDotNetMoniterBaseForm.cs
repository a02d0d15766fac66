using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Base of the monitor window of a calculation (HySDotNetMoniterForm): a form of the monitor
    /// screen (HySMoniterScreen) for one element. It reads the element's display data
    /// (HySDispInstanceCommon, the peculiar data of the element ID in the display control info of
    /// the container the screen gives it), draws the time series of the selected cell of each
    /// graph instance on the left axis as lines against time, and lists them in a table (one row
    /// per record). While a calculation runs the form's timer redraws it every tick; a renewal
    /// (the screen's notice that the model's calculation starts or the model becomes active)
    /// asks for a reset: the data lists are read again before the next drawing.
    /// </summary>
    public abstract class HySDotNetMoniterBaseForm : Form, HySMoniterFormIF
    {
        /// <summary>vertical type: not drawn</summary>
        protected static readonly long VERTICAL_NONE = 0;
        /// <summary>vertical type: drawn on the left axis</summary>
        protected static readonly long VERTICAL_LEFT = 1;
        /// <summary>graduations of the left scale</summary>
        protected static readonly long VERTICAL_MEMORY_STEP = 10;

        /// <summary>monitor screen that shows the form</summary>
        protected HySScreen m_csScreen;
        /// <summary>element ID of the form (the screen's response ID)</summary>
        protected HySID m_csID;
        /// <summary>kind of the simulator that asked for the form</summary>
        protected HySKind m_csFromSimKind;
        /// <summary>form number (0 when none was given)</summary>
        protected long m_lFormNumber;
        /// <summary>display data container of the calculation</summary>
        protected HySContainer m_csContainer;
        /// <summary>display control info of the container</summary>
        protected HySDispBusiProcedureCtlInfo m_csDBPCtlInfo;
        /// <summary>display data of the element</summary>
        protected HySDispInstanceCommon m_csInstanceCommon;
        /// <summary>axes and drawing</summary>
        protected HySDotNetDrawMonitor m_csDrawMonitor;
        /// <summary>whether the form draws (initialized, not terminated)</summary>
        protected bool m_bActive;
        /// <summary>a reset is asked for (the data lists are read again before the next drawing)</summary>
        protected bool m_bResetDemand = true;
        /// <summary>a part of the X / left axis is shown (zoom bar below 100)</summary>
        protected bool m_bXManualFlg;
        protected bool m_bYLeftManualFlg;
        /// <summary>shown share of the left axis (the zoom bar's value in hundredths)</summary>
        protected float m_dYLeftRato = 1.0f;
        /// <summary>shown share of the X axis</summary>
        protected float m_dXRato = 1.0f;
        /// <summary>left maximum fixed by its box, and its value</summary>
        protected bool m_dYLeftScaleCheck;
        protected double m_dYLeftScaleMaxNumber = 1000.0;
        /// <summary>left minimum fixed by its box, and its value</summary>
        protected bool m_dYMinLeftScaleCheck = true;
        protected double m_dYLeftScaleMinNumber;
        /// <summary>selected cell (1 the first)</summary>
        protected long m_lCellSelectNum = 1;

        /// <summary>graph picture box, table and vertical type per graph instance</summary>
        protected PictureBox[] m_csGraphInstance = new PictureBox[0];
        protected DataGridView[] m_csTableInstance = new DataGridView[0];
        protected long[] m_lVarticalType = new long[0];
        /// <summary>X range when there is no data, and the candidate X intervals</summary>
        protected double m_dXStandardFirst;
        protected double m_dXStandardLast = 86400.0;
        protected double[] m_dXIntervalBase;
        /// <summary>left range when there is no data, and the candidate left intervals</summary>
        protected double m_dYLeftStandardMin;
        protected double m_dYLeftStandardMax = 1000.0;
        protected double[] m_dYLeftIntervalBase;
        /// <summary>drawing timer</summary>
        protected Timer m_csTimer;
        /// <summary>scale picture boxes and their bitmaps</summary>
        protected PictureBox m_csXUnderScalePictureBox;
        protected PictureBox m_csYLeftScalePictureBox;
        protected Bitmap m_csBmapXUnder;
        protected Bitmap m_csBmapYLeft;
        /// <summary>controls disabled during a reset</summary>
        protected List<Control> m_csControlList = new List<Control>();
        /// <summary>scroll bars, zoom bars and the labels showing the intervals</summary>
        protected HScrollBar m_csXUnderScrollBar;
        protected VScrollBar m_csYLeftScrollBar;
        protected TrackBar m_csXZoomBar;
        protected TrackBar m_csYLeftZoomBar;
        protected Label m_csXScaleLabel;
        protected Label m_csYLeftScaleLabel;
        /// <summary>drawn data: record times and the values of each line (NaN where a line has no record), with the lines' names</summary>
        protected double[] m_dTime = new double[0];
        protected double[][] m_dValue = new double[0][];
        protected string[] m_sLineName = new string[0];
        /// <summary>a redraw of the graph waits for the next idle time</summary>
        protected bool m_bInvalidateDemand;

        /// <summary>Reads the element's display data and binds its graph instances (set by the window).</summary>
        public abstract void VarticalTypeUpdate();

        /// <summary>A new form of the same class.</summary>
        public abstract HySViewFormBaseIF Clone();

        /// <summary>Makes the per-instance information of lNum graph instances (none drawn yet).</summary>
        protected virtual void CreateCntlInfo(long lNum)
        {
            m_csGraphInstance = new PictureBox[lNum];
            m_csTableInstance = new DataGridView[lNum];
            m_lVarticalType = new long[lNum];
        }

        /// <summary>Makes room for graph instance lIndex.</summary>
        protected virtual void EnsureCntlInfo(long lIndex)
        {
            if (lIndex < m_lVarticalType.Length)
            {
                return;
            }
            Array.Resize(ref m_csGraphInstance, (int)lIndex + 1);
            Array.Resize(ref m_csTableInstance, (int)lIndex + 1);
            Array.Resize(ref m_lVarticalType, (int)lIndex + 1);
        }

        /// <summary>Graph instance lIndex is drawn in csPictureBox.</summary>
        protected virtual void SetGraphInstance(long lIndex, PictureBox csPictureBox)
        {
            EnsureCntlInfo(lIndex);
            m_csGraphInstance[lIndex] = csPictureBox;
        }

        /// <summary>Graph instance lIndex is listed in csTable.</summary>
        protected virtual void SetTableInstance(long lIndex, DataGridView csTable)
        {
            EnsureCntlInfo(lIndex);
            m_csTableInstance[lIndex] = csTable;
        }

        /// <summary>Graph instance lIndex is drawn on the axis lType (VERTICAL_LEFT).</summary>
        protected virtual void SetVarticalType(long lIndex, long lType)
        {
            EnsureCntlInfo(lIndex);
            m_lVarticalType[lIndex] = lType;
        }

        /// <summary>X range without data (seconds from 1970-01-01 0:00) and the candidate X intervals.</summary>
        protected virtual void SetXUnderStandardInformation(double dFirstScale, double dLastScale, double[] dInterval)
        {
            m_dXStandardFirst = dFirstScale;
            m_dXStandardLast = dLastScale;
            m_dXIntervalBase = dInterval;
        }

        /// <summary>Left range without data and the candidate left intervals.</summary>
        protected virtual void SetYLeftStandardInformation(double dMin, double dMax, double[] dInterval)
        {
            m_dYLeftStandardMin = dMin;
            m_dYLeftStandardMax = dMax;
            m_dYLeftIntervalBase = dInterval;
        }

        protected virtual void SetFormTimerInstance(Timer csTimer)
        {
            m_csTimer = csTimer;
        }

        /// <summary>Starts or stops the drawing timer.</summary>
        protected virtual void SetTimerEnable(bool bEnable)
        {
            if (m_csTimer != null)
            {
                m_csTimer.Enabled = bEnable;
            }
        }

        protected virtual void SetFormGraphScaleInstance(PictureBox csXScale, PictureBox csYScale)
        {
            m_csXUnderScalePictureBox = csXScale;
            m_csYLeftScalePictureBox = csYScale;
        }

        /// <summary>csControl is disabled during a reset.</summary>
        protected virtual void SetFormControlInstance(Control csControl)
        {
            m_csControlList.Add(csControl);
        }

        protected virtual void SetFormScrollBarInstance(HScrollBar csXScrollBar, VScrollBar csYScrollBar)
        {
            m_csXUnderScrollBar = csXScrollBar;
            m_csYLeftScrollBar = csYScrollBar;
        }

        /// <summary>The zoom bars and the labels that show the grid interval of each axis.</summary>
        protected virtual void SetFormTrackBarInstance(TrackBar csXZoomBar, Label csXScaleLabel, TrackBar csYZoomBar, Label csYScaleLabel)
        {
            m_csXZoomBar = csXZoomBar;
            m_csXScaleLabel = csXScaleLabel;
            m_csYLeftZoomBar = csYZoomBar;
            m_csYLeftScaleLabel = csYScaleLabel;
        }

        /// <summary>Draws the form double-buffered (no flicker on each tick).</summary>
        protected virtual void SetDoubleBuffer()
        {
            DoubleBuffered = true;
        }

        /// <summary>Enables or disables the controls of SetFormControlInstance.</summary>
        protected virtual void SetControlEnable(bool bEnable)
        {
            foreach (Control csControl in m_csControlList)
            {
                csControl.Enabled = bEnable;
            }
        }

        /// <summary>Whether a reset was asked for; the demand is taken.</summary>
        protected virtual bool ResetDemandCheck()
        {
            bool bDemand = m_bResetDemand;
            m_bResetDemand = false;
            return bDemand;
        }

        /// <summary>Reads the element's display data again and draws the graph from it.</summary>
        protected virtual void GraphAllReset()
        {
            if (m_csDBPCtlInfo != null)
            {
                VarticalTypeUpdate();
            }
            GraphDataInit(VERTICAL_LEFT);
            CalcResultMonitor_Paint();
        }

        /// <summary>Makes the table's columns again (time, then one per line) and its row count.</summary>
        protected virtual void TableAllReset()
        {
            GraphDataInit(VERTICAL_LEFT);
            foreach (DataGridView csTable in DistinctTables())
            {
                csTable.RowCount = 0;
                csTable.Columns.Clear();
                csTable.Columns.Add("Time", "Time");
                csTable.Columns[0].Width = 140;
                for (int i = 0; i < m_sLineName.Length; i++)
                {
                    csTable.Columns.Add("Line" + i, m_sLineName[i]);
                }
                csTable.RowCount = m_dTime.Length;
            }
        }

        /// <summary>The tables of the graph instances, each once.</summary>
        protected virtual List<DataGridView> DistinctTables()
        {
            List<DataGridView> csList = new List<DataGridView>();
            foreach (DataGridView csTable in m_csTableInstance)
            {
                if (csTable != null && !csList.Contains(csTable))
                {
                    csList.Add(csTable);
                }
            }
            return csList;
        }

        /// <summary>
        /// Takes the drawn data from the time series of the graph instances of axis lVartical: for
        /// the selected cell (the last one when the series has fewer), one line per data item of the
        /// cell, named by the data characteristic ("label [unit]"); the record times are those of
        /// the longest series.
        /// </summary>
        protected virtual void GraphDataInit(long lVartical)
        {
            List<double[]> csValues = new List<double[]>();
            List<string> csNames = new List<string>();
            double[] dTime = new double[0];
            for (long lIdx = 0; m_csInstanceCommon != null && lIdx < m_lVarticalType.Length && lIdx < m_csInstanceCommon.GetDataLinkedListArray().Length; lIdx++)
            {
                if (m_lVarticalType[lIdx] != lVartical)
                {
                    continue;
                }
                HySDataLinkedList csList = m_csInstanceCommon.GetDataLinkedListArray()[lIdx];
                HySTimeSeriesCellArray csSeries = null;
                HySDataCharacteristicInCell csChara = null;
                for (long i = 0; i < csList.GetCount(); i++)
                {
                    if (csSeries == null)
                    {
                        csSeries = csList.GetData(i) as HySTimeSeriesCellArray;
                    }
                    if (csChara == null)
                    {
                        csChara = csList.GetData(i) as HySDataCharacteristicInCell;
                    }
                }
                if (csSeries == null)
                {
                    continue;
                }
                if (csChara == null)
                {
                    csChara = csSeries.GetCellDataCharacteristic();
                }
                long lCells = (csSeries is HySTimeSeriesD1CellArrayData) ? ((HySTimeSeriesD1CellArrayData)csSeries).GetDimension1() : 1;
                long lCell = Math.Max(0, Math.Min(m_lCellSelectNum, lCells) - 1);
                long lCount = csSeries.GetCount();
                long lDataNum = csSeries.GetDataDimentionInCell();
                double[] dSeriesTime = new double[lCount];
                double[][] dLine = new double[lDataNum][];
                for (long k = 0; k < lDataNum; k++)
                {
                    dLine[k] = new double[lCount];
                }
                for (long i = 0; i < lCount; i++)
                {
                    HySTimeRecordIF csRecord = csSeries.GetData(i);
                    dSeriesTime[i] = csRecord.GetLastTime().GetTime();
                    HySCellData csCell = ((HySCellArray)csRecord).GetCell(lCell);
                    for (long k = 0; k < lDataNum; k++)
                    {
                        dLine[k][i] = csCell.m_dData[k];
                    }
                }
                if (dSeriesTime.Length > dTime.Length)
                {
                    dTime = dSeriesTime;
                }
                for (long k = 0; k < lDataNum; k++)
                {
                    csValues.Add(dLine[k]);
                    csNames.Add(LineName(csChara, k));
                }
            }
            // a line shorter than the time axis has no value (NaN) at the later records
            for (int iLine = 0; iLine < csValues.Count; iLine++)
            {
                if (csValues[iLine].Length < dTime.Length)
                {
                    double[] dFull = new double[dTime.Length];
                    for (int i = 0; i < dFull.Length; i++)
                    {
                        dFull[i] = (i < csValues[iLine].Length) ? csValues[iLine][i] : double.NaN;
                    }
                    csValues[iLine] = dFull;
                }
            }
            m_dTime = dTime;
            m_dValue = csValues.ToArray();
            m_sLineName = csNames.ToArray();
        }

        /// <summary>"label [unit]" of data item lIdx (its number when there is no characteristic).</summary>
        protected static string LineName(HySDataCharacteristicInCell csChara, long lIdx)
        {
            if (csChara == null || lIdx >= csChara.GetDataNumber())
            {
                return "Data" + (lIdx + 1);
            }
            string sLabel = "", sUnit = "";
            csChara.GetDataKind(lIdx, ref sLabel, ref sUnit);
            return string.IsNullOrEmpty(sUnit) ? sLabel : sLabel + " [" + sUnit + "]";
        }

        /// <summary>
        /// Draws the graph from the current data: the axis ranges (the data's, or the standard
        /// ones without data), the interval labels, the scales and the graph.
        /// </summary>
        protected virtual void CalcResultMonitor_Paint()
        {
            if (m_csDrawMonitor == null)
            {
                return;
            }
            GraphDataInit(VERTICAL_LEFT);
            double dMin = double.MaxValue, dMax = double.MinValue;
            foreach (double[] dLine in m_dValue)
            {
                foreach (double d in dLine)
                {
                    if (!double.IsNaN(d))
                    {
                        dMin = Math.Min(dMin, d);
                        dMax = Math.Max(dMax, d);
                    }
                }
            }
            if (dMin > dMax)
            {
                dMin = m_dYLeftStandardMin;
                dMax = m_dYLeftStandardMax;
            }
            m_csDrawMonitor.SetLeftDataRange(dMin, dMax);
            if (m_dTime.Length > 0)
            {
                m_csDrawMonitor.SetXDataRange(m_dTime[0], m_dTime[m_dTime.Length - 1]);
            }
            else
            {
                m_csDrawMonitor.SetXDataRange(m_dXStandardFirst, m_dXStandardLast);
            }
            CalcResultMonitor_RangePaint();
        }

        /// <summary>Draws the shown part (zoom and scroll) again: interval labels, scales, graph.</summary>
        protected virtual void CalcResultMonitor_RangePaint()
        {
            if (m_csDrawMonitor == null)
            {
                return;
            }
            if (m_csXScaleLabel != null)
            {
                m_csXScaleLabel.Text = (m_csDrawMonitor.GetXStep() / 60.0).ToString("G6");
            }
            if (m_csYLeftScaleLabel != null)
            {
                m_csYLeftScaleLabel.Text = m_csDrawMonitor.GetLeftStep().ToString("G6");
            }
            CalcResultMonitor_XUnderScalePaint();
            CalcResultMonitor_YLeftScalePaint();
            GraphInvalidate(VERTICAL_LEFT);
        }

        /// <summary>Draws the X scale.</summary>
        protected virtual void CalcResultMonitor_XUnderScalePaint()
        {
            if (m_csDrawMonitor != null)
            {
                m_csDrawMonitor.DrawXScale(ref m_csBmapXUnder, m_csXUnderScalePictureBox);
            }
        }

        /// <summary>The X scale box is painted: its bitmap is made when there is none yet.</summary>
        protected virtual void CalcResultMonitor_XUnderScalePaint(object sender, PaintEventArgs e)
        {
            if (m_csBmapXUnder == null)
            {
                CalcResultMonitor_XUnderScalePaint();
            }
        }

        /// <summary>Draws the left scale.</summary>
        protected virtual void CalcResultMonitor_YLeftScalePaint()
        {
            if (m_csDrawMonitor != null)
            {
                m_csDrawMonitor.DrawLeftScale(ref m_csBmapYLeft, m_csYLeftScalePictureBox);
            }
        }

        /// <summary>The left scale box is painted: its bitmap is made when there is none yet.</summary>
        protected virtual void CalcResultMonitor_YLeftScalePaint(object sender, PaintEventArgs e)
        {
            if (m_csBmapYLeft == null)
            {
                CalcResultMonitor_YLeftScalePaint();
            }
        }

        /// <summary>Redraws the graph boxes of the instances of axis lVartical.</summary>
        protected virtual void GraphInvalidate(long lVartical)
        {
            for (long i = 0; i < m_lVarticalType.Length; i++)
            {
                if (m_lVarticalType[i] == lVartical && m_csGraphInstance[i] != null)
                {
                    m_csGraphInstance[i].Invalidate();
                }
            }
        }

        /// <summary>Paints the graph box: grid and lines of the shown part.</summary>
        protected virtual void CalcResultMonitor_LeftGraphPaint(object sender, PaintEventArgs e)
        {
            if (m_csDrawMonitor != null)
            {
                m_csDrawMonitor.DrawLeftGraph(e.Graphics, ((Control)sender).ClientSize, m_dTime, m_dValue);
            }
        }

        /// <summary>The graph box changed its size: the scales are drawn again (to the new size) at the next idle time.</summary>
        protected virtual void CalcResultMonitor_LeftGraphResize(PictureBox csPictureBox)
        {
            m_bInvalidateDemand = true;
        }

        /// <summary>Idle time: draws what waits for it.</summary>
        protected virtual void CalcResultMonitor_OnIdle()
        {
            if (!m_bInvalidateDemand || IsDisposed)
            {
                return;
            }
            m_bInvalidateDemand = false;
            CalcResultMonitor_RangePaint();
        }

        /// <summary>The X scroll bar moved: the shown part is drawn.</summary>
        protected virtual void CalcResultMonitor_XUndeScroll(object sender)
        {
            CalcResultMonitor_RangePaint();
        }

        /// <summary>The left scroll bar moved: the shown part is drawn.</summary>
        protected virtual void CalcResultMonitor_YLeftScroll(object sender)
        {
            CalcResultMonitor_RangePaint();
        }

        /// <summary>The X zoom bar moved: its share of the axis is shown (a part when below 100).</summary>
        protected virtual void CalcResultMonitor_XUnderZoomBarScroll(object sender)
        {
            m_dXRato = ((TrackBar)sender).Value / 100f;
            m_bXManualFlg = m_dXRato != 1.0f;
            CalcResultMonitor_Paint();
        }

        /// <summary>The left zoom bar moved: its share of the axis is shown (a part when below 100).</summary>
        protected virtual void CalcResultMonitor_YLeftZoomBarScroll(object sender)
        {
            m_dYLeftRato = ((TrackBar)sender).Value / 100f;
            m_bYLeftManualFlg = m_dYLeftRato != 1.0f;
            CalcResultMonitor_Paint();
        }

        /// <summary>Lists the current records: the row count follows the data; columns are made again when the lines changed.</summary>
        protected virtual void CalcResultMonitor_TablePaint()
        {
            GraphDataInit(VERTICAL_LEFT);
            foreach (DataGridView csTable in DistinctTables())
            {
                if (csTable.ColumnCount != m_sLineName.Length + 1)
                {
                    TableAllReset();
                    return;
                }
                csTable.RowCount = m_dTime.Length;
                csTable.Invalidate();
            }
        }

        /// <summary>A table cell's value: the record's time in the first column, else the line's value.</summary>
        protected virtual void CalcResultMonitor_SetTableCellValue(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= m_dTime.Length)
            {
                return;
            }
            if (e.ColumnIndex == 0)
            {
                e.Value = HySDotNetDrawMonitor.TimeText(m_dTime[e.RowIndex]);
            }
            else if (e.ColumnIndex - 1 < m_dValue.Length)
            {
                double d = m_dValue[e.ColumnIndex - 1][e.RowIndex];
                e.Value = double.IsNaN(d) ? "" : d.ToString("G8");
            }
        }

        // ---- HySMoniterFormIF ----

        public virtual void SetScreen(HySScreen csScreen)
        {
            m_csScreen = csScreen;
        }

        public virtual void SetID(HySIdentifier csID)
        {
            m_csID = csID as HySID;
        }

        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>Makes the form draw; the title names the element.</summary>
        public virtual void Initialize()
        {
            m_bActive = true;
            if (m_csID != null && !Text.EndsWith(" " + m_csID.ToString()))
            {
                Text = Text + " " + m_csID.ToString();
            }
        }

        /// <summary>Stops the form's drawing.</summary>
        public virtual void Terminate()
        {
            m_bActive = false;
            SetTimerEnable(false);
        }

        /// <summary>A calculation (re)starts or the model became active: a reset is asked for, and the timer draws the data as it grows.</summary>
        public virtual void Renew()
        {
            m_bResetDemand = true;
            SetTimerEnable(true);
        }

        /// <summary>Puts the window back to its normal state and the whole axes on show.</summary>
        public virtual void InitiateScreen()
        {
            WindowState = FormWindowState.Normal;
            m_bResetDemand = true;
        }

        /// <summary>
        /// The end of the model's calculation (stop, completion, abnormal end as sub-event of
        /// CMND_DISPLY_COMMON): the last records are drawn (after a pending reset) and the timer stops. Other events are not
        /// handled (false).
        /// </summary>
        public virtual bool EventCallback(HySSysEvent csEvent)
        {
            long lSubEventNo = csEvent.GetSubEventNo();
            if (csEvent.GetEventNo() == HySEventObject.CMND_DISPLY_COMMON &&
                (lSubEventNo == HySEventObject.NOTICE_STOP_SIMULATION || lSubEventNo == HySEventObject.NOTICE_COMPLETE_SIMULATION || lSubEventNo == HySEventObject.NOTICE_SIMULATION_ABEND))
            {
                SetTimerEnable(false);
                if (m_bActive && Visible)
                {
                    // a reset asked for since the last timer tick (a run shorter than a tick) is done first
                    if (ResetDemandCheck())
                    {
                        GraphAllReset();
                        TableAllReset();
                    }
                    CalcResultMonitor_Paint();
                    CalcResultMonitor_TablePaint();
                }
                return true;
            }
            return false;
        }

        public virtual void SetFromSimKind(HySKind csKind)
        {
            m_csFromSimKind = csKind;
        }

        public virtual HySKind GetFromSimKind()
        {
            return m_csFromSimKind;
        }

        public virtual void SetFormNumber(long lNumber)
        {
            m_lFormNumber = lNumber;
        }

        public virtual long GetFormNumber()
        {
            return m_lFormNumber;
        }

        /// <summary>Takes the display data container (its display control info holds the element's data); a reset is asked for.</summary>
        public virtual void SetDispResultData(HySContainer csContainer)
        {
            m_csContainer = csContainer;
            m_csDBPCtlInfo = (csContainer == null) ? null : csContainer.GetData(HySDispDefine.DISPCTL_INFO_KEYS) as HySDispBusiProcedureCtlInfo;
            m_bResetDemand = true;
        }
    }
}
