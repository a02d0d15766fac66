/*
 * Runs a monitor window that shows calculation results either as a line graph with X and left-Y
 * scales or as a virtual-mode table, in two panels that share one spot. The constructor hands the
 * designer controls, the X and Y interval tables and the initial ranges to the base form, then
 * builds a draw monitor wired to the left-Y limit controls and zoom bars. Timer ticks, Load and
 * the view-switch button repaint the visible panel, and most event handlers forward to base-class
 * CalcResultMonitor_ methods only while the graph panel shows. The Y-limit handlers keep the fixed
 * minimum below the fixed maximum and repaint the graph, the range view and the scale.
 * VarticalTypeUpdate reads this form's data lists to bind indices to the graph and table and to
 * size the cell selector.
 */
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSViewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
  /// <summary>
  /// Monitor window with two panels at the same spot, a line graph and a virtual-mode table, only
  /// one visible at a time; most handlers do nothing while the graph panel is hidden.
  /// </summary>
  public class HySDotNetMoniterForm : MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetMoniterBaseForm
  {
    /// <summary>
    /// One day in seconds; the constructor adds it to today's midnight for the initial X range.
    /// </summary>
    protected static readonly double XSCALEMAXCONST = 86400.0;
    /// <summary>
    /// Candidate X grid intervals in seconds, ascending, with a zero first entry: 60 is one minute,
    /// 3600 one hour, 604800 seven days, 2678400 is 31 × 86400 and 31536000 is 365 × 86400.
    /// </summary>
    protected static readonly double[] XINTERVAL_BASE = new double[13]
    {
      0.0,
      60.0,
      300.0,
      600.0,
      1800.0,
      3600.0,
      10800.0,
      21600.0,
      43200.0,
      86400.0,
      604800.0,
      2678400.0,
      31536000.0
    };
    /// <summary>
    /// Initial left Y range, 0 to 1000, passed in the constructor; the maximum box's design-time
    /// Value is also 1000.
    /// </summary>
    protected static readonly double YLEFTSCALEMINCONST = 0.0;
    protected static readonly double YLEFTSCALEMAXCONST = 1000.0;
    /// <summary>
    /// Candidate left Y grid intervals in ascending order with a zero first entry; the same array
    /// goes to both the base form and the draw monitor.
    /// </summary>
    protected static readonly double[] YINTERVAL_BASE = new double[24]
    {
      0.0,
      1.0,
      5.0,
      10.0,
      25.0,
      50.0,
      100.0,
      250.0,
      500.0,
      1000.0,
      2500.0,
      5000.0,
      10000.0,
      25000.0,
      500000.0,
      1000000.0,
      2500000.0,
      5000000.0,
      10000000.0,
      25000000.0,
      50000000.0,
      100000000.0,
      250000000.0,
      500000000.0
    };
    /// <summary>
    /// Owns the components created with it, here the display timer, and Dispose releases it.
    /// </summary>
    private IContainer components;
    private System.Windows.Forms.Panel Panel_Graph;
    private System.Windows.Forms.PictureBox GraphPictureBox;
    private System.Windows.Forms.Button TableChange;
    private System.Windows.Forms.Button ButtonClose_Graph;
    private System.Windows.Forms.Panel Panel_Table;
    private System.Windows.Forms.Button GraphChange;
    private System.Windows.Forms.DataGridView LineTableDataGridView;
    private System.Windows.Forms.Button ButtonClose_Table;
    /// <summary>
    /// Its Tick runs DspTimer_Call; the constructor hands it to the base form and starts it
    /// disabled.
    /// </summary>
    private System.Windows.Forms.Timer DspTimer;
    private System.Windows.Forms.PictureBox XScalePictureBox;
    private System.Windows.Forms.PictureBox YScalePictureBox;
    private System.Windows.Forms.HScrollBar XHScrollBar;
    private System.Windows.Forms.VScrollBar YVScrollBar;
    private System.Windows.Forms.Label TimeInterVal_label;
    private System.Windows.Forms.TrackBar XZoomBar;
    private System.Windows.Forms.Label XScale_Label;
    private System.Windows.Forms.Label XUnitLabel;
    private System.Windows.Forms.Button HelpJump_button;
    private System.Windows.Forms.Label CellLastLabel;
    private System.Windows.Forms.Label CellTopLabel;
    /// <summary>
    /// Paired with CellSelectNumericUpDown; each handler copies its value into the other and into
    /// m_lCellSelectNum.
    /// </summary>
    private System.Windows.Forms.TrackBar CellSelectTrackBar;
    private System.Windows.Forms.Label CellSelectLabel;
    private System.Windows.Forms.NumericUpDown CellSelectNumericUpDown;
    private System.Windows.Forms.TrackBar YLeftZoomBar;
    private System.Windows.Forms.Label YUnitLabel;
    private System.Windows.Forms.Label YLeftScale_Label;
    private System.Windows.Forms.Label YLeftInterVal_label;
    /// <summary>
    /// Starts unchecked, so the fixed maximum is off at first, while YLeftMinScaleCheckBox starts
    /// checked.
    /// </summary>
    private System.Windows.Forms.CheckBox YLeftScaleCheckBox;
    private System.Windows.Forms.NumericUpDown YLeftScaleNumericUpDown;
    private System.Windows.Forms.Label GuidanceLabel;
    private System.Windows.Forms.NumericUpDown YLeftMinScaleNumericUpDown;
    private System.Windows.Forms.CheckBox YLeftMinScaleCheckBox;
    private System.Windows.Forms.Label MinGuidanceLabel;

    /// <summary>
    /// Builds the form and wires it to the base form and a new draw monitor; InitializeComponent
    /// runs first because every later call passes its controls on.
    /// </summary>
    public HySDotNetMoniterForm()
    {
      this.InitializeComponent();
      this.CreateCntlInfo(1L);
      // Index 0 is bound to the graph and table before any data arrives; VarticalTypeUpdate binds
      // further indices to these same two controls.
      this.SetGraphInstance(0L, this.GraphPictureBox);
      this.SetTableInstance(0L, this.LineTableDataGridView);
      // Seconds from 1970-01-01 0:00 to today's 0:00. Neither DateTime carries a time zone, so no
      // offset is applied. The initial X range runs from that instant to one day (86400 s) later.
      double xfirstScale = (DateTime.Parse(DateTime.Now.ToString("yyyy/MM/dd") + " 0:0:0") - DateTime.Parse("1/1/1970 0:0:0")).TotalSeconds;
      // For a midnight N seconds after 1970-01-01, the X axis spans N to N + 86400.
      double xlastScale = xfirstScale + XSCALEMAXCONST;
      // The same XINTERVAL_BASE array goes to the draw monitor, so both pick grid steps from one
      // table.
      this.SetXUnderStandardInformation(xfirstScale, xlastScale, MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetMoniterForm.XINTERVAL_BASE);
      this.SetYLeftStandardInformation(YLEFTSCALEMINCONST, YLEFTSCALEMAXCONST, MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetMoniterForm.YINTERVAL_BASE);
      this.SetFormTimerInstance(this.DspTimer);
      // The timer starts off; Load paints once directly instead of waiting for a tick.
      this.SetTimerEnable(false);
      this.SetFormGraphScaleInstance(this.XScalePictureBox, this.YScalePictureBox);
      // Eight controls are registered with the base form here: the four buttons, both scroll bars
      // and both zoom bars.
      this.SetFormControlInstance(this.TableChange);
      this.SetFormControlInstance(this.ButtonClose_Graph);
      this.SetFormControlInstance(this.GraphChange);
      this.SetFormControlInstance(this.ButtonClose_Table);
      this.SetFormControlInstance(this.XHScrollBar);
      this.SetFormControlInstance(this.YVScrollBar);
      this.SetFormControlInstance(this.XZoomBar);
      this.SetFormControlInstance(this.YLeftZoomBar);
      this.SetFormScrollBarInstance(this.XHScrollBar, this.YVScrollBar);
      this.SetFormTrackBarInstance(this.XZoomBar, this.XScale_Label, this.YLeftZoomBar, this.YLeftScale_Label);
      // With both panels hidden, every handler gated on Panel_Graph.Visible returns until Load
      // shows the graph.
      this.Panel_Table.Visible = false;
      this.Panel_Graph.Visible = false;
      // Both panels sit at the same spot, so toggling Visible swaps the view in place.
      this.Panel_Graph.Top = 1;
      this.Panel_Graph.Left = 1;
      this.Panel_Table.Top = 1;
      this.Panel_Table.Left = 1;
      // The design-time cell range is 1 to 1; VarticalTypeUpdate widens it and rewrites these
      // labels.
      this.CellTopLabel.Text = this.CellSelectTrackBar.Minimum.ToString();
      this.CellLastLabel.Text = this.CellSelectTrackBar.Maximum.ToString();
      // The draw monitor gets the same interval arrays as the base form and base-form scroll-bar
      // fields read after the setup calls above.
      this.m_csDrawMonitor = new HySDotNetDrawMonitor();
      this.m_csDrawMonitor.SetLeftScaleMemory(VERTICAL_MEMORY_STEP);
      this.m_csDrawMonitor.SetLeftScrollBar(this.m_csYLeftScrollBar);
      this.m_csDrawMonitor.SetXScrollBar(this.m_csXUnderScrollBar);
      this.m_csDrawMonitor.SetLeftInterval(MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetMoniterForm.YINTERVAL_BASE);
      this.m_csDrawMonitor.SetXInterval(MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetMoniterForm.XINTERVAL_BASE);
      // Both limit checkbox and box pairs and the Y zoom bar go to the draw monitor, whose
      // GetLeftSetMin and GetLeftSetMax the limit handlers consult.
      this.m_csDrawMonitor.SetLeftControl(this.YLeftScaleCheckBox, this.YLeftScaleNumericUpDown, this.YLeftMinScaleCheckBox, this.YLeftMinScaleNumericUpDown, this.YLeftZoomBar);
      this.m_csDrawMonitor.SetXControl(this.XZoomBar);
    }

    /// <summary>
    /// Shows the graph first and paints at once; OnIdle then runs each time the message queue
    /// empties.
    /// </summary>
    private void HySDotNetMoniterForm_Load(object sender, EventArgs e)
    {
      // Double buffering is set before the first paint below.
      this.SetDoubleBuffer();
      this.Panel_Table.Visible = false;
      this.Panel_Graph.Visible = true;
      // Called directly with null arguments, which DspTimer_Call never reads; it still returns at
      // once if m_bActive is false.
      this.DspTimer_Call(null, null);
      // Application.Idle is static, so this subscription keeps the form reachable until Dispose
      // removes it.
      Application.Idle += new EventHandler(this.OnIdle);
    }

    /// <summary>
    /// Handles each timer tick and the first paint from Load. A pending reset rebuilds graph and
    /// table before the visible panel is painted.
    /// </summary>
    private void DspTimer_Call(object sender, EventArgs e)
    {
      // Nothing is redrawn while the form is inactive, including pending resets.
      if (!this.m_bActive)
        return;
      if (this.ResetDemandCheck())
      {
        // Controls are disabled during a reset so user input cannot reach the graph and table
        // while they are rebuilt.
        this.SetControlEnable(false);
        // The graph is reset before the table, and both finish before controls are re-enabled.
        this.GraphAllReset();
        this.TableAllReset();
        this.SetControlEnable(true);
      }
      try
      {
        if (this.Panel_Graph.Visible)
          this.GraphDisp_Paint();
        else
          this.TableDataGridView_Paint();
      }
      catch
      {
        // Any paint failure is swallowed and the timer is switched on, so a later tick tries
        // again.
        this.DspTimer.Enabled = true;
      }
    }

    /// <summary>
    /// Shared by both close buttons; the screen closes this ID before the form is disposed.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e)
    {
      ((HySMoniterScreen) this.m_csScreen).CloseScreen(this.m_csID);
      // The form is disposed only after the screen has closed its ID, so the screen never holds a
      // disposed form under that ID.
      this.Dispose();
    }

    /// <summary>
    /// Returns a new, freshly initialised form; no state of this one is carried over.
    /// </summary>
    public override HySViewFormBaseIF Clone()
    {
      // Every clone goes through the constructor, so it gets a new draw monitor and today's X
      // range.
      return new MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetMoniterForm();
    }

    /// <summary>
    /// The paint wrappers below each check their own panel, so only the visible view is drawn.
    /// </summary>
    private void GraphDisp_Paint()
    {
      // While the table shows, this does nothing, so a caller that wants a graph paint must show
      // the panel first.
      if (!this.Panel_Graph.Visible)
        return;
      this.CalcResultMonitor_Paint();
    }

    private void GraphDisp_RangePaint()
    {
      if (!this.Panel_Graph.Visible)
        return;
      this.CalcResultMonitor_RangePaint();
    }

    private void GraphDisp_XScalePaint()
    {
      if (!this.Panel_Graph.Visible)
        return;
      this.CalcResultMonitor_XUnderScalePaint();
    }

    private void GraphDisp_YScalePaint()
    {
      if (!this.Panel_Graph.Visible)
        return;
      this.CalcResultMonitor_YLeftScalePaint();
    }

    private void TableDataGridView_Paint()
    {
      if (!this.Panel_Table.Visible)
        return;
      this.CalcResultMonitor_TablePaint();
    }

    /// <summary>
    /// Shared by the TableChange and GraphChange buttons; the current panel decides the direction,
    /// and the newly shown view is painted at once.
    /// </summary>
    private void DispChange_Click(object sender, EventArgs e)
    {
      // The panel that is visible now decides the direction, so both buttons work even though each
      // sits on one panel only.
      if (this.Panel_Graph.Visible)
      {
        this.Panel_Graph.Visible = false;
        this.Panel_Table.Visible = true;
        this.TableDataGridView_Paint();
      }
      else
      {
        this.Panel_Table.Visible = false;
        this.Panel_Graph.Visible = true;
        this.GraphDisp_Paint();
      }
    }

    /// <summary>
    /// The grid is in virtual mode, so each displayed cell value is fetched here on demand.
    /// </summary>
    private void TableDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
    {
      // The grid asks only for cells it is about to show, and the base method receives the event
      // args whose Value the grid displays.
      this.CalcResultMonitor_SetTableCellValue(sender, e);
    }

    private void GraphPictureBox_Paint(object sender, PaintEventArgs e)
    {
      if (!this.Panel_Graph.Visible)
        return;
      // The picture box's own Paint event is forwarded with its sender and graphics arguments.
      this.CalcResultMonitor_LeftGraphPaint(sender, e);
    }

    private void XScalePictureBox_Paint(object sender, PaintEventArgs e)
    {
      if (!this.Panel_Graph.Visible)
        return;
      this.CalcResultMonitor_XUnderScalePaint(sender, e);
    }

    private void YScalePictureBox_Paint(object sender, PaintEventArgs e)
    {
      if (!this.Panel_Graph.Visible)
        return;
      this.CalcResultMonitor_YLeftScalePaint(sender, e);
    }

    private void HySDotNetMoniterForm_Resize(object sender, EventArgs e)
    {
      if (!this.Panel_Graph.Visible)
        return;
      // The graph picture box is passed so the base form can refit the graph to the new size.
      this.CalcResultMonitor_LeftGraphResize(this.GraphPictureBox);
    }

    private void XScrollBar_Scroll(object sender, ScrollEventArgs e)
    {
      if (!this.Panel_Graph.Visible)
        return;
      // Both scroll handlers pass the scroll bar as sender so the base method can read its
      // position.
      this.CalcResultMonitor_XUndeScroll(sender);
    }

    private void YScrollBar_Scroll(object sender, ScrollEventArgs e)
    {
      if (!this.Panel_Graph.Visible)
        return;
      this.CalcResultMonitor_YLeftScroll(sender);
    }

    private void XZoomBar_Scroll(object sender, EventArgs e)
    {
      if (!this.Panel_Graph.Visible)
        return;
      // The zoom bars run from 1 to 100 and start at 100; the bar itself is passed on.
      this.CalcResultMonitor_XUnderZoomBarScroll(sender);
    }

    private void YLeftZoomBar_Scroll(object sender, EventArgs e)
    {
      if (!this.Panel_Graph.Visible)
        return;
      this.CalcResultMonitor_YLeftZoomBarScroll(sender);
    }

    private void OnIdle(object sender, EventArgs e)
    {
      // Unlike the other handlers, this runs whichever panel is visible.
      this.CalcResultMonitor_OnIdle();
    }

    private void CellSelectTrackBar_Scroll(object sender, EventArgs e)
    {
      // Stops the two controls echoing each other: setting the box's Value below raises
      // ValueChanged, which returns because both values then match.
      if (this.CellSelectTrackBar.Value == this.CellSelectNumericUpDown.Value)
        return;
      // m_lCellSelectNum keeps the chosen cell; VarticalTypeUpdate compares it with the new cell
      // count.
      this.m_lCellSelectNum = this.CellSelectTrackBar.Value;
      this.CellSelectNumericUpDown.Value = this.CellSelectTrackBar.Value;
      // The left-axis graph data is rebuilt for the new cell before the paint.
      this.GraphDataInit(VERTICAL_LEFT);
      this.GraphDisp_Paint();
      // The range view is repainted only when either manual flag is set.
      if (!this.m_bXManualFlg && !this.m_bYLeftManualFlg)
        return;
      this.CalcResultMonitor_RangePaint();
    }

    private void CellSelectNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
      if (this.CellSelectTrackBar.Value == this.CellSelectNumericUpDown.Value)
        return;
      // The box's Maximum always equals the track bar's, both set by VarticalTypeUpdate, so the
      // cast value fits the track bar.
      this.m_lCellSelectNum = (long) this.CellSelectNumericUpDown.Value;
      // Assigning TrackBar.Value from code does not raise Scroll, so this does not loop back.
      this.CellSelectTrackBar.Value = (int) this.CellSelectNumericUpDown.Value;
      this.GraphDataInit(VERTICAL_LEFT);
      this.GraphDisp_Paint();
      if (!this.m_bXManualFlg && !this.m_bYLeftManualFlg)
        return;
      this.CalcResultMonitor_RangePaint();
    }

    private void YLeftScaleCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Turning the fixed maximum on or off redraws graph, range view and scale from the new
      // limits.
      if (((CheckBox) sender).Checked)
      {
        // Keeps the fixed maximum above the current minimum; with a minimum of 1000 and a box
        // value of 500 the box becomes 1001. Changing Value here fires
        // YLeftScaleNumericUpDown_ValueChanged.
        if (this.m_csDrawMonitor.GetLeftSetMin() >= (int) this.YLeftScaleNumericUpDown.Value)
          this.YLeftScaleNumericUpDown.Value = (int) this.m_csDrawMonitor.GetLeftSetMin() + 1;
        this.m_dYLeftScaleCheck = true;
        // The correction above has already fired ValueChanged, so this stored value matches the
        // box and the next ValueChanged with it skips its redraw.
        this.m_dYLeftScaleMaxNumber = double.Parse(this.YLeftScaleNumericUpDown.Value.ToString());
        this.YLeftScaleNumericUpDown.Enabled = true;
      }
      else
      {
        // Unchecking disables the box but keeps m_dYLeftScaleMaxNumber, so checking again restores
        // the last value.
        this.YLeftScaleNumericUpDown.Enabled = false;
        this.m_dYLeftScaleCheck = false;
      }
      // The draw monitor learns whether the maximum is fixed before the repaint below.
      this.m_csDrawMonitor.SetLeftMaxCheck(this.m_dYLeftScaleCheck);
      // The manual flag is cleared so the full repaint works from the new limits. It is set again
      // when the zoom ratio isn't 1, so RangePaint redraws the zoomed part.
      this.m_bYLeftManualFlg = false;
      // Scrolls back to the minimum because the old offset belongs to the previous limits.
      this.YVScrollBar.Value = this.YVScrollBar.Minimum;
      this.YVScrollBar.PerformLayout();
      this.CalcResultMonitor_Paint();
      if (this.m_dYLeftRato != 1.0)
        this.m_bYLeftManualFlg = true;
      this.CalcResultMonitor_RangePaint();
      // The Y scale bitmap is redrawn by reference and shown in the scale picture box before the
      // graph is invalidated.
      this.m_csDrawMonitor.DrawLeftScale(ref this.m_csBmapYLeft, this.m_csYLeftScalePictureBox);
      this.GraphInvalidate(VERTICAL_LEFT);
    }

    /// <summary>
    /// Runs for user edits and for every assignment to the box's Value, including those from the
    /// checkbox handlers. Unlike the checkbox handler, it keeps the scroll position.
    /// </summary>
    private void YLeftScaleNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
      // Skips the redraw when the box holds the maximum already applied.
      if (this.m_dYLeftScaleMaxNumber == double.Parse(((NumericUpDown) sender).Value.ToString()))
        return;
      // Correcting Value here re-enters this handler with the corrected value.
      if (this.m_csDrawMonitor.GetLeftSetMin() >= (int) ((NumericUpDown) sender).Value)
        ((NumericUpDown) sender).Value = (int) this.m_csDrawMonitor.GetLeftSetMin() + 1;
      // With a minimum of 1000 and an entry of 500, the correction re-enters with 1001, which
      // stores and redraws; this outer call then stores 1001 again and repeats the redraw.
      this.m_dYLeftScaleMaxNumber = double.Parse(((NumericUpDown) sender).Value.ToString());
      this.m_bYLeftManualFlg = false;
      this.YVScrollBar.PerformLayout();
      this.CalcResultMonitor_Paint();
      if (this.m_dYLeftRato != 1.0)
        this.m_bYLeftManualFlg = true;
      this.CalcResultMonitor_RangePaint();
      this.m_csDrawMonitor.DrawLeftScale(ref this.m_csBmapYLeft, this.m_csYLeftScalePictureBox);
      this.GraphInvalidate(VERTICAL_LEFT);
    }

    private void HelpJump_button_Click(object sender, EventArgs e)
    {
      // The help topic follows the visible panel, NAV_MSG_MODEL_0014 for the graph and
      // NAV_MSG_MODEL_0015 for the table, and the Parent of the viewer's main form is passed
      // along.
      if (this.Panel_Graph.Visible)
        HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0014, ((HySDotNetViewer) ((HySScreenBase) this.m_csScreen).GetViewer()).GetMainForm().Parent);
      else
        HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0015, ((HySDotNetViewer) ((HySScreenBase) this.m_csScreen).GetViewer()).GetMainForm().Parent);
    }

    private void HySDotNetMoniterForm_Activated(object sender, EventArgs e)
    {
      // A minimized monitor is restored whenever it is activated.
      if (this.WindowState != FormWindowState.Minimized)
        return;
      this.WindowState = FormWindowState.Normal;
    }

    /// <summary>
    /// Walks each data list of this instance. The first HySID names the graph kind, or is an empty
    /// ID if there is none. The first HySDataCharacteristicInCell binds that index to the graph and
    /// table on the left axis. The first HySString gives the cell count, which is 1 if missing or
    /// not a number.
    /// </summary>
    public override void VarticalTypeUpdate()
    {
      // The data list is looked up by this form's ID string; anything other than a
      // HySDispInstanceCommon ends the update.
      this.m_csInstanceCommon = this.m_csDBPCtlInfo.GetPeculiarDataList(new HySObjectKind(this.m_csID.ToString())) as HySDispInstanceCommon;
      if (this.m_csInstanceCommon == null)
        return;
      // GetLength(0) counts the lists, and each index runs the three searches below on its own
      // list.
      long length = this.m_csInstanceCommon.GetDataLinkedListArray().GetLength(0);
      if (length <= 0L)
        return;
      for (long index = 0; index < length; ++index)
      {
        HySDataLinkedList linkedList = this.m_csInstanceCommon.GetDataLinkedListArray()[(int) index];
        // If the list holds no HySID, this default is kept for the graph-kind test below.
        HySID graphKindID = new HySID("");
        for (long i = 0; i < linkedList.GetCount(); ++i)
        {
          if (linkedList.GetData(i) is HySID)
          {
            graphKindID = linkedList.GetData(i) as HySID;
            break;
          }
        }
        for (long i = 0; i < linkedList.GetCount(); ++i)
        {
          if (linkedList.GetData(i) is HySDataCharacteristicInCell)
          {
            linkedList.GetData(i);
            // Every list with a cell characteristic is bound to the one picture box and grid, so
            // all indices share them.
            this.SetGraphInstance(index, this.GraphPictureBox);
            this.SetTableInstance(index, this.LineTableDataGridView);
            this.SetVarticalType(index, VERTICAL_LEFT);
            break;
          }
        }
        long cellCount = 1;
        for (long i = 0; i < linkedList.GetCount(); ++i)
        {
          if (linkedList.GetData(i) is HySString)
          {
            try
            {
              // A string of 12 gives 12 cells; a string such as abc throws, and the catch falls
              // back to 1. Only the first HySString is read either way.
              cellCount = long.Parse(((HySString) linkedList.GetData(i)).ToString());
              break;
            }
            catch
            {
              cellCount = 1L;
              break;
            }
          }
        }
        if (graphKindID.Equals(MiteTro.HYSSOP.CoreImpl.HSViewer.HySMoniterScreen.LINE_GRAPH_D1_CELL_SERIAL) || graphKindID.Equals(MiteTro.HYSSOP.CoreImpl.HSViewer.HySMoniterScreen.LINE_GRAPH_SINGLE_CELL_ANY) || graphKindID.Equals(MiteTro.HYSSOP.CoreImpl.HSViewer.HySMoniterScreen.LINE_GRAPH_SINGLE_CELL_SERIAL))
        {
          // Only the three line-graph kinds resize the cell selector.
          if (this.m_lCellSelectNum <= cellCount)
          {
            this.CellSelectTrackBar.Maximum = (int) cellCount;
            this.CellSelectNumericUpDown.Maximum = cellCount;
          }
          else
          {
            // A selection beyond the new count returns to cell 1. The track bar is set first, so
            // the box's ValueChanged finds both equal and returns without re-initialising the
            // graph.
            this.m_lCellSelectNum = 1L;
            this.CellSelectTrackBar.Value = 1;
            this.CellSelectNumericUpDown.Value = new Decimal(1);
            this.CellSelectTrackBar.Maximum = (int) cellCount;
            this.CellSelectNumericUpDown.Maximum = cellCount;
          }
          // The end labels follow the track bar's new range.
          this.CellTopLabel.Text = this.CellSelectTrackBar.Minimum.ToString();
          this.CellLastLabel.Text = this.CellSelectTrackBar.Maximum.ToString();
        }
      }
    }

    /// <summary>
    /// The designer sets Checked before attaching this handler, so the initial checked state fires
    /// no event.
    /// </summary>
    private void YLeftMinScaleCheckBox_CheckedChanged(object sender, EventArgs e)
    {
      // Checking fixes the minimum at the box value; unchecking disables the box but keeps
      // m_dYLeftScaleMinNumber.
      if (((CheckBox) sender).Checked)
      {
        // Keeps the fixed minimum below the current maximum; with a maximum of 1000 and a box
        // value of 1200 the box becomes 999.
        if ((int) this.m_csDrawMonitor.GetLeftSetMax() <= (int) this.YLeftMinScaleNumericUpDown.Value)
          this.YLeftMinScaleNumericUpDown.Value = (int) this.m_csDrawMonitor.GetLeftSetMax() - 1;
        this.m_dYMinLeftScaleCheck = true;
        this.m_dYLeftScaleMinNumber = double.Parse(this.YLeftMinScaleNumericUpDown.Value.ToString());
        this.YLeftMinScaleNumericUpDown.Enabled = true;
      }
      else
      {
        this.YLeftMinScaleNumericUpDown.Enabled = false;
        this.m_dYMinLeftScaleCheck = false;
      }
      // The draw monitor learns whether the minimum is fixed before the scroll reset and full
      // repaint.
      this.m_csDrawMonitor.SetLeftMinCheck(this.m_dYMinLeftScaleCheck);
      this.m_bYLeftManualFlg = false;
      this.YVScrollBar.Value = this.YVScrollBar.Minimum;
      this.YVScrollBar.PerformLayout();
      this.CalcResultMonitor_Paint();
      // If the minimum now lies above the maximum box, the maximum is raised to minimum + 1, which
      // fires its ValueChanged.
      if (this.m_csDrawMonitor.GetLeftSetMin() > (double) this.YLeftScaleNumericUpDown.Value)
        this.YLeftScaleNumericUpDown.Value = (Decimal) this.m_csDrawMonitor.GetLeftSetMin() + Decimal.One;
      // The zoom ratio is read after the repaint, and the manual flag returns only when it is not
      // 1.
      if (this.m_dYLeftRato != 1.0)
        this.m_bYLeftManualFlg = true;
      this.CalcResultMonitor_RangePaint();
      this.m_csDrawMonitor.DrawLeftScale(ref this.m_csBmapYLeft, this.m_csYLeftScalePictureBox);
      // This handler also invalidates the Y scale picture box directly after redrawing its bitmap.
      this.m_csYLeftScalePictureBox.Invalidate();
      this.GraphInvalidate(VERTICAL_LEFT);
    }

    /// <summary>
    /// Runs for user edits and for the checkbox handler's correction; the scroll position is kept
    /// here too.
    /// </summary>
    private void YLeftMinScaleNumericUpDown_ValueChanged(object sender, EventArgs e)
    {
      if (this.m_dYLeftScaleMinNumber == double.Parse(((NumericUpDown) sender).Value.ToString()))
        return;
      // With a maximum of 1000 and an entry of 1500, the box becomes 999 and the handler re-enters
      // with that value.
      if ((int) this.m_csDrawMonitor.GetLeftSetMax() <= (int) ((NumericUpDown) sender).Value)
        ((NumericUpDown) sender).Value = (int) this.m_csDrawMonitor.GetLeftSetMax() - 1;
      this.m_dYLeftScaleMinNumber = double.Parse(((NumericUpDown) sender).Value.ToString());
      // Unlike the checkbox handler, this passes the new minimum straight to the draw monitor.
      this.m_csDrawMonitor.SetLeftSetMin(this.m_dYLeftScaleMinNumber);
      // Cleared for the full repaint and set again below when the zoom ratio is not 1.
      this.m_bYLeftManualFlg = false;
      this.CalcResultMonitor_Paint();
      if (this.m_dYLeftRato != 1.0)
        this.m_bYLeftManualFlg = true;
      this.CalcResultMonitor_RangePaint();
      this.m_csDrawMonitor.DrawLeftScale(ref this.m_csBmapYLeft, this.m_csYLeftScalePictureBox);
      this.GraphInvalidate(VERTICAL_LEFT);
    }

    protected override void Dispose(bool disposing)
    {
      // A new delegate for the same form and method equals the one added in Load, so this removes
      // it; if Load never ran it removes nothing.
      if (disposing)
        Application.Idle -= new EventHandler(this.OnIdle);
      if (disposing && this.components != null)
        this.components.Dispose();
      // The base form's own cleanup runs last, after the Idle handler and components are gone.
      base.Dispose(disposing);
    }

    /// <summary>
    /// The timer ticks every 1000 ms. The minimum box allows -1,000,000,000 to 999,999,999, and the
    /// maximum box allows -999,999,999 to 1,000,000,000. In these Decimal bits, int.MinValue in the
    /// fourth element is the sign bit. Both scroll bars start with LargeChange 200 above Maximum
    /// 199, so Value stays 0 until their range changes.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetMoniterForm));
      DataGridViewCellStyle gridViewCellStyle1 = new DataGridViewCellStyle();
      DataGridViewCellStyle gridViewCellStyle2 = new DataGridViewCellStyle();
      this.DspTimer = new System.Windows.Forms.Timer(this.components);
      this.HelpJump_button = new System.Windows.Forms.Button();
      this.Panel_Graph = new System.Windows.Forms.Panel();
      this.MinGuidanceLabel = new System.Windows.Forms.Label();
      this.YLeftMinScaleNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.YLeftMinScaleCheckBox = new System.Windows.Forms.CheckBox();
      this.GuidanceLabel = new System.Windows.Forms.Label();
      this.YLeftScaleCheckBox = new System.Windows.Forms.CheckBox();
      this.YLeftScaleNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.YLeftZoomBar = new System.Windows.Forms.TrackBar();
      this.YUnitLabel = new System.Windows.Forms.Label();
      this.YLeftScale_Label = new System.Windows.Forms.Label();
      this.YLeftInterVal_label = new System.Windows.Forms.Label();
      this.CellLastLabel = new System.Windows.Forms.Label();
      this.CellTopLabel = new System.Windows.Forms.Label();
      this.CellSelectTrackBar = new System.Windows.Forms.TrackBar();
      this.CellSelectLabel = new System.Windows.Forms.Label();
      this.CellSelectNumericUpDown = new System.Windows.Forms.NumericUpDown();
      this.XZoomBar = new System.Windows.Forms.TrackBar();
      this.XUnitLabel = new System.Windows.Forms.Label();
      this.XScale_Label = new System.Windows.Forms.Label();
      this.TimeInterVal_label = new System.Windows.Forms.Label();
      this.YVScrollBar = new System.Windows.Forms.VScrollBar();
      this.XHScrollBar = new System.Windows.Forms.HScrollBar();
      this.XScalePictureBox = new System.Windows.Forms.PictureBox();
      this.YScalePictureBox = new System.Windows.Forms.PictureBox();
      this.GraphPictureBox = new System.Windows.Forms.PictureBox();
      this.TableChange = new System.Windows.Forms.Button();
      this.ButtonClose_Graph = new System.Windows.Forms.Button();
      this.Panel_Table = new System.Windows.Forms.Panel();
      this.GraphChange = new System.Windows.Forms.Button();
      this.LineTableDataGridView = new System.Windows.Forms.DataGridView();
      this.ButtonClose_Table = new System.Windows.Forms.Button();
      this.Panel_Graph.SuspendLayout();
      this.YLeftMinScaleNumericUpDown.BeginInit();
      this.YLeftScaleNumericUpDown.BeginInit();
      this.YLeftZoomBar.BeginInit();
      this.CellSelectTrackBar.BeginInit();
      this.CellSelectNumericUpDown.BeginInit();
      this.XZoomBar.BeginInit();
      ((ISupportInitialize) this.XScalePictureBox).BeginInit();
      ((ISupportInitialize) this.YScalePictureBox).BeginInit();
      ((ISupportInitialize) this.GraphPictureBox).BeginInit();
      this.Panel_Table.SuspendLayout();
      ((ISupportInitialize) this.LineTableDataGridView).BeginInit();
      this.SuspendLayout();
      this.DspTimer.Interval = 1000;
      this.DspTimer.Tick += new EventHandler(this.DspTimer_Call);
      componentResourceManager.ApplyResources(this.HelpJump_button, "HelpJump_button");
      this.HelpJump_button.Name = "HelpJump_button";
      this.HelpJump_button.UseVisualStyleBackColor = true;
      this.HelpJump_button.Click += new EventHandler(this.HelpJump_button_Click);
      componentResourceManager.ApplyResources(this.Panel_Graph, "Panel_Graph");
      this.Panel_Graph.BackColor = SystemColors.Control;
      this.Panel_Graph.Controls.Add(this.MinGuidanceLabel);
      this.Panel_Graph.Controls.Add(this.YLeftMinScaleNumericUpDown);
      this.Panel_Graph.Controls.Add(this.YLeftMinScaleCheckBox);
      this.Panel_Graph.Controls.Add(this.GuidanceLabel);
      this.Panel_Graph.Controls.Add(this.YLeftScaleCheckBox);
      this.Panel_Graph.Controls.Add(this.YLeftScaleNumericUpDown);
      this.Panel_Graph.Controls.Add(this.YLeftZoomBar);
      this.Panel_Graph.Controls.Add(this.YUnitLabel);
      this.Panel_Graph.Controls.Add(this.YLeftScale_Label);
      this.Panel_Graph.Controls.Add(this.YLeftInterVal_label);
      this.Panel_Graph.Controls.Add(this.CellLastLabel);
      this.Panel_Graph.Controls.Add(this.CellTopLabel);
      this.Panel_Graph.Controls.Add(this.CellSelectTrackBar);
      this.Panel_Graph.Controls.Add(this.CellSelectLabel);
      this.Panel_Graph.Controls.Add(this.CellSelectNumericUpDown);
      this.Panel_Graph.Controls.Add(this.XZoomBar);
      this.Panel_Graph.Controls.Add(this.XUnitLabel);
      this.Panel_Graph.Controls.Add(this.XScale_Label);
      this.Panel_Graph.Controls.Add(this.TimeInterVal_label);
      this.Panel_Graph.Controls.Add(this.YVScrollBar);
      this.Panel_Graph.Controls.Add(this.XHScrollBar);
      this.Panel_Graph.Controls.Add(this.XScalePictureBox);
      this.Panel_Graph.Controls.Add(this.YScalePictureBox);
      this.Panel_Graph.Controls.Add(this.GraphPictureBox);
      this.Panel_Graph.Controls.Add(this.TableChange);
      this.Panel_Graph.Controls.Add(this.ButtonClose_Graph);
      this.Panel_Graph.Name = "Panel_Graph";
      componentResourceManager.ApplyResources(this.MinGuidanceLabel, "MinGuidanceLabel");
      this.MinGuidanceLabel.Name = "MinGuidanceLabel";
      componentResourceManager.ApplyResources(this.YLeftMinScaleNumericUpDown, "YLeftMinScaleNumericUpDown");
      this.YLeftMinScaleNumericUpDown.Maximum = new Decimal(new int[4]
      {
        999999999,
        0,
        0,
        0
      });
      this.YLeftMinScaleNumericUpDown.Minimum = new Decimal(new int[4]
      {
        1000000000,
        0,
        0,
        int.MinValue
      });
      this.YLeftMinScaleNumericUpDown.Name = "YLeftMinScaleNumericUpDown";
      this.YLeftMinScaleNumericUpDown.ValueChanged += new EventHandler(this.YLeftMinScaleNumericUpDown_ValueChanged);
      componentResourceManager.ApplyResources(this.YLeftMinScaleCheckBox, "YLeftMinScaleCheckBox");
      this.YLeftMinScaleCheckBox.Checked = true;
      this.YLeftMinScaleCheckBox.CheckState = CheckState.Checked;
      this.YLeftMinScaleCheckBox.Name = "YLeftMinScaleCheckBox";
      this.YLeftMinScaleCheckBox.UseVisualStyleBackColor = true;
      this.YLeftMinScaleCheckBox.CheckedChanged += new EventHandler(this.YLeftMinScaleCheckBox_CheckedChanged);
      componentResourceManager.ApplyResources(this.GuidanceLabel, "GuidanceLabel");
      this.GuidanceLabel.ForeColor = SystemColors.ControlText;
      this.GuidanceLabel.Name = "GuidanceLabel";
      componentResourceManager.ApplyResources(this.YLeftScaleCheckBox, "YLeftScaleCheckBox");
      this.YLeftScaleCheckBox.Name = "YLeftScaleCheckBox";
      this.YLeftScaleCheckBox.UseVisualStyleBackColor = true;
      this.YLeftScaleCheckBox.CheckedChanged += new EventHandler(this.YLeftScaleCheckBox_CheckedChanged);
      componentResourceManager.ApplyResources(this.YLeftScaleNumericUpDown, "YLeftScaleNumericUpDown");
      this.YLeftScaleNumericUpDown.Maximum = new Decimal(new int[4]
      {
        1000000000,
        0,
        0,
        0
      });
      this.YLeftScaleNumericUpDown.Minimum = new Decimal(new int[4]
      {
        999999999,
        0,
        0,
        int.MinValue
      });
      this.YLeftScaleNumericUpDown.Name = "YLeftScaleNumericUpDown";
      this.YLeftScaleNumericUpDown.Value = new Decimal(new int[4]
      {
        1000,
        0,
        0,
        0
      });
      this.YLeftScaleNumericUpDown.ValueChanged += new EventHandler(this.YLeftScaleNumericUpDown_ValueChanged);
      componentResourceManager.ApplyResources(this.YLeftZoomBar, "YLeftZoomBar");
      this.YLeftZoomBar.LargeChange = 2;
      this.YLeftZoomBar.Maximum = 100;
      this.YLeftZoomBar.Minimum = 1;
      this.YLeftZoomBar.Name = "YLeftZoomBar";
      this.YLeftZoomBar.TickFrequency = 10;
      this.YLeftZoomBar.TickStyle = TickStyle.None;
      this.YLeftZoomBar.Value = 100;
      this.YLeftZoomBar.Scroll += new EventHandler(this.YLeftZoomBar_Scroll);
      componentResourceManager.ApplyResources(this.YUnitLabel, "YUnitLabel");
      this.YUnitLabel.Name = "YUnitLabel";
      componentResourceManager.ApplyResources(this.YLeftScale_Label, "YLeftScale_Label");
      this.YLeftScale_Label.Name = "YLeftScale_Label";
      componentResourceManager.ApplyResources(this.YLeftInterVal_label, "YLeftInterVal_label");
      this.YLeftInterVal_label.Name = "YLeftInterVal_label";
      componentResourceManager.ApplyResources(this.CellLastLabel, "CellLastLabel");
      this.CellLastLabel.Name = "CellLastLabel";
      componentResourceManager.ApplyResources(this.CellTopLabel, "CellTopLabel");
      this.CellTopLabel.Name = "CellTopLabel";
      componentResourceManager.ApplyResources(this.CellSelectTrackBar, "CellSelectTrackBar");
      this.CellSelectTrackBar.LargeChange = 2;
      this.CellSelectTrackBar.Maximum = 1;
      this.CellSelectTrackBar.Minimum = 1;
      this.CellSelectTrackBar.Name = "CellSelectTrackBar";
      this.CellSelectTrackBar.TickStyle = TickStyle.None;
      this.CellSelectTrackBar.Value = 1;
      this.CellSelectTrackBar.Scroll += new EventHandler(this.CellSelectTrackBar_Scroll);
      componentResourceManager.ApplyResources(this.CellSelectLabel, "CellSelectLabel");
      this.CellSelectLabel.Name = "CellSelectLabel";
      componentResourceManager.ApplyResources(this.CellSelectNumericUpDown, "CellSelectNumericUpDown");
      this.CellSelectNumericUpDown.Maximum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.CellSelectNumericUpDown.Minimum = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.CellSelectNumericUpDown.Name = "CellSelectNumericUpDown";
      this.CellSelectNumericUpDown.Value = new Decimal(new int[4]
      {
        1,
        0,
        0,
        0
      });
      this.CellSelectNumericUpDown.ValueChanged += new EventHandler(this.CellSelectNumericUpDown_ValueChanged);
      componentResourceManager.ApplyResources(this.XZoomBar, "XZoomBar");
      this.XZoomBar.LargeChange = 2;
      this.XZoomBar.Maximum = 100;
      this.XZoomBar.Minimum = 1;
      this.XZoomBar.Name = "XZoomBar";
      this.XZoomBar.TickFrequency = 10;
      this.XZoomBar.TickStyle = TickStyle.None;
      this.XZoomBar.Value = 100;
      this.XZoomBar.Scroll += new EventHandler(this.XZoomBar_Scroll);
      componentResourceManager.ApplyResources(this.XUnitLabel, "XUnitLabel");
      this.XUnitLabel.Name = "XUnitLabel";
      componentResourceManager.ApplyResources(this.XScale_Label, "XScale_Label");
      this.XScale_Label.Name = "XScale_Label";
      componentResourceManager.ApplyResources(this.TimeInterVal_label, "TimeInterVal_label");
      this.TimeInterVal_label.Name = "TimeInterVal_label";
      componentResourceManager.ApplyResources(this.YVScrollBar, "YVScrollBar");
      this.YVScrollBar.LargeChange = 200;
      this.YVScrollBar.Maximum = 199;
      this.YVScrollBar.Name = "YVScrollBar";
      this.YVScrollBar.Scroll += new ScrollEventHandler(this.YScrollBar_Scroll);
      componentResourceManager.ApplyResources(this.XHScrollBar, "XHScrollBar");
      this.XHScrollBar.LargeChange = 200;
      this.XHScrollBar.Maximum = 199;
      this.XHScrollBar.Name = "XHScrollBar";
      this.XHScrollBar.SmallChange = 200;
      this.XHScrollBar.Scroll += new ScrollEventHandler(this.XScrollBar_Scroll);
      componentResourceManager.ApplyResources(this.XScalePictureBox, "XScalePictureBox");
      this.XScalePictureBox.Name = "XScalePictureBox";
      this.XScalePictureBox.TabStop = false;
      this.XScalePictureBox.Paint += new PaintEventHandler(this.XScalePictureBox_Paint);
      componentResourceManager.ApplyResources(this.YScalePictureBox, "YScalePictureBox");
      this.YScalePictureBox.Name = "YScalePictureBox";
      this.YScalePictureBox.TabStop = false;
      this.YScalePictureBox.Paint += new PaintEventHandler(this.YScalePictureBox_Paint);
      componentResourceManager.ApplyResources(this.GraphPictureBox, "GraphPictureBox");
      this.GraphPictureBox.BackColor = Color.White;
      this.GraphPictureBox.BorderStyle = BorderStyle.FixedSingle;
      this.GraphPictureBox.MinimumSize = new Size(11, 12);
      this.GraphPictureBox.Name = "GraphPictureBox";
      this.GraphPictureBox.TabStop = false;
      this.GraphPictureBox.Paint += new PaintEventHandler(this.GraphPictureBox_Paint);
      componentResourceManager.ApplyResources(this.TableChange, "TableChange");
      this.TableChange.Name = "TableChange";
      this.TableChange.UseVisualStyleBackColor = true;
      this.TableChange.Click += new EventHandler(this.DispChange_Click);
      componentResourceManager.ApplyResources(this.ButtonClose_Graph, "ButtonClose_Graph");
      this.ButtonClose_Graph.Name = "ButtonClose_Graph";
      this.ButtonClose_Graph.UseVisualStyleBackColor = true;
      this.ButtonClose_Graph.Click += new EventHandler(this.CloseButton_Click);
      componentResourceManager.ApplyResources(this.Panel_Table, "Panel_Table");
      this.Panel_Table.BackColor = SystemColors.Control;
      this.Panel_Table.Controls.Add(this.GraphChange);
      this.Panel_Table.Controls.Add(this.LineTableDataGridView);
      this.Panel_Table.Controls.Add(this.ButtonClose_Table);
      this.Panel_Table.Name = "Panel_Table";
      componentResourceManager.ApplyResources(this.GraphChange, "GraphChange");
      this.GraphChange.Name = "GraphChange";
      this.GraphChange.UseVisualStyleBackColor = true;
      this.GraphChange.Click += new EventHandler(this.DispChange_Click);
      this.LineTableDataGridView.AllowUserToAddRows = false;
      this.LineTableDataGridView.AllowUserToDeleteRows = false;
      componentResourceManager.ApplyResources(this.LineTableDataGridView, "LineTableDataGridView");
      gridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
      gridViewCellStyle1.BackColor = SystemColors.Control;
      gridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25f);
      gridViewCellStyle1.ForeColor = SystemColors.WindowText;
      gridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
      gridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
      this.LineTableDataGridView.ColumnHeadersDefaultCellStyle = gridViewCellStyle1;
      this.LineTableDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      gridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
      gridViewCellStyle2.BackColor = SystemColors.Window;
      gridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f);
      gridViewCellStyle2.ForeColor = SystemColors.ControlText;
      gridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
      gridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
      gridViewCellStyle2.WrapMode = DataGridViewTriState.False;
      this.LineTableDataGridView.DefaultCellStyle = gridViewCellStyle2;
      this.LineTableDataGridView.MultiSelect = false;
      this.LineTableDataGridView.Name = "LineTableDataGridView";
      this.LineTableDataGridView.RowHeadersVisible = false;
      this.LineTableDataGridView.RowTemplate.Height = 20;
      this.LineTableDataGridView.VirtualMode = true;
      this.LineTableDataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.TableDataGridView_CellValueNeeded);
      componentResourceManager.ApplyResources(this.ButtonClose_Table, "ButtonClose_Table");
      this.ButtonClose_Table.Name = "ButtonClose_Table";
      this.ButtonClose_Table.UseVisualStyleBackColor = true;
      this.ButtonClose_Table.Click += new EventHandler(this.CloseButton_Click);
      this.AutoScaleMode = AutoScaleMode.None;
      this.BackColor = SystemColors.Control;
      componentResourceManager.ApplyResources(this, "$this");
      this.Controls.Add(this.HelpJump_button);
      this.Controls.Add(this.Panel_Graph);
      this.Controls.Add(this.Panel_Table);
      this.MaximizeBox = false;
      this.Name = "HySDotNetMoniterForm";
      this.ShowIcon = false;
      this.SizeGripStyle = SizeGripStyle.Show;
      this.Load += new EventHandler(this.HySDotNetMoniterForm_Load);
      this.Activated += new EventHandler(this.HySDotNetMoniterForm_Activated);
      this.Resize += new EventHandler(this.HySDotNetMoniterForm_Resize);
      this.Panel_Graph.ResumeLayout(false);
      this.Panel_Graph.PerformLayout();
      this.YLeftMinScaleNumericUpDown.EndInit();
      this.YLeftScaleNumericUpDown.EndInit();
      this.YLeftZoomBar.EndInit();
      this.CellSelectTrackBar.EndInit();
      this.CellSelectNumericUpDown.EndInit();
      this.XZoomBar.EndInit();
      ((ISupportInitialize) this.XScalePictureBox).EndInit();
      ((ISupportInitialize) this.YScalePictureBox).EndInit();
      ((ISupportInitialize) this.GraphPictureBox).EndInit();
      this.Panel_Table.ResumeLayout(false);
      ((ISupportInitialize) this.LineTableDataGridView).EndInit();
      this.ResumeLayout(false);
    }
  }
}
