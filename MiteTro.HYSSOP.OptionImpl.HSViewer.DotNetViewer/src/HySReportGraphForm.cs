using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Graph of result data: each line (a time line, the lines of hydro/hyetograph data, the
    /// longitudinal lines of riverbed data by position, the H-Q pairs) scaled together into the
    /// window, one colour a line, with the X and Y ranges written at the corners (time lines:
    /// their first and last date and time).
    /// </summary>
    public class HySReportGraphForm : Form, HySViewForm
    {
        private static readonly Color[] LINE_COLORS = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal, Color.Black };
        /// <summary>the lines as (x, y) points</summary>
        protected List<PointF[]> m_csLines = new List<PointF[]>();
        /// <summary>time of the first point of the time lines (their X is seconds after it), NaN without time lines</summary>
        protected double m_dTimeBase = double.NaN;

        /// <summary>An empty graph window.</summary>
        public HySReportGraphForm()
        {
            ClientSize = new Size(640, 400);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        /// <summary>The lines of the graph data in csGraphs (other data are left out).</summary>
        public virtual void SetGraphData(HySDataLinkedList csGraphs)
        {
            m_csLines.Clear();
            m_dTimeBase = double.NaN;
            for (long i = 0; i < csGraphs.GetCount(); i++)
            {
                HySDataRoot csData = csGraphs.GetData(i);
                if (csData is HySGraphLineTimeSeries)
                {
                    AddLine((HySGraphLineTimeSeries)csData);
                }
                else if (csData is HySHydroHyetoData)
                {
                    foreach (HySID csID in ((HySHydroHyetoData)csData).GetTimeSeriesGraphIDList())
                    {
                        AddLine((HySGraphLineTimeSeries)((HySHydroHyetoData)csData).GetTimeSeriesGraph(csID));
                    }
                }
                else if (csData is HySRiverbedSerialData)
                {
                    HySRiverbedSerialData csBed = (HySRiverbedSerialData)csData;
                    for (long j = 0; j < csBed.GetCount(); j++)
                    {
                        double[] dValues = ((HySGraphLineLaneKilo)csBed.GetData(j)).GetDataDim();
                        PointF[] csPoints = new PointF[dValues.Length];
                        for (int k = 0; k < dValues.Length; k++)
                        {
                            csPoints[k] = new PointF(k + 1, (float)dValues[k]);
                        }
                        m_csLines.Add(csPoints);
                    }
                }
                else if (csData is HySHQData)
                {
                    foreach (HySID csID in ((HySHQData)csData).GetHQGraphIDList())
                    {
                        HySGraphHQ csHQ = ((HySHQData)csData).GetHQGraph(csID);
                        PointF[] csPoints = new PointF[csHQ.GetCount()];
                        for (int k = 0; k < csPoints.Length; k++)
                        {
                            csPoints[k] = new PointF((float)csHQ.GetQ(k), (float)csHQ.GetH(k));
                        }
                        m_csLines.Add(csPoints);
                    }
                }
            }
            Invalidate();
        }

        private void AddLine(HySGraphLineTimeSeries csLine)
        {
            PointF[] csPoints = new PointF[csLine.GetCount()];
            if (double.IsNaN(m_dTimeBase) && csPoints.Length > 0)
            {
                m_dTimeBase = csLine.GetTime(0).GetTime();
            }
            for (int k = 0; k < csPoints.Length; k++)
            {
                csPoints[k] = new PointF((float)(csLine.GetTime(k).GetTime() - m_dTimeBase), (float)csLine.GetData(k));
            }
            m_csLines.Add(csPoints);
        }

        /// <summary>An X value as written at the axis: the date and time on time lines, else the number.</summary>
        protected virtual string XText(float fX)
        {
            return double.IsNaN(m_dTimeBase) ? fX.ToString("G6") : HySCalendar.Exchange(new HySTime(m_dTimeBase + fX)).ToString("yyyy/MM/dd HH:mm");
        }

        /// <summary>Draws the lines scaled to the window.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float fXMin = float.MaxValue, fXMax = float.MinValue, fYMin = float.MaxValue, fYMax = float.MinValue;
            foreach (PointF[] csLine in m_csLines)
            {
                foreach (PointF csPoint in csLine)
                {
                    fXMin = Math.Min(fXMin, csPoint.X); fXMax = Math.Max(fXMax, csPoint.X);
                    fYMin = Math.Min(fYMin, csPoint.Y); fYMax = Math.Max(fYMax, csPoint.Y);
                }
            }
            if (fXMin > fXMax)
            {
                return;
            }
            const int MARGIN = 40;
            float fW = Math.Max(1, ClientSize.Width - 2 * MARGIN), fH = Math.Max(1, ClientSize.Height - 2 * MARGIN);
            float fXSpan = (fXMax > fXMin) ? fXMax - fXMin : 1, fYSpan = (fYMax > fYMin) ? fYMax - fYMin : 1;
            e.Graphics.DrawRectangle(Pens.Gray, MARGIN, MARGIN, fW, fH);
            e.Graphics.DrawString(fYMax.ToString("G6"), Font, Brushes.Black, 2, MARGIN - 14);
            e.Graphics.DrawString(fYMin.ToString("G6"), Font, Brushes.Black, 2, MARGIN + fH);
            e.Graphics.DrawString(XText(fXMin), Font, Brushes.Black, MARGIN, MARGIN + fH + 14);
            e.Graphics.DrawString(XText(fXMax), Font, Brushes.Black, MARGIN + fW - 80, MARGIN + fH + 14);
            for (int i = 0; i < m_csLines.Count; i++)
            {
                PointF[] csScaled = Array.ConvertAll(m_csLines[i], p => new PointF(MARGIN + (p.X - fXMin) / fXSpan * fW, MARGIN + fH - (p.Y - fYMin) / fYSpan * fH));
                using (Pen csPen = new Pen(LINE_COLORS[i % LINE_COLORS.Length], 2))
                {
                    if (csScaled.Length > 1)
                    {
                        e.Graphics.DrawLines(csPen, csScaled);
                    }
                    else if (csScaled.Length == 1)
                    {
                        e.Graphics.DrawEllipse(csPen, csScaled[0].X - 2, csScaled[0].Y - 2, 4, 4);
                    }
                }
            }
        }
    }
}
