/*
 * Keeps a legend list of plotted series in a DataGridView, one row per group-and-file ID, with a
 * thumbnail image and hidden columns holding colour, dash style, line width, marker size and
 * line/marker flags. Callers add and remove rows with AddList, DelList and DelGroupList, and read
 * a row's style back with GetLegend. Clicking a row's setting button opens an in-place panel
 * through SwitchSettingForm(0); OK validates, writes the edits into the row and raises
 * LegendStyleChanged, while Cancel just closes the panel. Default colours come from
 * GetDefaultColor, which first hands out colours queued by SetColorList and then picks by the
 * group's two-letter prefix. The ID's first two characters also decide the row type: "RB" rows get
 * no line settings.
 */
#region Using Directives

using System;
using System.Drawing.Drawing2D;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using MiteTro.HYSSOP.CoreImpl.HSTools.Msg;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.Properties;

#endregion

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>
	/// スタイル設定コントロールクラス
	/// </summary>
	[Serializable]
	public class HySEvLegendList : UserControl

	{

		#region Define Constant Variables
		//***********************
		//* Control Constant
		//***********************
		private const string DRAW_LINE = "L";
		private const string DRAW_POINT = "P";

		#endregion

		#region Private Members
		
		//***********************
		//* Control Variables
		//***********************
		/// <summary>default colours of the left axis lines, one a row</summary>
		private static readonly Color[] LEFT_AXIS_COLORS = { Color.DeepSkyBlue, Color.Blue, Color.Purple, Color.Orange, Color.Brown, Color.Magenta, Color.Navy, Color.Olive };
		/// <summary>
		/// Queued by SetColorList and handed out in order by GetDefaultColor; null until
		/// SetColorList is called.
		/// </summary>
		private System.Drawing.Color[] m_COLORLIST;	 // スタイル設定後の色を保管する
		/// <summary>
		/// Index of the next colour GetDefaultColor will take from m_COLORLIST; reset to 0 by
		/// SetColorList.
		/// </summary>
		private int m_iGetCntNum;					 // スタイル設定後の線色を取得するときのカウンター
		/// <summary>
		/// When true, GetDefaultColor skips m_COLORLIST and falls back to the prefix-based colours.
		/// </summary>
		private bool m_bClick;						// スタイル設定後の線色を保管したかどうかの判定（Off：保管しない、On：保管する）

		#endregion
		
		#region Designer generated code
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.DataGridView dgvList;
		private System.Windows.Forms.Panel pnlSetting;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblCaptionColor;
		private System.Windows.Forms.Label lblColor;
		private System.Windows.Forms.Button btnColor;
		private System.Windows.Forms.ComboBox cboLineStyle;
		private System.Windows.Forms.GroupBox grpLine;
		private System.Windows.Forms.Label lblCaptionSize;
		private System.Windows.Forms.Label lblCaptionLine;
		private System.Windows.Forms.CheckBox chkMarker;
		private System.Windows.Forms.CheckBox chkLine;
		private System.Windows.Forms.ComboBox cboLineSize;
		private System.Windows.Forms.NumericUpDown numMarkSize;
		private System.Windows.Forms.Label lblCaptionMark;

		#endregion

		#region Public Members

		/// <summary>
		/// Write-only; it only sets m_bClick, which GetDefaultColor reads.
		/// </summary>
		public bool ClickEvent
		{
			set
			{
				this.m_bClick = value;
			}
		}
		
		//***********************
		//* Event Handler
		//***********************
		public event EventHandler LegendStyleChanged; // スタイル変更時に発生する

		#endregion

		#region Constructor

		/// <summary>
		/// コンストラクタ（引数なし）
		/// </summary>
		public HySEvLegendList()

		{

			// InitializeComponent must run first because it creates dgvList and the combo boxes
			// used below.
			InitializeComponent();

			//***********************
			//* Initialize Setting Panel
			//***********************
			InitList();
			// These strings must match the names GetDashStyle accepts and the values kept in the
			// "Line" column, because SwitchSettingForm selects the item by that string.
			cboLineStyle.Items.Add("Solid");
			cboLineStyle.Items.Add("Dot");
			cboLineStyle.Items.Add("Dash");
			cboLineStyle.Items.Add("DashDot");
			cboLineStyle.SelectedIndex = 0;

			// Items are boxed floats; cboLineSize_DrawItem casts them back to float, and
			// SwitchSettingForm selects by float equality, so a stored LineSize must be one of
			// these four values to be shown.
			cboLineSize.Items.Add(1.5f);
			cboLineSize.Items.Add(2.0f);
			cboLineSize.Items.Add(3.0f);
			cboLineSize.Items.Add(4.0f);
			cboLineSize.SelectedIndex = 0;

			// Hidden until a row's setting button is clicked.
			pnlSetting.Visible = false;
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// 一覧の列を初期化する
		/// </summary>
		private void InitList()
		{
			dgvList.RowHeadersVisible = false;
			dgvList.ColumnHeadersVisible = false;
			dgvList.AllowUserToResizeColumns = false;
			dgvList.AllowUserToResizeRows = false;
			dgvList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgvList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

			//***********************
			//* 凡例イメージ列
			//***********************
			DataGridViewImageColumn colImage = new DataGridViewImageColumn();
			colImage.Name = "LegendImage";
			colImage.ReadOnly = true;
			// SetLegendImage makes new thumbnails 2 px narrower than this width, 38 by 18.
			colImage.Width = 40;
			dgvList.Columns.Add(colImage);

			//***********************
			//* グループ列
			//***********************
			DataGridViewTextBoxColumn colGroup = new DataGridViewTextBoxColumn();
			colGroup.Name = "Group";
			colGroup.HeaderText = HysDotNetViewerResources.GRAPH_LIST_COL_GROUP;
			colGroup.Width = 45;
			colGroup.ReadOnly = true;
			colGroup.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dgvList.Columns.Add(colGroup);

			//***********************
			//* ファイル名列
			//***********************
			DataGridViewTextBoxColumn colFileName = new DataGridViewTextBoxColumn();
			colFileName.Name = "FileName";
			colFileName.HeaderText = HysDotNetViewerResources.GRAPH_LIST_COL_FILENAME;
			colFileName.Width = 64;
			colFileName.ReadOnly = true;
			colFileName.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dgvList.Columns.Add(colFileName);

			//***********************
			//* 設定ボタン列
			//***********************
			DataGridViewButtonColumn colSetting = new DataGridViewButtonColumn();
			colSetting.Name = "LegendSet";
			colSetting.HeaderText = HysDotNetViewerResources.GRAPH_LIST_COL_SETTING;
			colSetting.Text = HysDotNetViewerResources.GRAPH_LIST_COL_SETTING_TOOLTIP;
			colSetting.Width = 20;
			colSetting.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// Every row's button shows the same column text.
			colSetting.UseColumnTextForButtonValue = true;
			dgvList.Columns.Add(colSetting);

			//***********************
			//* 非表示のデータ列
			//***********************
			string[] hiddenColumns = new string[] { "Color", "Line", "LineSize", "MarkSize", "DrawLineMark", "ID" };
			foreach (string sColumnName in hiddenColumns)
			{
				DataGridViewTextBoxColumn colHidden = new DataGridViewTextBoxColumn();
				colHidden.Name = sColumnName;
				colHidden.HeaderText = sColumnName;
				colHidden.Visible = false;
				dgvList.Columns.Add(colHidden);
			}
		}

		/// <summary>
		/// 一覧のセルクリック時の処理（設定ボタンで設定パネルを表示する）
		/// </summary>
		private void dgvList_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks arrive with index -1 and are ignored.
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}

			DataGridView grid = (DataGridView)sender;
			if (grid.Columns[e.ColumnIndex].Name == "LegendSet")
			{
				// The row index is passed to SwitchSettingForm through the panel's Tag, which it
				// casts back to int.
				pnlSetting.Tag = e.RowIndex;
				this.SwitchSettingForm(0);
			}
		}

		private void cboLineSize_DrawItem(object sender, DrawItemEventArgs e)
		{
			// サイズのテスト
			ComboBox combo = (ComboBox)sender;
			// Index is -1 when the combo has no item to draw, and then only the focus rectangle is
			// drawn.
			int line = e.Index;

			if (line >= 0)
			{
				Graphics g = e.Graphics;
				g.FillRectangle(Brushes.White, e.Bounds.X, e.Bounds.Y, e.Bounds.Size.Width, combo.ItemHeight);
				float width = (float)combo.Items[line];
				using (SolidBrush brushMain = new SolidBrush(Color.Black))
				{
					using (Pen pen = new Pen(brushMain, width))
					{
						// A black line whose pen width is the item's value, drawn 6 px below the
						// item's top, previews each width.
						g.DrawLine(pen, e.Bounds.X +3, e.Bounds.Y + 6, e.Bounds.X + combo.Width - 8, e.Bounds.Y + 6);
					} //using
				} //using
			}

			e.DrawFocusRectangle();
		}

		private void cboLineStyle_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBox combo = (ComboBox)sender;
			int line = e.Index;

			if (line >= 0)
			{
				Graphics g = e.Graphics;
				g.FillRectangle(Brushes.White, e.Bounds.X, e.Bounds.Y, e.Bounds.Size.Width, combo.ItemHeight);
				string sLineType = combo.Items[line].ToString();
				// Previews each dash style in the colour currently shown on lblColor, so a colour
				// change is reflected here.
				using (SolidBrush brushMain = new SolidBrush(this.lblColor.BackColor))
				{
					using (Pen penMain = new Pen(brushMain, 4))
					{
						penMain.DashStyle = GetDashStyle(sLineType);
						g.DrawLine(penMain, e.Bounds.X + 3, e.Bounds.Y + 6, e.Bounds.X + combo.Width - 8, e.Bounds.Y + 6);
					} //using
				} // using
			}

			e.DrawFocusRectangle();

		}

		/// <summary>
		/// 色選択ボタンの処理
		/// </summary>
		private void btnColor_Click(object sender, EventArgs e)
		{
			ColorDialog cd = new ColorDialog();
			if (cd.ShowDialog() == DialogResult.OK)
			{
				this.lblColor.BackColor = cd.Color;
				// Repaints the style items in the newly chosen colour.
				this.cboLineStyle.Refresh();
			}
		}

		/// <summary>
		/// キャンセルボタンの処理
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.SwitchSettingForm(-1);
		}

		/// <summary>
		/// OKボタンの処理
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// False means validation failed; the panel stays open and no event is raised.
			if (this.SwitchSettingForm(1) == false)
			{
				return;
			}

			// Raised only after SwitchSettingForm has written the edited values into the row.
			this.LegendStyleChanged(this, new EventArgs());
		}

		/// <summary>
		/// スタイル設定コントロールの表示/非表示を制御する
		/// <param name="iMode">表示モード（-1：設定を破棄してパネルを閉じる、0：設定パネルを表示、1：設定を保管してパネルを閉じる）</param>
		/// </summary>
		private bool SwitchSettingForm(int iMode)

		{
			// Tag is set by dgvList_CellClick before the panel can be shown, and OK and Cancel are
			// reachable only while it is visible.
			int iSelectedRow = (int)pnlSetting.Tag;
			// Defaults shown for "RB" rows and kept for them on save.
			string sLine = "Solid";
			float fLineSize = 1.5f;
			float fMarkSize = 4.0f;
			string sLineMark = "";

			if (iMode == 0)
			{
				//************************
				//* データを表示
				//************************
				this.lblColor.BackColor = (Color)this.dgvList["Color", iSelectedRow].Value;
				// Rows whose ID starts with "RB" get the line group disabled; sLineMark stays
				// empty, so both check boxes show unchecked.
				if ("RB".Equals(this.dgvList["ID", iSelectedRow].Value.ToString().Substring(0, 2)))
				{
					grpLine.Enabled = false;
				}
				else
				{
					grpLine.Enabled = true;
					sLine = this.dgvList["Line", iSelectedRow].Value.ToString();
					fLineSize = (float)this.dgvList["LineSize", iSelectedRow].Value;
					fMarkSize = (float)this.dgvList["MarkSize", iSelectedRow].Value;
					sLineMark = this.dgvList["DrawLineMark", iSelectedRow].Value.ToString();
				}

				cboLineStyle.SelectedItem = sLine;
				cboLineSize.SelectedItem = fLineSize;
				// numMarkSize accepts 1 to 8, so a stored marker size outside that range cannot be
				// assigned here.
				this.numMarkSize.Value = (decimal)fMarkSize;

				this.chkLine.Checked = sLineMark.Contains("L");
				this.chkMarker.Checked = sLineMark.Contains("P");
			}
			else if (iMode == 1)
			{
				//************************
				//* データを保管
				//************************
				if (grpLine.Enabled)
				{
					sLine = cboLineStyle.SelectedItem.ToString();
					fLineSize = (float)cboLineSize.SelectedItem;
					fMarkSize = (float)this.numMarkSize.Value;
					
					if (chkLine.Checked)
					{
						sLineMark += DRAW_LINE;
					}
					if (chkMarker.Checked)
					{
						sLineMark += DRAW_POINT;
					}
					// At least one of line or marker must be chosen; otherwise a warning is shown
					// and nothing is saved.
					if (sLineMark.Length == 0)
					{
						System.Windows.Forms.MessageBox.Show(HysMessage.GetString("HYS_MSG_WARNING_LINEGRAPH_LINE_SELECT"),
							HysMessage.GetString("HYS_MSG_TITLE_LINEGRAPH_INPUT"),
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
						return false;
					}
				}
				else
				{
					// "RB" rows always save as line-only, with the default dash style, width and
					// marker size.
					sLineMark = DRAW_LINE;
				}

				// Redraws the thumbnail and writes all style values back into the row.
				this.SetLegendImage(iSelectedRow, lblColor.BackColor, sLine, fLineSize, fMarkSize, sLineMark);

			}

			// Only mode 0 shows the panel; -1 and 1 hide it. The grid is disabled while the panel
			// is open, so the row in Tag cannot change underneath it.
			pnlSetting.Visible = (iMode == 0);
			dgvList.Enabled = !(pnlSetting.Visible);
			
			return true;

		}


		/// <summary>
		/// ビットマップ上へのスタイル情報の作成
		/// <param name="bmp">描画先のビットマップ</param>
		/// <param name="lineColor">線色</param>
		/// <param name="lineStyle">ラインスタイル</param>
		/// <param name="iStartX">線の開始X位置</param>
		/// <param name="drawLine">線を描くか（false：マーカーを描く）</param>
		/// </summary>
		private void CreateImage(Bitmap bmp, System.Drawing.Color lineColor, string lineStyle, int iStartX, bool drawLine)
		{
			Graphics graph = null;
			try
			{
				// 4 is the pen width for a line and 10 is the marker diameter; the row's own width
				// and marker size are not used here.
				float fDrawSize = drawLine ? 4 : 10;
				graph = Graphics.FromImage(bmp);
				graph.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Width, bmp.Height));
				// Centres the shape vertically. For an 18 px bitmap: line fY = (18-4)/2+1 = 8,
				// marker fY = (18-10)/2+1 = 5.
				float fY = (bmp.Height - fDrawSize) / 2f + 1;
				//***********************
				//* Draw
				//***********************
				using (SolidBrush hBrush = new SolidBrush(lineColor))
				{
					if (drawLine)
					{
						using (Pen pen = new Pen(hBrush, fDrawSize))
						{
							pen.DashStyle = GetDashStyle(lineStyle);
							// The line is inset iStartX from both ends; with width 38 and inset 3
							// it runs from 3 to 35.
							graph.DrawLine(pen, iStartX, fY, (bmp.Width - iStartX), fY);
						} //using
					}//if
					else
					{
						// bmp.Width / 2 is integer division: for width 38, fX = 19 - 5 = 14.
						float fX = bmp.Width / 2 - fDrawSize / 2;
						graph.FillEllipse(hBrush, fX, fY, fDrawSize, fDrawSize);
					} //else
				}//using
			}

			catch (Exception)
			{
				// Any drawing error returns without rethrowing; finally still disposes the
				// Graphics.
				return;
			} //catch

			finally
			{
				if (null != graph)
				{
					graph.Dispose();
					graph = null;
				}//if
			}//finally
		}

		/// <summary>
		/// DataGridView上へのスタイル情報の作成
		/// <param name="iRow">DataGridViewの行番号</param>
		/// <param name="lineColor">線色</param>
		/// <param name="lineStyle">ラインスタイル</param>
		/// <param name="lineSize">線の幅</param>
		/// <param name="markSize">マーカーのサイズ</param>
		/// <param name="lineMark">線/マーカーの描画指定</param>
		/// </summary>
		private void SetLegendImage(int iRow, System.Drawing.Color lineColor, string lineStyle, float lineSize, float markSize, string lineMark)
		{
			Bitmap bmp = null;
			// An existing thumbnail is reused and drawn over; otherwise a new bitmap is sized from
			// the image column.
			if (null != (Bitmap)dgvList["LegendImage", iRow].Value)
			{
				bmp = (Bitmap)dgvList["LegendImage", iRow].Value;
			}
			else
			{
				bmp = new Bitmap(dgvList.Columns["LegendImage"].Width - 2, 18);
			}
			// The thumbnail shows a line whenever "L" is present, so "LP" draws a line and only
			// "P" draws a marker.
			this.CreateImage(bmp, lineColor, lineStyle, 3, lineMark.Contains("L"));

			dgvList["LegendImage", iRow].Value = bmp;

			dgvList["Color", iRow].Value = lineColor;
			dgvList["Line", iRow].Value = lineStyle;
			dgvList["LineSize", iRow].Value = lineSize;
			dgvList["MarkSize", iRow].Value = markSize;
			dgvList["DrawLineMark", iRow].Value = lineMark;
		}

		/// <summary>
		/// 線の色
		/// <param name="sGroup">Colorコード</param>
		/// </summary>
		private System.Drawing.Color GetDefaultColor(string sGroup)
		{
			// Queued colours are used while m_bClick is false and unused ones remain; each call
			// consumes one. With three queued colours, the first three calls return them in order
			// and the fourth falls through to the prefix rules.
			if (null != m_COLORLIST && !m_bClick && m_COLORLIST.Length > this.m_iGetCntNum)
			{
				//----------------
				// スタイル設定無しのPVデータ
				//----------------
				this.m_iGetCntNum++;
				return m_COLORLIST[m_iGetCntNum-1];
			}

			// Substring(0, 2) needs a group of at least two characters.
			if (sGroup.Substring(0, 2) == "LA")
			{
				//----------------
				// EV Table
				//----------------
				// each left axis line its own colour, by its row in the list
				return LEFT_AXIS_COLORS[Math.Max(0, dgvList.RowCount - 1) % LEFT_AXIS_COLORS.Length];
			}
			else if (sGroup.Substring(0, 2) == "RL")
			{
				//----------------
				// ReportLine
				//----------------
				return Color.Green;
			}
			else if (sGroup.Substring(0, 2) == "RB")
			{
				//----------------
				// ReportBar
				//----------------
				return Color.Red;
			}
			// Any other prefix gets black.
			return Color.Black;
		}

		/// <summary>
		/// ListにThe Row IDを作成する
		/// <param name="sGroup">グループ名</param>
		/// <param name="sFileName">ファイル名</param>
		/// </summary>
		private string CreateID(string sGroup, string sFileName)
		{
			// Plain concatenation, so ("LA1", "x") and ("LA", "1x") give the same ID.
			return sGroup + sFileName;
		}

		// リストのデータを表す
		private int SearchRow(string sGroup, string sFileName)
		{
			// Linear scan that returns the first matching row, or -1 when none matches.
			string sID = CreateID(sGroup, sFileName);
			for (int i = 0; i < dgvList.RowCount; i++)
			{
				if (dgvList["ID", i].Value.ToString() == sID)
				{
					return i;
				}
			}
			return -1;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// 線の形をLine Dash Styleに名前をつける機能
		/// <param name="lineStyle">ラインスタイル</param>
		/// </summary>
		public DashStyle GetDashStyle(string lineStyle)

		{
			// An unrecognised name gives Solid.
			DashStyle dashStyle = DashStyle.Solid;
			if (lineStyle == "Solid")
			{
				dashStyle = DashStyle.Solid;
			}
			else if (lineStyle == "Dot")
			{
				dashStyle = DashStyle.Dot;
			}
			else if (lineStyle == "Dash")
			{
				dashStyle = DashStyle.Dash;
			}
			else if (lineStyle == "DashDot")
			{
				dashStyle = DashStyle.DashDot;
			}
			return dashStyle;
		}

		/// <summary>
		/// グループ名の削除
		/// <param name="sGroup">グループ名</param>
		/// </summary>
		public void DelGroupList(string sGroup)
		{
			// With an empty file name, the ID is just the group, so every row whose ID begins with
			// it is removed.
			string sID= CreateID(sGroup, "");

			// Iterating backwards keeps the indices of rows not yet visited valid after each
			// RemoveAt.
			for (int i = dgvList.RowCount-1; i >= 0; i--)
			{
				if(dgvList["ID", i].Value.ToString().StartsWith(sID))
				{
					dgvList.Rows.RemoveAt(i);
				}
			}

			return;
		}

		/// <summary>
		/// ファイル名の削除
		/// <param name="sGroup">グループ名</param>
		/// <param name="sFileName">ファイル名</param>
		/// </summary>
		public void DelList(string sGroup, string sFileName)

		{
			
			int iRow = SearchRow(sGroup, sFileName);

			// A missing row is silently ignored.
			if (0 <= iRow)
			{
				dgvList.Rows.RemoveAt(iRow);
			}

			return;
		}

		/// <summary>
		/// グラフにファイル名を追加し、描かれている線の状態をする
		/// <param name="sGroup">グループ名</param>
		/// <param name="sFileName">ファイル名</param>
		/// <param name="sDataName">データ名</param>
		/// </summary>
		public void AddList(string sGroup, string sFileName, string sDataName)
		{
			int iRow = SearchRow(sGroup, sFileName);

			// An already listed group/file pair is left as is, keeping any style the user set.
			if (0 > iRow)
			{
				dgvList.Rows.Add();
				iRow = dgvList.RowCount - 1;
				dgvList["ID", iRow].Value = CreateID(sGroup, sFileName);
				dgvList["Group", iRow].Value = sDataName;
				// Only the file name is shown; the full path stays in the ID.
				dgvList["FileName", iRow].Value = Path.GetFileName(sFileName);

				//**********************
				//* データのタイプによって、ラインの色
				//**********************
				if (sGroup[0] == 'L')
				{
					dgvList["Group", iRow].Style.BackColor = Color.MistyRose;
				}
				else if (sGroup[0] == 'R' && sGroup[1] == 'L')
				{
					dgvList["Group", iRow].Style.BackColor = Color.LightYellow;
				}
				else if (sGroup[0] == 'R' && sGroup[1] == 'B')
				{
					dgvList["Group", iRow].Style.BackColor = Color.AliceBlue;
				}

				// New rows start with the default colour, Solid, width 1.5, marker 4 and both line
				// and markers.
				this.SetLegendImage(iRow, this.GetDefaultColor(sGroup), "Solid", 1.5f, 4f, "LP");

			}
			return;
		}

		/// <summary>
		/// 状態の線色を返す
		/// <param name="sGroup">グループ名</param>
		/// <param name="sFileName">ファイル名</param>
		/// <param name="sLineType">線タイプ</param>
		/// <param name="fLineSize">線の幅</param>
		/// <param name="fMarkSize">マーカーのサイズ</param>
		/// <param name="bDrawLine">線を描くか</param>
		/// <param name="bDrawPoint">マーカーを描くか</param>
		/// </summary>
		public System.Drawing.Color GetLegend(string sGroup, string sFileName, out string sLineType,
			out float fLineSize, out float fMarkSize, out bool bDrawLine, out bool bDrawPoint)

		{
			//***********************
			//* グループの色を設定します。
			//***********************
			System.Drawing.Color ret = this.GetDefaultColor(sGroup);

			// Values returned when no row matches: both draw flags false, and the colour from
			// GetDefaultColor.
			sLineType="Solid";
			fLineSize = 1.5f;
			fMarkSize = 4.0f;
			bDrawLine = false;
			bDrawPoint = false;
			
			//***********************
			//* このコントロールで設定したラインの色を取得します。
			//***********************

			int iRow = SearchRow(sGroup, sFileName);
			if (0 <= iRow)
			{
				ret = (System.Drawing.Color)dgvList["Color", iRow].Value;
				sLineType = dgvList["Line", iRow].Value.ToString();
				fLineSize = (float)dgvList["LineSize", iRow].Value;
				fMarkSize = (float)dgvList["MarkSize", iRow].Value;
				string sDrawLineMarker = dgvList["DrawLineMark", iRow].Value.ToString();
				bDrawLine =sDrawLineMarker.Contains(DRAW_LINE);
				bDrawPoint = sDrawLineMarker.Contains(DRAW_POINT);
			}

			return ret;
		}

		/// <summary>
		///  線の色を返す
		/// <param name="sGroup">グループ名</param>
		/// <param name="sFileName">ファイル名</param>
		/// </summary>
		public System.Drawing.Color GetLegend(string sGroup, string sFileName)
		{

			string sLineType;
			float fLineSize;

			float fMarkSize;
			bool bDrawLine;
			bool bDrawPoint;

			// The style outputs are discarded; only the colour is returned.
			return GetLegend(sGroup, sFileName, out sLineType, out fLineSize, out fMarkSize, out bDrawLine, out bDrawPoint);

		}

		/// <summary>
		/// 描かれているラインの色を返す
		/// <param name="ColorList">線色リスト</param>
		/// </summary>
		public void GetColorList(System.Drawing.Color[] ColorList)
		{
			// ColorList must have at least as many entries as the grid has rows.
			for (int i = 0; i < dgvList.Rows.Count; i++)
			{
				ColorList[i] = (System.Drawing.Color)dgvList["Color", i].Value;
			}
		}

		/// <summary>
		/// 描かれているラインのIDを返す
		/// <param name="IDList">線IDリスト</param>
		/// </summary>
		public void GetIDList(string[] IDList)
		{
			for (int i = 0; i < dgvList.Rows.Count; i++)
			{
				// Only the two-character type prefix of each ID is returned; IDList must be at
				// least as long as the row count.
				IDList[i] = dgvList["ID", i].Value.ToString().Substring(0, 2);
			}
		}

		/// <summary>
		/// 線の色を一時保管する
		/// <param name="ColorList">線色リスト</param>
		/// </summary>
		public void SetColorList(System.Drawing.Color[] ColorList)
		{
			// The counter is reset here, so stored colors are handed out from the start of the
			// new list.
			m_COLORLIST = ColorList;
			// Restarts the counter so colours are handed out from the start of the new list.
			m_iGetCntNum = 0;
		}

		#endregion
		
		#region Windows フォーム デザイナ ジェネレータは以下のコードを検出しました

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only when called with disposing true.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HySEvLegendList));
            this.dgvList = new System.Windows.Forms.DataGridView();
            this.pnlSetting = new System.Windows.Forms.Panel();
            this.grpLine = new System.Windows.Forms.GroupBox();
            this.numMarkSize = new System.Windows.Forms.NumericUpDown();
            this.lblCaptionMark = new System.Windows.Forms.Label();
            this.cboLineSize = new System.Windows.Forms.ComboBox();
            this.chkMarker = new System.Windows.Forms.CheckBox();
            this.lblCaptionSize = new System.Windows.Forms.Label();
            this.chkLine = new System.Windows.Forms.CheckBox();
            this.lblCaptionLine = new System.Windows.Forms.Label();
            this.cboLineStyle = new System.Windows.Forms.ComboBox();
            this.btnColor = new System.Windows.Forms.Button();
            this.lblColor = new System.Windows.Forms.Label();
            this.lblCaptionColor = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).BeginInit();
            this.pnlSetting.SuspendLayout();
            this.grpLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkSize)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvList
            // 
            this.dgvList.AccessibleDescription = null;
            this.dgvList.AccessibleName = null;
            this.dgvList.AllowUserToAddRows = false;
            this.dgvList.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dgvList, "dgvList");
            this.dgvList.BackgroundImage = null;
            this.dgvList.Font = null;
            this.dgvList.Name = "dgvList";
            this.dgvList.ReadOnly = true;
            this.dgvList.RowTemplate.Height = 21;
            this.dgvList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvList_CellClick);
            // 
            // pnlSetting
            // 
            this.pnlSetting.AccessibleDescription = null;
            this.pnlSetting.AccessibleName = null;
            resources.ApplyResources(this.pnlSetting, "pnlSetting");
            this.pnlSetting.BackColor = System.Drawing.Color.White;
            this.pnlSetting.BackgroundImage = null;
            this.pnlSetting.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlSetting.Controls.Add(this.grpLine);
            this.pnlSetting.Controls.Add(this.btnColor);
            this.pnlSetting.Controls.Add(this.lblColor);
            this.pnlSetting.Controls.Add(this.lblCaptionColor);
            this.pnlSetting.Controls.Add(this.btnCancel);
            this.pnlSetting.Controls.Add(this.btnOK);
            this.pnlSetting.Font = null;
            this.pnlSetting.Name = "pnlSetting";
            // 
            // grpLine
            // 
            this.grpLine.AccessibleDescription = null;
            this.grpLine.AccessibleName = null;
            resources.ApplyResources(this.grpLine, "grpLine");
            this.grpLine.BackgroundImage = null;
            this.grpLine.Controls.Add(this.numMarkSize);
            this.grpLine.Controls.Add(this.lblCaptionMark);
            this.grpLine.Controls.Add(this.cboLineSize);
            this.grpLine.Controls.Add(this.chkMarker);
            this.grpLine.Controls.Add(this.lblCaptionSize);

            this.grpLine.Controls.Add(this.chkLine);
            this.grpLine.Controls.Add(this.lblCaptionLine);
            this.grpLine.Controls.Add(this.cboLineStyle);
            this.grpLine.Font = null;
            this.grpLine.Name = "grpLine";
            this.grpLine.TabStop = false;
            // 
            // numMarkSize
            // 
            this.numMarkSize.AccessibleDescription = null;
            this.numMarkSize.AccessibleName = null;
            resources.ApplyResources(this.numMarkSize, "numMarkSize");
            this.numMarkSize.Font = null;
            this.numMarkSize.Maximum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.numMarkSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMarkSize.Name = "numMarkSize";
            this.numMarkSize.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblCaptionMark
            // 
            this.lblCaptionMark.AccessibleDescription = null;
            this.lblCaptionMark.AccessibleName = null;
            resources.ApplyResources(this.lblCaptionMark, "lblCaptionMark");
            this.lblCaptionMark.Font = null;
            this.lblCaptionMark.Name = "lblCaptionMark";
            // 
            // cboLineSize
            // 
            this.cboLineSize.AccessibleDescription = null;
            this.cboLineSize.AccessibleName = null;
            resources.ApplyResources(this.cboLineSize, "cboLineSize");
            this.cboLineSize.BackgroundImage = null;
            this.cboLineSize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLineSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineSize.Font = null;
            this.cboLineSize.FormattingEnabled = true;
            this.cboLineSize.Name = "cboLineSize";
            this.cboLineSize.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboLineSize_DrawItem);
            // 
            // chkMarker
            // 
            this.chkMarker.AccessibleDescription = null;
            this.chkMarker.AccessibleName = null;
            resources.ApplyResources(this.chkMarker, "chkMarker");
            this.chkMarker.BackgroundImage = null;
            this.chkMarker.Font = null;
            this.chkMarker.Name = "chkMarker";
            this.chkMarker.UseVisualStyleBackColor = true;
            // 
            // lblCaptionSize
            // 
            this.lblCaptionSize.AccessibleDescription = null;
            this.lblCaptionSize.AccessibleName = null;
            resources.ApplyResources(this.lblCaptionSize, "lblCaptionSize");
            this.lblCaptionSize.Font = null;
            this.lblCaptionSize.Name = "lblCaptionSize";
            // 
            // chkLine
            // 
            this.chkLine.AccessibleDescription = null;
            this.chkLine.AccessibleName = null;
            resources.ApplyResources(this.chkLine, "chkLine");
            this.chkLine.BackgroundImage = null;
            this.chkLine.Font = null;
            this.chkLine.Name = "chkLine";
            this.chkLine.UseVisualStyleBackColor = true;
            // 
            // lblCaptionLine
            // 
            this.lblCaptionLine.AccessibleDescription = null;
            this.lblCaptionLine.AccessibleName = null;
            resources.ApplyResources(this.lblCaptionLine, "lblCaptionLine");
            this.lblCaptionLine.Font = null;
            this.lblCaptionLine.Name = "lblCaptionLine";
            // 
            // cboLineStyle
            // 
            this.cboLineStyle.AccessibleDescription = null;
            this.cboLineStyle.AccessibleName = null;
            resources.ApplyResources(this.cboLineStyle, "cboLineStyle");
            this.cboLineStyle.BackgroundImage = null;
            this.cboLineStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cboLineStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLineStyle.Font = null;
            this.cboLineStyle.FormattingEnabled = true;
            this.cboLineStyle.Name = "cboLineStyle";
            this.cboLineStyle.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cboLineStyle_DrawItem);
            // 
            // btnColor
            // 
            this.btnColor.AccessibleDescription = null;
            this.btnColor.AccessibleName = null;
            resources.ApplyResources(this.btnColor, "btnColor");
            this.btnColor.BackgroundImage = null;
            this.btnColor.Font = null;
            this.btnColor.Name = "btnColor";
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblColor
            // 
            this.lblColor.AccessibleDescription = null;
            this.lblColor.AccessibleName = null;
            resources.ApplyResources(this.lblColor, "lblColor");
            this.lblColor.BackColor = System.Drawing.Color.Black;
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Font = null;
            this.lblColor.Name = "lblColor";
            // 
            // lblCaptionColor
            // 
            this.lblCaptionColor.AccessibleDescription = null;
            this.lblCaptionColor.AccessibleName = null;
            resources.ApplyResources(this.lblCaptionColor, "lblCaptionColor");
            this.lblCaptionColor.Font = null;
            this.lblCaptionColor.Name = "lblCaptionColor";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = null;
            this.btnCancel.AccessibleName = null;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackgroundImage = null;
            this.btnCancel.Font = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = null;
            this.btnOK.AccessibleName = null;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackgroundImage = null;
            this.btnOK.Font = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // HySEvLegendList
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.pnlSetting);
            this.Controls.Add(this.dgvList);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "HySEvLegendList";
            ((System.ComponentModel.ISupportInitialize)(this.dgvList)).EndInit();
            this.pnlSetting.ResumeLayout(false);
            this.pnlSetting.PerformLayout();
            this.grpLine.ResumeLayout(false);
            this.grpLine.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMarkSize)).EndInit();
            this.ResumeLayout(false);

		}
		
		#endregion

	}

}
