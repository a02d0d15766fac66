using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Character string of HYSSOP. Unlike System.String it can be changed in place (SetChar,
    /// Remove), so a reference handed to a reader receives what was read.
    /// </summary>
    [Serializable]
    public class HySString : HySDataRoot, HySStringRoot, HySRoot, IComparable
    {
        /// <summary>the text; never null</summary>
        protected string m_sString = "";

        public HySString()
        {
        }

        public HySString(string sString)
        {
            SetChar(sString);
        }

        public HySString(HySString csString)
        {
            SetChar(csString == null ? null : csString.m_sString);
        }

        /// <summary>Replaces the text; null gives the empty string.</summary>
        public void SetChar(string sString)
        {
            m_sString = sString ?? "";
        }

        /// <summary>The text.</summary>
        public string GetChar()
        {
            return m_sString;
        }

        public override string ToString()
        {
            return m_sString;
        }

        /// <summary>Number of characters.</summary>
        public long GetLength()
        {
            return m_sString.Length;
        }

        /// <summary>Number of characters.</summary>
        public int Length
        {
            get { return m_sString.Length; }
        }

        public HySString Clone()
        {
            return new HySString(m_sString);
        }

        /// <summary>Same text (ordinal); false for null.</summary>
        public bool Equal(HySString csString)
        {
            return (object)csString != null && m_sString == csString.m_sString;
        }

        /// <summary>Same text (ordinal); false for null.</summary>
        public bool Equal(string sString)
        {
            return sString != null && m_sString == sString;
        }

        public override bool Equals(object obj)
        {
            HySString csString = obj as HySString;
            if ((object)csString != null)
            {
                return Equal(csString);
            }
            string sString = obj as string;
            return Equal(sString);
        }

        public override int GetHashCode()
        {
            return m_sString.GetHashCode();
        }

        /// <summary>Ordinal order of the texts; a null argument sorts first.</summary>
        public int CompareTo(HySString csString)
        {
            if ((object)csString == null)
            {
                return 1;
            }
            return string.CompareOrdinal(m_sString, csString.m_sString);
        }

        public int CompareTo(object obj)
        {
            HySString csString = obj as HySString;
            if ((object)csString == null && obj is string)
            {
                csString = new HySString((string)obj);
            }
            return CompareTo(csString);
        }

        public int IndexOf(string sValue)
        {
            return m_sString.IndexOf(sValue, StringComparison.Ordinal);
        }

        public int IndexOf(HySString csValue)
        {
            return IndexOf(csValue.ToString());
        }

        /// <summary>Removes lCount characters from lStart, in place.</summary>
        public HySString Remove(long lStart, long lCount)
        {
            m_sString = m_sString.Remove((int)lStart, (int)lCount);
            return this;
        }

        /// <summary>Inserts sValue at lStart, in place.</summary>
        public HySString Insert(long lStart, string sValue)
        {
            m_sString = m_sString.Insert((int)lStart, sValue);
            return this;
        }

        /// <summary>Puts the text from iStart to the end into csOut (csOut is changed in place).</summary>
        public void Substring(int iStart, ref HySString csOut)
        {
            csOut.SetChar(m_sString.Substring(iStart));
        }

        /// <summary>Replaces the text with the text of csString; null gives the empty string.</summary>
        public void SetString(HySString csString)
        {
            SetChar(Text(csString));
        }

        /// <summary>Replaces every sOld with sNew (ordinal), in place.</summary>
        public HySString Replace(string sOld, string sNew)
        {
            m_sString = m_sString.Replace(sOld, sNew);
            return this;
        }

        public static HySString operator +(HySString csLeft, HySString csRight)
        {
            return new HySString(Text(csLeft) + Text(csRight));
        }

        public static HySString operator +(HySString csLeft, string sRight)
        {
            return new HySString(Text(csLeft) + sRight);
        }

        /// <summary>Same text as the string; a null string equals only a null HySString.</summary>
        public static bool operator ==(HySString csLeft, string sRight)
        {
            if ((object)csLeft == null || sRight == null)
            {
                return (object)csLeft == null && sRight == null;
            }
            return csLeft.m_sString == sRight;
        }

        public static bool operator !=(HySString csLeft, string sRight)
        {
            return !(csLeft == sRight);
        }

        public static bool operator ==(string sLeft, HySString csRight)
        {
            return csRight == sLeft;
        }

        public static bool operator !=(string sLeft, HySString csRight)
        {
            return !(csRight == sLeft);
        }

        private static string Text(HySString csString)
        {
            return (object)csString == null ? "" : csString.m_sString;
        }
    }
}
