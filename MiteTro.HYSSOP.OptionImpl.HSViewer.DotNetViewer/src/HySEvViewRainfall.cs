/*
 * Draws rainfall as a bar chart using the plotting inherited from HySEvViewImageLib. InitGraph
 * prepares the bitmap through InitializeGraph, so the size and axis ranges must be set on the
 * inherited properties first. SetRainfallItems then plots each item of a HySEvViewRainfallItems
 * collection as one bar at its time or day position, filled in the collection's LineColor. The
 * year, month, day and hour strings are only stored and returned.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using System.Windows.Forms;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>雨量表示クラス（HySEvViewRainfall）</summary>
    public class HySEvViewRainfall : HySEvViewImageLib
    {
        //------------------------------------
        // メンバ変数など（フィールド）
        //------------------------------

        /// <summary>年</summary>
        private string m_Year;

        /// <summary>月</summary>
        private string m_Month;

        /// <summary>日</summary>
        private string m_Day;

        /// <summary>時</summary>
        private string m_Hour;

        #region プロパティ

        /// <summary>年を設定するプロパティ</summary>
        /// <value>
        /// [Year]
        /// 年の参照、設定をする。
        /// </value>
        /// <returns>年の値</returns>
        public string Year
        {
            get { return m_Year; }
            set { m_Year = value; }
        }

        /// <summary>月を設定するプロパティ</summary>
        /// <value>
        /// [Month]
        /// 月の参照、設定をする。
        /// </value>
        /// <returns>月の値</returns>
        public string Month
        {
            get { return m_Month; }
            set { m_Month = value; }
        }

        /// <summary>日を設定するプロパティ</summary>
        /// <value>
        /// [Day]
        /// 日の参照、設定をする。
        /// </value>
        /// <returns>日の値</returns>
        public string Day
        {
            get { return m_Day; }
            set { m_Day = value; }
        }

        /// <summary>時間を設定するプロパティ</summary>
        /// <value>
        /// [Hour]
        /// 時間の参照、設定をする。
        /// </value>
        /// <returns>時間の値</returns>
        public string Hour
        {
            get { return m_Hour; }
            set { m_Hour = value; }
        }

        #endregion

        /// <summary>ペン定義</summary>
        private System.Drawing.Pen m_pen_Rainfall =
			new System.Drawing.Pen(System.Drawing.Color.Black, 0.5f);

		/// <summary>ブラシ定義</summary>
        private System.Drawing.SolidBrush m_brush_Rainfall =
			new System.Drawing.SolidBrush(System.Drawing.Color.DeepSkyBlue);

        /// <summary>コンストラクタ</summary>
        public HySEvViewRainfall()
        {
      	}


        //********************************* 
        //********************************* 
        // Functionの定義
        //********************************* 
        //********************************* 
        #region  描画設定メソッド

        /// <summary>描画領域を初期化するメソッド</summary>
        /// <param name="h_stTime">開始時間</param>
        /// <param name="h_edTime">終了時間</param>
        /// <param name="h_mode">移行タイプ 0：時、1：年</param>
        /// <returns>無し</returns>
        public void InitGraph(DateTime h_stTime, DateTime h_edTime, int h_mode)
        {
            // Only InitializeGraph runs; the bitmap, scales and tick counts come from the
            // inherited properties.
            InitializeGraph();
        }

        /// <summary>雨量情報のセットメソッド</summary>
        /// <param name="val">雨量情報</param>
        /// <returns>無し</returns>
        public void SetRainfallItems(HySEvViewRainfallItems val)
        {
            _setGraphValue(val);
        }

        #region プライベートメソッド

        /// <summary>背景を描くメソッド</summary>
        private void _drawGraphBackGround()
        {
        }

		/// <summary>雨量情報の値を取得するメソッド</summary>
        /// <param name="val">雨量情報</param>
        /// <returns>無し</returns>
		private void _setGraphValue(HySEvViewRainfallItems val)
		{
            try
            {
                int c = val.Count; 		//取得したコレクションの件数
                // pyv starts at InvalidValue and takes each plotted rainfall through the ref
                // argument, while pxv carries the previous item's x.
                float pyv = base.InvalidValue;
                float pxv = 0;
                // The shared brush takes the collection's colour, so every bar from this call is
                // filled with it.
                m_brush_Rainfall.Color = val.LineColor;

                // Items are read at i - 1, so all c items are plotted in collection order, as bars
                // with no marker.
                for (int i = 1; i <= c; i++)
                {
                    PlotGraphValue(m_pen_Rainfall, m_brush_Rainfall,
                        val[i - 1].TimeOrDay, val[i - 1].Rainfall, pxv, ref pyv,
                        enumPlotKind.Bar, enumPlotForm.Nothing);

                    pxv = val[i - 1].TimeOrDay;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as drawing before InitGraph has created the Graphics, is
                // written to the console, and the remaining items are not plotted.
                Console.WriteLine(ex.Message);
            }

		}
		#endregion
		#endregion


	}
}
