using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Kind identifier held as a string; kinds with the same string are equal.</summary>
    [Serializable]
    public class HySObjectKind : HySKind, HySRoot, HySVersionManagement
    {
        /// <summary>the kind string; never null</summary>
        protected HySString m_csKind;

        /// <summary>Kind with the empty string.</summary>
        public HySObjectKind()
        {
            m_csKind = new HySString();
            SetNowVersion();
        }

        public HySObjectKind(string sKind)
        {
            m_csKind = new HySString(sKind);
            SetNowVersion();
        }

        /// <summary>The text is copied, so later changes to csKind do not reach this kind.</summary>
        public HySObjectKind(HySString csKind)
        {
            m_csKind = new HySString(csKind);
            SetNowVersion();
        }

        /// <summary>The kind string (the held instance).</summary>
        public HySString GetString()
        {
            return m_csKind;
        }

        public HySObjectKind Clone()
        {
            return new HySObjectKind(m_csKind);
        }

        /// <summary>Equal to any HySKind with the same string.</summary>
        public override bool Equals(object obj)
        {
            HySKind csKind = obj as HySKind;
            if (csKind == null)
            {
                return false;
            }
            return m_csKind.Equal(csKind.GetString());
        }

        /// <summary>Kinds of the same string are equal; null equals only null.</summary>
        public static bool operator ==(HySObjectKind csLeft, HySObjectKind csRight)
        {
            if ((object)csLeft == null || (object)csRight == null)
            {
                return (object)csLeft == (object)csRight;
            }
            return csLeft.Equals(csRight);
        }

        public static bool operator !=(HySObjectKind csLeft, HySObjectKind csRight)
        {
            return !(csLeft == csRight);
        }

        public override int GetHashCode()
        {
            return m_csKind.GetHashCode();
        }

        public override string ToString()
        {
            return m_csKind.ToString();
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
            if (m_csKind == null)
            {
                m_csKind = new HySString();
            }
            SetNowVersion();
        }
    }
}
