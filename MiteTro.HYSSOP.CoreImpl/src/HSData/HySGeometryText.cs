using System;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Text figure: a label at a point (drawn in the line colour).</summary>
    [Serializable]
    public class HySGeometryText : HySGeometry
    {
        protected HySGeoPoint m_csPosition;
        protected HySString m_csString = new HySString("");

        /// <summary>position</summary>
        public HySGeoPoint GetPosition() { return m_csPosition; }
        /// <summary>sets the position</summary>
        public void SetPosition(HySGeoPoint csPoint) { m_csPosition = csPoint; }
        /// <summary>label text</summary>
        public HySString GetString() { return m_csString; }
        /// <summary>sets the label text</summary>
        public void SetString(HySString csString) { m_csString = csString; }
    }
}
