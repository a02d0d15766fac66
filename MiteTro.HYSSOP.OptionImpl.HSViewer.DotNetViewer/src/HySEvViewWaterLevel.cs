/*
 * Draws a time-series chart with water level on the left axis and flow on a right-hand axis, using
 * drawing state and helpers inherited from HySEvViewImageLib. InitGraph must run first: it widens
 * the left tick step for legibility, rounds and labels the right axis, and sets the flow scale
 * fields m_FlowMeterMinY and m_FlowMeter_sep_y_val that flow plotting reads. It also writes the
 * time labels and dashed grid lines along the x axis. SetWaterLevelItems then plots a series
 * through the inherited PlotGraphValue, and SetFlowMeterItems plots one through _plotGraphValue2,
 * which clips segments at the bottom of the plot area. Each series call first copies its
 * collection's style into a pen and brush and resets the stored previous point to the -9998
 * sentinel from HySEvViewDefine.
 */
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// 
    /// </summary>
    public class HySEvViewWaterLevel : HySEvViewImageLib
    {
        #region Private Member

        /// <summary>
        /// Pen and brush for the water-level series. The colour, dash and width set here are only
        /// starting values, since _setGraphValue copies each collection's style over them.
        /// </summary>
        private System.Drawing.Pen m_pen_WaterLevel = new System.Drawing.Pen(Color.Indigo,1.5f);
        private System.Drawing.SolidBrush m_brush_WaterLevel = new System.Drawing.SolidBrush(Color.Indigo);

        /// <summary>
        /// Same pair for the flow series, restyled by _setGraphValueFlowMeter.
        /// </summary>
        private System.Drawing.Pen m_pen_FlowMeter = new System.Drawing.Pen(Color.DarkGreen, 1.5f);
        private System.Drawing.SolidBrush m_brush_FlowMeter = new System.Drawing.SolidBrush(Color.DarkGreen);


        private string m_Year;
        private string m_Month;
        private string m_Day;
        private string m_Hour;

        /// <summary>
        /// Pixels per flow unit on the right axis. InitGraph sets it, and _plotGraphValue2 uses it
        /// to turn flow values into y positions.
        /// </summary>
        private float m_FlowMeter_sep_y_val;
        /// <summary>
        /// Holds the rounding step while InitGraph rounds the flow maximum, then holds the value
        /// step between right-axis labels.
        /// </summary>
        private float m_FlowMeterSepY;
        /// <summary>
        /// Flow value at the bottom of the plot area; y positions are measured from it.
        /// </summary>
        private float m_FlowMeterMinY;

        /// <summary>
        /// Last flow point used as a segment start. -9998 (g_InvalidValue2) means there is none,
        /// and _setGraphValueFlowMeter resets both fields before each series.
        /// </summary>
        private float m_FlowMeterPrevX = HySEvViewDefine.g_InvalidValue2;
        private float m_FlowMeterPrevY = HySEvViewDefine.g_InvalidValue2;

        #endregion

        #region Public Member

        /// <summary>
        /// 
        /// </summary>
        public string Year
        {
            get { return m_Year; }
            set { m_Year = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Month
        {
            get { return m_Month; }
            set { m_Month = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Day
        {
            get { return m_Day; }
            set { m_Day = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public string Hour
        {
            get { return m_Hour; }
            set { m_Hour = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// 
        /// </summary>
        public HySEvViewWaterLevel()
        {
        }

        #endregion

        #region Public Method

        /// <summary>
        /// グラフ描画初期化
        /// </summary>
        /// <param name="h_stTime">開始時間</param>
        /// <param name="h_edTime">終了時間</param>
        /// <param name="h_mode">0:1HOUR 1:60HOUR</param>
        public void InitGraph(DateTime h_stTime, DateTime h_edTime, int h_mode, ref float h_FlowMeterMinY, ref float h_FlowMeterMaxY)
        {
            // Pixels per unit on the left axis: with ImageHeight 400, top plus bottom margin 100
            // and a range of 0 to 10, y_val is 30. If ticks would be closer than two font sizes
            // (GraphSepY 0.5 gives 15 pixels against 20 for a 10-point font), the step becomes 20
            // / 30 rounded by Convert.ToInt32 to the nearest whole number, here 1.
            float y_val = (ImageHeight - (m_sep_top + m_sep_bottom)) / (this.GraphMaxY - this.GraphMinY);//
            if (y_val * GraphSepY < m_font1.Size * 2)
            {
                GraphSepY = Convert.ToInt32(((double)(m_font1.Size * 2) / y_val));
            }

            //軸までの描画
            InitializeGraph();

            //背景
            _drawGraphBackGround();

            //FlowMeterMax値
            double difference = Math.Ceiling((double)(h_FlowMeterMaxY - h_FlowMeterMinY));

            int i = 0;
            // Ranges above 10 get a step of about a tenth of the range, forced even: 58 gives 5.8,
            // which rounds to 6 and is kept, and 33 gives 3, which becomes 4. Convert.ToInt32
            // rounds halves to even, so 35 and 45 both give 4. Ranges of 10 or less use a step of
            // 1.
            if (difference > 10)
            {
                i = Convert.ToInt32((double)Math.Floor(difference) / 10);
                if (i % 2 != 0)
                {
                    i += i % 2;
                }
            }
            else
            {
                i = 1;
            }

            m_FlowMeterSepY = i;
            // Raises the maximum to the next multiple of the step: 57.3 with step 6 leaves 3.3, so
            // it becomes 60. The change goes back to the caller through the ref parameter.
            float mod = (float)Math.Abs(h_FlowMeterMaxY) % m_FlowMeterSepY;
            if (mod != 0)
            {
                h_FlowMeterMaxY = h_FlowMeterMaxY + (m_FlowMeterSepY - (float)Math.Abs(h_FlowMeterMaxY) % m_FlowMeterSepY);
            }

            // Right-axis labels split the rounded range into m_num_y_graph parts, so 0 to 60 in 5
            // parts gives a label every 12.
            m_FlowMeterSepY = (h_FlowMeterMaxY - h_FlowMeterMinY) / m_num_y_graph;// y 値テキスト用
            // Plot height divided by flow range: a 300-pixel plot area over a range of 60 gives 5
            // pixels per unit.
            m_FlowMeter_sep_y_val = (ImageHeight - (m_sep_top + m_sep_bottom)) / (h_FlowMeterMaxY - h_FlowMeterMinY);
            m_FlowMeterMinY = h_FlowMeterMinY;

            // Each right-axis label sits just right of the right margin, at the i1-th equal
            // division up from the bottom margin. It is raised half a font size so the text
            // centres on its tick, and it shows its value rounded to one decimal.
            int sep_y_graph = ImageHeight - (int)(m_sep_top + m_sep_bottom);
            for (int i1 = 0; i1 <= m_num_y_graph; i1++)
            {
                DrawYMeasureString2(Math.Round((double)(i1 * m_FlowMeterSepY + h_FlowMeterMinY),1).ToString(),
                                        ImageWidth - m_sep_right + 2,
                                        ImageHeight - (this.m_sep_bottom + i1 * sep_y_graph / m_num_y_graph) - m_font1.Size / 2);
            }

            //時間
            DateTime time = h_stTime;
            // The whole span picks div_day and id_time. div_day is the gap between time labels in
            // x units; id_time sets which rows the labels fill: 1 is hour, day, month and year, 2
            // is day, month and year, 3 is month and year, and 4 is year only.
            TimeSpan span = h_edTime - h_stTime;
            int div_hour = 0;
            int div_day = 0;
            int id_time = 0;
            if (span.Days < 7)
            {
                //day
                id_time = 1;
                // Only day-of-month is compared, so a range that ends on a smaller day number in a
                // later month takes the 24-hour branch with a label every hour.
                if (h_edTime.Day > h_stTime.Day)
                {
                    div_hour = 24 * (span.Days + 1);
                    // Labels every 1, 2, 4 or 6 hours as the span grows; a 3-day span labels every
                    // 4 hours.
                    switch (span.Days)
                    {
                        case 0: div_day = 1; break;
                        case 1: div_day = 2; break;
                        case 2: div_day = 2; break;
                        case 3: div_day = 4; break;
                        case 4: div_day = 4; break;
                        case 5: div_day = 4; break;
                        case 6: div_day = 6; break;
                    }
                }
                else
                {
                    div_hour = 24;
                    div_day = 1;
                }
            }
            else if (span.Days < 31)
            {
                div_hour = 24 * (span.Days + 1);
                //days
                if (span.Days == 7)
                {
                    id_time = 1;
                    div_day = 8;
                }
                else if (span.Days >= 8 && span.Days <= 15)
                {
                    id_time = 1;
                    div_day = 12;
                }
                else if (span.Days >= 16 && span.Days <= 30)
                {
                    id_time = 2;
                    div_day = 24;
                }
            }
            else if (span.Days < 366)
            {
                div_hour = 24 * (span.Days + 1);
                //31days
                if (span.Days == 31)
                {
                    id_time = 2;
                    div_day = 24;
                }
                else if (span.Days >= 16 && span.Days <= 365)
                {
                    id_time = 3;
                    div_day = 720;
                }
            }
            else
            {
                // A span of a year or more labels every 24 * 366 hours with the year alone.
                id_time = 4;
                div_hour = 24 * (span.Days + 1);
                div_day = 24 * 366;
            }

            // In mode 0 each x unit is a minute rather than an hour, so both counts are scaled by
            // 60 and a 4-hour gap becomes 240.
            if (h_mode == 0)
            {
                div_hour *= 60;
                div_day *= 60;
            }

            System.Drawing.Pen pen = new Pen(Color.LightGray, 0.5f);
            pen.DashStyle = DashStyle.Dash;
            // Holds the previous label's date as yyyy/MM/dd. The Substring calls below read the
            // year at 0, the month at 5 and the day at 8 to blank rows that repeat the previous
            // label.
            string Tdate = "";
            // Walks x positions i1 - 1 from 0 to GraphMaxX in steps of GraphSepX. Every pass draws
            // all eight strings, which stay empty except at labelled positions.
            for (int i1 = 1; i1 <= GraphMaxX + 1; i1 += Convert.ToInt32(GraphSepX))
            {
                //i1 = timestart path
                string sHour = "";
                string sDay = "";
                string sMonth = "";
                string sYear = "";

                string file_Year = "";
                string file_Month = "";
                string file_Day = "";
                string file_hour = "";

                // A position is labelled only when its offset is a multiple of div_day: with
                // GraphSepX 1 and div_day 4, that is i1 = 1, 5, 9 and so on. time is recomputed
                // only here, so between labels it keeps the last labelled time.
                if ((i1 - 1) % div_day == 0)
                {
                    if (h_mode == 0)
                    {
                        // Mode 0 counts x in minutes from the start; other modes count in hours.
                        time = h_stTime.AddMinutes(i1 - 1);
                    }
                    else
                    {
                        time = h_stTime.AddHours(i1 - 1);
                    }
                    switch (id_time)
                    {
                        // The s* strings are unit captions drawn past the right end of the x axis,
                        // one per row. The file_* strings are the values drawn under the tick.
                        // Rows sit 0.5, 1.8, 3 and 4.3 font sizes below the plot.
                        case 1:
                            {
                                sHour = Properties.HysDotNetViewerResources.STR_PARENTHESES_HOUR;
                                sDay = Properties.HysDotNetViewerResources.STR_UNIT_DAY;
                                sMonth = Properties.HysDotNetViewerResources.STR_UNIT_MONTH;
                                sYear = Properties.HysDotNetViewerResources.STR_UNIT_YEAR;

                                file_hour = time.ToString("HH");
                                file_Day = time.ToString("dd");
                                file_Month = time.ToString("MM");
                                file_Year = time.ToString("yyyy");

                                if (Tdate.Length > 0)
                                {
                                    // Day, month and year are each blanked when they match the
                                    // previous label, so labels on the same day show only the
                                    // hour.
                                    if (Tdate.Substring(8, 2).Equals(file_Day)) file_Day = "";
                                    if (Tdate.Substring(5, 2).Equals(file_Month)) file_Month = "";
                                    if (Tdate.Substring(0, 4).Equals(file_Year)) file_Year = "";
                                }

                            }
                            break;
                        // Rows shift up one unit: the top row carries the day, then the month,
                        // then the year.
                        case 2:
                            {
                                sHour = Properties.HysDotNetViewerResources.STR_PARENTHESES_DAY;
                                sDay = Properties.HysDotNetViewerResources.STR_UNIT_MONTH;
                                sMonth = Properties.HysDotNetViewerResources.STR_UNIT_YEAR;
                                sYear = "";
                                file_hour = time.ToString("dd");
                                file_Day = time.ToString("MM");
                                file_Month = time.ToString("yyyy");
                                file_Year = "";
                                if (Tdate.Length > 0)
                                {
                                    if (Tdate.Substring(5, 2).Equals(file_Day)) file_Day = "";
                                    if (Tdate.Substring(0, 4).Equals(file_Month)) file_Month = "";
                                }


                            }
                            break;
                        // Month goes on top and year below, with the year blanked when unchanged.
                        case 3:
                            {
                                sHour = Properties.HysDotNetViewerResources.STR_PARENTHESES_MONTH;
                                sDay = Properties.HysDotNetViewerResources.STR_UNIT_YEAR;
                                sMonth = "";
                                sYear = "";
                                file_hour = time.ToString("MM");
                                file_Day = time.ToString("yyyy");
                                file_Month = "";
                                file_Year = "";
                                if (Tdate.Length > 0)
                                {
                                    if (Tdate.Substring(0, 4).Equals(file_Day)) file_Day = "";
                                }
                            }
                            break;
                        // Year only, drawn at every labelled position with no blanking.
                        case 4:
                            {
                                sHour = Properties.HysDotNetViewerResources.STR_PARENTHESES_YEAR;
                                sDay = "";
                                sMonth = "";
                                sYear = "";
                                file_hour = time.ToString("yyyy");
                                file_Month = "";
                                file_Day = "";
                                file_Year = "";
                            }
                            break;
                        default:
                            break;
                    }
                }
                // 時刻計測線--------------------------
                #region 目盛り描画

                //目盛り(上線  時刻)
                m_g.DrawString(sHour, m_font1,
                                    System.Drawing.Brushes.Black,
                                    new PointF(m_sep_left + GraphMaxX * m_sep_x_graph + (Convert.ToSingle(m_font1.Size) * 2.5f),
                                             (ImageHeight - m_sep_bottom) + (m_font1.Size / 2)));
                //目盛り(上線 日付)
                m_g.DrawString(sDay, m_font1,
                                    System.Drawing.Brushes.Black,
                                    new PointF((m_sep_left + GraphMaxX * m_sep_x_graph) + Convert.ToSingle(m_font1.Size) * 3f,
                                              (ImageHeight - m_sep_bottom) + Convert.ToSingle(Convert.ToSingle(m_font1.Size) * 1.8)));
                //目盛り(上線 月)
                m_g.DrawString(sMonth, m_font1,
                                     System.Drawing.Brushes.Black,
                                     new PointF((m_sep_left + GraphMaxX * m_sep_x_graph) + Convert.ToSingle(m_font1.Size) * 3f,
                                              (ImageHeight - m_sep_bottom) + Convert.ToSingle(Convert.ToSingle(m_font1.Size) * 3f)));
                //目盛り(上線 年)
                m_g.DrawString(sYear, m_font1,
                                     System.Drawing.Brushes.Black,
                                     new PointF((m_sep_left + GraphMaxX * m_sep_x_graph) + Convert.ToSingle(m_font1.Size) * 3f,
                                              (ImageHeight - m_sep_bottom) + Convert.ToSingle(Convert.ToSingle(m_font1.Size) * 4.3)));

                //目盛り(下線 時刻)
                m_g.DrawString(file_hour, m_font1,
                                    System.Drawing.Brushes.Black,
                                    new PointF(m_sep_left + (i1 - 1) * (m_sep_x_graph) - (m_font1.Size / 2),
                                              (ImageHeight - m_sep_bottom) + (m_font1.Size / 2)));
                //目盛り(下線 日付)
                m_g.DrawString(file_Day, m_font1,
                                   System.Drawing.Brushes.Black,
                                   new PointF((m_sep_left + (i1 - 1) * (m_sep_x_graph)) - (m_font1.Size / 2),
                                             (ImageHeight - m_sep_bottom) + Convert.ToSingle(Convert.ToSingle(m_font1.Size) * 1.8)));
                //目盛り(下線 月)
                m_g.DrawString(file_Month, m_font1,
                                     System.Drawing.Brushes.Black,
                                     new PointF((m_sep_left + (i1 - 1) * (m_sep_x_graph)) - (m_font1.Size / 2),
                                              (ImageHeight - m_sep_bottom) + Convert.ToSingle(Convert.ToSingle(m_font1.Size) * 3f)));
                //目盛り(下線 年)
                m_g.DrawString(file_Year, m_font1,
                                     System.Drawing.Brushes.Black,
                                     new PointF((m_sep_left + (i1 - 1) * m_sep_x_graph - m_font1.Size / 2), (ImageHeight - (m_sep_bottom - (m_font1.Size * 4.3f)))));


                //時刻計測線
                Tdate = time.ToString("yyyy/MM/dd");
                // A dashed grid line runs from the bottom margin up to the top margin at each
                // labelled position. The first position and any past GraphMaxX are skipped, since
                // they fall on the axes. Tdate above is updated every pass, so it always matches
                // the last labelled time.
                if (file_hour.Length > 0 && i1 > 1 && i1 <= GraphMaxX)
                {
                    m_g.DrawLine(pen, (m_sep_left + (m_sep_x_val * (i1 - 1) * m_sep_x_graph)), ((m_Height - m_sep_bottom)), (m_sep_left + (m_sep_x_val * (i1 - 1) * m_sep_x_graph)), (m_sep_top));
                }
                #endregion
            }

        }

        /// <summary>
        /// 水位値設定
        /// </summary>
        /// <param name="val"></param>
        public void SetWaterLevelItems(HySEvViewWaterLevelItems val)
        {
            //折線グラフ Points: Points	for PolyLine and PolyPoint	
            this._setGraphValue(val);
        }


        #endregion

        #region Private Method

        private void _drawGraphBackGround()
        {
        }
        /// <summary>
        /// Plots one water-level series against the left axis through the inherited PlotGraphValue.
        /// Each call passes the point's x, its value, the previous x and, by reference, the
        /// previous value, which starts at InvalidValue.
        /// </summary>
        private void _setGraphValue(HySEvViewWaterLevelItems val)
        {
            try
            {

                enumPlotKind pk = enumPlotKind.Nothing;
                enumPlotForm gk = enumPlotForm.Nothing;
                if (HySEvViewDefine.g_IsLine == true)
                    pk = enumPlotKind.Line;
                if (HySEvViewDefine.g_IsPoint == true)
                    gk = enumPlotForm.FillCircle;
                int num = val.Count;
                float yv = InvalidValue;
                float xv = 0f;

                // The inherited previous-point fields are reset to the -9998 sentinel before the
                // loop, so this series does not start from a point left by an earlier call.
                m_PrevX = HySEvViewDefine.g_InvalidValue2;
                m_PrevY = HySEvViewDefine.g_InvalidValue2;

                // The collection's colour, dash style and width restyle the shared pen and brush,
                // and its mark size goes into m_size_Legend.
                m_brush_WaterLevel.Color = val.LineColor;
                m_pen_WaterLevel.Color = val.LineColor;
                m_pen_WaterLevel.DashStyle = val.LineStyle;
                m_pen_WaterLevel.Width = val.LineSize;
                m_size_Legend = val.MarkSize;
                // The collection's own plot kind and form take effect here, replacing the values
                // chosen from the HySEvViewDefine flags above.
                pk = val.PlotKind;
                gk = val.PlotForm;

                for (int i = 1; i <= num; i++)
                {
                    // Items are read from index 0 although the loop counts from 1. xv trails by
                    // one item, so each call gets the previous item's x, with 0 for the first.
                    PlotGraphValue(m_pen_WaterLevel, m_brush_WaterLevel, val[i - 1].TimeOrDay, val[i - 1].WaterLevel, xv, ref yv, pk, gk);
                    xv = val[i - 1].TimeOrDay;
                }

            }
            catch (Exception exc)
            {
                // Any exception ends the series at that point. It is written to the console and
                // not passed on, so points drawn before it stay on the image.
                Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// 流量値設定
        /// </summary>
        /// <param name="val"></param>
        public void SetFlowMeterItems(HySEvViewFlowMeterItems val)
        {
            //折線グラフ Points: Points	for PolyLine and PolyPoint	
            this._setGraphValueFlowMeter(val);
        }

        /// <summary>
        /// Flow値設定
        /// </summary>
        /// <param name="val"></param>
        private void _setGraphValueFlowMeter(HySEvViewFlowMeterItems val)
        {
            // Follows the same sequence as _setGraphValue, but uses the right-axis scale from
            // InitGraph and the flow-only previous-point fields. Calling it before InitGraph
            // leaves m_FlowMeter_sep_y_val at 0, which places every point on the bottom margin.
            try
            {

                enumPlotKind pk = enumPlotKind.Nothing;
                enumPlotForm gk = enumPlotForm.Nothing;
                if (HySEvViewDefine.g_IsLine == true)
                    pk = enumPlotKind.Line;
                if (HySEvViewDefine.g_IsPoint == true)
                    gk = enumPlotForm.FillCircle;
                int num = val.Count;
                float yv = InvalidValue;
                float xv = 0f;

                m_FlowMeterPrevX = HySEvViewDefine.g_InvalidValue2;
                m_FlowMeterPrevY = HySEvViewDefine.g_InvalidValue2;

                m_brush_FlowMeter.Color = val.LineColor;
                m_pen_FlowMeter.Color = val.LineColor;
                m_pen_FlowMeter.DashStyle = val.LineStyle;
                m_pen_FlowMeter.Width = val.LineSize;
                m_size_Legend = val.MarkSize;
                pk = val.PlotKind;
                gk = val.PlotForm;

                for (int i = 1; i <= num; i++)
                {
                    // The plot kind and form are passed in that order, but _plotGraphValue2 names
                    // its parameters the other way round: there gk is the kind and pk the mark
                    // form.
                    _plotGraphValue2(m_pen_FlowMeter, m_brush_FlowMeter, val[i - 1].TimeOrDay, val[i - 1].FlowMeter, xv, ref yv, pk, gk);
                    xv = val[i - 1].TimeOrDay;
                }

            }
            catch (Exception exc)
            {
                // Failures are logged to the console and swallowed, as for the water-level series.
                Console.WriteLine(exc.Message);
            }
        }

        /// <summary>
        /// Draws the segment from the stored previous flow point to (xv, yv) and the marker for the
        /// point, clipping at the bottom of the plot area. pyv holds the previous value on entry
        /// and this point's value on exit.
        /// </summary>
        private void _plotGraphValue2(Pen p, Brush b, float xv, float yv, float pxv, ref float pyv, enumPlotKind gk, enumPlotForm pk)
        {
            float fValue = yv;
            float fOffset = 0f;
            float fX2 = 0f;
            float fX1 = 0f;
            float fY1 = 0f;
            float fY2 = 0f;
            // The x pixel is the left margin plus m_sep_x_graph pixels per x unit past GraphMinX.
            fX2 = this.m_sep_left + (this.m_sep_x_graph * (xv - this.GraphMinX));
            // A previous value above -9998 makes pxv the segment start; otherwise the stored
            // m_FlowMeterPrevX stays.
            if (pyv > HySEvViewDefine.g_InvalidValue2)
            {
                m_FlowMeterPrevX = pxv;
            }
            fX1 = this.m_sep_left + (this.m_sep_x_graph * (m_FlowMeterPrevX - this.GraphMinX));


            if (gk == enumPlotKind.Line)
            {
                if (pyv > InvalidValue)
                {

                    if (fValue > InvalidValue)
                    {
                        if (pyv != HySEvViewDefine.g_InvalidValue2)
                        {
                            m_FlowMeterPrevY = pyv;
                        }

                        if ((m_FlowMeterPrevY != HySEvViewDefine.g_InvalidValue2) && (fValue != HySEvViewDefine.g_InvalidValue2))
                        {
                            // Values become y pixels measured up from the bottom margin: with
                            // m_Height 400, bottom margin 50, minimum 0 and 5 pixels per unit, a
                            // flow of 12 sits at y 290. Larger y is lower, so values below the
                            // minimum land under the plot.
                            fY1 = ((float)this.m_Height) - (this.m_sep_bottom + ((m_FlowMeterPrevY - m_FlowMeterMinY) * m_FlowMeter_sep_y_val));
                            fY2 = ((float)this.m_Height) - (this.m_sep_bottom + ((fValue - m_FlowMeterMinY) * m_FlowMeter_sep_y_val));
                            float fLineX1 = fX1 + fOffset;
                            float fLineX2 = fX2 + fOffset;
                            float fLineY1 = fY1;
                            float fLineY2 = fY2;

                            // When both ends are below the plot, the y coordinates move to -9998,
                            // off the top of the image, and no marker is drawn.
                            if (fLineY1 > ImageHeight - m_sep_bottom && fLineY2 > ImageHeight - m_sep_bottom)
                            {
                                fLineY1 = HySEvViewDefine.g_InvalidValue2;
                                fLineY2 = HySEvViewDefine.g_InvalidValue2;
                                pk = enumPlotForm.Nothing;
                            }
                            else if (fY2 > ImageHeight - m_sep_bottom)
                            {
                                fLineY2 = ImageHeight - m_sep_bottom;
                                fLineX2 = fLineX1 + (((fLineY2 - fY1) / ((fLineY2 - fY1) + (fY2 - fLineY2))) * (fX2 - fX1));
                            }
                            else if (fY1 > ImageHeight - m_sep_bottom)
                            {
                                fLineY1 = ImageHeight - m_sep_bottom;
                                pk= enumPlotForm.Nothing;
                                fLineX1 += ((fY1 - fLineY1) / (fY1 - fY2)) * (fX2 - fX1);
                            }
                            m_g.DrawLine(p, fLineX1, fLineY1, fLineX2, fLineY2);

                            // Marks the segment's start point.
                            if (pk == enumPlotForm.FillCircle)
                            {
                                float fMark = this.m_size_Legend;
                                m_g.FillEllipse(b, fLineX1 - (fMark / 2f), fLineY1 - (fMark / 2f), fMark, fMark);
                            }
                        }
                    }
                }
                else
                {
                    // A missing previous value clears the stored start, so the line breaks here
                    // instead of bridging the gap.
                    m_FlowMeterPrevY = HySEvViewDefine.g_InvalidValue2;
                }
            }

            // fY1 is reused for the current point's y so the marker below can be placed on it.
            fY1 = ((float)this.m_Height) - (this.m_sep_bottom + ((fValue - m_FlowMeterMinY) * m_FlowMeter_sep_y_val));

            // The current point gets a marker only if it is valid, the form is a filled circle and
            // it lies above the baseline. fY2 is still 0 when no segment was drawn, which passes
            // the test.
            if ((fValue > InvalidValue) && (pk == enumPlotForm.FillCircle) && (fY2 < ImageHeight - m_sep_bottom && fY1 < ImageHeight - m_sep_bottom))
            {
                float fMark = this.m_size_Legend;

                m_g.FillEllipse(b, (fX2 + fOffset) - (fMark / 2), fY1 - (fMark / 2f), fMark, fMark);
            }
            // Writes the value back through ref, so the caller's next call sees it as the previous
            // value.
            pyv = fValue;
        }
        #endregion
    }

    #region＊HySEvViewWaterLevelItem
    /// <summary>
    /// 水位データ
    /// </summary>
    public class HySEvViewWaterLevelItem
    {
        #region private member
        /// <summary>
        /// x position of the point, in the same units as GraphMinX; the plotters convert it with
        /// m_sep_x_graph.
        /// </summary>
        private float m_TimeOrDay;
        /// <summary>
        /// Value plotted on the left axis.
        /// </summary>
        private float m_WaterLevel;
        private string m_sTimeOrDay = "";
        #endregion
        #region Public member

        /// <summary>
        /// Constructor
        /// </summary>
        public HySEvViewWaterLevelItem()
            : base()
        {

        }

        /// <summary>
        /// 
        /// </summary>
        public string sTimeOrDay
        {
            get { return m_sTimeOrDay; }
            set { m_sTimeOrDay = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public float TimeOrDay
        {
            get { return m_TimeOrDay; }
            set { m_TimeOrDay = value; }
        }


        /// <summary>
        /// 
        /// </summary>
        public float WaterLevel
        {
            get { return m_WaterLevel; }
            set { m_WaterLevel = value; }
        }
        #endregion
    }
    #endregion

    #region＊HySEvViewWaterLevelItems
    /// <summary>
    /// 水位データ
    /// </summary>
    public class HySEvViewWaterLevelItems : System.Collections.CollectionBase
    {
        #region private member

        private string m_sFileName = "";
        private int m_NowIdx = 1;//入力データ最初は１
        /// <summary>
        /// Style defaults match the initial pen and brush in HySEvViewWaterLevel: indigo, solid and
        /// 1.5 wide, with markers 4 units across.
        /// </summary>
        private System.Drawing.Color m_LineColor = Color.Indigo;
        private System.Drawing.Drawing2D.DashStyle m_LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
        private float m_LineSize = 1.5F;
        private float m_MarkSize = 4F;
        private enumPlotKind m_PlotKind;
        private enumPlotForm m_PlotForm;
        private string m_sDataName = "";

        #endregion
        #region Public member

        /// <summary>
        /// 
        /// </summary>
        public string FileName
        {
            get { return m_sFileName; }
            set { m_sFileName = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public int NowIdx
        {
            get { return m_NowIdx; }
            set { m_NowIdx = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public System.Drawing.Color LineColor
        {
            get { return m_LineColor; }
            set { m_LineColor = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public System.Drawing.Drawing2D.DashStyle LineStyle
        {
            get { return m_LineStyle; }
            set { m_LineStyle = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public float LineSize
        {
            get { return m_LineSize; }
            set { m_LineSize = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        public float MarkSize
        {
            get { return m_MarkSize; }
            set { m_MarkSize = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public enumPlotKind PlotKind
        {
            get { return m_PlotKind; }
            set { m_PlotKind = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public enumPlotForm PlotForm
        {
            get { return m_PlotForm; }
            set { m_PlotForm = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        public string DataName
        {
            get { return m_sDataName; }
            set { m_sDataName = value; }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public HySEvViewWaterLevelItem this[int index]
        {
            // Zero-based access to the inner list, cast to the item type; _setGraphValue reads
            // items this way.
            get { return ((HySEvViewWaterLevelItem)(List[index])); }
            set { List[index] = value; }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int Add(HySEvViewWaterLevelItem value)
        {
            // Returns the position at which the item was added.
            return (List.Add(value));
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public int IndexOf(HySEvViewWaterLevelItem value)
        {
            return (List.IndexOf(value));
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, HySEvViewWaterLevelItem value)
        {
            List.Insert(index, value);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="value"></param>
        public void Remove(HySEvViewWaterLevelItem value)
        {
            List.Remove(value);
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool Contains(HySEvViewWaterLevelItem value)
        {
            return (List.Contains(value));
        }
        #endregion
    }
    #endregion

    /// <summary>
    ///
    /// </summary>
    public class HySEvViewDefine
    {
        #region＊メンバ変数

        /// <summary>
        /// 無効な値用
        /// </summary>
        static public readonly float g_InvalidValue = -9999;
        
        /// <summary>
        /// 無効な値用
        /// </summary>
        static public readonly float g_InvalidValue2 = -9998;

        /// <summary>
        /// Per-series axis bounds start at g_InvalidValue (-9999), one below the g_InvalidValue2
        /// sentinel.
        /// </summary>
        public float g_Rainfall_MaxY = HySEvViewDefine.g_InvalidValue;
        public float g_Rainfall_MinY = HySEvViewDefine.g_InvalidValue;

        public float g_WaterLevel_MaxY = HySEvViewDefine.g_InvalidValue;
        public float g_WaterLevel_MinY = HySEvViewDefine.g_InvalidValue;

        public float g_FlowMeter_MaxY = HySEvViewDefine.g_InvalidValue;
        public float g_FlowMeter_MinY = HySEvViewDefine.g_InvalidValue;

        /// <summary>
        /// 自動
        /// </summary>
        public bool g_bAutoStatus = true;

        /// <summary>
        /// 適用
        /// </summary>
        public bool g_bAutoBounds = true;
        
        /// <summary>
        /// 左軸
        /// </summary>
        public string g_sLeftLabel = Properties.HysDotNetViewerResources.STR_LEFT_AXIS;
        
        /// <summary>
        /// 右軸
        /// </summary>
        public string g_sRightlabel = Properties.HysDotNetViewerResources.STR_RIGHT_AXIS;
        
        /// <summary>
        /// 
        /// </summary>
        static public bool  g_IsLine = true;

        /// <summary>
        /// 
        /// </summary>
        static public bool g_IsPoint = true;

        #endregion

    }
}
