/*
 * Checks how the environment settings file is parsed and located. Each test builds a TestHome
 * whose MiteTro.cfg holds the given text, calls InitializeNoLog (or Initialize, which writes an
 * error file), and reads values back through the static HySEnvInf getters. These tests share
 * static state, so they run in the "home" collection, and the culture test resets the private
 * culture-folder field afterwards.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HySEnvInfTests
    {
        [Fact]
        public void Initialize_ReadsTabEqualsTabLines_AndSkipsCommentsAndMalformedLines()
        {
            // Only lines of the form key, tab, "=", tab, value are kept. "NOTAB = x" uses spaces,
            // "KEY_B\tx\ty=z" has no "=" column, and a line beginning with "#" is a comment. The
            // value keeps its backslashes as written.
            using (new TestHome("# comment\tx\t=\ty\n\nKEY_A\t=\tvalue a\nNOTAB = x\nKEY_B\tx\ty=z\nPLAINWORD\n\tNOKEY\t=\tv\nKEY_C\t=\t\\conf\\x.xml\n"))
            {
                // The return is 0 even though several lines were skipped.
                Assert.Equal(0, new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog());
                Assert.Equal("value a", HySEnvInf.GetEnvInf("KEY_A").ToString());
                Assert.Equal("\\conf\\x.xml", HySEnvInf.GetEnvInf(new HySString("KEY_C")).ToString());
                Assert.Null(HySEnvInf.GetEnvInf("NOTAB = x"));
                Assert.Null(HySEnvInf.GetEnvInf("KEY_B"));
                Assert.Null(HySEnvInf.GetEnvInf("PLAINWORD"));
                Assert.Null(HySEnvInf.GetEnvInf("# comment"));
                // An empty key gives null, so the line that begins with a tab stores nothing under
                // "".
                Assert.Null(HySEnvInf.GetEnvInf(""));
            }
        }

        [Fact]
        public void Initialize_RepeatedKeyThrows()
        {
            using (new TestHome("KEY_A\t=\t1\nKEY_A\t=\t2\n"))
            {
                // A repeated key is not overwritten; the ArgumentException escapes
                // InitializeNoLog.
                Assert.Throws<ArgumentException>(() => new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog());
            }
        }

        [Fact]
        public void Initialize_MissingFile_FailsAndWritesTheErrorFile()
        {
            using (TestHome csHome = new TestHome())
            {
                Directory.CreateDirectory(csHome.Path_("log"));
                // Other.cfg does not exist in the test home, so Initialize returns -1 and appends
                // the message to the error file. The log folder is created first.
                Assert.Equal(-1, new HySEnvInf(new HySString("Other.cfg")).Initialize());
                Assert.Contains("Cannot open file.", File.ReadAllText(csHome.Path_("log/CommonMPERROR.txt")));
            }
        }

        [Fact]
        public void HomeIsTheParentOfTheWorkingFolder_AndANonEnglishCultureUsesItsConfFolder()
        {
            CultureInfo csOld = Thread.CurrentThread.CurrentUICulture;
            using (TestHome csHome = new TestHome("WHICH\t=\tconf\n"))
            {
                // With a Japanese UI culture the file is read from conf/ja instead of conf, so
                // WHICH reads "conf ja" rather than "conf".
                csHome.Write("conf/ja/MiteTro.cfg", "WHICH\t=\tconf ja\n");
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
                    new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                    Assert.Equal("conf ja", HySEnvInf.GetEnvInf("WHICH").ToString());
                    Assert.Equal(csHome.Home, HySEnvInf.GetHomeDirectory().ToString());
                }
                finally
                {
                    // the culture folder is kept for the life of the process: undo it for the other tests
                    Thread.CurrentThread.CurrentUICulture = csOld;
                    typeof(HySEnvInf).GetField("m_csCultureDirectory", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new HySString(""));
                }
            }
        }

        [Fact]
        public void DataHome_IsReadFromMiteTroDataIni_RelativeToHome()
        {
            using (TestHome csHome = new TestHome())
            {
                // DATAHOME is relative and is resolved against home. DATAHOME01 is history entry 1
                // and is returned as written. Separators are made "/" before comparing.
                csHome.Write("conf/MiteTroData.ini", "DATAHOME=Data\nDATAHOME01=/x/old\n");
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                Assert.Equal(Path.Combine(csHome.Home, "Data"), HySEnvInf.GetDataHomeDirectory().ToString().Replace('\\', '/'));
                Assert.Equal("/x/old", HySEnvInf.GetDataHomeHistory(1));
            }
        }
    }
}
