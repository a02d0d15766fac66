/*
 * Runs the tool delete program against delete lists written into a test home, then checks the
 * files, folders, log and message box texts it leaves. Each list line is tagged [F] for a file or
 * [D] for a folder. The program reads temp/ToolDeleteInfo.txt, removes the entries it can, deletes
 * the list once it has read it, and reports the result in one message box.
 */
using System.IO;
using MiteTro.HYSSOP.OptionImpl.HSToolDelete;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HSToolDeleteTests
    {
        [Fact]
        public void DeleteTool_RemovesListedFilesAndFolders_AndDeletesTheList()
        {
            using (TestHome csHome = new TestHome())
            {
                string sFile = csHome.Write("bin/Tool.dll", "x");
                string sDir = Path.GetDirectoryName(csHome.Write("ToolManual/Tool/a.pdf", "x"));
                // Each line is a tag followed by a full path; the folder entry still holds a file,
                // so it must go with its contents.
                string sList = csHome.Write("temp/ToolDeleteInfo.txt", "[F]" + sFile + "\n[D]" + sDir + "\n");

                var csBoxes = TestHome.CloseMessageBoxes(() => new HSToolDeleteProgram().DeleteTool());

                Assert.False(File.Exists(sFile));
                Assert.False(Directory.Exists(sDir));
                Assert.False(File.Exists(sList));
                Assert.Equal(new[] { "The tools have been deleted." }, csBoxes);
            }
        }

        [Fact]
        public void DeleteTool_BadOrMissingEntries_AreLoggedAndGiveTheWarning()
        {
            using (TestHome csHome = new TestHome())
            {
                string sFile = csHome.Write("bin/Tool.dll", "x");
                // The unknown tag and the missing folder are each logged, and the valid file entry
                // between them is still deleted.
                csHome.Write("temp/ToolDeleteInfo.txt", "[X]what\n[F]" + sFile + "\n[D]" + csHome.Path_("NoSuchDir") + "\n");

                var csBoxes = TestHome.CloseMessageBoxes(() => new HSToolDeleteProgram().DeleteTool());

                Assert.False(File.Exists(sFile));
                Assert.Equal(new[] { "Some tool files could not be deleted. See the log." }, csBoxes);
                // The first file in the log folder is read as the program's log.
                string sLog = File.ReadAllText(Directory.GetFiles(csHome.Path_("log"))[0]);
                Assert.Contains("Bad line in the delete list [[X]what]", sLog);
                Assert.Contains("Not found [" + csHome.Path_("NoSuchDir") + "]", sLog);
            }
        }

        [Fact]
        public void DeleteTool_WithoutList_ShowsNothing()
        {
            using (TestHome csHome = new TestHome())
            {
                // With no list file there is nothing to delete and no message box appears.
                Assert.Empty(TestHome.CloseMessageBoxes(() => new HSToolDeleteProgram().DeleteTool()));
            }
        }
    }
}
