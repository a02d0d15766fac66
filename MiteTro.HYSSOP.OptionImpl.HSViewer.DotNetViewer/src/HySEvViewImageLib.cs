/*
 * Draws a line or bar chart into an in-memory bitmap, mapping data values to pixels inside margins
 * (70 left, 40 top, 40 right, 50 bottom by default). Callers set the size, axis ranges and options
 * through the properties, then call InitializeGraph, which creates the bitmap and Graphics once
 * and has InitializeSeparate turn the ranges into pixels per unit and tick counts.
 * DrawGraphBackGround uses those values for guide lines, y-axis labels and the frame.
 * PlotGraphValue runs once per data point and carries the previous point through its ref argument
 * and the m_PrevX and m_PrevY fields, so line segments join successive calls.
 */
using System;
using System.Drawing;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>画像処理のクラス</summary>
	public class HySEvViewImageLib
	{
		/// <summary>安全色</summary>
		private int[] m_safeColor = new int[] {0x000000, 0x333333, 0x666666, 0x999999, 0xcccccc, 0xffffff};

		/// <summary>フォント</summary>
		public System.Drawing.Font m_font1 = new System.Drawing.Font(Properties.HysDotNetViewerResources.FONT_NAME, Properties.HysDotNetViewerResources.FONT_SIZE);

		/// <summary>上側スペース</summary>
		public float m_sep_top = 40f;

		/// <summary>左側の長さ</summary>
		public float m_sep_left = 70f;

		/// <summary>下側の長さ</summary>
		public float m_sep_bottom = 50f;

		/// <summary>右側の長さ</summary>
		public float m_sep_right = 40f;

		/// <summary>横方向の文字のスペース</summary>
		public float m_sep_string_x = 4f;

		/// <summary>縦方向の文字のスペース</summary>
		public float m_sep_string_y = 4f;

		/// <summary>Graphicsの宣言</summary>
		public System.Drawing.Graphics m_g;

		/// <summary>Bitmapの宣言</summary>
		public System.Drawing.Bitmap m_bm;

		/// <summary>枠線のペン</summary>
		public System.Drawing.Pen m_pen1 = new System.Drawing.Pen(System.Drawing.Color.Black, 0.5f);

		/// <summary>ガイド線のペン</summary>
		public System.Drawing.Pen m_pen2 = new System.Drawing.Pen(System.Drawing.Color.LightGray, 0.5f);

		/// <summary>打点の大きさ</summary>
		public float m_size_Legend = 8f;

		/// <summary>Image画像の種類</summary>
		private enumGraphKind m_GraphKind = enumGraphKind.IsTime;

		/// <summary>画像の横</summary>
		private float m_Width = 800f;

		/// <summary>画像の縦</summary>
		public float m_Height = 600f;

		/// <summary>出力画像のファイル名</summary>
		private string m_OutImageFileName = "";

		/// <summary>無効値</summary>
		private float m_InvalidValue = 9999.9f;

		/// <summary>縦方向の最大値</summary>
		private float m_max_y_val = 60.0f;

		/// <summary>縦方向の最小値</summary>
		public float m_min_y_val = -10.0f;

		/// <summary>縦方向のスパン</summary>
		private float m_sep_y_val = 10.0f;

		/// <summary>打点単位の縦方向のピクセル数値</summary>
		public float m_sep_y_graph;

		/// <summary>縦方向の目盛の数</summary>
		protected int m_num_y_graph;

		/// <summary>打点単位の横方向のピクセル数値</summary>
		protected float m_sep_x_graph;

		/// <summary>横方向の目盛の数</summary>
		protected int m_num_x_graph;

		/// <summary>横方向の最大値</summary>
		private float m_max_x_val = 0f;
		/// <summary>横方向の最小値</summary>
		private float m_min_x_val = 0f;
		/// <summary>横方向のスパン</summary>
		public float m_sep_x_val = 0f;

		/// <summary>横軸の種類</summary>
		private enumXKind m_x_kind;

		/// <summary>凡例の表示/非表示</summary>
		private enumHasLegend m_HasLegend = enumHasLegend.HasTrue;

		/// <summary>逆順かどうか</summary>
		private bool m_YReverse = false;

		/// <summary>横軸にスケール目盛表示</summary>
		private bool m_has_measure_x = true;

		/// <summary>縦軸にスケール表示</summary>
		private bool m_has_measure_y = true;

		/// <summary>横軸に横線表示</summary>
		private bool m_has_line_y = true;

		/// <summary>スケールの形式を決める</summary>
		private bool m_measure_x_kind = false;

		/// <summary>スケールの形式を決める</summary>
		private bool m_measure_y_kind = false;

		/// <summary>横軸のスケール目盛りのフォーマット</summary>
		private string m_measure_x_format = "0";

		/// <summary>縦軸のスケール目盛りのフォーマット</summary>
		private string m_measure_y_format = "0";

		/// <summary>前回のx座標</summary>
		protected float m_PrevX = HySEvViewDefine.g_InvalidValue2;
		/// <summary>前回のy座標</summary>
		protected float m_PrevY = HySEvViewDefine.g_InvalidValue2;

		// ****************************************************************************
		// File定義
		// ****************************************************************************
		/// <summary>インプットファイル名</summary>
		private string m_InImageFileName = "";

		/// <summary>基準イメージファイル名における左端X要素</summary>
		private float m_InImageX;

		/// <summary>基準イメージファイル名における上端Y要素</summary>
		private float m_InImageY;

		/// <summary>開始時間</summary>
		private DateTime m_StartTime;

		//****************************************
		// プロパティ
		//*****************************************
		#region プロパティ

		/// <summary>コンストラクタ</summary>
		public HySEvViewImageLib() 
		{
		}

		/// <summary>内部管理の画像タイプを取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphKind]
		/// 内部管理の画像タイプを取得/設定する。
		/// </value>
		public enumGraphKind GraphKind
		{
			set { m_GraphKind = value; }
			get { return m_GraphKind; }
		}

		/// <summary>内部の画像の横を取得/設定するプロパティ</summary>
		/// <value>
		/// [Width]
		/// 内部の画像の横を取得/設定する。
		/// </value>
		public int ImageWidth
		{
			// Stored as float for the scaling math, and the getter truncates; the bitmap is sized
			// from this only when InitializeGraph first creates it.
			set { m_Width = (float)value; }
			get { return (int)m_Width; }
		}

		/// <summary>内部の画像の縦を取得/設定するプロパティ</summary>
		/// <value>
		/// [Height]
		/// 内部の画像の縦を取得/設定する。
		/// </value>
		public int ImageHeight
		{
			set { m_Height = (float)value; }
			get { return (int)m_Height; }
		}

		/// <summary>出力するファイル名のファイル名を取得/設定するプロパティ</summary>
		/// <value>
		/// [OutImgaeFileName]
		/// 出力するファイル名のファイル名を取得/設定する。
		/// </value>
		public string OutImgaeFileName
		{
			set { m_OutImageFileName = value; }
			get { return m_OutImageFileName; }
		}

		/// <summary>無効値を取得/設定するプロパティ</summary>
		/// <value>
		/// [InvalidValue]
		/// 無効値を取得/設定する。
		/// </value>
		public float InvalidValue
		{
			// PlotGraphValue treats y values strictly greater than this as valid; a value at or
			// below it is neither drawn nor joined by a line.
			set { m_InvalidValue = value; }
			get { return m_InvalidValue; }
		}

		/// <summary>グラフの縦軸の最大値を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphMaxY]
		/// グラフの縦軸の最大値を取得/設定する。
		/// </value>
		public float GraphMaxY
		{
			// The range and span setters only store values; pixel scales and tick counts change
			// when InitializeSeparate next runs.
			set { m_max_y_val = value; }
			get { return m_max_y_val; }
		}

		/// <summary>グラフの縦軸の最小値を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphMinY]
		/// グラフの縦軸の最小値を取得/設定する。
		/// </value>
		public float GraphMinY
		{
			set { m_min_y_val = value; }
			get { return m_min_y_val; }
		}

		/// <summary>グラフの縦軸スケールスパンを取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphSepY]
		/// グラフの縦軸スケールスパンを取得/設定する。
		/// </value>
		public float GraphSepY
		{
			set { m_sep_y_val = value; }
			get { return m_sep_y_val; }
		}

		/// <summary>グラフの横軸の最大値を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphMaxX]
		/// グラフの横軸の最大値を取得/設定する。
		/// </value>
		public float GraphMaxX
		{
			set { m_max_x_val = value; }
			get { return m_max_x_val; }
		}

		/// <summary>グラフの横軸の最小値を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphMinX]
		/// グラフの横軸の最小値を取得/設定する。
		/// </value>
		public float GraphMinX
		{
			set { m_min_x_val = value; }
			get { return m_min_x_val; }
		}

		/// <summary>グラフの横軸スケールスパンを取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphSepX]
		/// グラフの横軸スケールスパンを取得/設定する。
		/// </value>
		public float GraphSepX
		{
			// InitializeSeparate replaces a span of 0 with 1 in this field, so the getter can
			// afterwards return 1.
			set { m_sep_x_val = value; }
			get { return m_sep_x_val; }
		}

		/// <summary>グラフの横軸の種類を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphXKind]
		/// グラフの横軸の種類を取得/設定する。
		/// </value>
		public enumXKind GraphXKind
		{
			set { m_x_kind = value; }
			get { return m_x_kind; }
		}

		/// <summary>凡例の表示/非表示を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphHasLegend]
		/// 凡例の表示/非表示を取得/設定する。
		/// </value>
		public enumHasLegend GraphHasLegend
		{
			set { m_HasLegend = value; }
			get { return m_HasLegend; }
		}

		/// <summary>逆順を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphYReverse]
		/// 逆順を取得/設定する。
		/// </value>
		public bool GraphYReverse
		{
			set { m_YReverse = value; }
			get { return m_YReverse; }
		}

		/// <summary>横軸にスケール目盛を表示を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphHasMeasureX]
		/// 横軸にスケール目盛を表示を取得/設定する。
		/// </value>
		public bool GraphHasMeasureX
		{
			set { m_has_measure_x = value; }
			get { return m_has_measure_x; }
		}

		/// <summary>縦軸にスケールを表示を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphHasMeasureY]
		/// 縦軸にスケールを表示を取得/設定する。
		/// </value>
		public bool GraphHasMeasureY
		{
			set { m_has_measure_y = value; }
			get { return m_has_measure_y; }
		}

		/// <summary>スケールの形式を決めるを取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphMeasureXKind]
		/// スケールの形式を決めるを取得/設定する。
		/// </value>
		public bool GraphMeasureXKind
		{
			set { m_measure_x_kind = value; }
			get { return m_measure_x_kind; }
		}

		/// <summary>スケールの形式を決めるを取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphMeasureYKind]
		/// スケールの形式を決めるを取得/設定する。
		/// </value>
		public bool GraphMeasureYKind
		{
			set { m_measure_y_kind = value; }
			get { return m_measure_y_kind; }
		}

		/// <summary>横軸に横線表示を取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphLineY]
		/// 横軸に横線表示を取得/設定する。
		/// </value>
		public bool GraphLineY
		{
			set { m_has_line_y = value; }
			get { return m_has_line_y; }
		}

		/// <summary>横軸のスケール目盛りのフォーマットを取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphMeasureXFormat]
		/// 横軸のスケール目盛りのフォーマットを取得/設定する。
		/// </value>
		public string GraphMeasureXFormat
		{
			set { m_measure_x_format = value; }
			get { return m_measure_x_format; }
		}

		/// <summary>縦軸のスケール目盛りのフォーマットを取得/設定するプロパティ</summary>
		/// <value>
		/// [GraphMeasureYFormat]
		/// 縦軸のスケール目盛りのフォーマットを取得/設定する。
		/// </value>
		public string GraphMeasureYFormat
		{
			set { m_measure_y_format = value; }
			get { return m_measure_y_format; }
		}

		/// <summary>インプットファイル名を取得/設定するプロパティ</summary>
		/// <value>
		/// [InImageFileName]
		/// インプットファイル名を取得/設定する。
		/// </value>
		public string InImageFileName
		{
			set { m_InImageFileName = value; }
			get { return m_InImageFileName; }
		}

		/// <summary>基準イメージファイル名における左端X要素を取得/設定するプロパティ</summary>
		/// <value>
		/// [InImageX]
		/// 基準イメージファイル名における左端X要素を取得/設定する。
		/// </value>
		public float InImageX
		{
			set { m_InImageX = value; }
			get { return m_InImageX; }
		}

		/// <summary>基準イメージファイル名における上端Y要素を取得/設定するプロパティ</summary>
		/// <value>
		/// [InImageY]
		/// 基準イメージファイル名における上端Y要素を取得/設定する。
		/// </value>
		public float InImageY
		{
			set { m_InImageY = value; }
			get { return m_InImageY; }
		}

		/// <summary>開始時間を取得/設定するプロパティ</summary>
		/// <value>
		/// [StartTime]
		/// 開始時間を取得/設定する。
		/// </value>
		public System.DateTime StartTime
		{
			set { m_StartTime = value; }
			get { return m_StartTime; }
		}
		#endregion


		/// <summary>描画領域の初期化</summary>
		public void InitializeGraph()
		{
			// A zero width or height returns before the bitmap and Graphics exist, leaving m_g
			// null, so every drawing method needs this to have run with a non-zero size.
			if (m_Width == 0) return;
			if (m_Height == 0) return;

			// The bitmap is created only once; later size changes alter the scales from
			// InitializeSeparate but not the bitmap, while PlotGraphValue clips against
			// ImageHeight.
			if (m_bm == null)
			{
				m_bm = new Bitmap((int)m_Width, (int)m_Height);
				m_g = Graphics.FromImage(m_bm);
				m_g.Clear(Color.Transparent);
			}

			// Scales are recomputed on every call, so range changes take effect even when the
			// bitmap already exists.
			InitializeSeparate();
		}

		/// <summary>描画領域の変数の初期化</summary>
		public void InitializeSeparate()
		{
			// 横軸の目盛りのピクセル数を求める
			float width = m_Width - (m_sep_left + m_sep_right);

			// 実値１目盛りのピクセル数を求める
			if ((m_max_x_val - m_min_x_val) <= 0)
			{
				// An empty or reversed x range falls back to one pixel per unit instead of
				// dividing by zero or going negative.
				m_sep_x_graph = 1.0f;
			}
			else
			{
				// Example: an 800-pixel width leaves 800 - (70 + 40) = 690 pixels, and an x range
				// of 0 to 23 gives 30 pixels per unit.
				m_sep_x_graph = width / (m_max_x_val - m_min_x_val);
			}

			if (m_sep_x_val == 0f)
			{
				// A zero span would divide by zero in the tick count, so it is replaced by 1, and
				// the field keeps that 1.
				m_sep_x_val = 1.0f;
			}

			// 横軸の目盛りの数を求める
			int num = (int)((m_max_x_val - m_min_x_val) / m_sep_x_val);
			// The cast truncates toward zero, so a range of 23 with span 5 gives 4 ticks; 4 * 5 =
			// 20 does not exceed 23, so no tick is added.
			if (((float)num * m_sep_x_val) > (m_max_x_val - m_min_x_val))
			{
				num = num + 1;
			}

			m_num_x_graph = num;

			// 縦軸の目盛りのピクセル数を求める
			float height = m_Height - (m_sep_bottom + m_sep_top);

			// 実値１目盛りのピクセル数を求める
			if ((m_max_y_val - m_min_y_val) == 0)
			{
				// Only an exactly zero y range gets the fallback; a reversed range yields a
				// negative pixels-per-unit value.
				m_sep_y_graph = 1.0f;
			}
			else
			{
				// With the defaults, 600 - (50 + 40) = 510 pixels over the range -10 to 60 gives
				// 510 / 70, about 7.29 pixels per unit.
				m_sep_y_graph = height / (m_max_y_val - m_min_y_val);
			}

			if (m_sep_y_val == 0f)
			{
				m_sep_y_val = 1.0f;
			}

			// 縦軸の目盛りの数を求める
			num = (int)((m_max_y_val - m_min_y_val) / m_sep_y_val);
			// With the defaults, 70 / 10 = 7 exactly, so there are 7 y ticks.
			if (((float)num * m_sep_y_val) > (m_max_y_val - m_min_y_val))
			{
				num = num + 1;
			}

			m_num_y_graph = num;
		}

		/// <summary>打点をマッピングするメソッド</summary>
		/// <param name="b">ブラシ</param>
		/// <param name="x">横のサイズ</param>
		/// <param name="y">縦のサイズ</param>
		/// <returns>無し</returns>
		private void _plotFillEllipse(System.Drawing.Brush b, float x, float y)
		{
			// 打点方法定義
			float size = this.m_size_Legend;
			// The bounding box is offset by half of m_size_Legend so the dot is centred on (x, y):
			// with size 8, x = 100 spans 96 to 104.
			m_g.FillEllipse(b, x - (size / 2), y - (size / 2), size, size);
		}

		/// <summary>棒グラフをマッピングするメソッド</summary>
		private void _plotFillBarGraph(System.Drawing.Pen p, System.Drawing.Brush b,
			float x, float y, float w, float h)
		{
			m_g.FillRectangle(b, x, y, w, h);
			// The outline is drawn after the fill so it stays on top.
			m_g.DrawRectangle(p, x, y, w, h);
		}

		/// <summary>縦軸目盛りの値を出力するメソッド</summary>
		/// <param name="s">文字列</param>
		/// <param name="x">横のサイズ</param>
		/// <param name="y">縦のサイズ</param>
		/// <returns>無し</returns>
		private void _drawYMeasureString(string s, float x, float y)
		{
			int c = s.Length;
			int len = s.Length;
			// Label width is estimated at 6.6 pixels per character instead of being measured with
			// the font.
			float ax = System.Convert.ToSingle(
				((float)c) * 6.6f);
			float px = 0;

			// The label's right end sits half a font size left of the plot's left edge: "50" is
			// estimated at 13.2 pixels, so px = 70 - 13.2 - size / 2, and then x is added.
			px = m_sep_left - ax - (this.m_font1.Size / 2);

			for (int i = 1; i <= c - len; i++)
			{
				px = px + m_sep_string_x * 1.5f;
			}

			m_g.DrawString(s, m_font1, System.Drawing.Brushes.Black,
				new PointF(px + x, y));
		}

		/// <summary>縦軸目盛りの値を出力するメソッド</summary>
		/// <param name="s">文字列</param>
		/// <param name="x">横のサイズ</param>
		/// <param name="y">縦のサイズ</param>
		/// <returns>無し</returns>
		public void DrawYMeasureString2(string s, float x, float y)
		{
			int c = s.Length;
			int len = s.Length;
			float ax = System.Convert.ToSingle(
				((float)c) * 6.6f);
			float px = 0;

			px = m_sep_right / 2 - ax;

			for (int i = 1; i <= c - len; i++)
			{
				px = px + m_sep_string_x * 1.5f;
			}

			// Unlike _drawYMeasureString, the text goes at exactly the given x and y, with no
			// alignment to the margin.
			m_g.DrawString(s, m_font1, System.Drawing.Brushes.Black,
				new PointF(x, y));
		}

		/// <summary>点をマッピングするメソッド</summary>
		public void PlotGraphValue(System.Drawing.Pen p, System.Drawing.Brush b,
			float xv, float yv, float pxv, ref float pyv, enumPlotKind gk,
			enumPlotForm pk)
		{
			// xv and yv are the point in data units, and pxv and pyv are the previous point's x
			// and y; pyv is set to yv at the end, so the caller can pass it straight back on the
			// next call.
			float sx = yv;
			float tx = 0;
			float fx = 0;
			float prevpx = 0;
			float prevsx = 0;
			float realH = 0f;
			float realPrevH = 0f;


			// 軸の種類を取得
			if (m_x_kind == enumXKind.IsTimeOrDay)
			{
				tx = 0;
			}

			// Data x becomes pixel x from the left margin: with 30 pixels per unit and a minimum
			// of 0, xv = 2 maps to 70 + 60 = 130.
			fx = m_sep_left + (m_sep_x_graph * (xv - m_min_x_val));
			// m_PrevX takes pxv only when the previous y is above g_InvalidValue2; otherwise the
			// last stored x stays as the segment start.
			if (pyv > HySEvViewDefine.g_InvalidValue2)
			{
				m_PrevX = pxv;                        //ShowDefineから移動した
			}
			prevpx = m_sep_left
				+ (m_sep_x_graph * (m_PrevX - m_min_x_val));

			// A segment is drawn only for lines, and only when the previous and current y both
			// exceed InvalidValue and neither equals g_InvalidValue2.
			if (gk == enumPlotKind.Line)
			{
				// 前回値が無効値より大きいとき
				if (pyv > m_InvalidValue)
				{
					if (sx > m_InvalidValue)
					{
						if (pyv != HySEvViewDefine.g_InvalidValue2)
						{
							m_PrevY = pyv;
						}

						if ((m_PrevY != HySEvViewDefine.g_InvalidValue2) && (sx != HySEvViewDefine.g_InvalidValue2))
						{
							if (m_YReverse == false)
							{
								// realH holds the previous point's pixel y and realPrevH the
								// current one's, using height - (bottom margin + (value - min) *
								// scale); with the defaults, 20 maps to 600 - (50 + 30 * 7.29),
								// about 331.4.
								realH = m_Height - (m_sep_bottom + ((m_PrevY - m_min_y_val) * m_sep_y_graph));
								realPrevH = m_Height - (m_sep_bottom + ((sx - m_min_y_val) * m_sep_y_graph));
							}

							float yy1 = prevpx + tx;
							float yy2 = fx + tx;
							prevsx = realH;
							float nowsx = realPrevH;
							// Pixel y grows downward, so anything beyond ImageHeight minus the
							// bottom margin lies below the plot; if both ends do, both are moved
							// to g_InvalidValue2 and the start marker is suppressed.
							if (prevsx > (ImageHeight - m_sep_bottom) && nowsx > (ImageHeight - m_sep_bottom))
							{
								prevsx = HySEvViewDefine.g_InvalidValue2;
								nowsx = HySEvViewDefine.g_InvalidValue2;
								pk = enumPlotForm.Nothing;
							}else if(realPrevH> (ImageHeight - m_sep_bottom))
							{
								nowsx = ImageHeight - m_sep_bottom;
								// Only the current end is below the bottom edge, so it is clipped
								// to that edge and its x is interpolated; the denominator reduces
								// to realPrevH - realH. With realH 500, realPrevH 600, edge 550
								// and x from 100 to 200, yy2 = 100 + 0.5 * 100 = 150.
								yy2 = yy1 + ((nowsx - realH) / (nowsx - realH + (realPrevH - nowsx))) * (fx-prevpx);
							}else if (realH > (ImageHeight - m_sep_bottom))
							{
								prevsx = ImageHeight - m_sep_bottom;
								pk = enumPlotForm.Nothing;
								// Only the start is below the edge, so it is clipped the same way
								// and its marker suppressed: realH 600, realPrevH 500 and edge 550
								// move yy1 halfway, from 100 to 150.
								yy1 = yy1 + ((realH - prevsx) / (realH - realPrevH)) * (fx - prevpx);
							}


							m_g.DrawLine(p, yy1, prevsx, yy2, nowsx);
							// This marker is at the segment's start, the previous point; the
							// current point's marker is drawn in the block after the line branch.
							_plotXYPoint(p, b, yy1,prevsx,pk);

						}
					}
				}
				else
				{
					// An invalid previous y leaves m_PrevY marking that no previous point exists.
					m_PrevY = HySEvViewDefine.g_InvalidValue2;
				}
			}

			if (m_YReverse == false)
			{
				// The current point's pixel y is recomputed here for the marker or bar, whatever
				// the line branch left in realH.
				realH = m_Height - (m_sep_bottom + ((sx - m_min_y_val) * m_sep_y_graph));
			}

			if (sx > m_InvalidValue)
			{
				if (gk != enumPlotKind.Bar)
				{
					// Markers are skipped when realH lies below the bottom of the plot area.
					if ((yv != HySEvViewDefine.g_InvalidValue2) && realH <= (ImageHeight - m_sep_bottom))
					{
						_plotXYPoint(p, b, fx + tx, realH, pk);
					}
				}
				else
				{
					if ((m_YReverse == false) && yv != HySEvViewDefine.g_InvalidValue2)
					{
						if (yv < 0)
						{
							// A negative value hangs down from the zero line: its top is the pixel
							// y of 0, 40 + 510 * (1 + (-10 / 70)), about 477.1 with the defaults,
							// and its height is the value's pixel y minus that.
							realH = m_sep_top + ((m_Height - (m_sep_top + m_sep_bottom))* (1 + (m_min_y_val / (m_max_y_val - m_min_y_val))));//0のときの値
							realPrevH = m_Height - (m_sep_bottom + ((sx - m_min_y_val) * m_sep_y_graph))- realH;
						}
						else
						{
							// A zero or positive value has its top at the value's pixel y and its
							// height running down to the zero line; with the defaults, 20 gives a
							// top near 331.4 and a height near 145.7.
							realH = m_Height - (m_sep_bottom + ((sx - m_min_y_val) * m_sep_y_graph));
							realPrevH = -(realH - (m_sep_top + ((m_Height - (m_sep_top + m_sep_bottom) ) * ( 1 + (m_min_y_val / (m_max_y_val - m_min_y_val))))));
						}
					}

					// Each bar starts at the point's x pixel and is one x unit, m_sep_x_graph
					// pixels, wide.
					_plotFillBarGraph(p,
										b,
										fx,
										realH,
										m_sep_x_graph,
										realPrevH);
					//棒グラフの下部の色設定
					Brush brush = Brushes.White;
					Pen pen = new Pen(brush);
					// After every bar, a white rectangle from x 30 covers the strip under the
					// plot, from its bottom edge down by the bottom margin, hiding any part of a
					// bar that reaches below the frame.
					_plotFillBarGraph(pen,
							brush,
							30,
							ImageHeight - m_sep_bottom,
							ImageWidth - m_sep_right,
							m_sep_bottom);

				}
			}

			//前回分のy座標
			pyv = sx;				//ShowDefineから移動した
		}

		/// <summary>点をマッピングするメソッド</summary>
		/// <param name="p">ペン</param>
		/// <param name="b">ブラシ</param>
		/// <param name="x">横のサイズ</param>
		/// <param name="y">縦のサイズ</param>
		/// <param name="pk">プロット種別</param>
		/// <returns>無し</returns>
		private void _plotXYPoint(System.Drawing.Pen p, System.Drawing.Brush b,
			float x, float y, enumPlotForm pk)
		{
			// プロット種別で描画形状を決めて描く。
			if (pk == enumPlotForm.FillCircle)
			{
				// Only FillCircle draws anything; every other plot form leaves the point unmarked.
				_plotFillEllipse(b, x, y);
			}
		}

		/// <summary>グラフ背景を描くメソッド</summary>
		public void DrawGraphBackGround()
		{
			int i = 0;

			// 目盛ガイド線を描く処理
			for (i = 1; i <= (m_num_x_graph - 1); i++)
			{
				// グラフを薄く表示
				m_pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			}

			// 縦軸目盛りの値
			float ax = 0;

			// グラフを薄く表示
			for (i = 1; i < m_num_y_graph; i++)
			{
				// Guide lines at i = 1 to m_num_y_graph - 1 split the plot height evenly: with 7
				// ticks and 510 pixels they are about 72.86 pixels apart, the first at y 477.1.
				// Each ends m_num_x_graph spans from the left margin, which meets the frame's
				// right side only when the span divides the x range.
				if (m_has_line_y)
				{
					m_pen2.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					m_g.DrawLine(m_pen2, m_sep_left,
						m_Height - (m_sep_bottom
							+ (((float)i * (m_Height - (m_sep_bottom + m_sep_top)))
							/ (float)m_num_y_graph)),
						m_sep_left + (m_sep_x_val * m_num_x_graph
							* m_sep_x_graph),
						m_Height - (m_sep_bottom
							+ (((float)i * (m_Height - (m_sep_bottom + m_sep_top)))
							/ (float)m_num_y_graph)));
				}

				// Y軸スケール値（この部分を抜けば、初期化直後、何も書き込まれなくて済む)
				if (m_has_measure_y)
				{
					if (m_YReverse == false)
					{
						// Label values step by the span while their positions step by plot height
						// / tick count, so the two line up only when the range is a whole number
						// of spans, as with the defaults (70 = 7 * 10).
						ax = m_min_y_val + ((float)i * m_sep_y_val);
					}

					// The default format "0" rounds labels to whole numbers, and the text is
					// shifted up by m_sep_string_y from its guide line.
					_drawYMeasureString(ax.ToString(m_measure_y_format)
						, 0
						, m_Height - (m_sep_bottom
						+ (((float)i * (m_Height - (m_sep_bottom + m_sep_top)))
						/ (float)m_num_y_graph))
						- m_sep_string_y);
				}

			}

			// With at least one tick, i equals m_num_y_graph after the loop, so this labels the
			// top edge (60 with the defaults); the next call labels the bottom edge with the
			// minimum.
			if (m_has_measure_y)
			{
				if (m_YReverse == false)
				{
					ax = m_min_y_val + ((float)i * m_sep_y_val);
				}

				_drawYMeasureString(ax.ToString(m_measure_y_format),
					0,
					m_Height - (m_sep_bottom
					+ (((float)i * (m_Height - (m_sep_bottom + m_sep_top))
						/ (float)m_num_y_graph)))
					- m_sep_string_y);

				if (m_YReverse == false)
				{
					ax = m_min_y_val;
				}

				_drawYMeasureString(ax.ToString(m_measure_y_format),
					0,
					m_Height - m_sep_bottom - m_sep_string_y);
			}

			// 枠を描く
			m_g.DrawRectangle(m_pen1, m_sep_left,//70
				m_sep_top,//40
				m_Width - m_sep_left - m_sep_right,
				m_Height - m_sep_bottom - m_sep_top);
		}




	}
}
