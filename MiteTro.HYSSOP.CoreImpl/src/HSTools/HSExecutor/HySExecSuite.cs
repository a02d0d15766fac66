using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.CoreImpl.HSTools.HSExecutor
{
    /// <summary>
    /// One step of an exit plan run by HySExcecutor: waits until every process of the given name
    /// has ended, waits the delay, then starts the command with its option as arguments.
    /// </summary>
    public class HySExecSuite : HySRoot
    {
        /// <summary>XML element of one step</summary>
        internal const string XML_SUITE = "ExecSuite";

        /// <summary>Interval of the checks for the awaited process (ms)</summary>
        private const int WAIT_INTERVAL = 300;

        /// <summary>Wait until the named process has ended</summary>
        private bool m_bWaitProcessEnd;
        /// <summary>Name of the process waited on (no ".exe")</summary>
        private string m_sProcessName;
        /// <summary>Command started, relative to the working directory or a full path</summary>
        private string m_sCommand;
        /// <summary>Arguments of the command</summary>
        private string m_sOption;
        /// <summary>Delay between the end of the process and the start of the command (ms)</summary>
        private long m_lDelayTime;

        /// <summary>Step that (when bWaitProcessEnd) waits for sProcessName to end, then starts sCommand sOption.</summary>
        public HySExecSuite(bool bWaitProcessEnd, string sProcessName, string sCommand, string sOption)
        {
            m_bWaitProcessEnd = bWaitProcessEnd;
            m_sProcessName = sProcessName;
            m_sCommand = sCommand;
            m_sOption = sOption;
            m_lDelayTime = 0;
        }

        /// <summary>Sets the delay (ms) between the end of the process and the start of the command.</summary>
        public void SetDelayTime(long lDelayTime)
        {
            m_lDelayTime = lDelayTime;
        }

        /// <summary>The step as an element of the plan file.</summary>
        internal HySXmlNode XmlOUT(HySXmlWriter csWriter)
        {
            HySXmlNode csNode = csWriter.CreateElement(XML_SUITE);
            csNode.SetAttribute("WaitProcessEnd", m_bWaitProcessEnd ? "true" : "false");
            csNode.SetAttribute("ProcessName", m_sProcessName);
            csNode.SetAttribute("Command", m_sCommand);
            csNode.SetAttribute("Option", m_sOption);
            csNode.SetAttribute("DelayTime", m_lDelayTime.ToString());
            return csNode;
        }

        /// <summary>The step read from an element of the plan file.</summary>
        internal static HySExecSuite XmlIN(HySXmlNode csNode)
        {
            HySExecSuite csSuite = new HySExecSuite(csNode.GetAttribute("WaitProcessEnd") != "false",
                csNode.GetAttribute("ProcessName") ?? "", csNode.GetAttribute("Command") ?? "", csNode.GetAttribute("Option") ?? "");
            long lDelayTime;
            if (long.TryParse(csNode.GetAttribute("DelayTime"), out lDelayTime))
            {
                csSuite.SetDelayTime(lDelayTime);
            }
            return csSuite;
        }

        /// <summary>Waits for the process, waits the delay and starts the command (not waiting for it).</summary>
        internal void Execute()
        {
            if (m_bWaitProcessEnd && m_sProcessName != "")
            {
                while (IsRunning(m_sProcessName))
                {
                    Thread.Sleep(WAIT_INTERVAL);
                }
            }
            if (m_lDelayTime > 0)
            {
                Thread.Sleep((int)m_lDelayTime);
            }

            ProcessStartInfo csInfo = new ProcessStartInfo(m_sCommand, m_sOption);
            csInfo.UseShellExecute = false;
            Process csProcess = Process.Start(csInfo);
            if (IsMono())
            {
                // Mono returns before the new process has loaded its program; until then it has
                // this process's command line, and a next step would not find it by name.
                string sOwn = ReadCommandLine(Process.GetCurrentProcess().Id);
                while (!csProcess.HasExited && ReadCommandLine(csProcess.Id) == sOwn)
                {
                    Thread.Sleep(10);
                }
            }
        }

        /// <summary>
        /// Whether a process of the name runs. Mono names every program but the current one
        /// "mono-sgen", so there the program file named on a mono process's command line
        /// (/proc/ID/cmdline) counts as its name too.
        /// </summary>
        private static bool IsRunning(string sProcessName)
        {
            if (Process.GetProcessesByName(sProcessName).Length > 0)
            {
                return true;
            }
            if (!IsMono())
            {
                return false;
            }
            foreach (Process csProcess in Process.GetProcesses())
            {
                try
                {
                    if (!csProcess.ProcessName.StartsWith("mono"))
                    {
                        continue;
                    }
                    string[] sArgs = ReadCommandLine(csProcess.Id).Split('\0');
                    string sProgram = sArgs.Skip(1).FirstOrDefault(sArg => !sArg.StartsWith("-"));
                    if (sProgram != null && string.Equals(Path.GetFileNameWithoutExtension(sProgram), sProcessName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                catch (Exception)
                {
                    // the process ended meanwhile
                }
            }
            return false;
        }

        private static bool IsMono()
        {
            return Type.GetType("Mono.Runtime") != null;
        }

        /// <summary>Command line of a process (arguments separated by '\0'), "" once it has ended.</summary>
        private static string ReadCommandLine(int iProcessId)
        {
            try
            {
                return File.ReadAllText("/proc/" + iProcessId + "/cmdline");
            }
            catch (IOException)
            {
                return "";
            }
        }
    }
}
