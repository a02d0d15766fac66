using System;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Axes and drawing of the monitor graph (HySDotNetMoniterForm): the left (Y) axis range,
    /// fixed by the maximum/minimum boxes while their check boxes are on and else taken from the
    /// data, the X (time) axis range, the grid interval of each (the smallest candidate interval
    /// that divides the shown part into at most the scale's graduation count), the part shown
    /// through the zoom bars (value 100 shows all) and scroll bars, and the drawing of the scales
    /// and lines.
    /// </summary>
    public class HySDotNetDrawMonitor
    {
        /// <summary>graduations of the X scale</summary>
        protected static readonly long X_SCALE_MEMORY = 8;
        /// <summary>line colours, one per line in turn</summary>
        protected static readonly Color[] LINE_COLOR = new Color[] { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.DeepPink, Color.Teal };

        /// <summary>graduations of the left scale</summary>
        protected long m_lLeftScaleMemory = 10;
        /// <summary>candidate left grid intervals, ascending (a zero first entry is skipped)</summary>
        protected double[] m_dLeftInterval = new double[] { 0.0, 1.0 };
        /// <summary>candidate X grid intervals in seconds, ascending (a zero first entry is skipped)</summary>
        protected double[] m_dXInterval = new double[] { 0.0, 60.0 };
        /// <summary>left scroll bar (top: the highest part)</summary>
        protected VScrollBar m_csLeftScrollBar;
        /// <summary>X scroll bar</summary>
        protected HScrollBar m_csXScrollBar;
        /// <summary>left maximum check box and box, minimum check box and box, zoom bar</summary>
        protected CheckBox m_csLeftMaxCheckBox;
        protected NumericUpDown m_csLeftMaxBox;
        protected CheckBox m_csLeftMinCheckBox;
        protected NumericUpDown m_csLeftMinBox;
        protected TrackBar m_csLeftZoomBar;
        /// <summary>X zoom bar</summary>
        protected TrackBar m_csXZoomBar;
        /// <summary>whether the left maximum / minimum is fixed by its box</summary>
        protected bool m_bLeftMaxCheck;
        protected bool m_bLeftMinCheck = true;
        /// <summary>left axis range in use</summary>
        protected double m_dLeftSetMin = 0.0;
        protected double m_dLeftSetMax = 1000.0;
        /// <summary>left grid interval in use</summary>
        protected double m_dLeftStep = 100.0;
        /// <summary>X axis range in use (seconds from 1970-01-01 0:00)</summary>
        protected double m_dXSetMin = 0.0;
        protected double m_dXSetMax = 86400.0;
        /// <summary>X grid interval in use (seconds)</summary>
        protected double m_dXStep = 3600.0;

        /// <summary>Sets the graduation count of the left scale.</summary>
        public virtual void SetLeftScaleMemory(long lMemory)
        {
            m_lLeftScaleMemory = Math.Max(lMemory, 1);
        }

        public virtual void SetLeftScrollBar(VScrollBar csScrollBar)
        {
            m_csLeftScrollBar = csScrollBar;
        }

        public virtual void SetXScrollBar(HScrollBar csScrollBar)
        {
            m_csXScrollBar = csScrollBar;
        }

        /// <summary>Sets the candidate left grid intervals (ascending).</summary>
        public virtual void SetLeftInterval(double[] dInterval)
        {
            m_dLeftInterval = dInterval;
        }

        /// <summary>Sets the candidate X grid intervals in seconds (ascending).</summary>
        public virtual void SetXInterval(double[] dInterval)
        {
            m_dXInterval = dInterval;
        }

        /// <summary>Sets the left axis controls: maximum check box and box, minimum check box and box, zoom bar.</summary>
        public virtual void SetLeftControl(CheckBox csMaxCheck, NumericUpDown csMaxBox, CheckBox csMinCheck, NumericUpDown csMinBox, TrackBar csZoomBar)
        {
            m_csLeftMaxCheckBox = csMaxCheck;
            m_csLeftMaxBox = csMaxBox;
            m_csLeftMinCheckBox = csMinCheck;
            m_csLeftMinBox = csMinBox;
            m_csLeftZoomBar = csZoomBar;
            m_bLeftMaxCheck = csMaxCheck.Checked;
            m_bLeftMinCheck = csMinCheck.Checked;
        }

        public virtual void SetXControl(TrackBar csZoomBar)
        {
            m_csXZoomBar = csZoomBar;
        }

        /// <summary>Whether the left maximum is the maximum box's value.</summary>
        public virtual void SetLeftMaxCheck(bool bCheck)
        {
            m_bLeftMaxCheck = bCheck;
        }

        /// <summary>Whether the left minimum is the minimum box's value.</summary>
        public virtual void SetLeftMinCheck(bool bCheck)
        {
            m_bLeftMinCheck = bCheck;
        }

        /// <summary>Sets the left minimum at once (the minimum box's new value).</summary>
        public virtual void SetLeftSetMin(double dMin)
        {
            m_dLeftSetMin = dMin;
        }

        /// <summary>The left axis minimum in use.</summary>
        public virtual double GetLeftSetMin()
        {
            return m_dLeftSetMin;
        }

        /// <summary>The left axis maximum in use.</summary>
        public virtual double GetLeftSetMax()
        {
            return m_dLeftSetMax;
        }

        /// <summary>The left grid interval in use.</summary>
        public virtual double GetLeftStep()
        {
            return m_dLeftStep;
        }

        /// <summary>The X grid interval in use (seconds).</summary>
        public virtual double GetXStep()
        {
            return m_dXStep;
        }

        /// <summary>
        /// The smallest candidate interval (a zero entry skipped) that divides dSpan into at most
        /// lMemory graduations; the largest candidate when none does.
        /// </summary>
        protected static double ChooseInterval(double[] dCandidate, double dSpan, long lMemory)
        {
            double dStep = 0.0;
            for (int i = 0; i < dCandidate.Length; i++)
            {
                if (dCandidate[i] <= 0.0)
                {
                    continue;
                }
                dStep = dCandidate[i];
                if (dCandidate[i] * lMemory >= dSpan)
                {
                    break;
                }
            }
            return (dStep > 0.0) ? dStep : 1.0;
        }

        /// <summary>
        /// Sets the left axis range from the data's lowest and highest value: a fixed end is its
        /// box's value, a free end the data's value rounded out to the grid interval; a range of
        /// no height is widened by one interval. The interval is chosen for the whole range.
        /// </summary>
        public virtual void SetLeftDataRange(double dDataMin, double dDataMax)
        {
            double dMin = m_bLeftMinCheck ? (double)m_csLeftMinBox.Value : dDataMin;
            double dMax = m_bLeftMaxCheck ? (double)m_csLeftMaxBox.Value : dDataMax;
            double dStep = ChooseInterval(m_dLeftInterval, Math.Max(dMax - dMin, 0.0), m_lLeftScaleMemory);
            if (!m_bLeftMinCheck)
            {
                dMin = Math.Floor(dMin / dStep) * dStep;
            }
            if (!m_bLeftMaxCheck)
            {
                dMax = Math.Ceiling(dMax / dStep) * dStep;
            }
            if (dMax <= dMin)
            {
                if (m_bLeftMaxCheck && !m_bLeftMinCheck)
                {
                    dMin = dMax - dStep;
                }
                else
                {
                    dMax = dMin + dStep;
                }
            }
            m_dLeftSetMin = dMin;
            m_dLeftSetMax = dMax;
            m_dLeftStep = ChooseInterval(m_dLeftInterval, (dMax - dMin) * ZoomRatio(m_csLeftZoomBar), m_lLeftScaleMemory);
        }

        /// <summary>Sets the X axis range (seconds); the interval is chosen for the shown part.</summary>
        public virtual void SetXDataRange(double dFirst, double dLast)
        {
            m_dXSetMin = dFirst;
            m_dXSetMax = (dLast > dFirst) ? dLast : dFirst + 1.0;
            m_dXStep = ChooseInterval(m_dXInterval, (m_dXSetMax - m_dXSetMin) * ZoomRatio(m_csXZoomBar), X_SCALE_MEMORY);
        }

        /// <summary>Shown share of an axis: the zoom bar's value in hundredths (1 without a bar).</summary>
        protected static double ZoomRatio(TrackBar csZoomBar)
        {
            return (csZoomBar == null) ? 1.0 : csZoomBar.Value / 100.0;
        }

        /// <summary>
        /// Fits a scroll bar to its zoom bar: one step per hundredth not shown, the value kept in
        /// range.
        /// </summary>
        protected static void FitScrollBar(ScrollBar csScrollBar, TrackBar csZoomBar)
        {
            if (csScrollBar == null || csZoomBar == null)
            {
                return;
            }
            int iMax = Math.Max(100 - csZoomBar.Value, 0);
            csScrollBar.Minimum = 0;
            csScrollBar.LargeChange = 1;
            csScrollBar.SmallChange = 1;
            csScrollBar.Maximum = iMax;
            if (csScrollBar.Value > iMax)
            {
                csScrollBar.Value = iMax;
            }
            csScrollBar.Enabled = iMax > 0;
        }

        /// <summary>The shown part of the left axis (zoom and scroll; the scroll bar's top shows the highest part).</summary>
        public virtual void GetLeftShownRange(out double dBottom, out double dTop)
        {
            FitScrollBar(m_csLeftScrollBar, m_csLeftZoomBar);
            double dSpan = m_dLeftSetMax - m_dLeftSetMin;
            int iScroll = (m_csLeftScrollBar == null) ? 0 : m_csLeftScrollBar.Value;
            dTop = m_dLeftSetMax - dSpan * iScroll / 100.0;
            dBottom = dTop - dSpan * ZoomRatio(m_csLeftZoomBar);
        }

        /// <summary>The shown part of the X axis (zoom and scroll).</summary>
        public virtual void GetXShownRange(out double dFirst, out double dLast)
        {
            FitScrollBar(m_csXScrollBar, m_csXZoomBar);
            double dSpan = m_dXSetMax - m_dXSetMin;
            int iScroll = (m_csXScrollBar == null) ? 0 : m_csXScrollBar.Value;
            dFirst = m_dXSetMin + dSpan * iScroll / 100.0;
            dLast = dFirst + dSpan * ZoomRatio(m_csXZoomBar);
        }

        /// <summary>Text of a time in seconds from 1970-01-01 0:00 (no time zone).</summary>
        public static string TimeText(double dTime)
        {
            return HySCalendar.Exchange(new HySTime(dTime)).ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>Draws the left scale (grid values of the shown part) into csBmap, made to the picture box's size, and shows it there.</summary>
        public virtual void DrawLeftScale(ref Bitmap csBmap, PictureBox csPictureBox)
        {
            if (csPictureBox == null || csPictureBox.Width <= 0 || csPictureBox.Height <= 0)
            {
                return;
            }
            csBmap = NewBitmap(csBmap, csPictureBox);
            double dBottom, dTop;
            GetLeftShownRange(out dBottom, out dTop);
            using (Graphics g = Graphics.FromImage(csBmap))
            using (Font csFont = new Font(FontFamily.GenericSansSerif, 8f))
            {
                g.Clear(SystemColors.Control);
                int iH = csBmap.Height - 1;
                for (double d = Math.Ceiling(dBottom / m_dLeftStep) * m_dLeftStep; d <= dTop + m_dLeftStep * 1e-9; d += m_dLeftStep)
                {
                    float fY = (float)(iH - (d - dBottom) / (dTop - dBottom) * iH);
                    g.DrawLine(Pens.Black, csBmap.Width - 5, fY, csBmap.Width, fY);
                    string sText = d.ToString("G6");
                    SizeF csSize = g.MeasureString(sText, csFont);
                    g.DrawString(sText, csFont, Brushes.Black, csBmap.Width - 6 - csSize.Width, Math.Max(0f, Math.Min(fY - csSize.Height / 2, iH - csSize.Height)));
                }
            }
            csPictureBox.Image = csBmap;
            csPictureBox.Invalidate();
        }

        /// <summary>Draws the X scale (grid times of the shown part) into csBmap, made to the picture box's size, and shows it there.</summary>
        public virtual void DrawXScale(ref Bitmap csBmap, PictureBox csPictureBox)
        {
            if (csPictureBox == null || csPictureBox.Width <= 0 || csPictureBox.Height <= 0)
            {
                return;
            }
            csBmap = NewBitmap(csBmap, csPictureBox);
            double dFirst, dLast;
            GetXShownRange(out dFirst, out dLast);
            using (Graphics g = Graphics.FromImage(csBmap))
            using (Font csFont = new Font(FontFamily.GenericSansSerif, 8f))
            {
                g.Clear(SystemColors.Control);
                int iW = csBmap.Width - 1;
                for (double d = Math.Ceiling(dFirst / m_dXStep) * m_dXStep; d <= dLast + m_dXStep * 1e-9; d += m_dXStep)
                {
                    float fX = (float)((d - dFirst) / (dLast - dFirst) * iW);
                    g.DrawLine(Pens.Black, fX, 0, fX, 5);
                    DateTime dt = HySCalendar.Exchange(new HySTime(d));
                    string sText = dt.ToString("MM/dd") + "\n" + dt.ToString("HH:mm");
                    SizeF csSize = g.MeasureString(sText, csFont);
                    g.DrawString(sText, csFont, Brushes.Black, Math.Max(0f, Math.Min(fX - csSize.Width / 2, iW - csSize.Width)), 6);
                }
            }
            csPictureBox.Image = csBmap;
            csPictureBox.Invalidate();
        }

        /// <summary>A bitmap of the picture box's size (csBmap again when it has that size).</summary>
        protected static Bitmap NewBitmap(Bitmap csBmap, PictureBox csPictureBox)
        {
            if (csBmap != null && csBmap.Width == csPictureBox.Width && csBmap.Height == csPictureBox.Height)
            {
                return csBmap;
            }
            return new Bitmap(csPictureBox.Width, csPictureBox.Height);
        }

        /// <summary>
        /// Draws the grid of the shown part and the lines (dValue[line][record] at dTime[record],
        /// NaN where a line has no record) on a graph of csSize.
        /// </summary>
        public virtual void DrawLeftGraph(Graphics g, Size csSize, double[] dTime, double[][] dValue)
        {
            double dBottom, dTop, dFirst, dLast;
            GetLeftShownRange(out dBottom, out dTop);
            GetXShownRange(out dFirst, out dLast);
            int iW = csSize.Width - 1, iH = csSize.Height - 1;
            if (iW <= 0 || iH <= 0)
            {
                return;
            }
            using (Pen csGrid = new Pen(Color.LightGray))
            {
                for (double d = Math.Ceiling(dBottom / m_dLeftStep) * m_dLeftStep; d <= dTop; d += m_dLeftStep)
                {
                    float fY = (float)(iH - (d - dBottom) / (dTop - dBottom) * iH);
                    g.DrawLine(csGrid, 0, fY, iW, fY);
                }
                for (double d = Math.Ceiling(dFirst / m_dXStep) * m_dXStep; d <= dLast; d += m_dXStep)
                {
                    float fX = (float)((d - dFirst) / (dLast - dFirst) * iW);
                    g.DrawLine(csGrid, fX, 0, fX, iH);
                }
            }
            g.SetClip(new Rectangle(0, 0, csSize.Width, csSize.Height));
            for (int iLine = 0; dValue != null && iLine < dValue.Length; iLine++)
            {
                using (Pen csPen = new Pen(LINE_COLOR[iLine % LINE_COLOR.Length], 2f))
                {
                    PointF? csLast = null;
                    for (int i = 0; i < dTime.Length && i < dValue[iLine].Length; i++)
                    {
                        if (double.IsNaN(dValue[iLine][i]))
                        {
                            csLast = null;
                            continue;
                        }
                        PointF csPoint = new PointF((float)((dTime[i] - dFirst) / (dLast - dFirst) * iW),
                            (float)(iH - (dValue[iLine][i] - dBottom) / (dTop - dBottom) * iH));
                        csPoint = new PointF(Clamp(csPoint.X), Clamp(csPoint.Y));
                        if (csLast.HasValue)
                        {
                            g.DrawLine(csPen, csLast.Value, csPoint);
                        }
                        else
                        {
                            g.FillRectangle(csPen.Brush, csPoint.X - 1, csPoint.Y - 1, 3, 3);
                        }
                        csLast = csPoint;
                    }
                }
            }
        }

        /// <summary>Keeps a coordinate within what GDI+ draws.</summary>
        protected static float Clamp(float f)
        {
            return Math.Max(-100000f, Math.Min(100000f, f));
        }
    }
}
