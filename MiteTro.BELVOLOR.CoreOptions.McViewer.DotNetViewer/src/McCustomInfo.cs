using System;
using System.Drawing;
using MiteTro.HYSSOP.CoreImpl.HSData;
using static MiteTro.BELVOLOR.Interface.McDefine;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Drawing settings of the network canvas: colours (Win32 colour values, as
    /// ColorTranslator.FromWin32 reads them), line thickness and the size of the resize grip.
    /// </summary>
    [Serializable]
    public class McCustomInfo
    {
        /// <summary>fill of an element without a library model</summary>
        protected int m_iElementColor = ColorTranslator.ToWin32(Color.LightGray);
        /// <summary>fill of an element with a library model</summary>
        protected int m_iLibElementColor = ColorTranslator.ToWin32(Color.LightSkyBlue);
        /// <summary>fill of a port or relay port</summary>
        protected int m_iPortColor = ColorTranslator.ToWin32(Color.Orange);
        /// <summary>fill of a group</summary>
        protected int m_iGroupColor = ColorTranslator.ToWin32(Color.Khaki);
        /// <summary>colour of a line</summary>
        protected int m_iLineColor = ColorTranslator.ToWin32(Color.Black);
        /// <summary>colour of a line with transfer data of a library</summary>
        protected int m_iLibLineColor = ColorTranslator.ToWin32(Color.Blue);
        /// <summary>selection frame</summary>
        protected int m_iSelectColor = ColorTranslator.ToWin32(Color.Red);
        /// <summary>selection frame of an item with a library model</summary>
        protected int m_iLibSelectColor = ColorTranslator.ToWin32(Color.Magenta);
        /// <summary>ID text</summary>
        protected int m_iIDColor = ColorTranslator.ToWin32(Color.DarkBlue);
        /// <summary>name text</summary>
        protected int m_iNameColor = ColorTranslator.ToWin32(Color.Black);
        /// <summary>line thickness in pixels</summary>
        protected int m_iThickness = 2;
        /// <summary>resize grip size in pixels</summary>
        protected int m_iResizePointSize = 6;

        /// <summary>
        /// Colour of an item of kind eKind: lines black (blue with a library), groups khaki, ports
        /// orange (also when bPort asks for the port colour), other elements gray (sky blue with a
        /// library model).
        /// </summary>
        public virtual int GetDrawingColor(SymbolDrawKind eKind, HySObjectKind csSubKind, bool bLibrary, bool bPort)
        {
            switch (eKind)
            {
                case SymbolDrawKind.HYM_LINE:
                    return bLibrary ? m_iLibLineColor : m_iLineColor;
                case SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE:
                case SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE:
                    return m_iGroupColor;
                case SymbolDrawKind.HYM_SEND:
                case SymbolDrawKind.HYM_RECEIVE:
                case SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN:
                case SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT:
                    return m_iPortColor;
            }
            if (bPort) return m_iPortColor;
            return bLibrary ? m_iLibElementColor : m_iElementColor;
        }

        /// <summary>Selection frame colour (another with a library model).</summary>
        public virtual int GetSelectDrawingColor(bool bLibrary) { return bLibrary ? m_iLibSelectColor : m_iSelectColor; }

        /// <summary>ID text colour.</summary>
        public virtual int GetIDDrawingColor() { return m_iIDColor; }

        /// <summary>Name text colour.</summary>
        public virtual int GetNameDrawingColor() { return m_iNameColor; }

        /// <summary>Line thickness in pixels.</summary>
        public virtual int GetDrawingThickness() { return m_iThickness; }

        /// <summary>Resize grip size in pixels.</summary>
        public virtual int GetResizePointSize() { return m_iResizePointSize; }
    }
}
