using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.DetailForm;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The property screens of the developer sample library (part 025), loaded as the model editor loads them.</summary>
    public class SampleScreenTests
    {
        private static readonly HySID LIB = McModelSampleDefine.SAMPLE_MODEL_LIB;
        private static readonly McModelFactory Factory = TestLibrary.CreateFactory("MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper");

        /// <summary>The detail form of the screen the set makes for csKind, shown on the model's property and initial values.</summary>
        private static Form Open(McPropertyScreenFactorySet csSet, HySObjectKind csKind, McPropertyInfoRoot csProp, McPropertyInfoRoot csInit)
        {
            McDotNetModelCellPropertyScreenBase csScreen = (McDotNetModelCellPropertyScreenBase)csSet.CreatePropertyScreen(LIB, csKind);
            McDotNetModelCellPropertyDetailBaseForm csForm = csScreen.CreatePropertyDetailForm();
            csForm.SetModelPropertyInfo(csProp);
            csForm.SetModelInitialInfo(csInit);
            ((McModelCellPropertyDetailFormIF)csForm).EditParameter();
            csForm.Show();
            return csForm;
        }

        /// <summary>
        /// The screen library of the library list gives the CSV test models their screens (other kinds
        /// none: the editor's generic screen); the input form keeps a new series count, shown again
        /// when it reopens, and the output form keeps a new output interval.
        /// </summary>
        [Fact]
        public void SampleCsvScreensShowAndKeepTheirSettings()
        {
            using (TestHome csHome = new TestHome("BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n"))
            {
                string sDll = typeof(McSampleModelPropertyScreenFactory).Assembly.Location;
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                File.Copy(sDll, csHome.Path_("ModelLibrary/" + Path.GetFileName(sDll)));
                csHome.Write("conf/libs.txt", Path.GetFileName(sDll) + "\n");
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                McPropertyScreenFactorySet csSet = new McInitScreenFactoryBase().CreatePropertyScreenFactorySet(null);
                Assert.Null(csSet.CreatePropertyScreen(LIB, McModelSampleDefine.KINEMATIC_WAVE_KIND));
                Assert.IsType<McDotNetTestOutCSVModelPropertyScreen>(csSet.CreatePropertyScreen(LIB, McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND));

                HySObjectKind csIn = McModelSampleDefine.TEST_FILE_IN_KIND;
                McPropertyInfoRoot csProp = Factory.CreateModelPropertyInfo(LIB, csIn);
                Form csForm = Open(csSet, csIn, csProp, Factory.CreateModelInitialInfo(LIB, csIn));
                Assert.IsType<McDotNetTestReadCSVModelPropertyForm>(csForm);
                Assert.Equal("1", Field<TextBox>(csForm, "SetDim1TextBox").Text);
                Field<TextBox>(csForm, "SetDim1TextBox").Text = "3";
                Field<Button>(csForm, "OKBtn").PerformClick();
                Assert.Equal(DialogResult.OK, csForm.DialogResult);
                long lSeries = 0;
                Assert.True(((McModelPropertyInfo)csProp).GetInfo("m_lSeriesNum", ref lSeries));
                Assert.Equal(3L, lSeries);
                Form csReopen = Open(csSet, csIn, csProp, null);
                Assert.Equal("3", Field<TextBox>(csReopen, "SetDim1TextBox").Text);

                HySObjectKind csOut = McModelSampleDefine.TEST_FILE_OUT_KIND;
                McPropertyInfoRoot csInit = Factory.CreateModelInitialInfo(LIB, csOut);
                Form csOutForm = Open(csSet, csOut, Factory.CreateModelPropertyInfo(LIB, csOut), csInit);
                Assert.Equal("OutputData\\", Field<TextBox>(csOutForm, "SetCsvFileNameTextBox").Text);
                Assert.Equal("3600", Field<TextBox>(csOutForm, "SetTimeLagTextBox").Text);
                Field<TextBox>(csOutForm, "SetTimeLagTextBox").Text = "600";
                Field<Button>(csOutForm, "OKBtn").PerformClick();
                Assert.Equal(DialogResult.OK, csOutForm.DialogResult);
                double dLag = 0;
                Assert.True(((McInitialInfo)csInit).GetInfo("OUTTIME_LAG", ref dLag));
                Assert.Equal(600.0, dLag);
                csForm.Dispose();
                csReopen.Dispose();
                csOutForm.Dispose();
            }
        }
    }
}
