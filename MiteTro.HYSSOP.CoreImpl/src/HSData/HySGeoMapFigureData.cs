using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Figures drawn on a map, in drawing order, with a read cursor.</summary>
    [Serializable]
    public class HySGeoMapFigureData : HySDataRoot
    {
        protected HySDataLinkedList m_csFigureList = new HySDataLinkedList();

        /// <summary>number of figures</summary>
        public long GetCount() { return m_csFigureList.GetCount(); }
        /// <summary>adds a figure at the end</summary>
        public void AddLast(HySGeometry csGeo) { m_csFigureList.AddLast(csGeo); }
        /// <summary>moves the cursor to the first figure</summary>
        public void SetCursorFirst() { m_csFigureList.SetCursorFirst(); }
        /// <summary>figure at the cursor (null past the end)</summary>
        public HySGeometry GetCursorData() { return m_csFigureList.GetCursorData() as HySGeometry; }
        /// <summary>moves the cursor to the next figure</summary>
        public void MoveCursorNext() { m_csFigureList.MoveCursorNext(); }
    }
}
