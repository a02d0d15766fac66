using System.IO;
using MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class HsAddinExcelDriveJobTests
    {
        /// <summary>
        /// Tools > Open CSV file asks for a CSV file in the data home and gives the chosen file to
        /// the desktop's program for it, xdg-open (here a script first on PATH that records its
        /// argument); the main window goes on.
        /// </summary>
        [Fact]
        public void OpenCsvFile_GivesTheChosenFileToXdgOpen()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                string sFile = csRun.Home.Write("Data/sheet.csv", "a,b\n1,2\n");
                string sRecord = Started.Recorder(csRun.Home, "xdg-open");
                string sTitle = null;
                csRun.Answer = csForm => { sTitle = csForm.Text; return TestProgram.AnswerFileDialog(csForm, sFile); };
                Started.WithEnv("PATH", csRun.Home.Path_("fakebin") + ":" + System.Environment.GetEnvironmentVariable("PATH"), () =>
                {
                    csRun.Menu(HysAddinExcelDriveJobDefine.SAMPLE_EXCEL_START_UP);
                    csRun.Until(() => Started.Lines(sRecord).Length == 1);
                });
                Assert.Equal("Select a CSV file", sTitle);
                Assert.Equal(new[] { sFile }, Started.Lines(sRecord));
                Assert.True(csRun.Viewer.GetMainForm().Visible);
                Assert.Empty(csRun.Messages);
            }
        }
    }
}
