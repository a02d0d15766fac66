using System;
using System.Diagnostics;
using System.IO;
using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>
    /// Log of a program. HySEnvInf creates it from LOG_LEVEL, CONSOLE_LOG_OUT and FILE_LOG_OUT of the
    /// settings file: a message is written when its level is at or below the set level, to the
    /// console and/or to home\log\&lt;program&gt;.log. Before WakeUp nothing is written.
    /// </summary>
    public class HySLog : HySRoot
    {
        /// <summary>messages of normal operation (always written)</summary>
        public static readonly long ONLINE = 1;
        /// <summary>messages of a trial run (default level)</summary>
        public static readonly long TRIAL_RUN = 2;
        /// <summary>debug messages</summary>
        public static readonly long DEBUG = 3;
        /// <summary>system debug messages</summary>
        public static readonly long SYSTEM_DEBUG = 4;

        private static readonly object m_csLock = new object();
        private static HySLog m_csActiveLog = null;

        private readonly long m_lLogLevel;
        private bool m_bConsoleOut = false;
        private bool m_bFileOut = false;
        private StreamWriter m_csWriter = null;

        public HySLog(long lLogLevel)
        {
            m_lLogLevel = lLogLevel;
        }

        /// <summary>Writes to the console or not.</summary>
        public void SetSysCslDisp(bool bConsoleOut)
        {
            m_bConsoleOut = bConsoleOut;
        }

        /// <summary>Writes to the log file or not.</summary>
        public void SetFileOutFlg(bool bFileOut)
        {
            m_bFileOut = bFileOut;
        }

        /// <summary>Starts this log: from now on LogOut writes through it.</summary>
        public void WakeUp()
        {
            lock (m_csLock)
            {
                if (m_bFileOut)
                {
                    string sDir = HySEnvInf.GetHomeDirectory().ToString() + "\\log";
                    Directory.CreateDirectory(sDir);
                    string sFile = sDir + "\\" + Process.GetCurrentProcess().ProcessName + ".log";
                    m_csWriter = new StreamWriter(new FileStream(sFile, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
                    m_csWriter.AutoFlush = true;
                }
                m_csActiveLog = this;
            }
        }

        /// <summary>Ends this log.</summary>
        public void ShutDown()
        {
            lock (m_csLock)
            {
                if (m_csWriter != null)
                {
                    m_csWriter.Close();
                    m_csWriter = null;
                }
                if (m_csActiveLog == this)
                {
                    m_csActiveLog = null;
                }
            }
        }

        public static void LogOut(long lLevel, string sMessage)
        {
            Write(lLevel, sMessage);
        }

        public static void LogOut(long lLevel, string sClassName, string sMessage)
        {
            Write(lLevel, sClassName + " " + sMessage);
        }

        public static void LogOut(long lLevel, string sClassName, string sMethodName, string sMessage)
        {
            Write(lLevel, sClassName + "::" + sMethodName + " " + sMessage);
        }

        private static void Write(long lLevel, string sText)
        {
            lock (m_csLock)
            {
                HySLog csLog = m_csActiveLog;
                if (csLog == null || lLevel > csLog.m_lLogLevel)
                {
                    return;
                }
                string sLine = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " [" + lLevel + "] " + sText;
                if (csLog.m_bConsoleOut)
                {
                    Console.WriteLine(sLine);
                }
                if (csLog.m_csWriter != null)
                {
                    csLog.m_csWriter.WriteLine(sLine);
                }
            }
        }
    }
}
