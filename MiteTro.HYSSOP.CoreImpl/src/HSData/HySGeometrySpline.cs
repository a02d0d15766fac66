using System;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Spline figure (a curve through the vertices): its vertices (HySGeoPoint) in order.</summary>
    [Serializable]
    public class HySGeometrySpline : HySGeometry
    {
        protected HySDataLinkedList m_csPointList = new HySDataLinkedList();

        /// <summary>the vertex list</summary>
        public HySDataLinkedList GetPointList() { return m_csPointList; }

        /// <summary>adds a vertex at the end</summary>
        public void AddPoint(HySGeoPoint csPoint) { m_csPointList.AddLast(csPoint); }
    }
}
