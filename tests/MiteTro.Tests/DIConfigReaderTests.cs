/*
 * Loads DI configuration data through the reader factory from a temporary home whose config sets
 * DICON_FILETYPE, with the file written in Shift_JIS, and checks the parsed entries. Entries are
 * keyed as package_class_dll and can be read by index or by key. The csv reader skips lines
 * starting with '#' and blank lines, a missing csv file gives empty data, a missing xml file gives
 * null, and an unknown type throws.
 */
using System;
using System.IO;
using System.Text;
using MiteTro.HYSSOP.CoreImpl.HSController.DIContainer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class DIConfigReaderTests
    {
        private static HySConfigData Load(string sType, string sFile, string sText)
        {
            // The file type goes into the home's config as one tab-separated line. The home is
            // disposed only after the data has been loaded.
            using (TestHome csHome = new TestHome("DICON_FILETYPE\t=\t" + sType + "\n"))
            {
                // A null text leaves the file absent, which is how the tests check the
                // missing-file results.
                if (sText != null)
                {
                    File.WriteAllText(csHome.Path_("conf/" + sFile), sText, Encoding.GetEncoding("Shift_JIS"));
                }
                // The environment is initialised from MiteTro.cfg before the factory is asked, so
                // the configured file type is in effect.
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                return HySConfigDataReaderFactory.CreateInstanse(new HySString(sFile)).ConfigDataLoad();
            }
        }

        [Fact]
        public void Csv_ColumnsAreKindPackageClassDll_CommentsAndBlankLinesSkipped()
        {
            // The comment line and the blank line are skipped, so three entries remain and Pkg.C
            // is at index 2.
            HySConfigData csData = Load("csv", "di.csv", "# kind,package,class,dll\nViewer,Pkg.A,ClassA,A.dll\nSim,Pkg.B,ClassB,B.dll\n\nLost,Pkg.C,ClassC,C.dll\n");
            Assert.Equal(3, csData.Count);
            Assert.Equal("Pkg.A_ClassA_A.dll", csData.GetKeyName(0));
            Assert.Equal("Viewer", csData.GetFactoryKind(0));
            Assert.Equal("Pkg.B", csData.GetFactoryPackage("Pkg.B_ClassB_B.dll"));
            Assert.Equal("ClassB", csData.GetFactoryClass(1));
            Assert.Equal("B.dll", csData.GetFactoryDll(1));
            Assert.Equal("Pkg.C_ClassC_C.dll", csData.GetKeyName(2));
        }

        [Fact]
        public void Csv_MissingFileGivesEmptyData()
        {
            Assert.Equal(0, Load("csv", "none.csv", null).Count);
        }

        [Fact]
        public void Xml_ReadsComponents_MissingFileGivesNull()
        {
            HySConfigData csData = Load("xml", "di.xml", "<components><!-- c --><component kind=\"Viewer\" package=\"Pkg.A\" class=\"ClassA\" dll=\"A.dll\"/><component kind=\"Sim\" package=\"Pkg.B\" class=\"ClassB\" dll=\"B.dll\"/></components>");
            Assert.Equal(2, csData.Count);
            Assert.Equal("Pkg.B_ClassB_B.dll", csData.GetKeyName(1));
            Assert.Equal("Sim", csData.GetFactoryKind("Pkg.B_ClassB_B.dll"));
            Assert.Equal("A.dll", csData.GetFactoryDll(0));
            // Unlike the csv reader, the xml reader returns null when the file is missing.
            Assert.Null(Load("xml", "none.xml", null));
        }

        [Fact]
        public void UnknownFileTypeIsRefused()
        {
            // With "ini" as the type, the factory throws NotSupportedException.
            Assert.Throws<NotSupportedException>(() => Load("ini", "di.ini", ""));
        }
    }
}
