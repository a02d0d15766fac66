using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>
    /// Settings file of "KEY=VALUE" lines (conf\MiteTroData.ini, conf\DioVista.ini, conf\CMPStdExe.ini).
    /// Lines starting with ';' or '#' and lines without '=' are kept as they are but hold no key.
    /// </summary>
    public class HySIniFile : HySRoot
    {
        private readonly string m_sFileName;

        public HySIniFile(HySString csFileName)
        {
            m_sFileName = csFileName.ToString();
        }

        /// <summary>Value of the key, or null when the file or the key is missing.</summary>
        public HySString GetValue(HySString csKey)
        {
            foreach (string sLine in ReadLines())
            {
                string sValue;
                if (IsKeyLine(sLine, csKey.ToString(), out sValue))
                {
                    return new HySString(sValue);
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the key to the value, replacing its line or adding one. With bSave the file is
        /// written at once (created when missing). Returns HySDefine.RTN_OK or RTN_NG.
        /// </summary>
        public long SetValue(HySString csKey, HySString csValue, bool bSave)
        {
            List<string> csLines = ReadLines();
            string sNewLine = csKey.ToString() + "=" + csValue.ToString();
            bool bFound = false;
            for (int i = 0; i < csLines.Count; i++)
            {
                string sValue;
                if (IsKeyLine(csLines[i], csKey.ToString(), out sValue))
                {
                    csLines[i] = sNewLine;
                    bFound = true;
                    break;
                }
            }
            if (!bFound)
            {
                csLines.Add(sNewLine);
            }
            if (!bSave)
            {
                return HySDefine.RTN_OK;
            }
            try
            {
                string sDir = Path.GetDirectoryName(m_sFileName);
                if (sDir.Length > 0)
                {
                    Directory.CreateDirectory(sDir);
                }
                // no byte-order mark before the first key (Mono's default encoding, UTF-8, writes one)
                File.WriteAllLines(m_sFileName, csLines.ToArray(), (Encoding.Default is UTF8Encoding) ? new UTF8Encoding(false) : Encoding.Default);
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySIniFile", "SetValue", m_sFileName + "==>" + e.Message);
                return HySDefine.RTN_NG;
            }
            return HySDefine.RTN_OK;
        }

        private List<string> ReadLines()
        {
            List<string> csLines = new List<string>();
            if (File.Exists(m_sFileName))
            {
                csLines.AddRange(File.ReadAllLines(m_sFileName, Encoding.Default));
            }
            return csLines;
        }

        private static bool IsKeyLine(string sLine, string sKey, out string sValue)
        {
            sValue = null;
            string sTrim = sLine.Trim();
            int iEq = sTrim.IndexOf('=');
            if (sTrim.StartsWith(";") || sTrim.StartsWith("#") || iEq <= 0)
            {
                return false;
            }
            if (sTrim.Substring(0, iEq).Trim() != sKey)
            {
                return false;
            }
            sValue = sTrim.Substring(iEq + 1).Trim();
            return true;
        }
    }
}
