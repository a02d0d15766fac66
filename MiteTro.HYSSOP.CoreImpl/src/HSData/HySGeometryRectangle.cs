using System;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Rectangle figure given by its south-west and north-east corners and one altitude.</summary>
    [Serializable]
    public class HySGeometryRectangle : HySGeometry
    {
        protected double m_dSWLatitude, m_dSWLongitude, m_dNELatitude, m_dNELongitude, m_dAltitude;

        /// <summary>south-west latitude</summary>
        public double GetSWLatitude() { return m_dSWLatitude; }
        /// <summary>sets the south-west latitude</summary>
        public void SetSWLatitude(double dValue) { m_dSWLatitude = dValue; }
        /// <summary>south-west longitude</summary>
        public double GetSWLongitude() { return m_dSWLongitude; }
        /// <summary>sets the south-west longitude</summary>
        public void SetSWLongitude(double dValue) { m_dSWLongitude = dValue; }
        /// <summary>north-east latitude</summary>
        public double GetNELatitude() { return m_dNELatitude; }
        /// <summary>sets the north-east latitude</summary>
        public void SetNELatitude(double dValue) { m_dNELatitude = dValue; }
        /// <summary>north-east longitude</summary>
        public double GetNELongitude() { return m_dNELongitude; }
        /// <summary>sets the north-east longitude</summary>
        public void SetNELongitude(double dValue) { m_dNELongitude = dValue; }
        /// <summary>altitude</summary>
        public double GetAltitude() { return m_dAltitude; }
        /// <summary>sets the altitude</summary>
        public void SetAltitude(double dValue) { m_dAltitude = dValue; }
    }
}
