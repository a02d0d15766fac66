using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Colour legend of a 2-D mesh on the map (SystemData\GISLegendInf\*.xml): ranges in rising
    /// order, <c>&lt;GISLegend&gt;&lt;Legend Max="…" Red="…" Green="…" Blue="…" Alpha="…"/&gt;…</c>; a
    /// value takes the colour of the first range whose Max is at or above it, the last range
    /// above all.
    /// </summary>
    public class HySGeoLegendInf
    {
        /// <summary>How cells are coloured.</summary>
        public enum G2DMeshDispMode
        {
            /// <summary>every cell by the legend</summary>
            NORMAL,
            /// <summary>by the legend, cells of value 0 transparent (dry cells of a water level)</summary>
            ONLY_ZERO_TRANSPARENT,
        }

        /// <summary>upper values and colours (red, green, blue, alpha) of the ranges</summary>
        protected List<double> m_dMaxList = new List<double>();
        protected List<short[]> m_sColorList = new List<short[]>();
        protected G2DMeshDispMode m_eMode = G2DMeshDispMode.NORMAL;

        /// <summary>Reads the ranges of legend file sFileName (replacing those held); false when it cannot be read.</summary>
        public bool ReadXMLFile(string sFileName)
        {
            XmlDocument csDoc = new XmlDocument();
            try
            {
                csDoc.Load(sFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            catch (System.Exception)
            {
                return false;
            }
            m_dMaxList.Clear();
            m_sColorList.Clear();
            foreach (XmlElement csLegend in csDoc.DocumentElement.GetElementsByTagName("Legend"))
            {
                m_dMaxList.Add(double.Parse(csLegend.GetAttribute("Max"), CultureInfo.InvariantCulture));
                m_sColorList.Add(new short[] { short.Parse(csLegend.GetAttribute("Red")), short.Parse(csLegend.GetAttribute("Green")),
                    short.Parse(csLegend.GetAttribute("Blue")), short.Parse(csLegend.GetAttribute("Alpha")) });
            }
            return true;
        }

        /// <summary>Sets how cells are coloured.</summary>
        public void SetG2DMeshDispMode(G2DMeshDispMode eMode)
        {
            m_eMode = eMode;
        }

        /// <summary>The colour of value dValue (all 0 when the legend is empty).</summary>
        public void GetLegendColor(double dValue, ref short sRed, ref short sGreen, ref short sBlue, ref short sAlpha)
        {
            sRed = sGreen = sBlue = sAlpha = 0;
            if (m_dMaxList.Count == 0)
            {
                return;
            }
            int iIdx = m_dMaxList.FindIndex(dMax => dMax >= dValue);
            short[] sColor = m_sColorList[iIdx < 0 ? m_sColorList.Count - 1 : iIdx];
            sRed = sColor[0];
            sGreen = sColor[1];
            sBlue = sColor[2];
            sAlpha = (m_eMode == G2DMeshDispMode.ONLY_ZERO_TRANSPARENT && dValue == 0.0) ? (short)0 : sColor[3];
        }
    }
}
