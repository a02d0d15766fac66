/*
 * Plots CSV time series in a Windows Forms window and can print the plot. Up to eight files per
 * axis load into three grids: left-axis lines, right-axis lines and right-axis bars. Each user
 * action updates that axis's file, record-count and checked-position arrays. Under auto fit it
 * then refits the time window to the data through _getTimeStampAll. It then calls _redraw, which
 * sets m_DtStart, m_DtEnd and m_X_Num and runs _drawRainfall before _drawWaterLevel. Legend
 * entries are keyed by "LA", "RL" or "RB" plus a column number and the file name.
 * SetGraphInformation saves the settings, and GetGraphInformation restores them on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>
	/// A file's grid row, its slot in the per-axis arrays below and the row number stored in the
	/// checked-position arrays are the same index, so every handler that adds, removes or reloads a
	/// file has to keep those three in step.
	/// </summary>
	[Serializable]
	public class HySDotNetLineGraphForm : HySDotNetForm
	{
		/// <summary>
		/// _drawRainfall overwrites these three with 9, 0 and 2 at the start of every draw, and
		/// Load draws once before anything else reads them, so these initial values are not what
		/// the graph shows.
		/// </summary>
		private float m_RainfallMaxY = 10.0f;										/* 右軸の上限値			*/
		private float m_RainfallMinY = 10;											/* 右軸の下限値			*/
		private float m_RainfallSepY = 2;											/* 右軸の目盛の間隔		*/
		/// <summary>
		/// _drawWaterLevel resets the left-axis bounds to 5, -4 and step 1 and the line maximum to
		/// 9 on each draw; the values here only stand until the first draw.
		/// </summary>
		private float m_WaterLevelMaxY = 5;   										/* 左軸の上限値			*/
        private float m_WaterLevelMinY = -5;  										/* 左軸の下限値			*/
        private float m_WaterLevelSepY = 1;   										/* 左軸の目盛の間隔		*/
        private float m_FlowMeterMaxY  = 50;										/* 右軸線の上限値		*/
		/// <summary>
		/// When true, each handler that redraws first calls _getTimeStampAll, which overwrites the
		/// date pickers and hour/minute combos with the earliest and latest timestamps of the
		/// checked data; the auto and manual radio buttons and the restored settings set it.
		/// </summary>
		private bool m_IsAutoFit = true;											/* 表示幅(Ｘ軸)自動設定フラグ */
		/// <summary>
		/// Capacity of the per-axis file arrays; the open-file handlers show a message and stop
		/// when a ninth file is chosen, since its slot index would be past the end.
		/// </summary>
		private const int MAXFILENUM = 8;											/* 最大読み込みファイル数	*/
		/// <summary>
		/// Capacity of the checked-position arrays and of the flag arrays used by
		/// GetGraphInformation and CheckCompare.
		/// </summary>
		private const int MAXDATANUM = 16;											/* 最大表示データ数			*/
		/// <summary>
		/// Parallel arrays: entry n holds the file row and data column of the n-th checked
		/// left-axis item, and only the first m_iLACheckNum entries are read when drawing. Data
		/// column c is ticked in grid column 2c+1 and its timestamp sits in grid column 2c+2.
		/// </summary>
		private int[] m_iLAIndexColumn = new int[MAXDATANUM];						/* 左軸の表示項目配列の列	*/
		private int[] m_iLAIndexRow = new int[MAXDATANUM];							/* 左軸の表示項目配列の行	*/
		/// <summary>
		/// Same layout as the left-axis pair, for checked right-axis line items, bounded by
		/// m_iRALineCheckNum.
		/// </summary>
		private int[] m_iRALineIndexColumn = new int[MAXDATANUM];					/* 右軸線の表示項目配列の列	*/
        private int[] m_iRALineIndexRow = new int[MAXDATANUM];						/* 右軸線の表示項目配列の行	*/
        /// <summary>
        /// The bar axis holds its selection as one row/column pair rather than arrays; -1 in both
        /// means nothing is selected.
        /// </summary>
        private int m_iRABarIndexColumn = -1;										/* 右軸棒の表示項目配列の列	*/
        private int m_iRABarIndexRow = -1;											/* 右軸棒の表示項目配列の行	*/
		/// <summary>
		/// File paths by grid row; the open handlers blank a slot with an empty string when its
		/// load is rejected, and during restore the first null ends the list.
		/// </summary>
		private string[] m_sLAFileName = new string[MAXFILENUM];					/* 左軸の読み込みファイル名	*/
		private string[] m_sRALineFileName = new string[MAXFILENUM];				/* 右軸線の読み込みファイル名	*/
		private string[] m_sRABarFileName = new string[MAXFILENUM];					/* 右軸棒の読み込みファイル名	*/
		/// <summary>
		/// Parsed CSV content per grid row; the _read*CSVFile methods and _getTimeStampParts walk
		/// these lists, bounded by the record counts below.
		/// </summary>
		private HySCSVFileDim1Data[] m_csLeftAxisFileData = new HySCSVFileDim1Data[MAXFILENUM];						/* 左軸データ		*/
		private HySCSVFileDim1Data[] m_csLeftAxisFileHeader = new HySCSVFileDim1Data[MAXFILENUM];					/* 左軸ヘッダー情報		*/
		private HySCSVFileDim1Data[] m_csRightAxisLineFileData= new HySCSVFileDim1Data[MAXFILENUM];					/* 右軸線データ			*/
		private HySCSVFileDim1Data[] m_csRightAxisLineFileHeader = new HySCSVFileDim1Data[MAXFILENUM];				/* 右軸線ヘッダー情報	*/
		private HySCSVFileDim1Data[] m_csRightAxisBarFileData = new HySCSVFileDim1Data[MAXFILENUM];					/* 右軸棒データ			*/
		private HySCSVFileDim1Data[] m_csRightAxisBarFileHeader = new HySCSVFileDim1Data[MAXFILENUM];				/* 右軸棒ヘッダー情報		*/
		/// <summary>
		/// Record counts returned by ReadCSVFile for each row; -1 marks a file the reader rejected,
		/// and the open handlers also refuse counts above m_iMaxRecord.
		/// </summary>
		private int[] m_iLAFileRecordNum = new int[MAXFILENUM];														/* 左軸のレコード数	*/
		private int[] m_iRALineFileRecordNum = new int[MAXFILENUM];													/* 右軸線のレコード数	*/
		private int[] m_iRABarFileRecordNum = new int[MAXFILENUM];													/* 右軸棒レコード数	*/
		/// <summary>
		/// Set by the public constructor through an as-cast, so it is null when the screen passed
		/// in is of another type; FormClosed calls CloseScreen on it.
		/// </summary>
		protected HySDotNetLineGraphScreen m_csGraphViewScreen;
		/// <summary>
		/// Built by _redraw from the date pickers and the hour/minute values; every CSV read keeps
		/// only records whose time falls inside this inclusive window.
		/// </summary>
		public DateTime m_DtStart;																					/* 開始時間			*/
		public DateTime m_DtEnd;																					/* 終了時間			*/
		/// <summary>
		/// Number of whole minutes or hours between m_DtStart and m_DtEnd, depending on rdoByMinute
		/// or rdoByHour; it is GraphMaxX for both graphs and fixes how many slots each series is
		/// seeded with.
		/// </summary>
		private int m_X_Num;																						/* 表示間隔	分か時か	*/
		/// <summary>
		/// Series rebuilt by each draw, one per checked bar, left line and right line item, and
		/// then handed to the graph objects.
		/// </summary>
		public HySEvViewRainfallItems[] m_RainfallItems;															/* 雨量情報					*/
        public HySEvViewWaterLevelItems[] m_WaterLevelItems;
        public HySEvViewFlowMeterItems[] m_FlowMeterItems;
        private float m_FlowMeterMinY = 0;
		/// <summary>
		/// Screen capture of panel1 taken before a print or preview dialog opens; pd_PrintPage
		/// draws it onto the page.
		/// </summary>
		private Bitmap m_bit_img;
		private System.Drawing.Printing.PrintDocument m_pd;
        /// <summary>
        /// Number of files loaded on each axis, which is also the slot and grid row that the next
        /// opened file takes.
        /// </summary>
        private int m_LeftAxisReadDataNum;		/* 左軸表示数					*/
        private int m_RightAxisLineReadDataNum;	/* 右軸線表示数					*/
        private int m_RightAxisBarReadDataNum;	/* 右軸棒表示数					*/
        /// <summary>
        /// Grid helpers for the three tabs; Load creates them after its first _redraw, and
        /// GetGraphInformation needs them when it reloads saved files.
        /// </summary>
        private HySEvViewDataGridViewAccess m_csLeftAxisAccess;						/* 左軸表示処理用Object			*/
        private HySEvViewDataGridViewAccess m_csRightAxisLineAccess;				/* 右軸線表示処理用Object		*/
        private HySEvViewDataGridViewAccess m_csRightAxisBarAccess;					/* 右軸棒表示処理用Object		*/
        /// <summary>
        /// Checked item counts per axis; they size the series arrays in the draw methods and bound
        /// every loop over the checked-position arrays.
        /// </summary>
        private int m_iLACheckNum;							/* 左軸画面上のチェック数		*/
        private int m_iRALineCheckNum;						/* 右軸線画面上のチェック数 	*/
        private int m_iRABarCheckNum;						/* 右軸棒画面上のチェック数		*/
        /// <summary>
        /// Axis bounds, labels and auto flags shared with the settings dialog and the save/restore
        /// code; Load creates it before its first _redraw because both draw methods read its
        /// bounds.
        /// </summary>
        private HySEvViewDefine m_csDefine;														/* 各種設定					*/
		/// <summary>
		/// Files with more records than this are refused when opened through a dialog, and their
		/// slot is released again.
		/// </summary>
		private const int m_iMaxRecord = 90000;										/* 最大レコード数				*/

		private IContainer components;
		private PictureBox picRainfall;
		private PictureBox picWaterLevel;
		private GroupBox groupBox3;
		private GroupBox groupBox4;
		private Label label11;
		private DateTimePicker dtpEnd;
		private DateTimePicker dtpStart;
		private ComboBox cmbHourEnd;
		private ComboBox cmbHourStart;
		private Label label13;
		private Label label12;
		private ComboBox cmbMinuteStart;
		private Label label;
		private ComboBox cmbMinuteEnd;
		private Label label14;
		private Button btnRedraw;
		private Button btnSetGraph;
		private Label LeftAxisLabel;
		private Label RightAxisLabel;
		public RadioButton rdoByHour;
		public RadioButton rdoByMinute;
		private Button btnResetDraw;
		private HySEvLegendList legendList1;
		private Button Preview_button;
		private Button print_button;
		private Panel panel1;
		private TabControl AxisTabControl;
		private TabPage Left_AxisTabPage;
		private DataGridView Left_Axis_DataGridView;
		private TabPage Right_Axis_LineTabPage;
		private TabPage Right_Axis_BarTabPage;
		private Button Left_Axis_Open_File_Dialog_button;
		private TextBox Left_Axis_textBox;
		private Button Left_Axis_Clear_button;
		private Button Left_Axis_All_Erase_button;
		private Button Left_Axis_Reflesh_button;
		private GroupBox X_Auto_GroupBox;
		private RadioButton X_Auto_radioButton;
		private RadioButton X_Manual_radioButton;
		private GroupBox groupBox5;
		private Button Right_Axis_Line_Reflesh_button;
		private Button Right_Axis_Line_Clear_button;
		private Button Right_Axis_Line_All_Erase_button;
		private Button Right_Axis_Line_Open_File_Dialog_button;
		private TextBox Right_Axis_Line_textBox;
		private DataGridView Right_Axis_Line_DataGridView;
		private Button Right_Axis_Bar_Reflesh_button;
		private Button Right_Axis_Bar_Clear_button;
		private Button Right_Axis_Bar_All_Erase_button;
		private Button Right_Axis_Bar_Open_File_Dialog_button;
		private TextBox Right_Axis_Bar_textBox;
		private DataGridView Right_Axis_Bar_DataGridView;

		/// <summary>
		/// Looked up once when the type is initialised and used as the title of the print-preview
		/// error box.
		/// </summary>
		private static readonly string MSGBOX_TITLE_PRINTPREVIEW = HysMessage.GetString("HYS_MSG_TITLE_PRINTPREVIEW");
		/* グラフ情報保存ファイル名 */
		public static readonly string g_sGrphSaveFileName = "..\\temp\\._GraphSaveInfo.obj";

		/// <summary>
		/// Reached from the public constructor through this(); it only builds the designer
		/// controls.
		/// </summary>
		protected HySDotNetLineGraphForm()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();
		}
		// メインウィンドウのアドレス登録
		public HySDotNetLineGraphForm(HySScreen csScreen)
			: this()
		{
			// Stores the screen for the base form and keeps a typed copy for CloseScreen; the
			// legend subscription below makes any style change in the legend refit and redraw the
			// graph.
			m_csScreen = csScreen;
			m_csGraphViewScreen = csScreen as HySDotNetLineGraphScreen;
			/* イベントのデリゲートを作る */
			legendList1.LegendStyleChanged
				+= new System.EventHandler(this.legendList1_LegendStyleChanged);
		}

		private void HySDotNetLineGraphForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Tells the owning screen the window is gone; by now FormClosing has already had its
			// chance to save the settings.
			m_csGraphViewScreen.CloseScreen();
			return;
		}

		private void HySDotNetLineGraphForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Settings are saved on close only while the auto status flag is on, which
			// SetAutoStatus or the restored settings switch.
			if (m_csDefine.g_bAutoStatus)
			{
                SetGraphInformation();
			}
		}

		private void HySDotNetLineGraphForm_Load(object sender, EventArgs e)
		{
			// The combos must have selections before _redraw, because Selected_Time_Check parses
			// their SelectedItem values; the hours and minutes of the first _redraw are passed
			// separately as arguments.
			cmbHourStart.SelectedIndex = 0;		//開始時間（時）
			cmbHourEnd.SelectedIndex = 23;		//終了時間（時）
			cmbMinuteStart.SelectedIndex = 0;		//開始時間（分）
			cmbMinuteEnd.SelectedIndex = 0;		//終了時間（分）

            // With no files loaded yet, the first draw produces empty graphs with the default
            // bounds.
            m_csDefine = new HySEvViewDefine();
			_redraw(0, 0, 23, 0);
            // The grid helpers are created after the first draw, which needs none of them because
            // all check counts are still zero.
            m_csLeftAxisAccess = new HySEvViewDataGridViewAccess();
            m_csRightAxisLineAccess = new HySEvViewDataGridViewAccess();
            m_csRightAxisBarAccess = new HySEvViewDataGridViewAccess();
			/* picRainfall の上にpicWaterLevel を貼る */
			picRainfall.Controls.Add(picWaterLevel);
			// picWaterLevel becomes a child of picRainfall, so its position is converted from
			// panel1 coordinates into picRainfall's client coordinates by subtracting
			// picRainfall's offset; its transparent background lets the bar picture show through
			// behind the lines.
			picWaterLevel.Top -= picRainfall.Top;
			picWaterLevel.Left -= picRainfall.Left;

            // Restoring runs last, after the helpers and the overlay exist, so saved files can be
            // reloaded into the grids, saved checks re-ticked and the graph redrawn.
            GetGraphInformation();
		}
		/// <summary>
		/// Same refit-then-redraw sequence as the Redraw button, run when the legend reports a
		/// changed style so new colours and line styles take effect.
		/// </summary>
		private void legendList1_LegendStyleChanged(object sender, System.EventArgs e)
		{
			if (m_IsAutoFit){
				_getTimeStampAll();
			}
			_redraw(
				System.Convert.ToInt32(cmbHourStart.SelectedItem),
				System.Convert.ToInt32(cmbMinuteStart.SelectedItem),
				System.Convert.ToInt32(cmbHourEnd.SelectedItem),
				System.Convert.ToInt32(cmbMinuteEnd.SelectedItem)
				);
		}
		/// <summary>
		/// Redraws with the current combo values; under auto fit the combos are first overwritten
		/// with the time span of the checked data.
		/// </summary>
		private void btnRedraw_Click(object sender, EventArgs e)
		{
			if (m_IsAutoFit){
				_getTimeStampAll();
			}
			_redraw(
				System.Convert.ToInt32(cmbHourStart.SelectedItem),
				System.Convert.ToInt32(cmbMinuteStart.SelectedItem),
				System.Convert.ToInt32(cmbHourEnd.SelectedItem),
				System.Convert.ToInt32(cmbMinuteEnd.SelectedItem)
				);
		}

        /// <summary>
        /// Shows the settings dialog modally on the shared m_csDefine, so bounds and flags edited
        /// there apply on the next draw; an exception only goes to the console, and the finally
        /// block copies the axis labels either way.
        /// </summary>
        private void btnSetGraph_Click(object sender, EventArgs e)
		{
            try
            {
				HySEvSetForm cswindow = new HySEvSetForm( this );
                cswindow.Define = m_csDefine;
				cswindow.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Console.Write(ex.Message);
            }
            finally
            {
                LeftAxisLabel.Text = m_csDefine.g_sLeftLabel;
                RightAxisLabel.Text = m_csDefine.g_sRightlabel;
            }
		}

		/// <summary>
		/// Returns the time axis to auto mode: the window is refitted to the checked data and
		/// redrawn, then the auto button is selected and its handler called directly so the time
		/// controls end up disabled even if no CheckedChanged event fires.
		/// </summary>
		private void btnResetDraw_Click(object sender, EventArgs e)	//初期状態ボタン
		{
			m_IsAutoFit = true;
			_getTimeStampAll();
			_redraw(
				System.Convert.ToInt32(cmbHourStart.SelectedItem),
				System.Convert.ToInt32(cmbMinuteStart.SelectedItem),
				System.Convert.ToInt32(cmbHourEnd.SelectedItem),
				System.Convert.ToInt32(cmbMinuteEnd.SelectedItem));
			X_Auto_radioButton.Select();
			X_Auto_radioButton_CheckedChanged(sender, e);
		}

		//画像取得
		[DllImport("gdi32.dll", EntryPoint = "BitBlt")]
		private static extern int BitBlt(
		IntPtr hDestDC, // destination DC
		int x, // x-coord of destination upper-left corner
		int y, // y-coord of destination upper-left corner
		int nWidth, // width of destination rectangle
		int nHeight, // height of destination rectangle
		IntPtr hSrcDC, // source DC
		int xSrc, // x-coordinate of source upper-left corner
		int ySrc, // y-coordinate of source upper-left corner
		Int32 dwRop // raster operation code
		);
		//画像取得
		public Bitmap CaptureControl(Control ctrl)
		{
			// Copies what the control currently shows on screen, via GDI BitBlt from its device
			// context into a new bitmap of its client size; the caller owns the returned bitmap
			// and is responsible for disposing it.
			Graphics ctrlGraphics = ctrl.CreateGraphics();
			//コントロールのサイズでビットマップを作る（背景色が黒）
			System.Drawing.Bitmap bmp =
				new Bitmap(
				ctrl.ClientRectangle.Width,
				ctrl.ClientRectangle.Height,
				ctrlGraphics);
			//Graphicsの作成
			System.Drawing.Graphics g = Graphics.FromImage(bmp);
			//描画先のHDCを取得
			IntPtr hSrcDC = ctrlGraphics.GetHdc();
			// Both device contexts are held only for the copy, and each is released before its
			// Graphics object is disposed.
			IntPtr hDestDC = g.GetHdc();
			//API関数で図を描画する
			const int SRCCOPY = 0x00CC0020;
			// SRCCOPY copies the source pixels unchanged, from the client origin over the full
			// bitmap size.
			BitBlt(hDestDC, 0, 0, bmp.Width, bmp.Height, hSrcDC, 0, 0, SRCCOPY);
			//HDCを開放する
			ctrlGraphics.ReleaseHdc(hSrcDC);
			g.ReleaseHdc(hDestDC);
			g.Dispose();
			ctrlGraphics.Dispose();
			return bmp;
		}
		//印刷イベント
		private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Draws the captured panel as a single page. HardMarginY ends up holding the hard Y
			// margin plus the top margin, and HardMarginX the hard X margin plus the right margin;
			// these two become the image's left and top offsets.
			int HardMarginY = 0;
			int HardMarginX = 0;
			int height = 0;
			int width = 0;
            HardMarginY = (int)(m_pd.DefaultPageSettings.HardMarginY +  m_pd.DefaultPageSettings.Margins.Top );
            HardMarginX = (int)(m_pd.DefaultPageSettings.HardMarginX + m_pd.DefaultPageSettings.Margins.Right);
            // The rectangle's width is taken from the paper height and its height from the paper
            // width, in line with the landscape orientation both dialog handlers set when an A4
            // size is found.
            height = m_pd.DefaultPageSettings.PaperSize.Height - HardMarginX - (int)m_pd.DefaultPageSettings.HardMarginY - m_pd.DefaultPageSettings.Margins.Bottom ;
            width = m_pd.DefaultPageSettings.PaperSize.Width - HardMarginY- (int)m_pd.DefaultPageSettings.HardMarginX - m_pd.DefaultPageSettings.Margins.Left ;
            // DrawImage stretches the bitmap to fill that rectangle, so the capture's aspect ratio
            // is kept only when it matches the rectangle.
            e.Graphics.DrawImage(m_bit_img, new Rectangle(HardMarginY, HardMarginX, height,width ));
			// The whole capture fits on one page, so no further pages are requested.
			e.HasMorePages = false;
		}
		//印刷イベント
		private void print_button_Click(object sender, EventArgs e)
		{
			// The capture is taken first, while panel1 is still shown as the user sees it, and
			// stays in m_bit_img for pd_PrintPage.
			m_bit_img = CaptureControl(panel1);
			m_pd = new System.Drawing.Printing.PrintDocument();
			m_pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
			System.Windows.Forms.PrintDialog pdi = new System.Windows.Forms.PrintDialog();
			pdi.UseEXDialog = true;
			pdi.Document = m_pd;
			// Printing happens only when the dialog returns OK; the chosen printer's settings are
			// copied back, and A4 landscape is applied when that printer lists an A4 size,
			// otherwise its default paper stays.
			if (pdi.ShowDialog() == DialogResult.OK)
			{
				m_pd.PrinterSettings = pdi.Document.PrinterSettings;
				foreach (System.Drawing.Printing.PaperSize p in pdi.PrinterSettings.PaperSizes)
				{
					if (p.Kind == System.Drawing.Printing.PaperKind.A4)
					{
						m_pd.DefaultPageSettings.PaperSize = p;
						m_pd.DefaultPageSettings.Landscape = true;
						break;
					}
				}
				// Print raises pd_PrintPage, which draws m_bit_img on the single page.
				m_pd.Print();
			}
		}
		//印刷プレビューイベント
		private void Preview_button_Click(object sender, EventArgs e)
		{
			// Preview follows the print path without a printer dialog: it uses the default
			// printer's settings and picks A4 landscape when that size is listed. The bitmap is
			// disposed once the preview window closes. A missing or invalid printer shows a
			// message box and is logged, and other failures are only logged.
			try
			{
				m_bit_img = CaptureControl(panel1);
				m_pd = new System.Drawing.Printing.PrintDocument();
				m_pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);
				System.Windows.Forms.PrintPreviewDialog pdi = new System.Windows.Forms.PrintPreviewDialog();
				pdi.Document = m_pd;
				m_pd.PrinterSettings = pdi.Document.PrinterSettings;
				foreach (System.Drawing.Printing.PaperSize p in m_pd.PrinterSettings.PaperSizes)
				{
					if (p.Kind == System.Drawing.Printing.PaperKind.A4)
					{
						m_pd.DefaultPageSettings.PaperSize = p;
						m_pd.DefaultPageSettings.Landscape = true;
						break;
					}
				}
				pdi.ShowDialog();
				//メモリの解放
				m_bit_img.Dispose();
			}
			catch (System.Drawing.Printing.InvalidPrinterException err)
			{
				MessageBox.Show(err.Message, MSGBOX_TITLE_PRINTPREVIEW, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				HySLog.LogOut(HySLog.ONLINE, "HySDotNetLineGraphForm.Preview_button_Click",
					HysDotNetViewerResources.STATEMENT_CATCH_EXCEPTION + "(" + err.Message + ")");
			}
			catch (Exception err)
			{
				HySLog.LogOut(HySLog.ONLINE, "HySDotNetLineGraphForm.Preview_button_Click",
					HysDotNetViewerResources.STATEMENT_CATCH_EXCEPTION + "(" + err.Message + ")");
			}
		}

		/// <summary>
		/// Builds the bar series and the bar axis bounds. Each series gets one slot per step after
		/// m_DtStart, labelled start+j for j = 1..m_X_Num but placed at x = j-1; for a 10:00 start
		/// by minute with m_X_Num = 3 the labels are 10:01, 10:02, 10:03 at x = 0, 1, 2. Slots
		/// start as g_InvalidValue2, and _readRainfallCSVFile overwrites the ones that have a
		/// record.
		/// </summary>
		private void _drawRainfall()
		{
			try 
			{
				//初期値
				m_RainfallMaxY = 9;
				m_RainfallMinY = 0;
				m_RainfallSepY = 2;
				//変数初期化
				m_RainfallItems = null;
				//---雨量データ全てを取得
				int iRowCnt = 0;
				// One list per checked bar item; with nothing checked the array is empty and the
				// bounds keep the defaults set just above.
				m_RainfallItems = new HySEvViewRainfallItems[m_iRABarCheckNum];
				for( int iCnt=0; iCnt < m_iRABarCheckNum; iCnt++ ){
					m_RainfallItems[iRowCnt] = new HySEvViewRainfallItems();
					// Every iteration reads the single bar selection pair, so each list built here
					// comes from that one file column.
					m_RainfallItems[iRowCnt].FileName = m_sRABarFileName[m_iRABarIndexRow];
                    m_RainfallItems[iRowCnt].LineColor = legendList1.GetLegend(
                        "RB" + m_iRABarIndexColumn.ToString(), m_sRABarFileName[m_iRABarIndexRow]);
					for (int j = 1; j <= m_X_Num; j++)
					{
						HySEvViewRainfallItem Rainfall = new HySEvViewRainfallItem();
						if (rdoByMinute.Checked)
						{
							// Labels use the same text format as the reader's record stamps; in
							// hourly mode the minutes are fixed at 00, so only on-the-hour records
							// can match a slot.
							Rainfall.sTimeOrDay = m_DtStart.AddMinutes(j).ToString("yyyy/MM/dd HH:mm");
						}
						else if (rdoByHour.Checked)
						{
							Rainfall.sTimeOrDay = m_DtStart.AddHours(j).ToString("yyyy/MM/dd HH:00");
						}

						Rainfall.TimeOrDay = j - 1;
						Rainfall.Rainfall = HySEvViewDefine.g_InvalidValue2;
						m_RainfallItems[iRowCnt].Add(Rainfall);
					}
					//データ取得
					_readRainfallCSVFile(ref m_RainfallItems[iRowCnt]);
					
					iRowCnt++;
				}

				///---画面で指定の設定があれば、Y軸MAXＭIＮ
				if (m_csDefine.g_FlowMeter_MaxY == HySEvViewDefine.g_InvalidValue)
				{
					if (m_RainfallMaxY == HySEvViewDefine.g_InvalidValue) m_RainfallMaxY = 9;
				}
				else if (m_csDefine.g_bAutoBounds == false)
				{
					m_RainfallMaxY = m_csDefine.g_FlowMeter_MaxY;
				}
				if (m_csDefine.g_FlowMeter_MinY != HySEvViewDefine.g_InvalidValue
					&& m_csDefine.g_bAutoBounds == false) 
				{
					m_RainfallMinY = m_csDefine.g_FlowMeter_MinY;
				}

				// The bar image shown on screen is built later in _drawWaterLevel, after these
				// bounds have been merged with the line axis.
				HySEvViewRainfall csRainfall = new HySEvViewRainfall();
				csRainfall.m_sep_left = 30f;
				csRainfall.m_sep_right = 50;
				csRainfall.m_sep_top = 10;
				csRainfall.ImageWidth = picRainfall.Width;
				csRainfall.ImageHeight = picRainfall.Height;
				csRainfall.GraphKind = enumGraphKind.IsTime;
				csRainfall.InvalidValue = HySEvViewDefine.g_InvalidValue;          //データ無し判定基準値
				csRainfall.GraphMaxY = m_RainfallMaxY;
				csRainfall.GraphMinY = m_RainfallMinY;
				csRainfall.GraphSepY = m_RainfallSepY;
                csRainfall.GraphMaxX = m_X_Num ;
				csRainfall.GraphMinX = 0;
				csRainfall.GraphSepX = 1;
				csRainfall.GraphXKind = enumXKind.IsTimeOrDay;                            //ＸＹ表示判定（時間）
				csRainfall.GraphHasLegend = enumHasLegend.HasFalse;                //凡例無し
				csRainfall.GraphYReverse = false;
				csRainfall.GraphHasMeasureX = false;
				csRainfall.GraphMeasureXFormat = "0";
				csRainfall.GraphMeasureXKind = false;
				csRainfall.GraphLineY = false;                                     //線の表示フラグ
				csRainfall.GraphHasMeasureY = false;                               //目盛の表示フラグ非表示
				csRainfall.GraphMeasureYFormat = "0";                              //目盛の表示フォーマット
				csRainfall.GraphMeasureYKind = false;

				//分単位か時間単位の判定
				int iJudgeHour = 0;
				// iJudgeHour is 0 for minute steps and 1 for hour steps; if neither radio button
				// is checked it stays 0.
				if (rdoByMinute.Checked) {
					iJudgeHour = 0;
				} else if (rdoByHour.Checked) {
					iJudgeHour = 1;
				}

				csRainfall.InitGraph(m_DtStart, m_DtEnd, iJudgeHour);
			} 
			catch (Exception ex) 
			{
				// Any exception ends this draw with a console message, and _redraw still goes on
				// to _drawWaterLevel.
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Builds and draws the left and right line series on picWaterLevel and the bars on
		/// picRainfall. Left bounds come from the data or the settings, are widened to whole ticks
		/// and checked for inversion; right line bounds are merged with the bar bounds from
		/// _drawRainfall so both right-axis series share one scale. It has to run after
		/// _drawRainfall, whose m_RainfallItems and bounds it reuses.
		/// </summary>
		private void _drawWaterLevel()
		{
			try {
				//初期値
				m_WaterLevelMaxY = 5;
				m_WaterLevelMinY = -4;
                m_WaterLevelSepY = 1;
                m_FlowMeterMaxY = 9.0f;
                m_FlowMeterMinY = 0.0f;
                // Each flag stays true while its bound comes from the data and turns false when a
                // settings value replaces it; the inverted-range correction below uses them to
                // decide which end to move.
                bool bJdLeftMax = true;
                bool bJdLeftMin = true;
                bool bJdRightMax = true;
                bool bJdRightMin = true;
				//変数初期化
				m_WaterLevelItems = null;
				//---水位データ全てを取得
				int iRowCnt = 0;
				// Series are built in checked order, one per checked left item; their slots run
				// from j = 0 to m_X_Num inclusive, one more slot than the bar series, each placed
				// at x = j.
				m_WaterLevelItems = new HySEvViewWaterLevelItems[m_iLACheckNum];
				for (int i = 0; i < m_iLACheckNum; i++) {
					m_WaterLevelItems[iRowCnt] = new HySEvViewWaterLevelItems();
					String NameTemp = m_sLAFileName[m_iLAIndexRow[i]];					//ファイル名取得
					m_WaterLevelItems[iRowCnt].FileName = NameTemp;
					String tplinestyle;
                    float templinesize;
                    float tempmarksize;
                    bool templine;
                    bool tempmark;
                    // The key "LA" plus the data column, paired with the file name, matches the
                    // entry added when the column was ticked; GetLegend also returns the line
                    // style, sizes and line/mark switches through its out parameters.
                    string tmpcolNum = m_iLAIndexColumn[i].ToString();
                    m_WaterLevelItems[iRowCnt].LineColor
                        = legendList1.GetLegend("LA" + tmpcolNum, NameTemp,
                            out tplinestyle, out templinesize, out tempmarksize, out templine, out tempmark);
					m_WaterLevelItems[iRowCnt].LineStyle = legendList1.GetDashStyle(tplinestyle);
					m_WaterLevelItems[iRowCnt].LineSize=templinesize;
					m_WaterLevelItems[iRowCnt].MarkSize=tempmarksize;
					// PlotKind and PlotForm are assigned only when the matching legend switch is
					// on; otherwise the series keeps its own defaults.
					if (templine)  m_WaterLevelItems[iRowCnt].PlotKind = enumPlotKind.Line;
					if (tempmark) m_WaterLevelItems[iRowCnt].PlotForm = enumPlotForm.FillCircle;
					//HySEvViewWaterLevelItem配列に初期値を代入
					for (int j = 0; j <= m_X_Num; j++) {
						HySEvViewWaterLevelItem furui = new HySEvViewWaterLevelItem();
						if (rdoByMinute.Checked) {
							furui.sTimeOrDay = m_DtStart.AddMinutes(j).ToString("yyyy/MM/dd HH:mm");
						}
						else if (rdoByHour.Checked) {
							furui.sTimeOrDay = m_DtStart.AddHours(j).ToString("yyyy/MM/dd HH:00");
						}
						furui.TimeOrDay = j;
						// Slots start as g_InvalidValue2, so times with no record stay marked as
						// missing.
						furui.WaterLevel = HySEvViewDefine.g_InvalidValue2;
						m_WaterLevelItems[iRowCnt].Add(furui);
					}
					//データ取得
					_readWaterLevelCSVFile(i, ref m_WaterLevelItems[iRowCnt]);
					iRowCnt++;
				}

				///---画面で指定の設定があれば、Y軸MAXＭINを修正
                if (m_csDefine.g_WaterLevel_MaxY == HySEvViewDefine.g_InvalidValue)
                {
                    if (m_WaterLevelMaxY == HySEvViewDefine.g_InvalidValue) m_WaterLevelMaxY = 5;
                }
                else if (m_csDefine.g_bAutoBounds == false)
                {
                    m_WaterLevelMaxY = m_csDefine.g_WaterLevel_MaxY;
                    bJdLeftMax = false;
                }
                if (m_csDefine.g_WaterLevel_MinY == HySEvViewDefine.g_InvalidValue)
                {
                    if (m_WaterLevelMinY == HySEvViewDefine.g_InvalidValue) m_WaterLevelMinY = -5;
                }
                else if (m_csDefine.g_bAutoBounds == false)
                {
                    m_WaterLevelMinY = m_csDefine.g_WaterLevel_MinY;
                    bJdLeftMin = false;
                }
                /* 目盛りの間隔を算出 */
                double dSep = Math.Ceiling(m_WaterLevelMaxY - m_WaterLevelMinY);

                // The tick step is 1 for a range of up to 10; above that it is a tenth of the
                // range, converted with Convert.ToInt32 (nearest, halves to even) and raised by
                // one when odd. Ranges 42, 30 and 45 give 4.2 to 4, 3 to 4, and 4.5 to 4.
                int m_sep = 0;
                if (dSep > 10)
                {
                    m_sep = Convert.ToInt32(Math.Floor(dSep) / 10);
                    if (m_sep % 2 != 0){
                        m_sep += m_sep % 2;
                    }
                }
                else
                {
                    m_sep = 1;
                }
                m_WaterLevelSepY = m_sep;

                /* 切りが悪い場合はyを増やす */
                if (Math.Abs(m_WaterLevelMaxY) % m_WaterLevelSepY != 0)
                {
                    m_WaterLevelMaxY += (m_WaterLevelSepY - (Math.Abs(m_WaterLevelMaxY) % m_WaterLevelSepY));
                }
                // the minimum likewise down to a whole step, so the ticks fall on whole steps
                m_WaterLevelMinY = (float)(Math.Floor(m_WaterLevelMinY / m_WaterLevelSepY) * m_WaterLevelSepY);

                /* 最大値が最小値以下になった場合の補正 */
                if (m_WaterLevelMaxY <= m_WaterLevelMinY)
                {
                    if (bJdLeftMax && !bJdLeftMin)
                    {/* 最小値が指定されていて、最大値が指定されていない時 */
                        m_WaterLevelMaxY = m_WaterLevelMinY + 1.0f;
                    }
                    else if (!bJdLeftMax)
                    {/* 最大値が指定されている時 */
                        if (bJdLeftMin)
                        {/* 最大値が指定されていて、最小値が指定されていない時 */
                            m_WaterLevelMinY = m_WaterLevelMaxY - 1.0f;
                        }
                    }
                }

                //右軸初期化
                m_FlowMeterItems = null;
                //---流量データ全てを取得
                iRowCnt = 0;
                // Right-axis line series are built the same way as the left ones, with legend key
                // "RL"; their reader widens m_FlowMeterMaxY and m_FlowMeterMinY, which start at 9
                // and 0.
                m_FlowMeterItems = new HySEvViewFlowMeterItems[m_iRALineCheckNum];
                
                for (int i = 0; i < m_iRALineCheckNum; i++)
                {
                    m_FlowMeterItems[iRowCnt] = new HySEvViewFlowMeterItems();
                    String NameTemp = m_sRALineFileName[m_iRALineIndexRow[i]];					//ファイル名取得
                    m_FlowMeterItems[iRowCnt].FileName = NameTemp;
                    String tplinestyle;
                    float templinesize;
                    float tempmarksize;
                    bool templine;
                    bool tempmark;
                    string tmpcolNum = m_iRALineIndexColumn[i].ToString();
                    m_FlowMeterItems[iRowCnt].LineColor
                        = legendList1.GetLegend("RL" + tmpcolNum, NameTemp,
                            out tplinestyle, out templinesize, out tempmarksize, out templine, out tempmark) ;
                    m_FlowMeterItems[iRowCnt].LineStyle = legendList1.GetDashStyle(tplinestyle);
                    m_FlowMeterItems[iRowCnt].LineSize = templinesize;
                    m_FlowMeterItems[iRowCnt].MarkSize = tempmarksize;
                    if (templine) m_FlowMeterItems[iRowCnt].PlotKind = enumPlotKind.Line;
                    if (tempmark) m_FlowMeterItems[iRowCnt].PlotForm = enumPlotForm.FillCircle;
                    //HySEvViewFlowMeterItem配列に初期値を代入
                    for (int j = 0; j <= m_X_Num; j++)
                    {
                        HySEvViewFlowMeterItem furui = new HySEvViewFlowMeterItem();
                        if (rdoByMinute.Checked)
                        {
                            furui.sTimeOrDay = m_DtStart.AddMinutes(j).ToString("yyyy/MM/dd HH:mm");
                        }
                        else if (rdoByHour.Checked)
                        {
                            furui.sTimeOrDay = m_DtStart.AddHours(j).ToString("yyyy/MM/dd HH:00");
                        }
                        furui.TimeOrDay = j;
                        furui.FlowMeter = HySEvViewDefine.g_InvalidValue2;
                        m_FlowMeterItems[iRowCnt].Add(furui);
                    }
                    //データ取得
                    _readFlowMeterCSVFile(i, ref m_FlowMeterItems[iRowCnt]);
                    iRowCnt++;
                }


				// The line graph is configured with the left-axis bounds; the flow bounds reach it
				// separately through InitGraph below.
				HySEvViewWaterLevel csWaterLevel = new HySEvViewWaterLevel();
				csWaterLevel.m_sep_left = 30f;
				csWaterLevel.m_sep_right = 50;
				csWaterLevel.m_sep_top = 10;
				csWaterLevel.ImageWidth = picWaterLevel.Width;
				csWaterLevel.ImageHeight = picWaterLevel.Height;
				csWaterLevel.GraphKind = enumGraphKind.IsTime;
				csWaterLevel.InvalidValue = HySEvViewDefine.g_InvalidValue;            //データ無し判定基準値
				csWaterLevel.GraphXKind = enumXKind.IsTimeOrDay;                       //ＸＹ表示判定（時間）
				csWaterLevel.GraphMaxY = m_WaterLevelMaxY;
				csWaterLevel.GraphMinY = m_WaterLevelMinY;
				csWaterLevel.GraphSepY = m_WaterLevelSepY;
				csWaterLevel.GraphMaxX = m_X_Num ;
				csWaterLevel.GraphMinX = 0;
				csWaterLevel.GraphSepX = 1;
				csWaterLevel.GraphHasLegend = enumHasLegend.HasFalse;                  //凡例無し
				csWaterLevel.GraphYReverse = false;
				// StartTime is set only on this graph; the bar graph receives the window through
				// InitGraph alone.
				csWaterLevel.StartTime = m_DtStart;
				csWaterLevel.GraphHasMeasureX = false;
				csWaterLevel.GraphMeasureXFormat = "0";                                //目盛の表示フォーマット
				csWaterLevel.GraphMeasureXKind = false;
				// Only this graph draws Y tick labels; the bar graph under it has them turned off.
				csWaterLevel.GraphHasMeasureY = true;                                  //目盛の表示フラグ
				csWaterLevel.GraphMeasureYFormat = "0";                               //目盛の表示フォーマット
				csWaterLevel.GraphMeasureYKind = false;

				int iJudgeHour = 0;						//分単位か時間単位か判定
				if (rdoByMinute.Checked) {
					iJudgeHour = 0;
				} else if (rdoByHour.Checked) {
					iJudgeHour = 1;
				}

				///---画面で指定の設定があれば、Y軸MAXＭINを修正
				if (m_csDefine.g_FlowMeter_MaxY != HySEvViewDefine.g_InvalidValue
					&& m_csDefine.g_bAutoBounds == false)
				{
                    m_FlowMeterMaxY = m_csDefine.g_FlowMeter_MaxY;
                    bJdRightMax = false;
				}
				if (m_csDefine.g_FlowMeter_MinY != HySEvViewDefine.g_InvalidValue
					&& m_csDefine.g_bAutoBounds == false)
				{
                    m_FlowMeterMinY = m_csDefine.g_FlowMeter_MinY;
                    bJdRightMin = false;
				}
				// 流量/雨量 のMAXY値比較
				if (m_RainfallMaxY < m_FlowMeterMaxY) {
					m_RainfallMaxY = m_FlowMeterMaxY;
				} else {
					m_FlowMeterMaxY = m_RainfallMaxY;
				}
				// 流量/雨量 のMINY値比較
				if (m_RainfallMinY > m_FlowMeterMinY) {
					m_RainfallMinY = m_FlowMeterMinY;
				} else {
					m_FlowMeterMinY = m_RainfallMinY;
				}

                /* 最大値が最小値以下になった場合の補正 */
                if (m_FlowMeterMaxY <= m_FlowMeterMinY)
                {
                    if (bJdRightMax && !bJdRightMin)
                    {/* 最小値が指定されていて、最大値が指定されていない時 */
                        m_FlowMeterMaxY = m_FlowMeterMinY + 1.0f;
                        m_RainfallMaxY  = m_FlowMeterMaxY;
                    }
                    else if (!bJdRightMax)
                    {/* 最大値が指定されている時 */
                        if (bJdRightMin)
                        {/* 最大値が指定されていて、最小値が指定されていない時 */
                            m_FlowMeterMinY = m_FlowMeterMaxY - 1.0f;
                            m_RainfallMinY = m_FlowMeterMinY;
                        }
                    }
                }

				// The flow bounds are passed by reference, so the graph object can change them;
				// the bar graph below takes the rainfall bounds as they were merged before this
				// call.
				csWaterLevel.InitGraph(m_DtStart, m_DtEnd, iJudgeHour, ref m_FlowMeterMinY, ref m_FlowMeterMaxY);
                /* 目盛りの長さを算出 */
                int iNum = (int)((m_WaterLevelMaxY - m_WaterLevelMinY) / m_WaterLevelSepY);
                if (iNum * m_WaterLevelSepY > (m_WaterLevelMaxY - m_WaterLevelMinY))
                {
                    iNum++;
                }
                csWaterLevel.GraphSepY = (m_WaterLevelMaxY - m_WaterLevelMinY) / iNum;
				csWaterLevel.DrawGraphBackGround();

                /* 目盛りの間隔を算出 */
                double ds = Math.Ceiling(m_RainfallMaxY - m_RainfallMinY);

                int sep = 0;
                if (ds > 10)
                {
                    sep = Convert.ToInt32(Math.Floor(ds) / 10);
                    if (sep % 2 != 0)
                    {
                        sep += sep % 2;
                    }
                }
                else
                {
                    sep = 1;
                }
                m_RainfallSepY = sep;
                
                /* 切りが悪い場合はyを増やす */
                if (Math.Abs(m_RainfallMaxY) % m_RainfallSepY != 0)
                {
                    m_RainfallMaxY += (m_RainfallSepY - (Math.Abs(m_RainfallMaxY) % m_RainfallSepY));
                }

				//--------------------------------------------右軸終了-------------------------------------------//

                ///・・・雨量Graph作成
				HySEvViewRainfall csRainfall2 = new HySEvViewRainfall();
				csRainfall2.m_sep_left = 30f;
				csRainfall2.m_sep_right = 50;
				csRainfall2.m_sep_top = 10;
				csRainfall2.ImageWidth = picRainfall.Width;
				csRainfall2.ImageHeight = picRainfall.Height;
				csRainfall2.GraphKind = enumGraphKind.IsTime;
				csRainfall2.InvalidValue = HySEvViewDefine.g_InvalidValue;             //データ無し判定基準値
				csRainfall2.GraphMaxY = m_RainfallMaxY;
				csRainfall2.GraphMinY = m_RainfallMinY;
				csRainfall2.GraphSepY = m_RainfallSepY;
				csRainfall2.GraphMaxX = m_X_Num ;
				csRainfall2.GraphMinX = 0;
				csRainfall2.GraphSepX = 1;
				csRainfall2.GraphXKind = enumXKind.IsTimeOrDay;                        //ＸＹ表示判定（時間）
				csRainfall2.GraphHasLegend = enumHasLegend.HasFalse;                   //凡例無し
				csRainfall2.GraphYReverse = false;
				csRainfall2.GraphHasMeasureX = false;
				csRainfall2.GraphMeasureXFormat = "0";                                 //目盛の表示フォーマット
				csRainfall2.GraphMeasureXKind = false;
				csRainfall2.GraphLineY = false;                                        //線の表示フラグ
				csRainfall2.GraphHasMeasureY = false;                                  //目盛の表示フラグ非表示
				csRainfall2.GraphMeasureYFormat = "0";                                  //目盛の表示フォーマット
				csRainfall2.GraphMeasureYKind = false;

				// Same minute/hour code as iJudgeHour for the line graph.
				int iJudgeHour2 = 0;						//分単位か時間単位か判定
				if (rdoByMinute.Checked) {
					iJudgeHour2 = 0;
				} else if (rdoByHour.Checked) {
					iJudgeHour2 = 1;
				}

				csRainfall2.InitGraph(m_DtStart, m_DtEnd, iJudgeHour2);
				//-----------雨量終了----------------
				//雨量--->データセット
				if (m_RainfallItems != null) {
					for (int i = 0; i < m_RainfallItems.Length; i++) {
                        csRainfall2.SetRainfallItems(m_RainfallItems[i]);
					}
				}
                csRainfall2.DrawGraphBackGround(); 
                // Assigning Image replaces what picRainfall showed before; the line picture is
                // replaced the same way further down.
                picRainfall.Image = csRainfall2.m_bm;

				//水位--->データセット
				if (m_WaterLevelItems != null) {
					for (int i = 0; i < m_WaterLevelItems.Length; i++) {
                        csWaterLevel.SetWaterLevelItems(m_WaterLevelItems[i]);
					}
				}

                //流量--->データセット
                if (m_FlowMeterItems != null)
                {
                    for (int i = 0; i < m_FlowMeterItems.Length; i++)
                    {
                        csWaterLevel.SetFlowMeterItems(m_FlowMeterItems[i]);
                    }
                }
                picWaterLevel.Image = csWaterLevel.m_bm;
			} catch (Exception err) {
				Console.WriteLine(err.Message);
			}
		}

		/// <summary>
		/// The window is checked against the controls, not the arguments: Selected_Time_Check reads
		/// the pickers and combos, and when end is not after start a message is shown and nothing
		/// is redrawn. The arguments supply the hours and minutes of m_DtStart and m_DtEnd, and
		/// callers pass the combo values.
		/// </summary>
		private void _redraw(int h_hour_st, int h_minute_st, int h_hour_ed, int h_minute_ed)
		{
			Cursor cursor = Cursor.Current;

			//時間の判定
			if (Selected_Time_Check() == -1) {
				// 例外エラーウィンドウ（メッセージ：開始時間が終了時間より後になっています）
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OUTSIDE_INDICATION_TIME"), HysMessage.GetString("HYS_MSG_TITLE_ERR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			try {
				Cursor.Current = Cursors.WaitCursor;
                //時間計算
                m_DtStart = new DateTime(
                    dtpStart.Value.Year,
                    dtpStart.Value.Month,
                    dtpStart.Value.Day,
                    h_hour_st,
                    h_minute_st,
                    0);
                m_DtEnd   = new DateTime(
                    dtpEnd.Value.Year,
                    dtpEnd.Value.Month,
                    dtpEnd.Value.Day,
                    h_hour_ed,
                    h_minute_ed,
                    0);
                // Convert.ToInt32 rounds to nearest with halves to even: 10:00 to 12:30 is 2.5
                // hours and gives 2 in hourly mode, 150 in minute mode. If neither radio button is
                // checked, m_X_Num keeps its previous value.
                TimeSpan tsCalc = m_DtEnd - m_DtStart;
				if (rdoByMinute.Checked)
				{
					m_X_Num = Convert.ToInt32(tsCalc.TotalMinutes);
				}
                else if (rdoByHour.Checked)
				{
					m_X_Num = Convert.ToInt32(tsCalc.TotalHours);
				}

				// Bars are drawn first because _drawWaterLevel merges their bounds into the right
				// axis and reuses m_RainfallItems.
				_drawRainfall();
				_drawWaterLevel();					

			} catch (Exception ex) {                
				Console.WriteLine(ex.Message);                                 
			} finally {
				// The previous cursor comes back even when drawing throws.
				Cursor.Current = cursor;
			}
		}

        /// <summary>
        /// Fills the bar series from the bar file's records and sets the bar bounds. Timestamps are
        /// seconds added to 1970-01-01 in a DateTime of unspecified kind, with no time-zone shift.
        /// Reading stops at the first record after m_DtEnd and the slot index k only moves forward,
        /// so records are taken to be in ascending time order.
        /// </summary>
        private void _readRainfallCSVFile(ref HySEvViewRainfallItems h_items)
		{
			try {
				///---csvの読み込み
				int k = 0;
				int iCnt = 0;

				//数値データ開始
				HySDataLinkedList tempList = m_csRightAxisBarFileData[m_iRABarIndexRow].GetDataList();
				tempList.SetCursorFirst();
                DateTime first = new DateTime(1970, 1, 1, 0, 0, 0);
				for (int i = 0; i < m_iRABarFileRecordNum[m_iRABarIndexRow]; i++) {
					HySCSVFileDim1Data.CSVDim1Recorde max_temp = (HySCSVFileDim1Data.CSVDim1Recorde)tempList.GetCursorData();
					HySTime max_hitemp = max_temp.GetTime();
					if (i == 0) {           ///雨量Max,Minの初期値を入れる
						// The first record seeds both bounds whatever its time; the first valid
						// in-window value below resets them again, so an empty window leaves the
						// first record's value as both bounds.
						m_RainfallMaxY = Convert.ToSingle(max_temp.GetData()[m_iRABarIndexColumn]);
						m_RainfallMinY = Convert.ToSingle(max_temp.GetData()[m_iRABarIndexColumn]);
					}
					//時間の取得
                    DateTime BaseTime = first.AddSeconds(max_hitemp.GetTime());
					float fRainFall = Convert.ToSingle(max_temp.GetData()[m_iRABarIndexColumn]);
					//終了時間を超えたら終了、開始前なら次へ、範囲内なら調べる
					if (BaseTime > m_DtEnd) {
						break;
					} else if (BaseTime < m_DtStart) {
						tempList.MoveCursorNext();
					} else if ((BaseTime >= m_DtStart) && (BaseTime <= m_DtEnd)) {
						String CsvDate = BaseTime.ToString("yyyy/MM/dd HH:mm");
						// Slot labels and stamps share the fixed-width "yyyy/MM/dd HH:mm" form, so
						// string order is time order; k skips earlier slots, and a record with no
						// equal label is dropped. In hourly mode a 10:30 record moves k to the
						// 11:00 slot and is dropped. Bar slots start one step after m_DtStart, so
						// a record stamped exactly at m_DtStart finds no equal label.
						while (h_items[k].sTimeOrDay.CompareTo(CsvDate) < 0) {
							k++;
						}
						if (h_items[k].sTimeOrDay.Equals(CsvDate)) {
							h_items[k].Rainfall = fRainFall;
							//Max,Minの検索
							if (fRainFall != HySEvViewDefine.g_InvalidValue) {
								if (iCnt == 0) {
									m_RainfallMinY = fRainFall;
									m_RainfallMaxY = fRainFall;
								}
								m_RainfallMinY = Math.Min(m_RainfallMinY, fRainFall);
								m_RainfallMaxY = Math.Max(m_RainfallMaxY, fRainFall);
								iCnt++;
							}
						}
						//比較が終わったら次に移る
						tempList.MoveCursorNext();
					}
				}
				// Only the maximum is rounded up to a whole number (7.2 becomes 8); the minimum
				// stays as read.
				m_RainfallMaxY = Convert.ToSingle(Math.Ceiling(m_RainfallMaxY));
			} catch (Exception ex) {
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Same walk as the bar reader, for checked left item h_idx, whose file and column come
		/// from its entry in m_iLAIndexRow and m_iLAIndexColumn. Bounds carry across items: only
		/// item 0 resets them to its first valid value, later items widen them, and an item with no
		/// valid in-window data leaves them unchanged.
		/// </summary>
		private void _readWaterLevelCSVFile(int h_idx, ref HySEvViewWaterLevelItems h_items)
		{
			try 
			{
				int k = 0;
				int iCnt = 0;
				//数値データ開始
				HySDataLinkedList tempList = m_csLeftAxisFileData[m_iLAIndexRow[h_idx]].GetDataList();
				tempList.SetCursorFirst();
                DateTime first = new DateTime(1970, 1, 1, 0, 0, 0);
				for (int i = 0; i < m_iLAFileRecordNum[m_iLAIndexRow[h_idx]]; i++)
				{
					HySCSVFileDim1Data.CSVDim1Recorde st_temp = (HySCSVFileDim1Data.CSVDim1Recorde)tempList.GetCursorData();
					HySTime st_hitemp = st_temp.GetTime();
                    DateTime BaseTime = first.AddSeconds(st_hitemp.GetTime());
					float fWaterLevel = Convert.ToSingle(st_temp.GetData()[m_iLAIndexColumn[h_idx]]);
					//終了時間を超えたら終了、開始前なら次へ、範囲内なら調べる
					if (BaseTime > m_DtEnd) {						
						break;
					} else if (BaseTime < m_DtStart) {				
						tempList.MoveCursorNext();
					} else if ((BaseTime >= m_DtStart) && (BaseTime <= m_DtEnd)) {
						String CsvDate = BaseTime.ToString("yyyy/MM/dd HH:mm");
						while (h_items[k].sTimeOrDay.CompareTo(CsvDate) < 0)
						{
							k++;
						}
						if (h_items[k].sTimeOrDay.Equals(CsvDate))
						{
							h_items[k].WaterLevel = fWaterLevel;
							//Max,Minの検索

							if (fWaterLevel != HySEvViewDefine.g_InvalidValue)
							{
								if (h_idx == 0 && iCnt == 0)
								{
									m_WaterLevelMinY = fWaterLevel;
									m_WaterLevelMaxY = fWaterLevel;
								}
								m_WaterLevelMinY = Math.Min(m_WaterLevelMinY, fWaterLevel);
								m_WaterLevelMaxY = Math.Max(m_WaterLevelMaxY, fWaterLevel);
								iCnt++;

							}
						}
						//比較が終わったら次に移る
						tempList.MoveCursorNext();
					}
				}
                // 左Y軸のMAXY値にデフォルト値
                if (m_WaterLevelMaxY == 0.0f) { 
                    // A maximum of exactly 0 becomes 5 before rounding up; this runs after each
                    // item, so a later item can still widen it.
                    m_WaterLevelMaxY = 5.0f;
                }
                m_WaterLevelMaxY = (float)Math.Ceiling(m_WaterLevelMaxY);
                // A negative minimum is rounded away from zero to a whole number (-2.3 becomes
                // -3); a positive one such as 1.7 is kept here and floored to the tick step later
                // in _drawWaterLevel.
                float absminy = (float)Math.Abs(m_WaterLevelMinY);
                absminy = (float)Math.Ceiling(absminy);
                if (m_WaterLevelMinY < 0)
                {
                    m_WaterLevelMinY = -absminy;
                }
			} 
			catch (Exception ex) 
			{
				Console.WriteLine(ex.Message);
			}
		}

        /// <summary>
        /// Same walk for checked right-line item h_idx, setting m_FlowMeterMaxY and m_FlowMeterMinY
        /// with the same carry-over rule across items.
        /// </summary>
        private void _readFlowMeterCSVFile(int h_idx, ref HySEvViewFlowMeterItems h_items)
        {
            try
            {
                int k = 0;
                int iCnt = 0;
                //数値データ開始
                HySDataLinkedList tempList = m_csRightAxisLineFileData[m_iRALineIndexRow[h_idx]].GetDataList();
                tempList.SetCursorFirst();
                DateTime first = new DateTime(1970, 1, 1, 0, 0, 0);
                for (int i = 0; i < m_iRALineFileRecordNum[m_iRALineIndexRow[h_idx]]; i++)
                {
                    HySCSVFileDim1Data.CSVDim1Recorde st_temp = (HySCSVFileDim1Data.CSVDim1Recorde)tempList.GetCursorData();
                    HySTime st_hitemp = st_temp.GetTime();
                    DateTime BaseTime = first.AddSeconds(st_hitemp.GetTime());
                    float fFlowMeter = Convert.ToSingle(st_temp.GetData()[m_iRALineIndexColumn[h_idx]]);
                    //終了時間を超えたら終了、開始前なら次へ、範囲内なら調べる
                    if (BaseTime > m_DtEnd)
                    {
                        break;
                    }
                    else if (BaseTime < m_DtStart)
                    {
                        tempList.MoveCursorNext();
                    }
                    else if ((BaseTime >= m_DtStart) && (BaseTime <= m_DtEnd))
                    {
                        String CsvDate = BaseTime.ToString("yyyy/MM/dd HH:mm");
                        while (h_items[k].sTimeOrDay.CompareTo(CsvDate) < 0)
                        {
                            k++;
                        }
                        if (h_items[k].sTimeOrDay.Equals(CsvDate))
                        {
                            h_items[k].FlowMeter = fFlowMeter;
                            //Max,Minの検索
                            if (fFlowMeter != HySEvViewDefine.g_InvalidValue)
                            {
                                if (h_idx == 0 && iCnt == 0)
                                {
                                    m_FlowMeterMinY = fFlowMeter;
                                    m_FlowMeterMaxY = fFlowMeter;
                                }
                                m_FlowMeterMinY = Math.Min(m_FlowMeterMinY, fFlowMeter);
                                m_FlowMeterMaxY = Math.Max(m_FlowMeterMaxY, fFlowMeter);
                                iCnt++;
                            }
                        }
                        //比較が終わったら次に移る
                        tempList.MoveCursorNext();
                    }
                }
                // ﾌﾛﾒｰﾀｰMaxYの初期値 50.0f
                if (m_FlowMeterMaxY == 0f)
                {
                    // A flow maximum of exactly 0 becomes 50 rather than the left axis's 5.
                    m_FlowMeterMaxY = 50.0f;
                }

                // Rounded like the left-axis bounds: the maximum up to a whole number and a
                // negative minimum away from zero.
                m_FlowMeterMaxY = (float)Math.Ceiling(m_FlowMeterMaxY);
                float absminy = (float)Math.Abs(m_FlowMeterMinY);
                absminy = (float)Math.Ceiling(absminy);
                if (m_FlowMeterMinY < 0)
                {
                    m_FlowMeterMinY = -absminy;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

		//表示データの開始・終了時刻のMIN,MAXを取得し、日付・時刻欄に出力
		private void _getTimeStampAll() {

			// Finds the earliest start and latest end among the files of all checked items on the
			// three axes and writes them into the start and end pickers and combos. Both strings
			// start empty and are filled by _getTimeStampParts; if nothing is checked they stay
			// empty and the controls are left untouched. A file with several checked columns is
			// scanned once per column.
			String sStart = "";
			String sEnd = "";
			String tempday = "";
			String temphour = "";
			String tempminute = "";
			String Name;

			//開始と終了のMIN,MAXを取得
			for (int i=0; i<m_iLACheckNum; i++) {
				Name = "LeftAxis";
				_getTimeStampParts(ref sStart, ref sEnd, i, Name);
			}
			for (int i=0; i<m_iRALineCheckNum; i++) {
				Name = "RightAxisLine";
				_getTimeStampParts(ref sStart, ref sEnd, i, Name);
			}
			for (int i=0; i<m_iRABarCheckNum; i++) {
				Name = "RightAxisBar";
				_getTimeStampParts(ref sStart, ref sEnd, i, Name);
			}

			// Each time is split into date, hour and minute text; assigning Text to a drop-down
			// list combo selects the item whose text matches.
			if (sStart.Length > 0) {
				DateTime hTemp = DateTime.Parse(sStart);
				tempday = hTemp.ToString("yyyy/MM/dd");
				temphour = hTemp.ToString("HH");
				tempminute = hTemp.ToString("mm");
				dtpStart.Text = tempday;
				cmbHourStart.Text = temphour;
				cmbMinuteStart.Text = tempminute;
			}

			if (sEnd.Length > 0) {
				DateTime hTemp = DateTime.Parse(sEnd);
				tempday = hTemp.ToString("yyyy/MM/dd");
				temphour = hTemp.ToString("HH");
				tempminute = hTemp.ToString("mm");
				dtpEnd.Text = tempday;
				cmbHourEnd.Text = temphour;
				cmbMinuteEnd.Text = tempminute;
			}
		}
		/// <summary>
		/// Updates the running earliest start and latest end, both "yyyy/MM/dd HH:mm" strings, from
		/// the file behind checked entry i_TimeCnt of the axis named by s_Name. Only the file's
		/// first record is compared for the start, so the file is taken to be in ascending order;
		/// every record is compared for the end. All records count, not only those inside the
		/// current window, and column values are never read.
		/// </summary>
		private void _getTimeStampParts(ref String h_sStart, ref String h_sEnd, int i_TimeCnt, String s_Name) 
		{
			Boolean boo = false;
			String sTimeS = "";
			String sTimeE = "";
			HySCSVFileDim1Data[] cTempDim1Data = null;
			int[] iTempRecordNum = null;
			int iTime = 0;
			// Incoming values are brought into the same fixed-width form so they can be compared
			// as strings.
			if (h_sStart.Length > 0){
				DateTime hTemp = DateTime.Parse(h_sStart);
				sTimeS = hTemp.ToString("yyyy/MM/dd HH:mm");
			}
			if (h_sEnd.Length > 0) {
				DateTime hTemp = DateTime.Parse(h_sEnd);
				sTimeE = hTemp.ToString("yyyy/MM/dd HH:mm");
			}
			// The name picks which axis arrays to scan; the bar axis uses its single stored row
			// instead of an indexed entry.
			if (s_Name == "LeftAxis") {
				cTempDim1Data = m_csLeftAxisFileData;
				iTempRecordNum = m_iLAFileRecordNum;
				iTime = m_iLAIndexRow[i_TimeCnt];
			} else if (s_Name == "RightAxisLine") {
				cTempDim1Data = m_csRightAxisLineFileData;
				iTempRecordNum = m_iRALineFileRecordNum;
				iTime = m_iRALineIndexRow[i_TimeCnt];
			} else if (s_Name == "RightAxisBar") {
				cTempDim1Data = m_csRightAxisBarFileData;
				iTempRecordNum = m_iRABarFileRecordNum;
				iTime = m_iRABarIndexRow;
			}
			String temp = "";
			boo = true;
			HySCSVFileDim1Data st_time_title = (HySCSVFileDim1Data)cTempDim1Data[iTime];
			HySDataLinkedList st_templist = st_time_title.GetDataList();
			st_templist.SetCursorFirst();
			DateTime first = new DateTime(1970, 1, 1, 0, 0, 0);
			for (int i = 0; i < iTempRecordNum[iTime]; i++) {
				HySCSVFileDim1Data.CSVDim1Recorde st_temp = (HySCSVFileDim1Data.CSVDim1Recorde)st_templist.GetCursorData();
				HySTime st_hitemp = st_temp.GetTime();
				DateTime BaseTime = first.AddSeconds(st_hitemp.GetTime());
				// Round-tripping through the default string form keeps whole seconds, and the next
				// line keeps only minutes, so records within the same minute compare equal.
				BaseTime = DateTime.Parse(BaseTime.ToString());
				temp = BaseTime.ToString("yyyy/MM/dd HH:mm");
				st_templist.MoveCursorNext();
				if (boo) {
					if (h_sStart.Length == 0) {
						h_sStart = temp;
					} else if (temp.CompareTo(sTimeS) < 0) {
						h_sStart = temp;
					}
					boo = false;
				}
				//最初に始まった時間の取得
				if (h_sEnd.Length == 0) {
					h_sEnd = temp;
					BaseTime = DateTime.Parse(h_sEnd);
					sTimeE = BaseTime.ToString("yyyy/MM/dd HH:mm");
					//最初以降、初期値以上に終わる値の判定
				} else if (temp.CompareTo(sTimeE) > 0) {
					h_sEnd = temp;
					BaseTime = DateTime.Parse(h_sEnd);
					sTimeE = BaseTime.ToString("yyyy/MM/dd HH:mm");
				}
			}
		}

		// CSVファイル選択ダイアログの表示
		private string SetOpenFileDialog(OpenFileDialog csOfd)
		{
			// Returns the chosen path, or null when the user cancels; the dialog only accepts an
			// existing file in an existing folder.
			csOfd.FileName = "";
			csOfd.InitialDirectory = "";
			csOfd.Filter = HysDotNetViewerResources.FILE_DLG_FILTER_CSV;
			csOfd.FilterIndex = 1;
			csOfd.Title = HysDotNetViewerResources.FILE_DLG_TITLE_OPEN_FILE;
			csOfd.RestoreDirectory = true;
			csOfd.CheckFileExists = true;
			csOfd.CheckPathExists = true;
			if (csOfd.ShowDialog() == DialogResult.OK) {
				return csOfd.FileName;
			}
			return null;
		}

		// 左軸ファイル読み込み
		private void Left_Axis_Open_File_Dialog_button_Click(object sender, EventArgs e)
		{
			// Adds one left-axis file as the next grid row. The path is stored at slot
			// m_LeftAxisReadDataNum before the duplicate check so every rejection only has to
			// blank that slot. The count is raised before parsing, so index count-1 is the new
			// slot; a rejected file or one with more than m_iMaxRecord records lowers the count
			// again and blanks its name.
			OpenFileDialog csOfd = new OpenFileDialog();
			string sSelectFile = SetOpenFileDialog(csOfd);
			if (sSelectFile != null) {
				if (m_LeftAxisReadDataNum == MAXFILENUM) {
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVER_READ_FILES"));
					return;
				}
				m_sLAFileName[m_LeftAxisReadDataNum] = sSelectFile;
			} else {
				return;
			}
			// 同じファイルの重複読み込みチェック
			for (int i = 0; i < m_LeftAxisReadDataNum; i++) {
				if (m_sLAFileName[i] == sSelectFile) {
					m_sLAFileName[m_LeftAxisReadDataNum] = "";
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVERRLAP_READ_FILE"));
					return;
				}
			}
			m_LeftAxisReadDataNum++;
			m_csLeftAxisFileData[m_LeftAxisReadDataNum - 1] = new HySCSVFileDim1Data();
			m_csLeftAxisFileHeader[m_LeftAxisReadDataNum - 1] = new HySCSVFileDim1Data();
			HySFile inpf = new HySFile(csOfd.FileName);
			HySString h_sfile_name = new HySString(csOfd.FileName);
			inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
			// ReadCSVFile returns the record count, or -1 when it rejects the file's content.
			m_iLAFileRecordNum[m_LeftAxisReadDataNum - 1] = (int)m_csLeftAxisFileData[m_LeftAxisReadDataNum - 1].ReadCSVFile(inpf);
			inpf.Close();
			if (m_iLAFileRecordNum[m_LeftAxisReadDataNum - 1] == -1) {
				m_LeftAxisReadDataNum--;
				m_sLAFileName[m_LeftAxisReadDataNum] = "";
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
				return;
			}
			if (m_iLAFileRecordNum[m_LeftAxisReadDataNum - 1] > m_iMaxRecord) {
				m_LeftAxisReadDataNum--;
				m_sLAFileName[m_LeftAxisReadDataNum] = "";
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVER_RECODE_SIZE"));
				return;
			}
			// The file is opened a second time so HeadInfRead reads the header from the beginning.
			inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
			m_csLeftAxisFileData[m_LeftAxisReadDataNum - 1].HeadInfRead(inpf);
			inpf.Close();
			Int64 k = 0;
			// The file's dimension sets the grid's header columns and data width; one new row is
			// added for the file and filled from its header.
			m_csLeftAxisFileData[m_LeftAxisReadDataNum - 1].GetDimention(ref k);
			int Dim = (int)k;
			m_csLeftAxisAccess.SetDataGridViewHeader(Left_Axis_DataGridView, Dim);
			Left_Axis_DataGridView.Rows.Add(1);
			m_csLeftAxisAccess.SetMaxDataNum(Dim);
			m_csLeftAxisAccess.DataGridViewNameInput(Left_Axis_DataGridView, m_csLeftAxisFileData[m_LeftAxisReadDataNum - 1], m_sLAFileName, Dim, m_LeftAxisReadDataNum);
			m_csLeftAxisAccess.CheckBoxReadOnly(Left_Axis_DataGridView);
			Left_Axis_textBox.Text = sSelectFile;
		}

		// 左軸の選択ファイルをクリア
		private void Left_Axis_Clear_button_Click(object sender, EventArgs e)
		{
			// Removes the file whose name cell in column 0 is current. Its legend entries are
			// deleted for every column index of the grid, its data, name and record count cleared
			// through the helper, and the checked positions re-read from the grid before its row
			// is removed. The count drops before RemoveColumns gets the new file count, then the
			// window is refitted under auto fit and the graph redrawn.
			if (Left_Axis_DataGridView.CurrentCell != null && Left_Axis_DataGridView.CurrentCell.ColumnIndex == 0) {
				int iRow = Left_Axis_DataGridView.CurrentCell.RowIndex;
				for (int i = 0; i < Left_Axis_DataGridView.Columns.Count; i++) {
					legendList1.DelList("LA" + i.ToString(), m_sLAFileName[iRow]);
				}
				m_csLeftAxisAccess.ClearCsvFile(m_csLeftAxisFileData, iRow);
				m_csLeftAxisAccess.ClearFileName(m_sLAFileName, iRow);
				m_csLeftAxisAccess.ClearFileRecord(m_iLAFileRecordNum, iRow);
				m_iLACheckNum = m_csLeftAxisAccess.GetCheckPlace(Left_Axis_DataGridView, ref m_iLAIndexRow, ref m_iLAIndexColumn);
				m_csLeftAxisAccess.RemoveRow(Left_Axis_DataGridView, iRow);
				m_LeftAxisReadDataNum--;
				m_csLeftAxisAccess.RemoveColumns(Left_Axis_DataGridView, m_csLeftAxisFileData, m_LeftAxisReadDataNum);
				if (m_IsAutoFit) {
					_getTimeStampAll();
				}
				_redraw(
					Convert.ToInt32(cmbHourStart.SelectedItem),
					Convert.ToInt32(cmbMinuteStart.SelectedItem),
					Convert.ToInt32(cmbHourEnd.SelectedItem),
					Convert.ToInt32(cmbMinuteEnd.SelectedItem)
					);
			}
		}

		// 左軸の全ファイルをクリア
		private void Left_Axis_All_Erase_button_Click(object sender, EventArgs e)
		{
			// Clears every left-axis file: the first Rows.Count checked-position entries are set
			// to -1 and every legend entry of each row removed, then files are removed from the
			// last row upwards so lower row indexes stay valid while rows go, and both counts are
			// reset before the redraw.
			for (int i = 0; i < Left_Axis_DataGridView.Rows.Count; i++) {
				m_iLAIndexColumn[i] = -1;
				m_iLAIndexRow[i] = -1;
				for (int j = 0; j < Left_Axis_DataGridView.Columns.Count; j++) {
					legendList1.DelList("LA" + j.ToString(), m_sLAFileName[i]);
				}
			}
			for (int i = m_LeftAxisReadDataNum - 1; i >= 0; i--) {
				m_csLeftAxisAccess.ClearCsvFile(m_csLeftAxisFileData, i);
				m_csLeftAxisAccess.RemoveRow(Left_Axis_DataGridView, i);
				m_csLeftAxisAccess.ClearFileName(m_sLAFileName, i);
				m_csLeftAxisAccess.ClearFileRecord(m_iLAFileRecordNum, i);
			}
			m_csLeftAxisAccess.RemoveColumns(Left_Axis_DataGridView, m_csLeftAxisFileData, 0);
			m_LeftAxisReadDataNum = 0;
			m_iLACheckNum = m_csLeftAxisAccess.InitCheckNum();
			if (m_IsAutoFit) {
				_getTimeStampAll();
			}
			_redraw(
				Convert.ToInt32(cmbHourStart.SelectedItem),
				Convert.ToInt32(cmbMinuteStart.SelectedItem),
				Convert.ToInt32(cmbHourEnd.SelectedItem),
				Convert.ToInt32(cmbMinuteEnd.SelectedItem)
				);
		}

		// 左軸の選択ファイルを再読み込み
		private void Left_Axis_Reflesh_button_Click(object sender, EventArgs e)
		{
			// Re-reads the file in the current row's name cell into the same slot. k holds its old
			// column count and temp the new one; when the file now has fewer columns, checked
			// entries of this row at columns at or past the new count are dropped. A failed open
			// returns silently; a rejected file shows a message and returns without redrawing.
			if (Left_Axis_DataGridView.CurrentCell != null && Left_Axis_DataGridView.CurrentCell.ColumnIndex == 0) {
				int iRow = Left_Axis_DataGridView.CurrentCell.RowIndex;
				Int64 k = 0;
				m_csLeftAxisFileData[iRow].GetDimention(ref k);
				HySFile inpf = new HySFile(m_sLAFileName[iRow]);
				if (inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == -1) {
					return;
				}
				m_iLAFileRecordNum[iRow] = (int)m_csLeftAxisFileData[iRow].ReadCSVFile(inpf);
				inpf.Close();
				Int64 temp = 0;
				m_csLeftAxisFileData[iRow].GetDimention(ref temp);
				if (m_iLAFileRecordNum[iRow] == -1) {
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
					return;
				}
				inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
				m_csLeftAxisFileData[iRow].HeadInfRead(inpf);
				inpf.Close();
				m_csLeftAxisAccess.SetDataGridViewHeader(Left_Axis_DataGridView, (int)temp);
				m_csLeftAxisAccess.SetMaxDataNum((int)temp);
				m_csLeftAxisAccess.DataGridViewNameInput(Left_Axis_DataGridView, m_csLeftAxisFileData[iRow], m_sLAFileName, (int)temp, iRow + 1);
				// Removing entry n decrements the count and shifts later entries down, and n--
				// re-examines the entry that moved into place n. Entries (row, column)
				// [(0,1),(0,3),(1,0)] with file 0 shrinking to 2 columns become [(0,1),(1,0)] with
				// a count of 2.
				if (k > temp) {
					String tempName = m_sLAFileName[iRow];
					for (int n = 0; n < m_iLACheckNum; n++) {
						if (m_iLAIndexRow[n] == iRow && m_iLAIndexColumn[n] >= (int)temp) {
							String tempid = "LA" + m_iLAIndexColumn[n].ToString();
							m_iLACheckNum--;
							legendList1.DelList(tempid, tempName);
							for (int m = n; m < m_iLACheckNum; m++) {
								m_iLAIndexRow[m] = m_iLAIndexRow[m + 1];
								m_iLAIndexColumn[m] = m_iLAIndexColumn[m + 1];
							}
							n--;
						}
					}
				}
				m_csLeftAxisAccess.RemoveColumns(Left_Axis_DataGridView, m_csLeftAxisFileData, m_LeftAxisReadDataNum);
				if (m_IsAutoFit) {
					_getTimeStampAll();
				}
				_redraw(
					Convert.ToInt32(cmbHourStart.SelectedItem),
					Convert.ToInt32(cmbMinuteStart.SelectedItem),
					Convert.ToInt32(cmbHourEnd.SelectedItem),
					Convert.ToInt32(cmbMinuteEnd.SelectedItem)
					);
			}
		}

		// 左軸の表示項目チェック
		private void Left_Axis_DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// CommitEdit runs first so the clicked checkbox's Value already holds the new state,
			// and header clicks (row below 0) return. Only a change in the checked count counts as
			// a real tick: checkbox column 2c+1 maps to legend key "LA" plus c and reads its
			// timestamp from column 2c+2, so column 5 gives "LA2" and reads column 6.
			int iBeforeCheckNum = m_iLACheckNum;
			Left_Axis_DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
			if (e.RowIndex < 0) {
				return;
			}
			try {
				if (Left_Axis_DataGridView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) {
					m_iLACheckNum = m_csLeftAxisAccess.GetCheckPlace(Left_Axis_DataGridView, ref m_iLAIndexRow, ref m_iLAIndexColumn);
					if (m_iLACheckNum != iBeforeCheckNum) {
						string sID = "LA" + (Left_Axis_DataGridView.CurrentCell.ColumnIndex / 2).ToString();
						string sTimestamp = Left_Axis_DataGridView[e.ColumnIndex + 1, e.RowIndex].Value.ToString();
						string sName = m_sLAFileName[e.RowIndex];
						// A ticked box adds the legend entry with ClickEvent set, an unticked one
						// deletes it; then the window is refitted under auto fit and the graph
						// redrawn.
						if ((bool)Left_Axis_DataGridView[e.ColumnIndex, e.RowIndex].Value) {
							legendList1.ClickEvent = true;
							legendList1.AddList(sID, sName, sTimestamp);
						} else {
							legendList1.DelList(sID, sName);
						}
						if (m_IsAutoFit) {
							_getTimeStampAll();
						}
						_redraw(
							Convert.ToInt32(cmbHourStart.SelectedItem),
							Convert.ToInt32(cmbMinuteStart.SelectedItem),
							Convert.ToInt32(cmbHourEnd.SelectedItem),
							Convert.ToInt32(cmbMinuteEnd.SelectedItem)
							);
					}
				}
			} catch {
				// Any exception in the tick path unticks the clicked box, re-reads the checked
				// positions, moves the selection to the name cell, deletes the legend entry and
				// shows a message.
				Left_Axis_DataGridView[e.ColumnIndex, e.RowIndex].Value = false;
				m_iLACheckNum = m_csLeftAxisAccess.GetCheckPlace(Left_Axis_DataGridView, ref m_iLAIndexRow, ref m_iLAIndexColumn);
				Left_Axis_DataGridView[0, e.RowIndex].Selected = true;
				Left_Axis_DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
				legendList1.DelList("LA" + (e.ColumnIndex / 2).ToString(), m_sLAFileName[e.RowIndex]);
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVERTIME_DISPLAY"));
			}
		}

		private void Left_Axis_DataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double click is handed to the click handler, so the second click of the pair is
			// handled like a single one.
			Left_Axis_DataGridView_CellContentClick(sender, e);
		}

		// 右軸線ファイル読み込み
		private void Right_Axis_Line_Open_File_Dialog_button_Click(object sender, EventArgs e)
		{
			// Same steps as the left-axis open handler, for the right-axis line grid; the
			// duplicate check compares against csOfd.FileName, the same path SetOpenFileDialog
			// returned.
			OpenFileDialog csOfd = new OpenFileDialog();
			string sSelectFile = SetOpenFileDialog(csOfd);
			if (sSelectFile != null) {
				if (m_RightAxisLineReadDataNum == MAXFILENUM) {
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVER_READ_FILES"));
					return;
				}
				m_sRALineFileName[m_RightAxisLineReadDataNum] = sSelectFile;
			} else {
				return;
			}
			// 同じファイルの重複読み込みチェック
			for (int i = 0; i < m_RightAxisLineReadDataNum; i++) {
				if (m_sRALineFileName[i] == csOfd.FileName) {
					m_sRALineFileName[m_RightAxisLineReadDataNum] = "";
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVERRLAP_READ_FILE"));
					return;
				}
			}
			m_RightAxisLineReadDataNum++;
			m_csRightAxisLineFileData[m_RightAxisLineReadDataNum - 1] = new HySCSVFileDim1Data();
			m_csRightAxisLineFileHeader[m_RightAxisLineReadDataNum - 1] = new HySCSVFileDim1Data();
			HySFile inpf = new HySFile(csOfd.FileName);
			HySString h_sfile_name = new HySString(csOfd.FileName);
			inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
			m_iRALineFileRecordNum[m_RightAxisLineReadDataNum - 1] = (int)m_csRightAxisLineFileData[m_RightAxisLineReadDataNum - 1].ReadCSVFile(inpf);
			inpf.Close();
			if (m_iRALineFileRecordNum[m_RightAxisLineReadDataNum - 1] == -1) {
				m_RightAxisLineReadDataNum--;
				m_sRALineFileName[m_RightAxisLineReadDataNum] = "";
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
				return;
			}
			if (m_iRALineFileRecordNum[m_RightAxisLineReadDataNum - 1] > m_iMaxRecord) {
				m_RightAxisLineReadDataNum--;
				m_sRALineFileName[m_RightAxisLineReadDataNum] = "";
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVER_RECODE_SIZE"));
				return;
			}
			inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
			m_csRightAxisLineFileData[m_RightAxisLineReadDataNum - 1].HeadInfRead(inpf);
			inpf.Close();
			Int64 k = 0;
			m_csRightAxisLineFileData[m_RightAxisLineReadDataNum - 1].GetDimention(ref k);
			int Dim = (int)k;
			m_csRightAxisLineAccess.SetDataGridViewHeader(Right_Axis_Line_DataGridView, Dim);
			Right_Axis_Line_DataGridView.Rows.Add(1);
			m_csRightAxisLineAccess.SetMaxDataNum(Dim);
			m_csRightAxisLineAccess.DataGridViewNameInput(Right_Axis_Line_DataGridView, m_csRightAxisLineFileData[m_RightAxisLineReadDataNum - 1], m_sRALineFileName, Dim, m_RightAxisLineReadDataNum);
			m_csRightAxisLineAccess.CheckBoxReadOnly(Right_Axis_Line_DataGridView);
			Right_Axis_Line_textBox.Text = sSelectFile;
		}

		// 右軸線の表示項目チェック
		private void Right_Axis_Line_DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Same handling as the left-axis grid click, with legend key "RL" plus c for checkbox
			// column 2c+1.
			int iBeforeCheckNum = m_iRALineCheckNum;
			Right_Axis_Line_DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
			if (e.RowIndex < 0) {
				return;
			}
			try {
				if (Right_Axis_Line_DataGridView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) {
					m_iRALineCheckNum = m_csRightAxisLineAccess.GetCheckPlace(Right_Axis_Line_DataGridView, ref m_iRALineIndexRow, ref m_iRALineIndexColumn);
					if (m_iRALineCheckNum != iBeforeCheckNum) {
						string sID = "RL" + (Right_Axis_Line_DataGridView.CurrentCell.ColumnIndex / 2).ToString();
						string sTimestamp = Right_Axis_Line_DataGridView[e.ColumnIndex + 1, e.RowIndex].Value.ToString();
						string sName = m_sRALineFileName[e.RowIndex];
						if ((bool)Right_Axis_Line_DataGridView[e.ColumnIndex, e.RowIndex].Value) {
							legendList1.ClickEvent = true;
							legendList1.AddList(sID, sName, sTimestamp);
						} else {
							legendList1.DelList(sID, sName);
						}
						if (m_IsAutoFit) {
							_getTimeStampAll();
						}
						_redraw(
							Convert.ToInt32(cmbHourStart.SelectedItem),
							Convert.ToInt32(cmbMinuteStart.SelectedItem),
							Convert.ToInt32(cmbHourEnd.SelectedItem),
							Convert.ToInt32(cmbMinuteEnd.SelectedItem)
							);
					}
				}
			} catch {
				// On failure the clicked box is unticked, and the checked positions and legend are
				// brought back in line as in the left-axis handler.
				Right_Axis_Line_DataGridView[e.ColumnIndex, e.RowIndex].Value = false;
				m_iRALineCheckNum = m_csRightAxisLineAccess.GetCheckPlace(Right_Axis_Line_DataGridView, ref m_iRALineIndexRow, ref m_iRALineIndexColumn);
				Right_Axis_Line_DataGridView[0, e.RowIndex].Selected = true;
				Right_Axis_Line_DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
				legendList1.DelList("RL" + (e.ColumnIndex / 2).ToString(), m_sRALineFileName[e.RowIndex]);
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVERTIME_DISPLAY"));
			}
		}

		private void Right_Axis_Line_DataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Double clicks go to the single-click handler.
			Right_Axis_Line_DataGridView_CellContentClick(sender, e);
		}

		// 右軸線の選択ファイルをクリア
		private void Right_Axis_Line_Clear_button_Click(object sender, EventArgs e)
		{
			// Same clear sequence as the left axis, for the right-axis line row whose name cell is
			// current.
			if (Right_Axis_Line_DataGridView.CurrentCell != null && Right_Axis_Line_DataGridView.CurrentCell.ColumnIndex == 0) {
				int iRow = Right_Axis_Line_DataGridView.CurrentCell.RowIndex;
				for (int i = 0; i < Right_Axis_Line_DataGridView.Columns.Count; i++) {
					legendList1.DelList("RL" + i.ToString(), m_sRALineFileName[iRow]);
				}
				m_csRightAxisLineAccess.ClearCsvFile(m_csRightAxisLineFileData, iRow);
				m_csRightAxisLineAccess.ClearFileName(m_sRALineFileName, iRow);
				m_csRightAxisLineAccess.ClearFileRecord(m_iRALineFileRecordNum, iRow);
				m_iRALineCheckNum = m_csRightAxisLineAccess.GetCheckPlace(Right_Axis_Line_DataGridView, ref m_iRALineIndexRow, ref m_iRALineIndexColumn);
				m_csRightAxisLineAccess.RemoveRow(Right_Axis_Line_DataGridView, iRow);
				m_RightAxisLineReadDataNum--;
				m_csRightAxisLineAccess.RemoveColumns(Right_Axis_Line_DataGridView, m_csRightAxisLineFileData, m_RightAxisLineReadDataNum);
				if (m_IsAutoFit) {
					_getTimeStampAll();
				}
				_redraw(
					Convert.ToInt32(cmbHourStart.SelectedItem),
					Convert.ToInt32(cmbMinuteStart.SelectedItem),
					Convert.ToInt32(cmbHourEnd.SelectedItem),
					Convert.ToInt32(cmbMinuteEnd.SelectedItem)
					);
			}
		}

		// 右軸線の全ファイルをクリア
		private void Right_Axis_Line_All_Erase_button_Click(object sender, EventArgs e)
		{
			// Same full clear as the left axis, for all right-axis line files.
			for (int i = 0; i < Right_Axis_Line_DataGridView.Rows.Count; i++) {
				m_iRALineIndexColumn[i] = -1;
				m_iRALineIndexRow[i] = -1;
				for (int j = 0; j < Right_Axis_Line_DataGridView.Columns.Count; j++) {
					legendList1.DelList("RL" + j.ToString(), m_sRALineFileName[i]);
				}
			}
			for (int i = m_RightAxisLineReadDataNum - 1; i >= 0; i--) {
				m_csRightAxisLineAccess.ClearCsvFile(m_csRightAxisLineFileData, i);
				m_csRightAxisLineAccess.RemoveRow(Right_Axis_Line_DataGridView, i);
				m_csRightAxisLineAccess.ClearFileName(m_sRALineFileName, i);
				m_csRightAxisLineAccess.ClearFileRecord(m_iRALineFileRecordNum, i);
			}
			m_csRightAxisLineAccess.RemoveColumns(Right_Axis_Line_DataGridView, m_csRightAxisLineFileData, 0);
			m_RightAxisLineReadDataNum = 0;
			m_iRALineCheckNum = m_csRightAxisLineAccess.InitCheckNum();
			if (m_IsAutoFit) {
				_getTimeStampAll();
			}
			_redraw(
				Convert.ToInt32(cmbHourStart.SelectedItem),
				Convert.ToInt32(cmbMinuteStart.SelectedItem),
				Convert.ToInt32(cmbHourEnd.SelectedItem),
				Convert.ToInt32(cmbMinuteEnd.SelectedItem)
				);
		}

		// 右軸線の選択ファイルを再読み込み
		private void Right_Axis_Line_Reflesh_button_Click(object sender, EventArgs e)
		{
			// Same reload as the left axis: checked right-line entries of this row at columns
			// beyond the new column count are removed and the rest shifted down.
			if (Right_Axis_Line_DataGridView.CurrentCell != null && Right_Axis_Line_DataGridView.CurrentCell.ColumnIndex == 0) {
				int iRow = Right_Axis_Line_DataGridView.CurrentCell.RowIndex;
				Int64 k = 0;
				m_csRightAxisLineFileData[iRow].GetDimention(ref k);
				HySFile inpf = new HySFile(m_sRALineFileName[iRow]);
				if (inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == -1) {
					return;
				}
				m_iRALineFileRecordNum[iRow] = (int)m_csRightAxisLineFileData[iRow].ReadCSVFile(inpf);
				inpf.Close();
				Int64 temp = 0;
				m_csRightAxisLineFileData[iRow].GetDimention(ref temp);
				if (m_iRALineFileRecordNum[iRow] == -1) {
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
					return;
				}
				inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
				m_csRightAxisLineFileData[iRow].HeadInfRead(inpf);
				inpf.Close();
				m_csRightAxisLineAccess.SetDataGridViewHeader(Right_Axis_Line_DataGridView, (int)temp);
				m_csRightAxisLineAccess.SetMaxDataNum((int)temp);
				m_csRightAxisLineAccess.DataGridViewNameInput(Right_Axis_Line_DataGridView, m_csRightAxisLineFileData[iRow], m_sRALineFileName, (int)temp, iRow + 1);
				if (k > temp) {
					String tempName = m_sRALineFileName[iRow];
					for (int n = 0; n < m_iRALineCheckNum; n++) {
						if (m_iRALineIndexRow[n] == iRow && m_iRALineIndexColumn[n] >= (int)temp) {
							String tempid = "RL" + m_iRALineIndexColumn[n].ToString();
							m_iRALineCheckNum--;
							legendList1.DelList(tempid, tempName);
							for (int m = n; m < m_iRALineCheckNum; m++) {
								m_iRALineIndexRow[m] = m_iRALineIndexRow[m + 1];
								m_iRALineIndexColumn[m] = m_iRALineIndexColumn[m + 1];
							}
							n--;
						}
					}
				}
				m_csRightAxisLineAccess.RemoveColumns(Right_Axis_Line_DataGridView, m_csRightAxisLineFileData, m_RightAxisLineReadDataNum);
				if (m_IsAutoFit) {
					_getTimeStampAll();
				}
				_redraw(
					Convert.ToInt32(cmbHourStart.SelectedItem),
					Convert.ToInt32(cmbMinuteStart.SelectedItem),
					Convert.ToInt32(cmbHourEnd.SelectedItem),
					Convert.ToInt32(cmbMinuteEnd.SelectedItem)
					);
			}
		}

		// 右軸棒ファイル読み込み
		private void Right_Axis_Bar_Open_File_Dialog_button_Click(object sender, EventArgs e)
		{
			// Same open sequence as the other axes, for the bar grid.
			OpenFileDialog csOfd = new OpenFileDialog();
			string sSelectFile = SetOpenFileDialog(csOfd);
			if (sSelectFile != null) {
				if (m_RightAxisBarReadDataNum == MAXFILENUM) {
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVER_READ_FILES"));
					return;
				}
				m_sRABarFileName[m_RightAxisBarReadDataNum] = sSelectFile;
			} else {
				return;
			}
			// 同じファイルの重複読み込みチェック
			for (int i = 0; i < m_RightAxisBarReadDataNum; i++) {
				if (m_sRABarFileName[i] == csOfd.FileName) {
					m_sRABarFileName[m_RightAxisBarReadDataNum] = "";
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVERRLAP_READ_FILE"));
					return;
				}
			}
			m_RightAxisBarReadDataNum++;
			m_csRightAxisBarFileData[m_RightAxisBarReadDataNum - 1] = new HySCSVFileDim1Data();
			m_csRightAxisBarFileHeader[m_RightAxisBarReadDataNum - 1] = new HySCSVFileDim1Data();
			HySFile inpf = new HySFile(csOfd.FileName);
			HySString h_sfile_name = new HySString(csOfd.FileName);
			inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
			m_iRABarFileRecordNum[m_RightAxisBarReadDataNum - 1] = (int)m_csRightAxisBarFileData[m_RightAxisBarReadDataNum - 1].ReadCSVFile(inpf);
			inpf.Close();
			if (m_iRABarFileRecordNum[m_RightAxisBarReadDataNum - 1] == -1) {
				m_RightAxisBarReadDataNum--;
				m_sRABarFileName[m_RightAxisBarReadDataNum] = "";
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
				return;
			}
			if (m_iRABarFileRecordNum[m_RightAxisBarReadDataNum - 1] > m_iMaxRecord) {
				m_RightAxisBarReadDataNum--;
				m_sRABarFileName[m_RightAxisBarReadDataNum] = "";
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVER_RECODE_SIZE"));
				return;
			}
			inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
			m_csRightAxisBarFileData[m_RightAxisBarReadDataNum - 1].HeadInfRead(inpf);
			inpf.Close();
			Int64 k = 0;
			m_csRightAxisBarFileData[m_RightAxisBarReadDataNum - 1].GetDimention(ref k);
			int Dim = (int)k;
			m_csRightAxisBarAccess.SetDataGridViewHeader(Right_Axis_Bar_DataGridView, Dim);
			Right_Axis_Bar_DataGridView.Rows.Add(1);
			m_csRightAxisBarAccess.SetMaxDataNum(Dim);
			m_csRightAxisBarAccess.DataGridViewNameInput(Right_Axis_Bar_DataGridView, m_csRightAxisBarFileData[m_RightAxisBarReadDataNum - 1], m_sRABarFileName, Dim, m_RightAxisBarReadDataNum);
			m_csRightAxisBarAccess.CheckBoxReadOnly(Right_Axis_Bar_DataGridView);
			Right_Axis_Bar_textBox.Text = sSelectFile;
		}

		// 右軸棒の表示項目チェック（表示できるのは1項目のみ）
		private void Right_Axis_Bar_DataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// The bar grid keeps one selection, so the previous row, column and count are saved to
			// remove the old legend entry or put it back on failure. Read-only checkboxes are
			// ignored. GetBarCheckPlace returns the new count and position: 0 means the box was
			// cleared and the old entry is removed; 1 adds the new entry and, when one was
			// selected before, removes the old one.
			int iBeforeCheckNum = m_iRABarCheckNum;
			int iBeforeRow = m_iRABarIndexRow;
			int iBeforeColumn = m_iRABarIndexColumn;
			string sID = "";
			string sName = "";
			string sTimestamp = "";
			if (e.RowIndex < 0) {
				return;
			}
			Right_Axis_Bar_DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
			try {
				if (Right_Axis_Bar_DataGridView.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn
					&& !Right_Axis_Bar_DataGridView[e.ColumnIndex, e.RowIndex].ReadOnly) {
					m_iRABarCheckNum = m_csRightAxisBarAccess.GetBarCheckPlace(Right_Axis_Bar_DataGridView, ref m_iRABarIndexRow, ref m_iRABarIndexColumn);
					if (m_iRABarCheckNum == 0) {
						sID = "RB" + iBeforeColumn.ToString();
						// The timestamp for data column c is in grid column 2(c+1); for c = 2 that
						// is column 6.
						sTimestamp = Right_Axis_Bar_DataGridView[2 * (iBeforeColumn + 1), iBeforeRow].Value.ToString();
						sName = m_sRABarFileName[iBeforeRow];
						legendList1.DelList(sID, sName);
					} else if (m_iRABarCheckNum == 1) {
						sID = "RB" + (Right_Axis_Bar_DataGridView.CurrentCell.ColumnIndex / 2).ToString();
						sTimestamp = Right_Axis_Bar_DataGridView[e.ColumnIndex + 1, e.RowIndex].Value.ToString();
						sName = m_sRABarFileName[e.RowIndex];
						legendList1.ClickEvent = true;
						legendList1.AddList(sID, sName, sTimestamp);
						if (iBeforeCheckNum == 1) {
							// 前に選択していた項目を凡例から外す
							sID = "RB" + iBeforeColumn.ToString();
							sTimestamp = Right_Axis_Bar_DataGridView[2 * (iBeforeColumn + 1), iBeforeRow].Value.ToString();
							sName = m_sRABarFileName[iBeforeRow];
							legendList1.DelList(sID, sName);
						}
					}
					if (m_IsAutoFit) {
						_getTimeStampAll();
					}
					_redraw(
						Convert.ToInt32(cmbHourStart.SelectedItem),
						Convert.ToInt32(cmbMinuteStart.SelectedItem),
						Convert.ToInt32(cmbHourEnd.SelectedItem),
						Convert.ToInt32(cmbMinuteEnd.SelectedItem)
						);
				}
			} catch {
				// The clicked box is unticked and its legend entry removed; when a selection
				// existed before, its box in column 2c+1 is ticked and selected again, the
				// position re-read and its legend entry re-added, otherwise the name cell is
				// selected.
				Right_Axis_Bar_DataGridView[e.ColumnIndex, e.RowIndex].Value = false;
				m_iRABarCheckNum = m_csRightAxisBarAccess.GetBarCheckPlace(Right_Axis_Bar_DataGridView, ref m_iRABarIndexRow, ref m_iRABarIndexColumn);
				legendList1.DelList("RB" + (e.ColumnIndex / 2).ToString(), m_sRABarFileName[e.RowIndex]);
				if (iBeforeColumn != -1) {
					// 前の選択状態に戻す
					Right_Axis_Bar_DataGridView[2 * iBeforeColumn + 1, iBeforeRow].Value = true;
					Right_Axis_Bar_DataGridView[2 * iBeforeColumn + 1, iBeforeRow].Selected = true;
					m_iRABarCheckNum = m_csRightAxisBarAccess.GetBarCheckPlace(Right_Axis_Bar_DataGridView, ref m_iRABarIndexRow, ref m_iRABarIndexColumn);
					Right_Axis_Bar_DataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
					legendList1.AddList("RB" + iBeforeColumn.ToString(), m_sRABarFileName[iBeforeRow], sTimestamp);
				} else {
					Right_Axis_Bar_DataGridView[0, e.RowIndex].Selected = true;
				}
				MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_OVERTIME_DISPLAY"));
			}
		}

		private void Right_Axis_Bar_DataGridView_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// Double clicks go to the single-click handler.
			Right_Axis_Bar_DataGridView_CellContentClick(sender, e);
		}

		// 右軸棒の選択ファイルをクリア
		private void Right_Axis_Bar_Clear_button_Click(object sender, EventArgs e)
		{
			// Same clear sequence for the bar row whose name cell is current; the bar position is
			// re-read with GetBarCheckPlace before the row goes.
			if (Right_Axis_Bar_DataGridView.CurrentCell != null && Right_Axis_Bar_DataGridView.CurrentCell.ColumnIndex == 0) {
				int iRow = Right_Axis_Bar_DataGridView.CurrentCell.RowIndex;
				for (int i = 0; i < Right_Axis_Bar_DataGridView.Columns.Count; i++) {
					legendList1.DelList("RB" + i.ToString(), m_sRABarFileName[iRow]);
				}
				m_csRightAxisBarAccess.ClearCsvFile(m_csRightAxisBarFileData, iRow);
				m_csRightAxisBarAccess.ClearFileName(m_sRABarFileName, iRow);
				m_csRightAxisBarAccess.ClearFileRecord(m_iRABarFileRecordNum, iRow);
				m_iRABarCheckNum = m_csRightAxisBarAccess.GetBarCheckPlace(Right_Axis_Bar_DataGridView, ref m_iRABarIndexRow, ref m_iRABarIndexColumn);
				m_csRightAxisBarAccess.RemoveRow(Right_Axis_Bar_DataGridView, iRow);
				m_RightAxisBarReadDataNum--;
				m_csRightAxisBarAccess.RemoveColumns(Right_Axis_Bar_DataGridView, m_csRightAxisBarFileData, m_RightAxisBarReadDataNum);
				if (m_IsAutoFit) {
					_getTimeStampAll();
				}
				_redraw(
					Convert.ToInt32(cmbHourStart.SelectedItem),
					Convert.ToInt32(cmbMinuteStart.SelectedItem),
					Convert.ToInt32(cmbHourEnd.SelectedItem),
					Convert.ToInt32(cmbMinuteEnd.SelectedItem)
					);
			}
		}

		// 右軸棒の全ファイルをクリア
		private void Right_Axis_Bar_All_Erase_button_Click(object sender, EventArgs e)
		{
			// Resets the single bar position to -1 and removes the bar legend entries of every
			// row, then clears the files from the last row up and resets the counts before
			// redrawing.
			for (int i = 0; i < Right_Axis_Bar_DataGridView.Rows.Count; i++) {
				m_iRABarIndexColumn = -1;
				m_iRABarIndexRow = -1;
				for (int j = 0; j < Right_Axis_Bar_DataGridView.Columns.Count; j++) {
					legendList1.DelList("RB" + j.ToString(), m_sRABarFileName[i]);
				}
			}
			for (int i = m_RightAxisBarReadDataNum - 1; i >= 0; i--) {
				m_csRightAxisBarAccess.ClearCsvFile(m_csRightAxisBarFileData, i);
				m_csRightAxisBarAccess.RemoveRow(Right_Axis_Bar_DataGridView, i);
				m_csRightAxisBarAccess.ClearFileName(m_sRABarFileName, i);
				m_csRightAxisBarAccess.ClearFileRecord(m_iRABarFileRecordNum, i);
			}
			m_csRightAxisBarAccess.RemoveColumns(Right_Axis_Bar_DataGridView, m_csRightAxisBarFileData, 0);
			m_RightAxisBarReadDataNum = 0;
			m_iRABarCheckNum = m_csRightAxisBarAccess.InitCheckNum();
			if (m_IsAutoFit) {
				_getTimeStampAll();
			}
			_redraw(
				Convert.ToInt32(cmbHourStart.SelectedItem),
				Convert.ToInt32(cmbMinuteStart.SelectedItem),
				Convert.ToInt32(cmbHourEnd.SelectedItem),
				Convert.ToInt32(cmbMinuteEnd.SelectedItem)
				);
		}

		// 右軸棒の選択ファイルを再読み込み
		private void Right_Axis_Bar_Reflesh_button_Click(object sender, EventArgs e)
		{
			// Same reload as the other axes; when the file shrinks below the selected bar column,
			// the check count drops and the bar legend entry is removed, and the loop stops at
			// that first match.
			if (Right_Axis_Bar_DataGridView.CurrentCell != null && Right_Axis_Bar_DataGridView.CurrentCell.ColumnIndex == 0) {
				int iRow = Right_Axis_Bar_DataGridView.CurrentCell.RowIndex;
				Int64 k = 0;
				m_csRightAxisBarFileData[iRow].GetDimention(ref k);
				HySFile inpf = new HySFile(m_sRABarFileName[iRow]);
				if (inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == -1) {
					return;
				}
				m_iRABarFileRecordNum[iRow] = (int)m_csRightAxisBarFileData[iRow].ReadCSVFile(inpf);
				inpf.Close();
				Int64 temp = 0;
				m_csRightAxisBarFileData[iRow].GetDimention(ref temp);
				if (m_iRABarFileRecordNum[iRow] == -1) {
					MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
					return;
				}
				inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
				m_csRightAxisBarFileData[iRow].HeadInfRead(inpf);
				inpf.Close();
				m_csRightAxisBarAccess.SetDataGridViewHeader(Right_Axis_Bar_DataGridView, (int)temp);
				m_csRightAxisBarAccess.SetMaxDataNum((int)temp);
				m_csRightAxisBarAccess.DataGridViewNameInput(Right_Axis_Bar_DataGridView, m_csRightAxisBarFileData[iRow], m_sRABarFileName, (int)temp, iRow + 1);
				if (k > temp) {
					String tempName = m_sRABarFileName[iRow];
					for (int n = 0; n < m_iRABarCheckNum; n++) {
						if (m_iRABarIndexRow == iRow && m_iRABarIndexColumn >= (int)temp) {
							String tempid = "RB" + m_iRABarIndexColumn.ToString();
							m_iRABarCheckNum--;
							legendList1.DelList(tempid, tempName);
							for (int m = n; m < m_iRABarCheckNum; m++) {
								m_iRABarIndexRow = -1;
								m_iRABarIndexColumn = -1;
							}
							break;
						}
					}
				}
				m_csRightAxisBarAccess.RemoveColumns(Right_Axis_Bar_DataGridView, m_csRightAxisBarFileData, m_RightAxisBarReadDataNum);
				if (m_IsAutoFit) {
					_getTimeStampAll();
				}
				_redraw(
					Convert.ToInt32(cmbHourStart.SelectedItem),
					Convert.ToInt32(cmbMinuteStart.SelectedItem),
					Convert.ToInt32(cmbHourEnd.SelectedItem),
					Convert.ToInt32(cmbMinuteEnd.SelectedItem)
					);
			}
		}

        private int SetFileReload(string[] sFileName,
            ref int iFileNum, ref int[] iFileRecordNum,
            ref HySCSVFileDim1Data[] csFileData, ref HySCSVFileDim1Data[] csFileHeader,
            HySEvViewDataGridViewAccess csDgvAccess, DataGridView Dgv, int CheckNum) {

                // Loads the saved file at the next free slot during restore and adds its grid row.
                // When the file cannot be opened or is rejected, the saved checked positions for
                // Dgv's axis are repaired, the name array is shifted left with null at its end,
                // and the count is restored; it then returns -1, else 0. The caller adds the
                // result to its loop index, so the same slot is tried with the next name.
                iFileNum = iFileNum + 1;
                csFileData[iFileNum-1] = new HySCSVFileDim1Data();
                csFileHeader[iFileNum-1] = new HySCSVFileDim1Data();

                HySFile inpf = new HySFile(sFileName[iFileNum-1]);
                HySString h_sfile_name = new HySString(sFileName[iFileNum-1]);
                if (inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == -1) {

                    if (Dgv == Left_Axis_DataGridView) {
                        int del = 0;
                        // CheckNum is the saved check count, since m_iLACheckNum is still zero
                        // during restore. Matching entries are shifted out, with i-- re-checking
                        // the moved entry and -1 filling the tail. Saved rows [0,1,2,1] with file
                        // 1 failing become [0,2,-1,-1] with del 2, then rows above 1 drop by one
                        // to give [0,1,-1,-1].
                        for (int i = 0; i < CheckNum; i++) {
                            if (m_iLAIndexRow[i] == iFileNum-1) {
                                for (int j = i; j < CheckNum - 1; j++) {
                                    m_iLAIndexColumn[j] = m_iLAIndexColumn[j + 1];
                                    m_iLAIndexRow[j] = m_iLAIndexRow[j + 1];
                                }
                                m_iLAIndexColumn[CheckNum - 1] = -1;
                                m_iLAIndexRow[CheckNum - 1] = -1;
                                del++;
                                i--;
                            }
                        }
                        for (int i = 0; i < CheckNum - del; i++) {
                            if (m_iLAIndexRow[i] > iFileNum - 1) {
                                m_iLAIndexRow[i]--;
                            }
                        }
                    } else if (Dgv == Right_Axis_Line_DataGridView) {
                        int del = 0;
                        for (int i = 0; i < CheckNum; i++) {
                            if (m_iRALineIndexRow[i] == iFileNum-1) {
                                for (int j = i; j < CheckNum - 1; j++) {
                                    m_iRALineIndexColumn[j] = m_iRALineIndexColumn[j + 1];
                                    m_iRALineIndexRow[j] = m_iRALineIndexRow[j + 1];
                                }
                                m_iRALineIndexColumn[CheckNum - 1] = -1;
                                m_iRALineIndexRow[CheckNum - 1] = -1;
                                del++;
                                i--;
                            }
                        }
                        for (int i = 0; i < CheckNum - del; i++) {
                            if (m_iRALineIndexRow[i] > iFileNum - 1) {
                                m_iRALineIndexRow[i]--;
                            }
                        }
                    } else if (Dgv == Right_Axis_Bar_DataGridView) {
                        // The bar axis has one position: it is cleared to -1 when it was on the
                        // failing row and moved down one when it was on a later row.
                        if (m_iRABarIndexRow == iFileNum-1) {
                            m_iRABarIndexRow = -1;
                            m_iRABarIndexColumn = -1;
                        } else if (m_iRABarIndexRow > iFileNum-1) {
                            m_iRABarIndexRow--;
                        }
                    }

                    // Names after the failed slot move down one and the last entry becomes null,
                    // so the caller's loop stops at the first empty slot.
                    for (int i =iFileNum-1 ; i < sFileName.Length - 1; i++) {
                        sFileName[i] = sFileName[i+1];
                        if (i == sFileName.Length - 2) {
                            sFileName[i+1] = null;
                        }
                    }
                    iFileNum = iFileNum - 1;



                    return -1;
                }
                // Rejected content is handled exactly like a file that cannot be opened, plus a
                // message.
                iFileRecordNum[iFileNum-1] = (int)csFileData[iFileNum-1].ReadCSVFile(inpf);
                inpf.Close();

                if (iFileRecordNum[iFileNum-1] == -1) {
                    if (Dgv == Left_Axis_DataGridView) {
                        int del = 0;
                        for (int i = 0; i < CheckNum; i++) {
                            if (m_iLAIndexRow[i] == iFileNum-1) {
                                for (int j = i; j < CheckNum - 1; j++) {
                                    m_iLAIndexColumn[j] = m_iLAIndexColumn[j + 1];
                                    m_iLAIndexRow[j] = m_iLAIndexRow[j + 1];
                                }
                                m_iLAIndexColumn[CheckNum - 1] = -1;
                                m_iLAIndexRow[CheckNum - 1] = -1;
                                del++;
                                i--;
                            }
                        }
                        for (int i = 0; i < CheckNum- del; i++) {
                            if (m_iLAIndexRow[i] > iFileNum - 1) {
                                m_iLAIndexRow[i]--;
                            }
                        }
                    } else if (Dgv == Right_Axis_Line_DataGridView) {
                        int del = 0;
                        for (int i = 0; i < CheckNum; i++) {
                            if (m_iRALineIndexRow[i] == iFileNum-1) {
                                for (int j = i; j < CheckNum - 1; j++) {
                                    m_iRALineIndexColumn[j] = m_iRALineIndexColumn[j + 1];
                                    m_iRALineIndexRow[j] = m_iRALineIndexRow[j + 1];
                                }
                                m_iRALineIndexColumn[CheckNum - 1] = -1;
                                m_iRALineIndexRow[CheckNum - 1] = -1;
                                del++;
                                i--;
                            }
                        }
                        for (int i = 0 ; i < CheckNum - del; i++) {
                            if (m_iRALineIndexRow[i] > iFileNum - 1) {
                                m_iRALineIndexRow[i]--;
                            }
                        }
                    } else if (Dgv == Right_Axis_Bar_DataGridView) {
                        if (m_iRABarIndexRow == iFileNum-1) {
                            m_iRABarIndexRow = -1;
                            m_iRABarIndexColumn = -1;
                        } else if (m_iRABarIndexRow > iFileNum-1) {
                            m_iRABarIndexRow--;
                        }
                    }

                    for (int i =iFileNum-1; i < sFileName.Length - 1; i++) {
                        sFileName[i] = sFileName[i+1];
                        if (i == sFileName.Length - 2) {
                            sFileName[i+1] = null;
                        }
                    }
                    iFileNum = iFileNum - 1;

                    MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
                    return -1;
                }
                // The header is read on a second open so HeadInfRead starts from the file's
                // beginning, as in the open handlers.
                inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                csFileData[iFileNum-1].HeadInfRead(inpf);
                inpf.Close();

               
                Int64 k = 0;
                csFileData[iFileNum-1].GetDimention(ref k);
                int Dim = ((Int32)k);
                csDgvAccess.SetDataGridViewHeader(Dgv, Dim);
                Dgv.Rows.Add(1);
                csDgvAccess.SetMaxDataNum(Dim);
                // The grid row gets its names with iFileNum as the file count, as in the open
                // handlers.
                csDgvAccess.DataGridViewNameInput(Dgv, csFileData[iFileNum-1], sFileName, Dim, iFileNum);
                csDgvAccess.CheckBoxReadOnly(Dgv);
                return 0;
            
        }

        /// <summary>
        /// Marks which saved checked entries still have their file after the reload. It collects
        /// the old indices whose name appears in the compacted list, with a match on null ending
        /// that inner scan, then bCheck[i] is true when Row[i] is one of them. Old [A,B,C] with B
        /// gone gives survivors {0,2}, so saved rows [0,1,2,1] give flags [true,false,true,false].
        /// </summary>
        private void CheckCompare(string[] sBeforeFile, string[] sAfterFile, int[] Row, bool[] bCheck) {
            int[] temp = new int[MAXDATANUM];
            int temp_index = 0;

            for (int i = 0; i < sBeforeFile.Length; i++) {
                for (int j = 0; j < sAfterFile.Length; j++) {
                    if (sBeforeFile[i] == sAfterFile[j]) {
                        if (sAfterFile[j] == null) {
                            break;
                        }
                        temp[temp_index] = i;
                        temp_index++;
                    }
                }
            }

            for (int i = 0; i < bCheck.Length; i++) {
                bCheck[i] = false;
                for (int j = 0; j < temp_index; j++) {
                    if (Row[i] == temp[j]) {
                        bCheck[i] = true;
                        break;
                    }
                }
            }

        }

        private void SetCheckReload(string sFileName, int iIndexColumn, int iIndexRow, DataGridView Dgv, string sID) {

            //シリアライズ前のイベントを不発にする
            string ID = sID.ToString() + iIndexColumn.ToString();
            // Ticks the saved item's checkbox in grid column 2c+1 and adds its legend entry under
            // the prefix plus column, with the timestamp from column 2c+2. Setting Value from code
            // raises no CellContentClick, so nothing is redrawn or counted here; the caller
            // updates the counts.
            string tempTimestamp = Dgv[2 * (iIndexColumn + 1), iIndexRow].Value.ToString();
            Dgv[2 * iIndexColumn + 1, iIndexRow].Value = true;
            legendList1.ClickEvent = false;
            legendList1.AddList(ID, sFileName, tempTimestamp);
        }

		private void X_Auto_radioButton_CheckedChanged(object sender, EventArgs e) {
			// Auto mode disables the time controls because _getTimeStampAll overwrites them on
			// each redraw.
			m_IsAutoFit = true;
			dtpStart.Enabled = false;
			dtpEnd.Enabled = false;
			cmbHourStart.Enabled = false;
			cmbHourEnd.Enabled = false;
			cmbMinuteStart.Enabled = false;
			cmbMinuteEnd.Enabled = false;
		}

		private void X_Manual_radioButton_CheckedChanged(object sender, EventArgs e) {
			// Manual mode enables the time controls, and redraws read them as the user left them.
			m_IsAutoFit = false;
			dtpStart.Enabled = true;
			dtpEnd.Enabled = true;
			cmbHourStart.Enabled = true;
			cmbHourEnd.Enabled = true;
			cmbMinuteStart.Enabled = true;
			cmbMinuteEnd.Enabled = true;
		}

		/// <summary>
		/// Builds start and end from the pickers and the hour/minute combos and returns -1 when end
		/// is not later than start (equal times count as invalid), otherwise 0.
		/// </summary>
		private int Selected_Time_Check() {
			//時間の判定
			DateTime h_st_time = new DateTime(Int32.Parse(dtpStart.Value.Year.ToString()),
											Int32.Parse(dtpStart.Value.Month.ToString()),
											Int32.Parse(dtpStart.Value.Day.ToString()),
											Int32.Parse(cmbHourStart.SelectedItem.ToString()),
											Int32.Parse(cmbMinuteStart.SelectedItem.ToString()),
											0);
			DateTime h_ed_time = new DateTime(dtpEnd.Value.Year, dtpEnd.Value.Month, dtpEnd.Value.Day,
											   Int32.Parse(cmbHourEnd.SelectedItem.ToString()),
											   Int32.Parse(cmbMinuteEnd.SelectedItem.ToString()),
											   0);
			TimeSpan ts = h_ed_time - h_st_time;
			TimeSpan zs = new TimeSpan(0, 0, 0);
            if (ts <= zs) {
				Console.WriteLine("The time you selected is wrong");
				return -1;
			} else {
				return 0;
			}
		}

        /// <summary>
        /// グラフ情報ファイルの保存を行います。
        /// </summary>
        /// <param name="csCopyDir">コピーファイル（FullPath）</param>
        internal virtual void ProgSaveGraphInfo(HySString csCopyDir)
        {
            // Saves the settings to g_sGrphSaveFileName and, only when that returns 1, copies the
            // file into csCopyDir's folder under csCopyDir's file name without extension plus
            // "._GraphSaveInfo.obj", overwriting any earlier copy; for case1.dat the copy is named
            // case1._GraphSaveInfo.obj. Copy failures are only logged.
            if (SetGraphInformation() == 1)
            {
                try
                {
                    ///***グラフ情報ファイルを
                    ///***引数"csCopyDir"で指定されたディレクトリにコピーファイル名を変更してコピーする。
                    String getName = Path.GetFileNameWithoutExtension(csCopyDir.ToString());
                    String DestDir = Directory.GetParent(csCopyDir.ToString()).ToString() + "\\" + getName + "._GraphSaveInfo.obj";
                    File.Copy(g_sGrphSaveFileName, DestDir, true);
                }
                catch (Exception err)
                {
                    HySLog.LogOut(HySLog.ONLINE, "HySDotNetLineGraphForm.ProgSaveGraphInfo",
                     HysDotNetViewerResources.STATEMENT_CATCH_EXCEPTION + "(" + err.Message + ")");
                }
            }
        }

        /// <summary>
        /// 自動更新ステータスを切り替えます。
        /// </summary>
        /// <param name="bStatus"></param>
        internal virtual void SetAutoStatus(bool bStatus)
        {
            // Switches whether FormClosing saves the settings; m_csDefine has to exist already,
            // which Load ensures.
            m_csDefine.g_bAutoStatus = bStatus;
        }

        /// <summary>
        /// グラフを再描画します。
        /// </summary>
        internal virtual void ProgRedraw()
        {
            // Forces minute steps, then reloads every file of the three axes from disk; each
            // reloaded file triggers its own redraw.
            rdoByHour.Checked = false;
            rdoByMinute.Checked = true;

            Left_Axis_Reflesh();
            Right_Axis_Line_Reflesh();
            Right_Axis_Bar_Reflesh();
        }

        /// <summary>
        /// Reloads every left-axis slot that holds a data object, using the same steps as the
        /// reload button, and redraws after each one. The first slot that cannot be opened or is
        /// rejected ends this method, so later slots are not reloaded, while ProgRedraw still goes
        /// on to the other axes.
        /// </summary>
        private void Left_Axis_Reflesh() {
            int i = m_csLeftAxisFileData.Length;
            for (int j = 0; j < i; j++) {
                if (m_csLeftAxisFileData[j] != null) {
                    Int64 k = 0;
                    m_csLeftAxisFileData[j].GetDimention(ref k);

                    HySFile inpf = new HySFile(m_sLAFileName[j]);
                    if (inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == -1) {
                        return;
                    }
                    m_iLAFileRecordNum[j] = (int)m_csLeftAxisFileData[j].ReadCSVFile(inpf);
                    inpf.Close();

                    Int64 temp = 0;
                    m_csLeftAxisFileData[j].GetDimention(ref temp);

                    if (m_iLAFileRecordNum[j] == -1) {
                        MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
                        return;
                    }

                    inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                    m_csLeftAxisFileData[j].HeadInfRead(inpf);
                    inpf.Close();

                    m_csLeftAxisAccess.SetDataGridViewHeader(Left_Axis_DataGridView, (int)temp);
                    m_csLeftAxisAccess.SetMaxDataNum((int)temp);
                    m_csLeftAxisAccess.DataGridViewNameInput(Left_Axis_DataGridView, m_csLeftAxisFileData[j], m_sLAFileName, (int)temp, j + 1);

                    if (k > temp) {
                        String tempName = m_sLAFileName[j];
                        for (int n = 0; n < m_iLACheckNum; n++) {
                            if (m_iLAIndexRow[n] == j && m_iLAIndexColumn[n] >= (int)temp) {
                                String tempid = "LA" + m_iLAIndexColumn[n].ToString();
                                m_iLACheckNum--;
                                legendList1.DelList(tempid, tempName);

                                for (int m = n; m < m_iLACheckNum; m++) {
                                    m_iLAIndexRow[m] = m_iLAIndexRow[m + 1];
                                    m_iLAIndexColumn[m] = m_iLAIndexColumn[m + 1];
                                }
                                n--;
                            }
                        }
                    }
                    m_csLeftAxisAccess.RemoveColumns(Left_Axis_DataGridView, m_csLeftAxisFileData, m_LeftAxisReadDataNum);
                    if (m_IsAutoFit) {
                        _getTimeStampAll();
                    }
                    _redraw(
                        Convert.ToInt32(cmbHourStart.SelectedItem),
                        Convert.ToInt32(cmbMinuteStart.SelectedItem),
                        Convert.ToInt32(cmbHourEnd.SelectedItem),
                        Convert.ToInt32(cmbMinuteEnd.SelectedItem)
                        );
                }
            }

        }

        /// <summary>
        /// Same per-slot reload for the right-axis line files.
        /// </summary>
        private void Right_Axis_Line_Reflesh() {
            int i = m_csRightAxisLineFileData.Length;
            for (int j = 0; j < i; j++) {
                if (m_csRightAxisLineFileData[j] != null) {
                    Int64 k = 0;
                    m_csRightAxisLineFileData[j].GetDimention(ref k);

                    HySFile inpf = new HySFile(m_sRALineFileName[j]);
                    if (inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == -1) {
                        return;
                    }
                    m_iRALineFileRecordNum[j] = (int)m_csRightAxisLineFileData[j].ReadCSVFile(inpf);
                    inpf.Close();

                    Int64 temp = 0;
                    m_csRightAxisLineFileData[j].GetDimention(ref temp);

                    if (m_iRALineFileRecordNum[j] == -1) {
                        MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
                        return;
                    }

                    inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                    m_csRightAxisLineFileData[j].HeadInfRead(inpf);
                    inpf.Close();

                    m_csRightAxisLineAccess.SetDataGridViewHeader(Right_Axis_Line_DataGridView, (int)temp);
                    m_csRightAxisLineAccess.SetMaxDataNum((int)temp);
                    m_csRightAxisLineAccess.DataGridViewNameInput(Right_Axis_Line_DataGridView, m_csRightAxisLineFileData[j], m_sRALineFileName, (int)temp, j + 1);

                    if (k > temp) {
                        String tempName = m_sRALineFileName[j];
                        for (int n = 0; n < m_iRALineCheckNum; n++) {
                            if (m_iRALineIndexRow[n] == j && m_iRALineIndexColumn[n] >= (int)temp) {
                                String tempid = "RL" + m_iRALineIndexColumn[n].ToString();
                                m_iRALineCheckNum--;
                                legendList1.DelList(tempid, tempName);

                                for (int m = n; m < m_iRALineCheckNum; m++) {
                                    m_iRALineIndexRow[m] = m_iRALineIndexRow[m + 1];
                                    m_iRALineIndexColumn[m] = m_iRALineIndexColumn[m + 1];
                                }
                                n--;
                            }
                        }
                    }
                    m_csRightAxisLineAccess.RemoveColumns(Right_Axis_Line_DataGridView, m_csRightAxisLineFileData, m_RightAxisLineReadDataNum);
                    if (m_IsAutoFit) {
                        _getTimeStampAll();
                    }
                    _redraw(
                        Convert.ToInt32(cmbHourStart.SelectedItem),
                        Convert.ToInt32(cmbMinuteStart.SelectedItem),
                        Convert.ToInt32(cmbHourEnd.SelectedItem),
                        Convert.ToInt32(cmbMinuteEnd.SelectedItem)
                        );
                }
            }

        }

        /// <summary>
        /// Same per-slot reload for the bar files.
        /// </summary>
        private void Right_Axis_Bar_Reflesh() {
            int i = m_csRightAxisBarFileData.Length;
            for (int j = 0; j < i; j++) {
                if (m_csRightAxisBarFileData[j] != null) {
                    Int64 k = 0;
                    m_csRightAxisBarFileData[j].GetDimention(ref k);

                    HySFile inpf = new HySFile(m_sRABarFileName[j]);
                    if (inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) == -1) {
                        return;
                    }
                    m_iRABarFileRecordNum[j] = (int)m_csRightAxisBarFileData[j].ReadCSVFile(inpf);
                    inpf.Close();

                    Int64 temp = 0;
                    m_csRightAxisBarFileData[j].GetDimention(ref temp);

                    if (m_iRABarFileRecordNum[j] == -1) {
                        MessageBox.Show(HysMessage.GetString("HYS_MSG_INFO_INAPPLICABLE_FILE"));
                        return;
                    }

                    inpf.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
                    m_csRightAxisBarFileData[j].HeadInfRead(inpf);
                    inpf.Close();

                    m_csRightAxisBarAccess.SetDataGridViewHeader(Right_Axis_Bar_DataGridView, (int)temp);
                    m_csRightAxisBarAccess.SetMaxDataNum((int)temp);
                    m_csRightAxisBarAccess.DataGridViewNameInput(Right_Axis_Bar_DataGridView, m_csRightAxisBarFileData[j], m_sRABarFileName, (int)temp, j + 1);

                    if (k > temp) {
                        String tempName = m_sRABarFileName[j];
                        for (int n = 0; n < m_iRABarCheckNum; n++) {
                            if (m_iRABarIndexRow == j && m_iRABarIndexColumn >= (int)temp) {
                                String tempid = "RB" + m_iRABarIndexColumn.ToString();
                                m_iRABarCheckNum--;
                                legendList1.DelList(tempid, tempName);

                                for (int m = n; m < m_iRABarCheckNum; m++) {
                                    m_iRABarIndexRow = -1;
                                    m_iRABarIndexColumn = -1;
                                }
                                break;
                            }
                        }
                    }
                    m_csRightAxisBarAccess.RemoveColumns(Right_Axis_Bar_DataGridView, m_csRightAxisBarFileData, m_RightAxisBarReadDataNum);
                    if (m_IsAutoFit) {
                        _getTimeStampAll();
                    }
                    _redraw(
                        Convert.ToInt32(cmbHourStart.SelectedItem),
                        Convert.ToInt32(cmbMinuteStart.SelectedItem),
                        Convert.ToInt32(cmbHourEnd.SelectedItem),
                        Convert.ToInt32(cmbMinuteEnd.SelectedItem)
                        );
                }
            }

        }

        /// <summary>
        /// グラフ設定を保存します。
        /// </summary>
        public int SetGraphInformation() {
            //各グラフのチェックボックスの状態を取ってくる
            System.Drawing.Color[] temp_color = new System.Drawing.Color[m_iRALineCheckNum + m_iLACheckNum + m_iRABarCheckNum];
            // Gathers the legend colours and IDs into arrays sized by the total check count and
            // passes them with the checked positions, file names, bounds, flags, labels and time
            // controls to the settings object, which writes g_sGrphSaveFileName. Its result is
            // returned as is; ProgSaveGraphInfo copies the file only when it is 1.
            string[] temp_id = new string[m_iRALineCheckNum + m_iLACheckNum + m_iRABarCheckNum];
            legendList1.GetColorList(temp_color);
            legendList1.GetIDList(temp_id);

            HySEvViewConservation SetInformation = new HySEvViewConservation();
            SetInformation.SetSaveFileName(g_sGrphSaveFileName);
            return SetInformation.SetConversion
                (m_iLAIndexColumn,
                  m_iLAIndexRow,
                  m_iRALineIndexColumn,
                  m_iRALineIndexRow,
                  m_iRABarIndexColumn,
                  m_iRABarIndexRow,
                  m_sLAFileName,
                  m_sRALineFileName,
                  m_sRABarFileName,
                  temp_color,
                  temp_id,
                  m_csDefine.g_WaterLevel_MaxY,
                  m_csDefine.g_WaterLevel_MinY,
                  m_csDefine.g_FlowMeter_MaxY,
                  m_csDefine.g_FlowMeter_MinY,
                  m_IsAutoFit,
                  m_csDefine.g_bAutoStatus,
                  m_csDefine.g_bAutoBounds,
                  m_csDefine.g_sLeftLabel,
                  m_csDefine.g_sRightlabel,
                  dtpStart,
                  dtpEnd,
                  cmbHourStart,
                  cmbHourEnd,
                  cmbMinuteStart,
                  cmbMinuteEnd,
                  m_iLACheckNum,
                  m_iRALineCheckNum,
                  m_iRABarCheckNum);
        }
        /// <summary>
        /// Restores the saved state into fields and controls, reloads each saved file list through
        /// SetFileReload, re-ticks the checks whose files survived and redraws. iDataColor2,
        /// iDataColor3 and iDataColor4 are handed to SetFileReload as the saved check counts of the
        /// left, right-line and bar axes.
        /// </summary>
        private void GetGraphInformation() {
            try { 
                int iDataColor2 = 0;
                int iDataColor3 = 0;
                int iDataColor4 = 0;
                System.Drawing.Color[] temp_color = null;
                string[] temp_id = null;

                bool[] LAFlag = new bool[MAXDATANUM];
                bool[] RLFlag = new bool[MAXDATANUM];

                HySEvViewConservation SetInformation = new HySEvViewConservation();
                SetInformation.SetSaveFileName(g_sGrphSaveFileName);
                SetInformation.GetConservation(
                      ref m_iLAIndexColumn,
                      ref m_iLAIndexRow,
                      ref m_iRALineIndexColumn,
                      ref m_iRALineIndexRow,
                      ref m_iRABarIndexColumn,
                      ref m_iRABarIndexRow,
                      ref m_sLAFileName,
                      ref m_sRALineFileName,
                      ref m_sRABarFileName,
                      ref temp_color,
                      ref temp_id,
                      ref m_csDefine.g_WaterLevel_MaxY,
                      ref m_csDefine.g_WaterLevel_MinY,
                      ref m_csDefine.g_FlowMeter_MaxY,
                      ref m_csDefine.g_FlowMeter_MinY,
                      ref m_IsAutoFit,
                      ref m_csDefine.g_bAutoStatus,
                      ref m_csDefine.g_bAutoBounds,
                      ref m_csDefine.g_sLeftLabel,
                      ref m_csDefine.g_sRightlabel,
                      ref dtpStart,
                      ref dtpEnd,
                      ref cmbHourStart,
                      ref cmbHourEnd,
                      ref cmbMinuteStart,
                      ref cmbMinuteEnd,
                      ref iDataColor2,
                      ref iDataColor3,
                      ref iDataColor4);

                LeftAxisLabel.Text = m_csDefine.g_sLeftLabel;
                RightAxisLabel.Text = m_csDefine.g_sRightlabel;

                // Colours go to the legend before SetCheckReload re-adds any entry.
                legendList1.SetColorList(temp_color);

                // Snapshots are taken before reloading because SetFileReload compacts the
                // file-name and row arrays in place when a file fails; CheckCompare compares the
                // two afterwards.
                String[] Before_File_LA = (string[])m_sLAFileName.Clone();
                String[] Before_File_RL = (string[])m_sRALineFileName.Clone();
                Int32[] Before_Row_LA = (Int32[])m_iLAIndexRow.Clone();
                Int32[] Before_Row_RL = (Int32[])m_iRALineIndexRow.Clone();

                // Each list is read up to its first null name; adding SetFileReload's result of -1
                // on failure keeps i on the same slot, which now holds the next name.
                for (int i = 0; i < m_sLAFileName.Length ; i++) {
                    if (m_sLAFileName[i] == null) {
                        break;
                    }
                    i = i + this.SetFileReload(m_sLAFileName, ref m_LeftAxisReadDataNum, ref m_iLAFileRecordNum, ref m_csLeftAxisFileData, ref m_csLeftAxisFileHeader, m_csLeftAxisAccess, this.Left_Axis_DataGridView, iDataColor2);
                }

                for (int i = 0; i < m_sRALineFileName.Length ; i++) {
                    if (m_sRALineFileName[i] == null) {
                        break;
                    }
                    i = i + this.SetFileReload(m_sRALineFileName, ref m_RightAxisLineReadDataNum, ref m_iRALineFileRecordNum, ref m_csRightAxisLineFileData, ref m_csRightAxisLineFileHeader, m_csRightAxisLineAccess, this.Right_Axis_Line_DataGridView, iDataColor3);
                }

                for (int i = 0; i < m_sRABarFileName.Length ; i++) {
                    if (m_sRABarFileName[i] == null) {
                        break;
                    }
                    i = i + this.SetFileReload(m_sRABarFileName, ref m_RightAxisBarReadDataNum, ref m_iRABarFileRecordNum, ref m_csRightAxisBarFileData, ref m_csRightAxisBarFileHeader, m_csRightAxisBarAccess, this.Right_Axis_Bar_DataGridView, iDataColor4);
                }

                this.CheckCompare(Before_File_LA, m_sLAFileName, Before_Row_LA, LAFlag);
                this.CheckCompare(Before_File_RL, m_sRALineFileName, Before_Row_RL, RLFlag);

                // Saved ids are replayed in order. LAFlag and RLFlag follow the saved check order,
                // so each LA or RL entry takes its flag by the count of saved entries so far, and
                // one whose file survived uses the next compacted slot, indexed by the running
                // check count.
                int iLASavedNum = 0;
                int iRLSavedNum = 0;
                for (int i = 0; i < temp_id.Length; i++) {
                    if (temp_id[i] == "LA" && LAFlag[iLASavedNum++] == true) {
                        this.SetCheckReload(m_sLAFileName[m_iLAIndexRow[m_iLACheckNum]], m_iLAIndexColumn[m_iLACheckNum], m_iLAIndexRow[m_iLACheckNum], this.Left_Axis_DataGridView, temp_id[i]);
                        m_iLACheckNum++;
                        m_csLeftAxisAccess.CheckNum = m_iLACheckNum;
                    } else if (temp_id[i] == "RL" && RLFlag[iRLSavedNum++] == true) {
                        this.SetCheckReload(m_sRALineFileName[m_iRALineIndexRow[m_iRALineCheckNum]], m_iRALineIndexColumn[m_iRALineCheckNum], m_iRALineIndexRow[m_iRALineCheckNum], this.Right_Axis_Line_DataGridView, temp_id[i]);
                        m_iRALineCheckNum++;
                        m_csRightAxisLineAccess.CheckNum = m_iRALineCheckNum;
                    } else if (temp_id[i] == "RB" && m_iRABarIndexRow != -1) {
                        this.SetCheckReload(m_sRABarFileName[m_iRABarIndexRow], m_iRABarIndexColumn, m_iRABarIndexRow, Right_Axis_Bar_DataGridView, temp_id[i]);
                        m_iRABarCheckNum++;
                        m_csRightAxisBarAccess.CheckNum = m_iRABarCheckNum;
                    }
                }

			    if (m_IsAutoFit) {
				    // Selecting the radio button sets the enabled state of the time controls
				    // through its handler.
				    X_Auto_radioButton.Select();
			    } else {
				    X_Manual_radioButton.Select();
			    }
			    if (m_IsAutoFit){
					_getTimeStampAll();
			    }
			    _redraw(
					    Convert.ToInt32(cmbHourStart.SelectedItem),
					    Convert.ToInt32(cmbMinuteStart.SelectedItem),
					    Convert.ToInt32(cmbHourEnd.SelectedItem),
					    Convert.ToInt32(cmbMinuteEnd.SelectedItem)
					    );
            } catch (Exception err) {
                // Any exception ends the restore with a console message, before the refit and the
                // redraw.
                Console.WriteLine(err.Message);
            }
        }

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's components only when disposing, then hands over to the base
			// form.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. panel1 holds both picture boxes and the axis labels, so capturing it
		/// prints the whole plot; picWaterLevel has a transparent background; the hour and minute
		/// combos are drop-down lists filled from resources; the grids forbid adding or deleting
		/// rows, so rows come only from the handlers above; the form stays on top and wires Load,
		/// FormClosing and FormClosed.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HySDotNetLineGraphForm));
			this.picRainfall = new PictureBox();
			this.picWaterLevel = new PictureBox();
			this.groupBox3 = new GroupBox();
			this.legendList1 = new HySEvLegendList();
			this.groupBox4 = new GroupBox();
			this.groupBox5 = new GroupBox();
			this.rdoByMinute = new RadioButton();
			this.rdoByHour = new RadioButton();
			this.Preview_button = new Button();
			this.print_button = new Button();
			this.btnResetDraw = new Button();
			this.btnSetGraph = new Button();
			this.btnRedraw = new Button();
			this.cmbMinuteEnd = new ComboBox();
			this.label14 = new Label();
			this.cmbMinuteStart = new ComboBox();
			this.label = new Label();
			this.cmbHourEnd = new ComboBox();
			this.cmbHourStart = new ComboBox();
			this.label13 = new Label();
			this.label12 = new Label();
			this.label11 = new Label();
			this.dtpEnd = new DateTimePicker();
			this.dtpStart = new DateTimePicker();
			this.X_Auto_GroupBox = new GroupBox();
			this.X_Manual_radioButton = new RadioButton();
			this.X_Auto_radioButton = new RadioButton();
			this.LeftAxisLabel = new Label();
			this.RightAxisLabel = new Label();
			this.panel1 = new Panel();
			this.AxisTabControl = new TabControl();
			this.Left_AxisTabPage = new TabPage();
			this.Left_Axis_Reflesh_button = new Button();
			this.Left_Axis_Clear_button = new Button();
			this.Left_Axis_All_Erase_button = new Button();
			this.Left_Axis_Open_File_Dialog_button = new Button();
			this.Left_Axis_textBox = new TextBox();
			this.Left_Axis_DataGridView = new DataGridView();
			this.Right_Axis_LineTabPage = new TabPage();
			this.Right_Axis_Line_Reflesh_button = new Button();
			this.Right_Axis_Line_Clear_button = new Button();
			this.Right_Axis_Line_All_Erase_button = new Button();
			this.Right_Axis_Line_Open_File_Dialog_button = new Button();
			this.Right_Axis_Line_textBox = new TextBox();
			this.Right_Axis_Line_DataGridView = new DataGridView();
			this.Right_Axis_BarTabPage = new TabPage();
			this.Right_Axis_Bar_Reflesh_button = new Button();
			this.Right_Axis_Bar_Clear_button = new Button();
			this.Right_Axis_Bar_All_Erase_button = new Button();
			this.Right_Axis_Bar_Open_File_Dialog_button = new Button();
			this.Right_Axis_Bar_textBox = new TextBox();
			this.Right_Axis_Bar_DataGridView = new DataGridView();
			((ISupportInitialize)(this.picRainfall)).BeginInit();
			((ISupportInitialize)(this.picWaterLevel)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.X_Auto_GroupBox.SuspendLayout();
			this.panel1.SuspendLayout();
			this.AxisTabControl.SuspendLayout();
			this.Left_AxisTabPage.SuspendLayout();
			((ISupportInitialize)(this.Left_Axis_DataGridView)).BeginInit();
			this.Right_Axis_LineTabPage.SuspendLayout();
			((ISupportInitialize)(this.Right_Axis_Line_DataGridView)).BeginInit();
			this.Right_Axis_BarTabPage.SuspendLayout();
			((ISupportInitialize)(this.Right_Axis_Bar_DataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// picRainfall
			// 
			resources.ApplyResources(this.picRainfall, "picRainfall");
			this.picRainfall.BackColor = Color.White;
			this.picRainfall.Name = "picRainfall";
			this.picRainfall.TabStop = false;
			// 
			// picWaterLevel
			// 
			resources.ApplyResources(this.picWaterLevel, "picWaterLevel");
			this.picWaterLevel.BackColor = Color.Transparent;
			this.picWaterLevel.Name = "picWaterLevel";
			this.picWaterLevel.TabStop = false;
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.legendList1);
			this.groupBox3.ForeColor = Color.MediumBlue;
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// legendList1
			// 
			resources.ApplyResources(this.legendList1, "legendList1");
			this.legendList1.ForeColor = Color.Black;
			this.legendList1.Name = "legendList1";
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.groupBox5);
			this.groupBox4.Controls.Add(this.Preview_button);
			this.groupBox4.Controls.Add(this.print_button);
			this.groupBox4.Controls.Add(this.btnResetDraw);
			this.groupBox4.Controls.Add(this.btnSetGraph);
			this.groupBox4.Controls.Add(this.btnRedraw);
			this.groupBox4.Controls.Add(this.cmbMinuteEnd);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.cmbMinuteStart);
			this.groupBox4.Controls.Add(this.label);
			this.groupBox4.Controls.Add(this.cmbHourEnd);
			this.groupBox4.Controls.Add(this.cmbHourStart);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label12);
			this.groupBox4.Controls.Add(this.label11);
			this.groupBox4.Controls.Add(this.dtpEnd);
			this.groupBox4.Controls.Add(this.dtpStart);
			this.groupBox4.Controls.Add(this.X_Auto_GroupBox);
			this.groupBox4.ForeColor = Color.MediumBlue;
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// groupBox5
			// 
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Controls.Add(this.rdoByMinute);
			this.groupBox5.Controls.Add(this.rdoByHour);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// rdoByMinute
			// 
			resources.ApplyResources(this.rdoByMinute, "rdoByMinute");
			this.rdoByMinute.Checked = true;
			this.rdoByMinute.ForeColor = Color.Black;
			this.rdoByMinute.Name = "rdoByMinute";
			this.rdoByMinute.TabStop = true;
			this.rdoByMinute.UseVisualStyleBackColor = true;
			// 
			// rdoByHour
			// 
			resources.ApplyResources(this.rdoByHour, "rdoByHour");
			this.rdoByHour.ForeColor = Color.Black;
			this.rdoByHour.Name = "rdoByHour";
			this.rdoByHour.UseVisualStyleBackColor = true;
			// 
			// Preview_button
			// 
			resources.ApplyResources(this.Preview_button, "Preview_button");
			this.Preview_button.Name = "Preview_button";
			this.Preview_button.UseVisualStyleBackColor = true;
			this.Preview_button.Click += new EventHandler(this.Preview_button_Click);
			// 
			// print_button
			// 
			resources.ApplyResources(this.print_button, "print_button");
			this.print_button.Name = "print_button";
			this.print_button.UseVisualStyleBackColor = true;
			this.print_button.Click += new EventHandler(this.print_button_Click);
			// 
			// btnResetDraw
			// 
			resources.ApplyResources(this.btnResetDraw, "btnResetDraw");
			this.btnResetDraw.Name = "btnResetDraw";
			this.btnResetDraw.UseVisualStyleBackColor = true;
			this.btnResetDraw.Click += new EventHandler(this.btnResetDraw_Click);
			// 
			// btnSetGraph
			// 
			resources.ApplyResources(this.btnSetGraph, "btnSetGraph");
			this.btnSetGraph.Name = "btnSetGraph";
			this.btnSetGraph.UseVisualStyleBackColor = true;
			this.btnSetGraph.Click += new EventHandler(this.btnSetGraph_Click);
			// 
			// btnRedraw
			// 
			resources.ApplyResources(this.btnRedraw, "btnRedraw");
			this.btnRedraw.Name = "btnRedraw";
			this.btnRedraw.UseVisualStyleBackColor = true;
			this.btnRedraw.Click += new EventHandler(this.btnRedraw_Click);
			// 
			// cmbMinuteEnd
			// 
			resources.ApplyResources(this.cmbMinuteEnd, "cmbMinuteEnd");
			this.cmbMinuteEnd.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMinuteEnd.FormattingEnabled = true;
			this.cmbMinuteEnd.Items.AddRange(new object[] {
				resources.GetString("cmbMinuteEnd.Items"),
				resources.GetString("cmbMinuteEnd.Items1"),
				resources.GetString("cmbMinuteEnd.Items2"),
				resources.GetString("cmbMinuteEnd.Items3"),
				resources.GetString("cmbMinuteEnd.Items4"),
				resources.GetString("cmbMinuteEnd.Items5")});
			this.cmbMinuteEnd.Name = "cmbMinuteEnd";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.ForeColor = Color.Black;
			this.label14.Name = "label14";
			// 
			// cmbMinuteStart
			// 
			resources.ApplyResources(this.cmbMinuteStart, "cmbMinuteStart");
			this.cmbMinuteStart.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMinuteStart.FormattingEnabled = true;
			this.cmbMinuteStart.Items.AddRange(new object[] {
				resources.GetString("cmbMinuteStart.Items"),
				resources.GetString("cmbMinuteStart.Items1"),
				resources.GetString("cmbMinuteStart.Items2"),
				resources.GetString("cmbMinuteStart.Items3"),
				resources.GetString("cmbMinuteStart.Items4"),
				resources.GetString("cmbMinuteStart.Items5")});
			this.cmbMinuteStart.Name = "cmbMinuteStart";
			// 
			// label
			// 
			resources.ApplyResources(this.label, "label");
			this.label.ForeColor = Color.Black;
			this.label.Name = "label";
			// 
			// cmbHourEnd
			// 
			resources.ApplyResources(this.cmbHourEnd, "cmbHourEnd");
			this.cmbHourEnd.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbHourEnd.FormattingEnabled = true;
			this.cmbHourEnd.Items.AddRange(new object[] {
				resources.GetString("cmbHourEnd.Items"),
				resources.GetString("cmbHourEnd.Items1"),
				resources.GetString("cmbHourEnd.Items2"),
				resources.GetString("cmbHourEnd.Items3"),
				resources.GetString("cmbHourEnd.Items4"),
				resources.GetString("cmbHourEnd.Items5"),
				resources.GetString("cmbHourEnd.Items6"),
				resources.GetString("cmbHourEnd.Items7"),
				resources.GetString("cmbHourEnd.Items8"),
				resources.GetString("cmbHourEnd.Items9"),
				resources.GetString("cmbHourEnd.Items10"),
				resources.GetString("cmbHourEnd.Items11"),
				resources.GetString("cmbHourEnd.Items12"),
				resources.GetString("cmbHourEnd.Items13"),
				resources.GetString("cmbHourEnd.Items14"),
				resources.GetString("cmbHourEnd.Items15"),
				resources.GetString("cmbHourEnd.Items16"),
				resources.GetString("cmbHourEnd.Items17"),
				resources.GetString("cmbHourEnd.Items18"),
				resources.GetString("cmbHourEnd.Items19"),
				resources.GetString("cmbHourEnd.Items20"),
				resources.GetString("cmbHourEnd.Items21"),
				resources.GetString("cmbHourEnd.Items22"),
				resources.GetString("cmbHourEnd.Items23")});
			this.cmbHourEnd.Name = "cmbHourEnd";
			// 
			// cmbHourStart
			// 
			resources.ApplyResources(this.cmbHourStart, "cmbHourStart");
			this.cmbHourStart.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbHourStart.FormattingEnabled = true;
			this.cmbHourStart.Items.AddRange(new object[] {
				resources.GetString("cmbHourStart.Items"),
				resources.GetString("cmbHourStart.Items1"),
				resources.GetString("cmbHourStart.Items2"),
				resources.GetString("cmbHourStart.Items3"),
				resources.GetString("cmbHourStart.Items4"),
				resources.GetString("cmbHourStart.Items5"),
				resources.GetString("cmbHourStart.Items6"),
				resources.GetString("cmbHourStart.Items7"),
				resources.GetString("cmbHourStart.Items8"),
				resources.GetString("cmbHourStart.Items9"),
				resources.GetString("cmbHourStart.Items10"),
				resources.GetString("cmbHourStart.Items11"),
				resources.GetString("cmbHourStart.Items12"),
				resources.GetString("cmbHourStart.Items13"),
				resources.GetString("cmbHourStart.Items14"),
				resources.GetString("cmbHourStart.Items15"),
				resources.GetString("cmbHourStart.Items16"),
				resources.GetString("cmbHourStart.Items17"),
				resources.GetString("cmbHourStart.Items18"),
				resources.GetString("cmbHourStart.Items19"),
				resources.GetString("cmbHourStart.Items20"),
				resources.GetString("cmbHourStart.Items21"),
				resources.GetString("cmbHourStart.Items22"),
				resources.GetString("cmbHourStart.Items23")});
			this.cmbHourStart.Name = "cmbHourStart";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.ForeColor = Color.Black;
			this.label13.Name = "label13";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.ForeColor = Color.Black;
			this.label12.Name = "label12";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.ForeColor = Color.Black;
			this.label11.Name = "label11";
			// 
			// dtpEnd
			// 
			resources.ApplyResources(this.dtpEnd, "dtpEnd");
			this.dtpEnd.Name = "dtpEnd";
			// 
			// dtpStart
			// 
			resources.ApplyResources(this.dtpStart, "dtpStart");
			this.dtpStart.Name = "dtpStart";
			// 
			// X_Auto_GroupBox
			// 
			resources.ApplyResources(this.X_Auto_GroupBox, "X_Auto_GroupBox");
			this.X_Auto_GroupBox.Controls.Add(this.X_Manual_radioButton);
			this.X_Auto_GroupBox.Controls.Add(this.X_Auto_radioButton);
			this.X_Auto_GroupBox.Name = "X_Auto_GroupBox";
			this.X_Auto_GroupBox.TabStop = false;
			// 
			// X_Manual_radioButton
			// 
			resources.ApplyResources(this.X_Manual_radioButton, "X_Manual_radioButton");
			this.X_Manual_radioButton.ForeColor = Color.Black;
			this.X_Manual_radioButton.Name = "X_Manual_radioButton";
			this.X_Manual_radioButton.UseVisualStyleBackColor = true;
			this.X_Manual_radioButton.CheckedChanged += new EventHandler(this.X_Manual_radioButton_CheckedChanged);
			// 
			// X_Auto_radioButton
			// 
			resources.ApplyResources(this.X_Auto_radioButton, "X_Auto_radioButton");
			this.X_Auto_radioButton.Checked = true;
			this.X_Auto_radioButton.ForeColor = Color.Black;
			this.X_Auto_radioButton.Name = "X_Auto_radioButton";
			this.X_Auto_radioButton.TabStop = true;
			this.X_Auto_radioButton.UseVisualStyleBackColor = true;
			this.X_Auto_radioButton.CheckedChanged += new EventHandler(this.X_Auto_radioButton_CheckedChanged);
			// 
			// LeftAxisLabel
			// 
			resources.ApplyResources(this.LeftAxisLabel, "LeftAxisLabel");
			this.LeftAxisLabel.ForeColor = Color.Black;
			this.LeftAxisLabel.Name = "LeftAxisLabel";
			// 
			// RightAxisLabel
			// 
			resources.ApplyResources(this.RightAxisLabel, "RightAxisLabel");
			this.RightAxisLabel.ForeColor = Color.Black;
			this.RightAxisLabel.Name = "RightAxisLabel";
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.picWaterLevel);
			this.panel1.Controls.Add(this.LeftAxisLabel);
			this.panel1.Controls.Add(this.RightAxisLabel);
			this.panel1.Controls.Add(this.picRainfall);
			this.panel1.Name = "panel1";
			// 
			// AxisTabControl
			// 
			resources.ApplyResources(this.AxisTabControl, "AxisTabControl");
			this.AxisTabControl.Controls.Add(this.Left_AxisTabPage);
			this.AxisTabControl.Controls.Add(this.Right_Axis_LineTabPage);
			this.AxisTabControl.Controls.Add(this.Right_Axis_BarTabPage);
			this.AxisTabControl.Name = "AxisTabControl";
			this.AxisTabControl.SelectedIndex = 0;
			// 
			// Left_AxisTabPage
			// 
			resources.ApplyResources(this.Left_AxisTabPage, "Left_AxisTabPage");
			this.Left_AxisTabPage.Controls.Add(this.Left_Axis_Reflesh_button);
			this.Left_AxisTabPage.Controls.Add(this.Left_Axis_Clear_button);
			this.Left_AxisTabPage.Controls.Add(this.Left_Axis_All_Erase_button);
			this.Left_AxisTabPage.Controls.Add(this.Left_Axis_Open_File_Dialog_button);
			this.Left_AxisTabPage.Controls.Add(this.Left_Axis_textBox);
			this.Left_AxisTabPage.Controls.Add(this.Left_Axis_DataGridView);
			this.Left_AxisTabPage.Name = "Left_AxisTabPage";
			this.Left_AxisTabPage.UseVisualStyleBackColor = true;
			// 
			// Left_Axis_Reflesh_button
			// 
			resources.ApplyResources(this.Left_Axis_Reflesh_button, "Left_Axis_Reflesh_button");
			this.Left_Axis_Reflesh_button.Name = "Left_Axis_Reflesh_button";
			this.Left_Axis_Reflesh_button.UseVisualStyleBackColor = true;
			this.Left_Axis_Reflesh_button.Click += new EventHandler(this.Left_Axis_Reflesh_button_Click);
			// 
			// Left_Axis_Clear_button
			// 
			resources.ApplyResources(this.Left_Axis_Clear_button, "Left_Axis_Clear_button");
			this.Left_Axis_Clear_button.Name = "Left_Axis_Clear_button";
			this.Left_Axis_Clear_button.UseVisualStyleBackColor = true;
			this.Left_Axis_Clear_button.Click += new EventHandler(this.Left_Axis_Clear_button_Click);
			// 
			// Left_Axis_All_Erase_button
			// 
			resources.ApplyResources(this.Left_Axis_All_Erase_button, "Left_Axis_All_Erase_button");
			this.Left_Axis_All_Erase_button.Name = "Left_Axis_All_Erase_button";
			this.Left_Axis_All_Erase_button.UseVisualStyleBackColor = true;
			this.Left_Axis_All_Erase_button.Click += new EventHandler(this.Left_Axis_All_Erase_button_Click);
			// 
			// Left_Axis_Open_File_Dialog_button
			// 
			resources.ApplyResources(this.Left_Axis_Open_File_Dialog_button, "Left_Axis_Open_File_Dialog_button");
			this.Left_Axis_Open_File_Dialog_button.Name = "Left_Axis_Open_File_Dialog_button";
			this.Left_Axis_Open_File_Dialog_button.UseVisualStyleBackColor = true;
			this.Left_Axis_Open_File_Dialog_button.Click += new EventHandler(this.Left_Axis_Open_File_Dialog_button_Click);
			// 
			// Left_Axis_textBox
			// 
			resources.ApplyResources(this.Left_Axis_textBox, "Left_Axis_textBox");
			this.Left_Axis_textBox.Name = "Left_Axis_textBox";
			this.Left_Axis_textBox.ReadOnly = true;
			// 
			// Left_Axis_DataGridView
			// 
			this.Left_Axis_DataGridView.AllowUserToAddRows = false;
			this.Left_Axis_DataGridView.AllowUserToDeleteRows = false;
			this.Left_Axis_DataGridView.AllowUserToResizeColumns = false;
			this.Left_Axis_DataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.Left_Axis_DataGridView, "Left_Axis_DataGridView");
			this.Left_Axis_DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Left_Axis_DataGridView.MultiSelect = false;
			this.Left_Axis_DataGridView.Name = "Left_Axis_DataGridView";
			this.Left_Axis_DataGridView.RowHeadersVisible = false;
			this.Left_Axis_DataGridView.RowTemplate.Height = 21;
			this.Left_Axis_DataGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.Left_Axis_DataGridView_CellContentDoubleClick);
			this.Left_Axis_DataGridView.CellContentClick += new DataGridViewCellEventHandler(this.Left_Axis_DataGridView_CellContentClick);
			// 
			// Right_Axis_LineTabPage
			// 
			resources.ApplyResources(this.Right_Axis_LineTabPage, "Right_Axis_LineTabPage");
			this.Right_Axis_LineTabPage.Controls.Add(this.Right_Axis_Line_Reflesh_button);
			this.Right_Axis_LineTabPage.Controls.Add(this.Right_Axis_Line_Clear_button);
			this.Right_Axis_LineTabPage.Controls.Add(this.Right_Axis_Line_All_Erase_button);
			this.Right_Axis_LineTabPage.Controls.Add(this.Right_Axis_Line_Open_File_Dialog_button);
			this.Right_Axis_LineTabPage.Controls.Add(this.Right_Axis_Line_textBox);
			this.Right_Axis_LineTabPage.Controls.Add(this.Right_Axis_Line_DataGridView);
			this.Right_Axis_LineTabPage.Name = "Right_Axis_LineTabPage";
			this.Right_Axis_LineTabPage.UseVisualStyleBackColor = true;
			// 
			// Right_Axis_Line_Reflesh_button
			// 
			resources.ApplyResources(this.Right_Axis_Line_Reflesh_button, "Right_Axis_Line_Reflesh_button");
			this.Right_Axis_Line_Reflesh_button.Name = "Right_Axis_Line_Reflesh_button";
			this.Right_Axis_Line_Reflesh_button.UseVisualStyleBackColor = true;
			this.Right_Axis_Line_Reflesh_button.Click += new EventHandler(this.Right_Axis_Line_Reflesh_button_Click);
			// 
			// Right_Axis_Line_Clear_button
			// 
			resources.ApplyResources(this.Right_Axis_Line_Clear_button, "Right_Axis_Line_Clear_button");
			this.Right_Axis_Line_Clear_button.Name = "Right_Axis_Line_Clear_button";
			this.Right_Axis_Line_Clear_button.UseVisualStyleBackColor = true;
			this.Right_Axis_Line_Clear_button.Click += new EventHandler(this.Right_Axis_Line_Clear_button_Click);
			// 
			// Right_Axis_Line_All_Erase_button
			// 
			resources.ApplyResources(this.Right_Axis_Line_All_Erase_button, "Right_Axis_Line_All_Erase_button");
			this.Right_Axis_Line_All_Erase_button.Name = "Right_Axis_Line_All_Erase_button";
			this.Right_Axis_Line_All_Erase_button.UseVisualStyleBackColor = true;
			this.Right_Axis_Line_All_Erase_button.Click += new EventHandler(this.Right_Axis_Line_All_Erase_button_Click);
			// 
			// Right_Axis_Line_Open_File_Dialog_button
			// 
			resources.ApplyResources(this.Right_Axis_Line_Open_File_Dialog_button, "Right_Axis_Line_Open_File_Dialog_button");
			this.Right_Axis_Line_Open_File_Dialog_button.Name = "Right_Axis_Line_Open_File_Dialog_button";
			this.Right_Axis_Line_Open_File_Dialog_button.UseVisualStyleBackColor = true;
			this.Right_Axis_Line_Open_File_Dialog_button.Click += new EventHandler(this.Right_Axis_Line_Open_File_Dialog_button_Click);
			// 
			// Right_Axis_Line_textBox
			// 
			resources.ApplyResources(this.Right_Axis_Line_textBox, "Right_Axis_Line_textBox");
			this.Right_Axis_Line_textBox.Name = "Right_Axis_Line_textBox";
			this.Right_Axis_Line_textBox.ReadOnly = true;
			// 
			// Right_Axis_Line_DataGridView
			// 
			this.Right_Axis_Line_DataGridView.AllowUserToAddRows = false;
			this.Right_Axis_Line_DataGridView.AllowUserToDeleteRows = false;
			this.Right_Axis_Line_DataGridView.AllowUserToResizeColumns = false;
			this.Right_Axis_Line_DataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.Right_Axis_Line_DataGridView, "Right_Axis_Line_DataGridView");
			this.Right_Axis_Line_DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Right_Axis_Line_DataGridView.MultiSelect = false;
			this.Right_Axis_Line_DataGridView.Name = "Right_Axis_Line_DataGridView";
			this.Right_Axis_Line_DataGridView.RowHeadersVisible = false;
			this.Right_Axis_Line_DataGridView.RowTemplate.Height = 21;
			this.Right_Axis_Line_DataGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.Right_Axis_Line_DataGridView_CellContentDoubleClick);
			this.Right_Axis_Line_DataGridView.CellContentClick += new DataGridViewCellEventHandler(this.Right_Axis_Line_DataGridView_CellContentClick);
			// 
			// Right_Axis_BarTabPage
			// 
			resources.ApplyResources(this.Right_Axis_BarTabPage, "Right_Axis_BarTabPage");
			this.Right_Axis_BarTabPage.Controls.Add(this.Right_Axis_Bar_Reflesh_button);
			this.Right_Axis_BarTabPage.Controls.Add(this.Right_Axis_Bar_Clear_button);
			this.Right_Axis_BarTabPage.Controls.Add(this.Right_Axis_Bar_All_Erase_button);
			this.Right_Axis_BarTabPage.Controls.Add(this.Right_Axis_Bar_Open_File_Dialog_button);
			this.Right_Axis_BarTabPage.Controls.Add(this.Right_Axis_Bar_textBox);
			this.Right_Axis_BarTabPage.Controls.Add(this.Right_Axis_Bar_DataGridView);
			this.Right_Axis_BarTabPage.Name = "Right_Axis_BarTabPage";
			this.Right_Axis_BarTabPage.UseVisualStyleBackColor = true;
			// 
			// Right_Axis_Bar_Reflesh_button
			// 
			resources.ApplyResources(this.Right_Axis_Bar_Reflesh_button, "Right_Axis_Bar_Reflesh_button");
			this.Right_Axis_Bar_Reflesh_button.Name = "Right_Axis_Bar_Reflesh_button";
			this.Right_Axis_Bar_Reflesh_button.UseVisualStyleBackColor = true;
			this.Right_Axis_Bar_Reflesh_button.Click += new EventHandler(this.Right_Axis_Bar_Reflesh_button_Click);
			// 
			// Right_Axis_Bar_Clear_button
			// 
			resources.ApplyResources(this.Right_Axis_Bar_Clear_button, "Right_Axis_Bar_Clear_button");
			this.Right_Axis_Bar_Clear_button.Name = "Right_Axis_Bar_Clear_button";
			this.Right_Axis_Bar_Clear_button.UseVisualStyleBackColor = true;
			this.Right_Axis_Bar_Clear_button.Click += new EventHandler(this.Right_Axis_Bar_Clear_button_Click);
			// 
			// Right_Axis_Bar_All_Erase_button
			// 
			resources.ApplyResources(this.Right_Axis_Bar_All_Erase_button, "Right_Axis_Bar_All_Erase_button");
			this.Right_Axis_Bar_All_Erase_button.Name = "Right_Axis_Bar_All_Erase_button";
			this.Right_Axis_Bar_All_Erase_button.UseVisualStyleBackColor = true;
			this.Right_Axis_Bar_All_Erase_button.Click += new EventHandler(this.Right_Axis_Bar_All_Erase_button_Click);
			// 
			// Right_Axis_Bar_Open_File_Dialog_button
			// 
			resources.ApplyResources(this.Right_Axis_Bar_Open_File_Dialog_button, "Right_Axis_Bar_Open_File_Dialog_button");
			this.Right_Axis_Bar_Open_File_Dialog_button.Name = "Right_Axis_Bar_Open_File_Dialog_button";
			this.Right_Axis_Bar_Open_File_Dialog_button.UseVisualStyleBackColor = true;
			this.Right_Axis_Bar_Open_File_Dialog_button.Click += new EventHandler(this.Right_Axis_Bar_Open_File_Dialog_button_Click);
			// 
			// Right_Axis_Bar_textBox
			// 
			resources.ApplyResources(this.Right_Axis_Bar_textBox, "Right_Axis_Bar_textBox");
			this.Right_Axis_Bar_textBox.Name = "Right_Axis_Bar_textBox";
			this.Right_Axis_Bar_textBox.ReadOnly = true;
			// 
			// Right_Axis_Bar_DataGridView
			// 
			this.Right_Axis_Bar_DataGridView.AllowUserToAddRows = false;
			this.Right_Axis_Bar_DataGridView.AllowUserToDeleteRows = false;
			this.Right_Axis_Bar_DataGridView.AllowUserToResizeColumns = false;
			this.Right_Axis_Bar_DataGridView.AllowUserToResizeRows = false;
			resources.ApplyResources(this.Right_Axis_Bar_DataGridView, "Right_Axis_Bar_DataGridView");
			this.Right_Axis_Bar_DataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.Right_Axis_Bar_DataGridView.MultiSelect = false;
			this.Right_Axis_Bar_DataGridView.Name = "Right_Axis_Bar_DataGridView";
			this.Right_Axis_Bar_DataGridView.RowHeadersVisible = false;
			this.Right_Axis_Bar_DataGridView.RowTemplate.Height = 21;
			this.Right_Axis_Bar_DataGridView.CellContentDoubleClick += new DataGridViewCellEventHandler(this.Right_Axis_Bar_DataGridView_CellContentDoubleClick);
			this.Right_Axis_Bar_DataGridView.CellContentClick += new DataGridViewCellEventHandler(this.Right_Axis_Bar_DataGridView_CellContentClick);
			// 
			// HySDotNetLineGraphForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = Color.White;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.AxisTabControl);
			this.FormBorderStyle = FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.Name = "HySDotNetLineGraphForm";
			this.ShowIcon = false;
			this.TopMost = true;
			this.Load += new EventHandler(this.HySDotNetLineGraphForm_Load);
			this.FormClosed += new FormClosedEventHandler(this.HySDotNetLineGraphForm_FormClosed);
			this.FormClosing += new FormClosingEventHandler(this.HySDotNetLineGraphForm_FormClosing);
			((ISupportInitialize)(this.picRainfall)).EndInit();
			((ISupportInitialize)(this.picWaterLevel)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.X_Auto_GroupBox.ResumeLayout(false);
			this.X_Auto_GroupBox.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.AxisTabControl.ResumeLayout(false);
			this.Left_AxisTabPage.ResumeLayout(false);
			this.Left_AxisTabPage.PerformLayout();
			((ISupportInitialize)(this.Left_Axis_DataGridView)).EndInit();
			this.Right_Axis_LineTabPage.ResumeLayout(false);
			this.Right_Axis_LineTabPage.PerformLayout();
			((ISupportInitialize)(this.Right_Axis_Line_DataGridView)).EndInit();
			this.Right_Axis_BarTabPage.ResumeLayout(false);
			this.Right_Axis_BarTabPage.PerformLayout();
			((ISupportInitialize)(this.Right_Axis_Bar_DataGridView)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
