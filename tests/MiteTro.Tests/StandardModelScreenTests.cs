using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.FigureUnity;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>The property screens of the standard models (014) as the model editor opens them.</summary>
    [Collection("home")]
    public class StandardModelScreenTests
    {
        private const string SCREEN_DLL = "MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModelProperty.dll";
        private const string SETTINGS = "HYSSYSTEMDICON\t=\tdi.xml\nDICON_FILETYPE\t=\txml\nMENU_INI_FILENAME\t=\tmenu.xml\n"
            + "BELVOLOR_MODEL_LIBRARY_FOLDER\t=\t\\ModelLibrary\nBELVOLOR_MODEL_LIBRARY_LIST\t=\tlibs.txt\n";

        /// <summary>A field of csObj or of one of its base classes.</summary>
        private static T Field<T>(object csObj, string sName)
        {
            for (Type csType = csObj.GetType(); csType != null; csType = csType.BaseType)
            {
                FieldInfo csField = csType.GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (csField != null) return (T)csField.GetValue(csObj);
            }
            return default(T);
        }

        /// <summary>
        /// A GIS mesh output placed on a model screen opens its own screen from the screen library
        /// of the library list (loaded the first time the editor asks); the screen shows the
        /// element's settings, and Set keeps the changed ones in the element's property, which the
        /// screen shows when it opens again.
        /// </summary>
        [Fact]
        public void GisOutScreen_ShowsTheSettingsAndKeepsTheChangedOnesInTheProperty()
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                string sBin = Path.GetDirectoryName(typeof(StandardModelScreenTests).Assembly.Location);
                File.Copy(Path.Combine(sBin, "..", "..", "conf", "MiteTroMenu.xml"), csHome.Path_("conf/menu.xml"));
                csHome.Write("conf/di.xml", "<components>" + Component(typeof(HySDotNetViewerFactory)) + Component(typeof(McDotNetViewerJobFactory))
                    + Component(typeof(McDotNetScreenFactory)) + "</components>");
                csHome.Write("conf/libs.txt", SCREEN_DLL + "\n");
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                File.Copy(Path.Combine(sBin, "..", "..", "ModelLibrary", SCREEN_DLL), csHome.Path_("ModelLibrary/" + SCREEN_DLL));
                TestController csCtl = new TestController();
                csCtl.SetSystemController(csCtl);
                csCtl.SetConfigureFileName(new HySString("MiteTro.cfg"));
                Assert.True(csCtl.Initialize());
                McPropertyScreenFactorySet.g_McPropertyScreenFactorySet = null;
                try
                {
                    csCtl.Viewer.GetMainForm().Show();
                    McDotNetViewerJob csJob = (McDotNetViewerJob)csCtl.Viewer.GetViewerJob(McDefine.SIMULATOR_KIND.GetString());
                    HySEventObject csShow = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_DISP_SCREEN);
                    csShow.SetSuppID(new HySID("P1ID"));
                    csShow.SetData(new HySObjectKind(McDefine.HYM_MODELCTL_SCREEN));
                    McDotNetModelCtlScreen csScreen = (McDotNetModelCtlScreen)csJob.CmndShowScreen(csShow);

                    // a project holding one GIS mesh output made by the library's factory
                    McModelFactory csLib = TestLibrary.CreateFactory("MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel");
                    HySID csLibID = BelvolorStandardModelDefine.BELVOLOR_STANDARD_MODEL_LIB;
                    HySObjectKind csKind = BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND;
                    McStructInfo csStruct = new McStructInfo();
                    McStructElement csElm = csStruct.AddElement(McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
                    csElm.SetElementName(new HySString("mesh out"));
                    csElm.SetModelInfo(new McModelInfo((HySID)csElm.GetID(), csLib.CreateModelPropertyInfo(csLibID, csKind), csLib.CreateModelInitialInfo(csLibID, csKind)));
                    McProjectInfData csInf = new McProjectInfData(new HySID("P1ID"), McDefine.SIMULATOR_KIND);
                    csInf.SetProjectGroupName(new HySString("G1"));
                    csInf.SetProjectName(new HySString("P1"));
                    HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                    csContainer.SetID(new HySID("P1ID"));
                    csContainer.SetData(McDefine.HYM_DATA_STRUCT_INFO, csStruct);
                    csContainer.SetData(McDefine.HYM_DATA_CHECK_INFO, new McStructCheckData());
                    csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
                    csContainer.SetData(McDefine.HYM_DATA_SIMULATION_INFO, new McSimulationStatus());
                    HySEventObject csSend = new HySEventObject(HySSysEvent.OBJID_VIEWER, HySEventObject.ARBITRARY_EVENT, McDefine.HYM_DATACONTAINER_SEND);
                    csSend.SetData(csContainer);
                    Assert.True(csScreen.EventCallback(csSend));
                    McDotNetModelCtlForm csForm = Field<McDotNetModelCtlForm>(csScreen, "m_csModelCtlForm");
                    McGraphicsElement csGraphics = csForm.GetGraphicsManager().GetElementList()[0];

                    csScreen.ShowModelPropertyScreen(csGraphics);
                    object csPropScreen = Field<Hashtable>(csScreen, "m_csScreenTbl")[csGraphics.GetID().GetString()];
                    Assert.Equal("McDotNetGISFileOUTScreen", csPropScreen.GetType().Name);
                    Form csPropForm = Field<Form>(csPropScreen, "m_csPropertyForm");
                    Assert.Equal("OutputFile.d2gis", Field<TextBox>(csPropForm, "OverWriteFileName_TextBox").Text);
                    Assert.Equal(3600m, Field<NumericUpDown>(csPropForm, "Interval_UpDown").Value);
                    Assert.True(Field<RadioButton>(csPropForm, "UpDate_RadioButton").Checked);

                    Field<TextBox>(csPropForm, "OverWriteFileName_TextBox").Text = "mesh.d2gis";
                    Field<NumericUpDown>(csPropForm, "Interval_UpDown").Value = 600;
                    Field<Button>(csPropForm, "ParaSet").PerformClick();

                    McModelPropertyInfo csKept = (McModelPropertyInfo)csGraphics.GetModelInfo().GetPropertyInfo();
                    string sFile = ""; double dLag = 0; long lSwitch = 0;
                    Assert.True(csKept.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, ref sFile));
                    Assert.Equal("mesh.d2gis", sFile);
                    Assert.True(csKept.GetInfo("OUTTIME_LAG", ref dLag));
                    Assert.Equal(600.0, dLag);
                    Assert.True(csKept.GetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, ref lSwitch));
                    Assert.Equal(1L, lSwitch);
                    Assert.Null(Field<Hashtable>(csScreen, "m_csScreenTbl")[csGraphics.GetID().GetString()]);

                    csScreen.ShowModelPropertyScreen(csGraphics);
                    csPropForm = Field<Form>(Field<Hashtable>(csScreen, "m_csScreenTbl")[csGraphics.GetID().GetString()], "m_csPropertyForm");
                    Assert.Equal("mesh.d2gis", Field<TextBox>(csPropForm, "OverWriteFileName_TextBox").Text);
                    Assert.Equal(600m, Field<NumericUpDown>(csPropForm, "Interval_UpDown").Value);
                    Field<Button>(csPropForm, "Cancel").PerformClick();
                    csForm.SetCloseScreenFlg();
                }
                finally
                {
                    McPropertyScreenFactorySet.g_McPropertyScreenFactorySet = null;
                    csCtl.Viewer.GetMainForm().Dispose();
                    HySEnvInf.Terminate();
                }
            }
        }

        /// <summary>
        /// Each CSV kind's screen, made by the screen library of the library list, gives its detail
        /// form (the one the cell property form's Detail button opens): it shows the element's
        /// setting, and Set keeps the changed one in the property being edited.
        /// </summary>
        [Theory]
        [InlineData("McCSVFileInModel", "McDotNetCSVFileINScreen", "FileName_TextBox", "m_csInFileNameWithPath", "InputFile.csv")]
        [InlineData("McCSVFileOutCtlMdl", "McDotNetCSVFileOUTScreen", "OverWriteFileName_TextBox", "OVER_WRITE_FILE_NAME", "OutputFile.csv")]
        [InlineData("McCSVFileOutMergeMdl", "McDotNetCSVFileOUTMergeScreen", "OverWriteFileName_TextBox", "OVER_WRITE_FILE_NAME", "OutputFile.csv")]
        public void CsvScreens_DetailFormShowsTheSettingAndKeepsTheChangedOne(string sKind, string sScreen, string sTextBox, string sKey, string sShown)
        {
            using (TestHome csHome = new TestHome(SETTINGS))
            {
                string sBin = Path.GetDirectoryName(typeof(StandardModelScreenTests).Assembly.Location);
                csHome.Write("conf/libs.txt", SCREEN_DLL + "\n");
                Directory.CreateDirectory(csHome.Path_("ModelLibrary"));
                File.Copy(Path.Combine(sBin, "..", "..", "ModelLibrary", SCREEN_DLL), csHome.Path_("ModelLibrary/" + SCREEN_DLL));
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                try
                {
                    HySID csLibID = BelvolorStandardModelDefine.BELVOLOR_STANDARD_MODEL_LIB;
                    McDotNetModelCellPropertyScreenBase csScreen = (McDotNetModelCellPropertyScreenBase)new McInitScreenFactoryBase()
                        .CreatePropertyScreenFactorySet(null).CreatePropertyScreen(csLibID, new HySObjectKind(sKind));
                    Assert.Equal(sScreen, csScreen.GetType().Name);
                    McModelFactory csLib = TestLibrary.CreateFactory("MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel");
                    McModelPropertyInfo csOrg = (McModelPropertyInfo)csLib.CreateModelPropertyInfo(csLibID, new HySObjectKind(sKind));
                    McModelPropertyInfo csEdit = (McModelPropertyInfo)csOrg.Clone();

                    McDotNetModelCellPropertyDetailBaseForm csForm = csScreen.CreatePropertyDetailForm();
                    csForm.SetModelPropertyInfo(csEdit);
                    csForm.SetOriginalModelPropertyInfo(csOrg);
                    ((McModelCellPropertyDetailFormIF)csForm).EditParameter();
                    csForm.Show();
                    Assert.Equal(sShown, Field<TextBox>(csForm, sTextBox).Text);
                    Field<TextBox>(csForm, sTextBox).Text = "data.csv";
                    Field<Button>(csForm, "ParaSet").PerformClick();

                    Assert.Equal(DialogResult.OK, csForm.DialogResult);
                    string sValue = "";
                    Assert.True(csEdit.GetInfo(sKey, ref sValue));
                    Assert.Equal("data.csv", sValue);
                    csForm.Dispose();
                }
                finally
                {
                    McPropertyScreenFactorySet.g_McPropertyScreenFactorySet = null;
                }
            }
        }
    }
}
