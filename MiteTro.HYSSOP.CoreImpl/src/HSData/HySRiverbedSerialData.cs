using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Riverbed longitudinal data: the bed altitude at each distance position (1-based) and one
    /// HySGraphLineLaneKilo line per time.
    /// </summary>
    [Serializable]
    public class HySRiverbedSerialData : HySTimeSeriesBase
    {
        protected HySObjectKind m_csDataMeaning;
        protected SortedDictionary<long, double> m_csAltitude = new SortedDictionary<long, double>();

        /// <summary>Empty data of meaning csDataMeaning.</summary>
        public HySRiverbedSerialData(HySKind csDataMeaning)
        {
            m_csDataMeaning = (csDataMeaning == null) ? null : new HySObjectKind(csDataMeaning.GetString());
        }

        /// <inheritdoc/>
        public override HySTimeRecordIF CreateNewRecord()
        {
            return new HySGraphLineLaneKilo(m_csDataMeaning, HySTime.DEFAULT_TIME);
        }

        /// <summary>Makes a line of meaning csDataMeaning at csTime, adds it at the end and returns it.</summary>
        public HySGraphLineLaneKilo CreateTimeSerialKilo(HySKind csDataMeaning, HySTime csTime)
        {
            HySGraphLineLaneKilo csLine = new HySGraphLineLaneKilo(csDataMeaning, csTime);
            AddData(csLine);
            return csLine;
        }

        /// <summary>sets the bed altitude at position lPos (1-based distance position)</summary>
        public void SetAltitudeData(long lPos, double dAltitude) { m_csAltitude[lPos] = dAltitude; }
        /// <summary>number of positions</summary>
        public long GetAltitudeDataNum() { return m_csAltitude.Count; }
        /// <summary>the altitudes in position order</summary>
        public double[] GetAltitudeDataDim() { return new List<double>(m_csAltitude.Values).ToArray(); }

        /// <summary>the distance positions in order</summary>
        public double[] GetAltKiloDataDim()
        {
            List<double> csKilo = new List<double>();
            foreach (long lPos in m_csAltitude.Keys)
            {
                csKilo.Add(lPos);
            }
            return csKilo.ToArray();
        }

        /// <summary>moves the cursor to the last line</summary>
        public void SetCursorLast()
        {
            SetCursorFirst();
            for (long i = 1; i < GetCount(); i++)
            {
                MoveCursorNext();
            }
        }
    }
}
