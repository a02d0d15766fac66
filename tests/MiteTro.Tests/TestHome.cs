using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

// The programs keep process-wide state (working folder, settings, logs, the transfer data pool),
// so the test classes run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MiteTro.Tests
{
    /// <summary>
    /// A program home made for one test: home\bin is the working directory (the programs take home
    /// as its parent) and home\conf holds the settings file. Disposing goes back to the old folder.
    /// </summary>
    public sealed class TestHome : IDisposable
    {
        private readonly string m_sOldDir = Directory.GetCurrentDirectory();
        public readonly string Home = Path.Combine(Path.GetTempPath(), "mitetro-test-" + Guid.NewGuid().ToString("N"));

        public TestHome(string sSettings = "LOG_LEVEL\t=\tTRIAL_RUN\nFILE_LOG_OUT\t=\tTRUE\n")
        {
            Directory.CreateDirectory(Path.Combine(Home, "bin"));
            Write("conf/MiteTro.cfg", sSettings);
            Directory.SetCurrentDirectory(Path.Combine(Home, "bin"));
        }

        public string Path_(string sRelative) { return Path.Combine(Home, sRelative); }

        public string Write(string sRelative, string sText)
        {
            string sPath = Path_(sRelative);
            Directory.CreateDirectory(Path.GetDirectoryName(sPath));
            File.WriteAllText(sPath, sText);
            return sPath;
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(m_sOldDir);
            try { Directory.Delete(Home, true); } catch (IOException) { }
        }

        /// <summary>Runs the action, closing each message box it shows; returns their texts.</summary>
        public static List<string> CloseMessageBoxes(Action csAction)
        {
            List<string> csTexts = new List<string>();
            Timer csTimer = new Timer { Interval = 100 };
            csTimer.Tick += (s, e) =>
            {
                foreach (Form csForm in Application.OpenForms)
                {
                    FieldInfo csText = csForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (csText != null)
                    {
                        csTexts.Add((string)csText.GetValue(csForm));
                        csForm.Close();
                        break;
                    }
                }
            };
            csTimer.Start();
            try { csAction(); } finally { csTimer.Dispose(); }
            return csTexts;
        }
    }
}
