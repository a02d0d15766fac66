using System;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Symbol figure: a symbol of a kind (a key of the symbol table) at a point.</summary>
    [Serializable]
    public class HySGeometrySymbol : HySGeometry
    {
        protected HySGeoPoint m_csPosition;
        protected HySObjectKind m_csSymbolKind = new HySObjectKind();

        /// <summary>position</summary>
        public HySGeoPoint GetPosition() { return m_csPosition; }
        /// <summary>sets the position</summary>
        public void SetPosition(HySGeoPoint csPoint) { m_csPosition = csPoint; }
        /// <summary>symbol kind</summary>
        public HySObjectKind GetSymbolKind() { return m_csSymbolKind; }
        /// <summary>sets the symbol kind</summary>
        public void SetSymbolKind(HySObjectKind csKind) { m_csSymbolKind = csKind; }
    }
}
