/*
 * Tests the model editor's property screens: a McPropertyInfo's numbered entries and their XML
 * round trip, and the cell connection form that maps received data items to sent ones. Several
 * further tests drive screens through a running program. Private controls are reached with the
 * Field helper, which walks the base types by reflection, and buttons are pressed with
 * PerformClick. The program-driven tests open a new project through EditorTests, place elements
 * and open a property screen by a double click. Any file or Yes dialog is answered through
 * csRun.Answer, which is set before the click that raises it.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>The model editor's generic property forms (part 008) on property information made by a library.</summary>
    [Collection("home")]
    public class McPropertyFormTests
    {
        /// <summary>
        /// Both static fields are shared by every test in the class. The factory is built once from
        /// the sample model library.
        /// </summary>
        private static readonly HySID LIB = McModelSampleDefine.SAMPLE_MODEL_LIB;
        private static readonly McModelFactory Factory = TestLibrary.CreateFactory("MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper");

        /// <summary>
        /// Searches the object's type, then each base type, for an instance field of that name,
        /// public or not, because GetField on a derived type does not return private fields
        /// declared in a base class. It returns default(T) when no type declares the field, so a
        /// mistyped name shows up later as null rather than here.
        /// </summary>
        private static T Field<T>(object csObj, string sName)
        {
            for (System.Type csType = csObj.GetType(); csType != null; csType = csType.BaseType)
            {
                FieldInfo csField = csType.GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                // The cast throws if the field's value is not a T.
                if (csField != null) return (T)csField.GetValue(csObj);
            }
            return default(T);
        }

        [Fact]
        public void EntriesAreNumberedFromOneWithTheirKindsAndKeepThemInXml()
        {
            McPropertyInfo csProp = new McPropertyInfo(LIB, McModelSampleDefine.KINEMATIC_WAVE_KIND);
            // n is declared with a label and the INT kind before it gets its value.
            csProp.AddInfoType(new HySString("n"), new HySString("count"), McDefine.ValKind.INT);
            csProp.SetInfo(new HySString("n"), 3L);
            csProp.SetInfo(new HySString("on"), true);   // undeclared: declared with the value's kind
            HySString csKey = null, csLabel = null;
            McDefine.ValKind eKind = McDefine.ValKind.NONE;
            // Two entries exist: n, declared first, and on, added by SetInfo.
            Assert.Equal(2, csProp.GetInfoTypeNum());
            // Entries are numbered from 1, so index 0 is rejected and index 2 is the second entry,
            // on.
            Assert.False(csProp.GetInfoType(0, ref csKey, ref csLabel, ref eKind));
            Assert.True(csProp.GetInfoType(2, ref csKey, ref csLabel, ref eKind));
            Assert.Equal("on", csKey.ToString());
            Assert.Equal(McDefine.ValKind.BOOL, eKind);

            // Only the XML element that XmlOUT returns is used; it is passed straight to XmlIN.
            HySXmlWriter csWriter = new HySXmlWriter(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "prop.xml"));
            McPropertyInfo csBack = new McPropertyInfo(LIB, McModelSampleDefine.KINEMATIC_WAVE_KIND);
            Assert.True(csBack.XmlIN(csProp.XmlOUT(ref csWriter)));
            // After reading back, n keeps its label, kind and value 3, looked up by key rather
            // than by number.
            Assert.True(csBack.GetInfoType(new HySString("n"), ref csLabel, ref eKind));
            Assert.Equal("count", csLabel.ToString());
            Assert.Equal(McDefine.ValKind.INT, eKind);
            long lN = 0;
            Assert.True(csBack.GetInfo(new HySString("n"), ref lN));
            Assert.Equal(3L, lN);
        }

        [Fact]
        public void ConnectionFormMapsReceivedDataToSentData()
        {
            // The upstream basin's first send pattern and the kinematic wave's first receive
            // pattern are the two sides the connection property joins.
            McCellModelPropertyInfo csUp = (McCellModelPropertyInfo)Factory.CreateModelPropertyInfo(LIB, McModelSampleDefine.BASIN);
            McCellModelPropertyInfo csLow = (McCellModelPropertyInfo)Factory.CreateModelPropertyInfo(LIB, McModelSampleDefine.KINEMATIC_WAVE_KIND);
            McTranInfoPattern csSend = (McTranInfoPattern)csUp.GetSendPattern(0);
            // The property's transfer kind is taken from the send pattern.
            McCellArrayTranInfoPropertyInfo csProp = new McCellArrayTranInfoPropertyInfo(LIB, csSend.GetTranInfoKind());
            csProp.SetSendTranInfoPattern(csSend);
            csProp.SetReceiveTranInfoPattern(csLow.GetReceivePattern(0));
            // This is the number of data items on the receiving side; the grid must show one row
            // per received item.
            long lRecv = ((McTranInfoPattern)csProp.GetReceiveTranInfoPattern()).GetCellDataCharacteristic().GetDataNumber();

            McDotNetTranInfoCellPropertyConnectionForm csForm = new McDotNetTranInfoCellPropertyConnectionForm();
            csForm.SetModelPropertyInfo(csProp);
            // EditParameter fills the grid from the property. Before any choice, each row reads
            // NOT_CONNECTED.
            csForm.EditParameter();
            DataGridView csGrid = Field<DataGridView>(csForm, "m_csGrid");
            Assert.Equal(lRecv, csGrid.Rows.Count);
            Assert.Equal(McDotNetTranInfoCellPropertyConnectionForm.NOT_CONNECTED, csGrid.Rows[0].Cells[1].Value);
            string[] sSent = Field<string[]>(csForm, "m_sSendLabel");
            // Row 0 is mapped to the last sent label, so its stored index must be sSent.Length -
            // 1.
            csGrid.Rows[0].Cells[1].Value = sSent[sSent.Length - 1];
            // Button.PerformClick does nothing unless the button can be selected, which needs a
            // visible form.
            csForm.Show();
            Field<Button>(csForm, "m_csOKButton").PerformClick();

            Assert.Equal(DialogResult.OK, csForm.DialogResult);
            // OK writes the grid back into the cell data getter. Row 0 gets the chosen label's
            // index, and rows left alone stay NOT_SETTING.
            Assert.Equal(sSent.Length - 1, csProp.GetCellDataGetter().GetIdx(0));
            // The second-row check applies only when the receiving side has more than one item.
            if (lRecv > 1)
            {
                Assert.Equal(HySCellDataGetter.NOT_SETTING, csProp.GetCellDataGetter().GetIdx(1));
            }
            csForm.Dispose();
        }

        /// <summary>
        /// The property screen of an element without initial values (the idle calculation
        /// control): a CSV file with a property and an initial value line is read, then Save writes
        /// the properties to an XML file.
        /// </summary>
        [Fact]
        public void ElementWithoutInitialValuesSavesWhatItReadFromCsv()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                // The idle calculation control is placed at (100, 100) and the library cursor is
                // released, so the double click at the same point opens its property screen.
                McDotNetModelCtlForm csForm = EditorTests.NewProject(csRun, "G", "idle");
                EditorTests.Place(csRun, csForm, McModelLibraryDefine.HYM_MODEL_IDLE.ToString(), new Point(100, 100));
                EditorTests.Release(csRun, csForm);
                EditorTests.Mouse(csForm, "MouseDoubleClick", new Point(100, 100), MouseButtons.Left, 2);
                McDotNetModelPropertyForm csProperty = csRun.Form<McDotNetModelPropertyForm>();
                // One [P] property line and one [I] initial value line, each giving label, value
                // and key in that order.
                string sCsv = csRun.Home.Write("Data/idle.csv", "[P],Time step,90,STEP_TIME\n[I],Start,1.5,START\n");
                string sXml = csRun.Home.Path_("Data/idle.xml");
                // Answer is set before each click. The click opens a file dialog, which the answer
                // fills with the CSV path and, the second time, the XML path.
                csRun.Answer = f => TestProgram.AnswerFileDialog(f, sCsv);
                Field<Button>(csProperty, "FileOpen").PerformClick();
                csRun.Answer = f => TestProgram.AnswerFileDialog(f, sXml);
                Field<Button>(csProperty, "FileSave").PerformClick();
                // The saved XML keeps the key, the label, a Float64 kind and the value 90 read
                // from the CSV.
                Assert.Contains("key=\"STEP_TIME\" label=\"Time step\" kind=\"en_McValKind_Float64\" value=\"90\"", File.ReadAllText(sXml));
            }
        }

        /// <summary>Project parameters: the recommended step button fills in the network's recommended step, and Set keeps it.</summary>
        [Fact]
        public void ProjectParametersTakeTheRecommendedStepAsItIs()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                EditorTests.NewProject(csRun, "Basin", "river");
                // The structure is taken from the project's model container, so the recommended
                // step comes from the same network the screen works on.
                McStructInfo csStruct = (McStructInfo)CalcMenuTests.Model(csRun, "river").GetDataContainer().GetData(McDefine.HYM_DATA_STRUCT_INFO);
                double dRecommended = csStruct.RecommendDeltaTime().GetTime();
                csRun.Menu(McDefine.BELVOLOR_PROJECT_PARA_SET);
                McDotNetFigUnityPropertyForm csForm = csRun.Form<McDotNetFigUnityPropertyForm>();
                // Delta_Set_Button puts the recommended step into the screen and ParaSet stores
                // it. The stored time step must equal it exactly, with no rounding.
                Field<Button>(csForm, "Delta_Set_Button").PerformClick();
                Field<Button>(csForm, "ParaSet").PerformClick();
                Assert.Equal(dRecommended, ((McFigUnityPropertyInfo)csStruct.GetModelInfo().GetPropertyInfo()).GetTimeStep().GetTime());
            }
        }

        /// <summary>
        /// A two-way line's transfer data screen: patterns chosen, 7 cells and a name entered, then
        /// the upstream model button and Yes to setting the data: the line keeps the 7 cells.
        /// </summary>
        [Fact]
        public void TwoWayLineKeepsWhatIsSetWhenGoingToTheUpstreamModel()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm;
                McGraphicsElement csLine;
                Point pUp;
                // OpenTwoWayLine leaves the transfer data screen of the new fertilizer ->
                // phytoplankton line open.
                McDotNetMutualTranforPropertyForm csScreen = OpenTwoWayLine(csRun, out csForm, out csLine, out pUp);
                ComboBox csUpper = Field<ComboBox>(csScreen, "UpperModelPattern"), csLower = Field<ComboBox>(csScreen, "LowerModelPattern");
                // Upper pattern index 1 is chosen and the lower combo is given the same item, so
                // both sides agree.
                csUpper.SelectedIndex = 1;
                csLower.SelectedItem = csUpper.SelectedItem;
                Field<TextBox>(csScreen, "Dimensional1").Text = "7";
                Field<TextBox>(csScreen, "ModelName").Text = "flow";
                // Each message box raised while leaving the screen is answered Yes, asking for the
                // entered data to be set.
                csRun.Answer = f => { TestProgram.Press(f, "Yes"); return true; };
                Field<Button>(csScreen, "UpperModel").PerformClick();
                // The 7 entered as the first dimension is kept on the line's property after the
                // screen is left by the upstream model button.
                Assert.Equal(7L, ((McCellArrayTranInfoPropertyInfo)csLine.GetModelInfo().GetPropertyInfo()).GetDim1());
            }
        }

        /// <summary>
        /// The same screen with 5 cells and a name entered, left by a double click on the upstream
        /// element and Yes to setting the data: the line keeps the name and the 5 cells.
        /// </summary>
        [Fact]
        public void TwoWayLineKeepsWhatIsSetWhenAnotherElementIsOpened()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm;
                McGraphicsElement csLine;
                Point pUp;
                McDotNetMutualTranforPropertyForm csScreen = OpenTwoWayLine(csRun, out csForm, out csLine, out pUp);
                Field<TextBox>(csScreen, "Dimensional1").Text = "5";
                Field<TextBox>(csScreen, "ModelName").Text = "flowB";
                csRun.Answer = f => { TestProgram.Press(f, "Yes"); return true; };
                // Leaving the screen by double-clicking the upstream element at pUp must still set
                // the entered name and the 5 cells on the line.
                EditorTests.Mouse(csForm, "MouseDoubleClick", pUp, MouseButtons.Left, 2);
                EditorTests.Mouse(csForm, "MouseUp", pUp);
                Assert.Equal("flowB", csLine.GetElementName().ToString());
                Assert.Equal(5L, ((McCellArrayTranInfoPropertyInfo)csLine.GetModelInfo().GetPropertyInfo()).GetDim1());
            }
        }

        /// <summary>
        /// A new project with the sample fertilizer upstream of the sample phytoplankton, joined by a
        /// two-way line whose transfer data screen is opened by a double click.
        /// </summary>
        private static McDotNetMutualTranforPropertyForm OpenTwoWayLine(ProgramRun csRun, out McDotNetModelCtlForm csForm, out McGraphicsElement csLine, out Point pUp)
        {
            // Both elements come from this factory of the ocean sample models.
            const string SAMPLE = "Mc.Sample.OceanSampleModels.Fctry";
            csForm = EditorTests.NewProject(csRun, "Ocean", "sea");
            pUp = new Point(100, 100);
            Point pDown = new Point(400, 100);
            EditorTests.Place(csRun, csForm, MzOceanBaseDefine.FERTILIZER_KIND.ToString(), pUp, SAMPLE);
            EditorTests.Place(csRun, csForm, MzOceanBaseDefine.PHYTOPLANKTONS_KIND.ToString(), pDown, SAMPLE);
            // Placement mode is released before the line kind is picked on the library screen.
            EditorTests.Release(csRun, csForm);
            EditorTests.SetOnLibraryScreen(csRun, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL.ToString());
            McDotNetModelCtlForm csCanvas = csForm;
            // Waits until the canvas holds the picked transfer info, so the connecting drag that
            // follows makes a line of that kind.
            csRun.Until(() => Field<McModelInfo>(csCanvas, "m_csPickedTransInfo") != null);
            EditorTests.Connect(csForm, pUp, pDown);
            // The new line is the last one in the manager's list.
            csLine = csForm.GetGraphicsManager().GetLineList().Last();
            long lX0 = 0, lY0 = 0, lX1 = 0, lY1 = 0;
            csLine.GetPort(0).GetPosition(ref lX0, ref lY0);
            csLine.GetPort(1).GetPosition(ref lX1, ref lY1);
            // This is the midpoint of the line's two port positions; the sum is cast to int before
            // the integer division. For ports at x 120 and 380, the click lands at x 250.
            Point pLine = new Point((int)(lX0 + lX1) / 2, (int)(lY0 + lY1) / 2);
            // A single click selects the line first; the double click then opens its screen.
            EditorTests.Click(csForm, pLine);
            EditorTests.Mouse(csForm, "MouseDoubleClick", pLine, MouseButtons.Left, 2);
            EditorTests.Mouse(csForm, "MouseUp", pLine);
            return csRun.Form<McDotNetMutualTranforPropertyForm>();
        }
    }
}
