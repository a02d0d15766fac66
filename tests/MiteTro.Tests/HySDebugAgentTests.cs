/*
 * Drives the debug agent end to end. A host process is started under mono with a record-file path,
 * and the agent's static facade sends environment info and monitor data to it. The host writes one
 * tab-separated line per item received: its kind, its byte count and the base64 of the
 * BinaryFormatter payload. WaitFor polls that file until a condition holds, and EndsWithin bounds
 * blocking calls. The finally block clears the agent, closes the host's standard input and waits
 * up to 5 s for the host to exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSDebug.HyssopVSAddinAgent;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>
    /// The debug agent against the stand-in add-in host (stubs/DebugAddinHost), started as a process
    /// on the IPC port "addin". Nothing in the program sets the agent yet, so the test does it as a
    /// loader would, through HySDebugAgent.
    /// </summary>
    public class HySDebugAgentTests
    {
        [Fact]
        public void Agent_SendsEnvironmentThenLatestMonitorData_AndTerminateEndsTheSender()
        {
            // A unique temp file for each run, so two runs never read each other's records.
            string sRecord = Path.Combine(Path.GetTempPath(), "debug-addin-" + Guid.NewGuid().ToString("N") + ".txt");
            Process csHost = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DebugAddinHost.exe") + "\" \"" + sRecord + "\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            try
            {
                // The first line on the host's standard output is taken as the sign that it has
                // started; the agent is set up only after it arrives, within 10 s.
                Assert.True(EndsWithin(() => csHost.StandardOutput.ReadLine(), 10000), "host did not start");
                var csEnv = new Dictionary<string, string> { { "HOME", "/work" }, { "LOG_LEVEL", "DEBUG" } };

                // The agent is set first, then started, then notified; this is the order the test
                // keeps.
                HySDebugAgent.SetDebugAgent(new HySDebugDefaultAgent());
                HySDebugAgent.Startup();
                HySDebugAgent.EnvironmentInfoNotify(csEnv);
                HySDebugAgent.MonitorDataNotify("step 1");
                // Environment info was sent before the first monitor data, so the first two
                // records are expected in that order.
                var csItems = WaitFor(sRecord, l => l.Count >= 2);
                Assert.Equal("environment_info", csItems[0].Key);
                Assert.Equal(csEnv, (Dictionary<string, string>)csItems[0].Value);
                Assert.Equal(new KeyValuePair<string, object>("monitor_data", "step 1"), csItems[1]);

                // The sender wakes every 2 s and sends the latest container.
                HySDebugAgent.MonitorDataNotify("step 2");
                // Several monitor_data lines may be recorded before "step 2" appears. The
                // assertion only requires that every line after the environment one is monitor
                // data.
                csItems = WaitFor(sRecord, l => l.Any(i => "step 2".Equals(i.Value)));
                Assert.All(csItems.Skip(1), i => Assert.Equal("monitor_data", i.Key));

                // Terminate returns once the sender thread has ended.
                Assert.True(EndsWithin(HySDebugAgent.Terminate, 6000), "sender did not end");
            }
            finally
            {
                HySDebugAgent.SetDebugAgent(null);
                csHost.StandardInput.Close();
                csHost.WaitForExit(5000);
                File.Delete(sRecord);
            }
        }

        private static bool EndsWithin(Action csAction, int lMilliseconds)
        {
            // Wait returns false on timeout, but the task is not cancelled and keeps running.
            return Task.Run(csAction).Wait(lMilliseconds);
        }

        /// <summary>Reads the host's record file (kind, deserialized data) until csDone holds; 10 s at most.</summary>
        private static List<KeyValuePair<string, object>> WaitFor(string sRecord, Func<List<KeyValuePair<string, object>>, bool> csDone)
        {
            Stopwatch csWatch = Stopwatch.StartNew();
            while (true)
            {
                var csItems = new List<KeyValuePair<string, object>>();
                if (File.Exists(sRecord))
                {
                    foreach (string sLine in File.ReadAllLines(sRecord))
                    {
                        string[] csCols = sLine.Split('\t');
                        byte[] csBytes = Convert.FromBase64String(csCols[2]);
                        // The second column is the payload length and must equal the decoded byte
                        // count.
                        Assert.Equal(int.Parse(csCols[1]), csBytes.Length);
                        csItems.Add(new KeyValuePair<string, object>(csCols[0], new BinaryFormatter().Deserialize(new MemoryStream(csBytes))));
                    }
                }
                if (csDone(csItems))
                {
                    return csItems;
                }
                // Each pass rereads the whole file from the start. After 10 s the assertion fails
                // and reports how many items were read.
                Assert.True(csWatch.ElapsedMilliseconds < 10000, "not received in 10 s: " + csItems.Count + " items");
                Thread.Sleep(100);
            }
        }
    }
}
