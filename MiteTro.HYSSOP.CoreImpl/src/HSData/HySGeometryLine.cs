using System;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Straight line figure from a start point to an end point.</summary>
    [Serializable]
    public class HySGeometryLine : HySGeometry
    {
        protected HySGeoPoint m_csStartPoint;
        protected HySGeoPoint m_csEndPoint;

        /// <summary>start point</summary>
        public HySGeoPoint GetStartPoint() { return m_csStartPoint; }
        /// <summary>sets the start point</summary>
        public void SetStartPoint(HySGeoPoint csPoint) { m_csStartPoint = csPoint; }
        /// <summary>end point</summary>
        public HySGeoPoint GetEndPoint() { return m_csEndPoint; }
        /// <summary>sets the end point</summary>
        public void SetEndPoint(HySGeoPoint csPoint) { m_csEndPoint = csPoint; }
    }
}
