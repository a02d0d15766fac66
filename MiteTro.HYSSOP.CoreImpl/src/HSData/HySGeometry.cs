using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Base of the map figures (line, poly line, spline, polygon, rectangle, ellipse, text, symbol):
    /// ID, line/fill/symbol colours (0..255 each) with transparency (alpha, 255 = opaque), line
    /// width, fill style and the KML altitude settings.
    /// </summary>
    [Serializable]
    public abstract class HySGeometry : HySDataRoot
    {
        /// <summary>Fill style of a closed figure (written to KML as its number: 2 = blank).</summary>
        public enum FillStyle
        {
            /// <summary>filled</summary>
            FILL = 1,
            /// <summary>outline only</summary>
            BLANK = 2,
        }

        /// <summary>Altitude mode (KML absolute, relativeToGround, clampToGround).</summary>
        public enum AltMode
        {
            /// <summary>absolute</summary>
            ABSOLUTE,
            /// <summary>relative to the ground</summary>
            RELATIVE_GND,
            /// <summary>clamped to the ground</summary>
            CLAMP_TO_GND,
        }

        protected HySID m_csID;
        protected short m_sLineRed, m_sLineGreen, m_sLineBlue;
        protected short m_sLineTrans = 255;
        protected short m_sPolyRed, m_sPolyGreen, m_sPolyBlue;
        protected short m_sPolyTrans = 255;
        protected short m_sSymbolRed, m_sSymbolGreen, m_sSymbolBlue;
        protected short m_sSymbolTrans = 255;
        protected short m_sLineWidth = 1;
        protected FillStyle m_eFillStyle = FillStyle.FILL;
        protected bool m_bExtrude;
        protected bool m_bTessellate;
        protected AltMode m_eAltMode = AltMode.ABSOLUTE;

        /// <summary>ID of the figure (null when none is set)</summary>
        public HySID GetID() { return m_csID; }
        /// <summary>sets the ID</summary>
        public void SetID(HySID csID) { m_csID = csID; }

        /// <summary>line colour</summary>
        public void GetLineColor(ref short sRed, ref short sGreen, ref short sBlue)
        {
            sRed = m_sLineRed; sGreen = m_sLineGreen; sBlue = m_sLineBlue;
        }
        /// <summary>sets the line colour</summary>
        public void SetLineColor(short sRed, short sGreen, short sBlue)
        {
            m_sLineRed = sRed; m_sLineGreen = sGreen; m_sLineBlue = sBlue;
        }
        /// <summary>line transparency (alpha)</summary>
        public short GetLineTransparency() { return m_sLineTrans; }
        /// <summary>sets the line transparency</summary>
        public void SetLineTransparency(short sTrans) { m_sLineTrans = sTrans; }

        /// <summary>fill colour</summary>
        public void GetPolyColor(ref short sRed, ref short sGreen, ref short sBlue)
        {
            sRed = m_sPolyRed; sGreen = m_sPolyGreen; sBlue = m_sPolyBlue;
        }
        /// <summary>sets the fill colour</summary>
        public void SetPolyColor(short sRed, short sGreen, short sBlue)
        {
            m_sPolyRed = sRed; m_sPolyGreen = sGreen; m_sPolyBlue = sBlue;
        }
        /// <summary>fill transparency (alpha)</summary>
        public short GetPolyTransparency() { return m_sPolyTrans; }
        /// <summary>sets the fill transparency</summary>
        public void SetPolyTransparency(short sTrans) { m_sPolyTrans = sTrans; }

        /// <summary>symbol colour</summary>
        public void GetSymbolColor(ref short sRed, ref short sGreen, ref short sBlue)
        {
            sRed = m_sSymbolRed; sGreen = m_sSymbolGreen; sBlue = m_sSymbolBlue;
        }
        /// <summary>sets the symbol colour</summary>
        public void SetSymbolColor(short sRed, short sGreen, short sBlue)
        {
            m_sSymbolRed = sRed; m_sSymbolGreen = sGreen; m_sSymbolBlue = sBlue;
        }
        /// <summary>symbol transparency (alpha)</summary>
        public short GetSymbolTransparency() { return m_sSymbolTrans; }
        /// <summary>sets the symbol transparency</summary>
        public void SetSymbolTransparency(short sTrans) { m_sSymbolTrans = sTrans; }

        /// <summary>line width</summary>
        public short GetLineWidth() { return m_sLineWidth; }
        /// <summary>sets the line width</summary>
        public void SetLineWidth(short sWidth) { m_sLineWidth = sWidth; }

        /// <summary>fill style</summary>
        public FillStyle GetFillStyle() { return m_eFillStyle; }
        /// <summary>sets the fill style</summary>
        public void SetFillStyle(FillStyle eFill) { m_eFillStyle = eFill; }

        /// <summary>whether the figure is extruded to the ground</summary>
        public bool GetExtrudeMode() { return m_bExtrude; }
        /// <summary>sets the extrude mode</summary>
        public void SetExtrudeMode(bool bExtrude) { m_bExtrude = bExtrude; }
        /// <summary>whether lines follow the ground</summary>
        public bool GetTessellateMode() { return m_bTessellate; }
        /// <summary>sets the tessellate mode</summary>
        public void SetTessellateMode(bool bTessellate) { m_bTessellate = bTessellate; }
        /// <summary>altitude mode</summary>
        public AltMode GetAltMode() { return m_eAltMode; }
        /// <summary>sets the altitude mode</summary>
        public void SetAltMode(AltMode eMode) { m_eAltMode = eMode; }
    }
}
