using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Simulation time: seconds (double) plus a geological year count for very long runs.
    /// Used both as a point in time and as a time span (step, lag).
    /// </summary>
    [Serializable]
    public class HySTime : HySDataRoot, HySRoot, HySVersionManagement, IComparable, IDeserializationCallback
    {
        /// <summary>Default time (0 seconds, year 0); clone it before changing.</summary>
        public static readonly HySTime DEFAULT_TIME = new HySTime(0.0);

        /// <summary>time in seconds</summary>
        protected double m_dTime;

        /// <summary>geological years, compared before the seconds</summary>
        protected long m_lGeologicalYear;

        public HySTime()
        {
            SetNowVersion();
        }

        /// <summary>Time of dSec seconds.</summary>
        public HySTime(double dSec)
        {
            m_dTime = dSec;
            SetNowVersion();
        }

        /// <summary>Time of lHour hours, lMinute minutes and lSecond seconds.</summary>
        public HySTime(long lHour, long lMinute, long lSecond)
        {
            m_dTime = lHour * 3600.0 + lMinute * 60.0 + lSecond;
            SetNowVersion();
        }

        /// <summary>Time of lDay days, lHour hours, lMinute minutes and lSecond seconds.</summary>
        public HySTime(long lDay, long lHour, long lMinute, long lSecond)
        {
            m_dTime = lDay * 86400.0 + lHour * 3600.0 + lMinute * 60.0 + lSecond;
            SetNowVersion();
        }

        /// <summary>Copy constructor.</summary>
        public HySTime(HySTime csTime)
        {
            SetTime(csTime);
            SetNowVersion();
        }

        /// <summary>Time in seconds.</summary>
        public double GetTime()
        {
            return m_dTime;
        }

        /// <summary>Time in seconds.</summary>
        public double TotalSec()
        {
            return m_dTime;
        }

        /// <summary>Sets the seconds; the geological year is kept.</summary>
        public void SetTime(double dSec)
        {
            m_dTime = dSec;
        }

        /// <summary>Copies seconds and geological year of csTime; null is ignored.</summary>
        public void SetTime(HySTime csTime)
        {
            if ((object)csTime == null)
            {
                return;
            }
            m_dTime = csTime.m_dTime;
            m_lGeologicalYear = csTime.m_lGeologicalYear;
        }

        /// <summary>Geological years.</summary>
        public long GetGeologicalYear()
        {
            return m_lGeologicalYear;
        }

        /// <summary>Sets the geological years.</summary>
        public void SetGeologicalYear(long lYear)
        {
            m_lGeologicalYear = lYear;
        }

        /// <summary>Adds csTime (seconds and years) to this time, in place.</summary>
        public void Add(HySTime csTime)
        {
            if ((object)csTime == null)
            {
                return;
            }
            m_dTime += csTime.m_dTime;
            m_lGeologicalYear += csTime.m_lGeologicalYear;
        }

        /// <summary>True when this time is later than csTime; false for null.</summary>
        public bool After(HySTime csTime)
        {
            return (object)csTime != null && CompareTo(csTime) > 0;
        }

        /// <summary>True when this time is earlier than csTime; false for null.</summary>
        public bool Before(HySTime csTime)
        {
            return (object)csTime != null && CompareTo(csTime) < 0;
        }

        /// <summary>Order by geological year, then seconds; null sorts first.</summary>
        public int CompareTo(HySTime csTime)
        {
            if ((object)csTime == null)
            {
                return 1;
            }
            if (m_lGeologicalYear != csTime.m_lGeologicalYear)
            {
                return m_lGeologicalYear < csTime.m_lGeologicalYear ? -1 : 1;
            }
            return m_dTime.CompareTo(csTime.m_dTime);
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as HySTime);
        }

        /// <summary>Same seconds and geological year.</summary>
        public override bool Equals(object obj)
        {
            HySTime csTime = obj as HySTime;
            return (object)csTime != null && CompareTo(csTime) == 0;
        }

        public override int GetHashCode()
        {
            return m_dTime.GetHashCode() ^ m_lGeologicalYear.GetHashCode();
        }

        public HySTime Clone()
        {
            return new HySTime(this);
        }

        public override string ToString()
        {
            return m_dTime.ToString();
        }

        public static HySTime operator +(HySTime csLeft, HySTime csRight)
        {
            HySTime csRet = new HySTime(csLeft);
            csRet.Add(csRight);
            return csRet;
        }

        public static HySTime operator -(HySTime csLeft, HySTime csRight)
        {
            HySTime csRet = new HySTime(csLeft);
            if ((object)csRight != null)
            {
                csRet.m_dTime -= csRight.m_dTime;
                csRet.m_lGeologicalYear -= csRight.m_lGeologicalYear;
            }
            return csRet;
        }

        private String m_sDecodedVersion;

        public string GetDecodedVersion()
        {
            return m_sDecodedVersion;
        }

        public string GetNowVersion()
        {
            return "1.00";
        }

        public void SetNowVersion()
        {
            m_sDecodedVersion = GetNowVersion();
        }

        /// <summary>Brings an instance read from an older version up to date.</summary>
        public virtual void PostDeserialize()
        {
            SetNowVersion();
        }

        void IDeserializationCallback.OnDeserialization(Object csObj)
        {
            this.PostDeserialize();
        }
    }
}
