using System;
using System.Collections.Generic;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Data
{
    /// <summary>
    /// Log lines of the models of a calculation (simulator data container HYM_DATA_LOG_INFO),
    /// shown in the message list of the model control form.
    /// </summary>
    [Serializable]
    public class McModelLogData
    {
        /// <summary>log lines in the order they were written</summary>
        protected List<string> m_csLogList = new List<string>();

        /// <summary>Adds log line sLog.</summary>
        public void AddLog(string sLog)
        {
            m_csLogList.Add(sLog);
        }

        /// <summary>Number of log lines.</summary>
        public long GetLogCount()
        {
            return m_csLogList.Count;
        }

        /// <summary>Log line lIdx (0-based).</summary>
        public string GetLog(long lIdx)
        {
            return m_csLogList[(int)lIdx];
        }
    }
}
