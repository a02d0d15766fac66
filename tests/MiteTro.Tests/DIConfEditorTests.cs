/*
 * Drives the DI configuration editor form through its private fields and click handlers by
 * reflection, against a temporary home that holds a factory table, a DI file with two components
 * and a copy of the core library in bin. File dialogs are answered by a timer that waits for the
 * dialog's form to appear, types the path and presses Open, so the handler's modal call returns.
 * One test opens the file, adds a class found in the library, deletes a row, registers, and checks
 * the written file, its backup and Undo. The other checks that adding the same class twice is
 * skipped with a single message.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSDIConfEditor;
using Xunit;

namespace MiteTro.Tests
{
    [Collection("home")]
    public class DIConfEditorTests
    {
        /// <summary>
        /// After Register the backup is compared with this exact text, so its spacing and line
        /// breaks are part of the expected result.
        /// </summary>
        private const string DICON = "<components>\n" +
            "  <component kind=\"ViewerJob\" package=\"Pkg.A\" class=\"ClassA\" dll=\"A.dll\" />\n" +
            "  <component kind=\"Screen\" package=\"Pkg.B\" class=\"ClassB\" dll=\"B.dll\" />\n" +
            "</components>\n";

        /// <summary>A home with the factory table (HySIOStream -> IOStream), a DI file and the core dll in bin.</summary>
        private static string MakeHome(TestHome csHome)
        {
            // This single entry is the source of the IOStream kind that the tests expect for
            // HySFile in the item grid.
            csHome.Write("conf/DiconFactory.xml", "<factories><factory class=\"HySIOStream\" kind=\"IOStream\" /></factories>");
            // The copy's file name is the value the register test expects in the new component's
            // dll attribute.
            File.Copy(typeof(HySFile).Assembly.Location, csHome.Path_("bin/MiteTro.HYSSOP.CoreImpl.dll"));
            return csHome.Write("conf/di.xml", DICON);
        }

        private static T Get<T>(Form csForm, string sField)
        {
            // A misspelt field name makes GetField return null, and the call then fails here with
            // a NullReferenceException.
            return (T)typeof(DIConfEditorForm).GetField(sField, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csForm);
        }

        private static void Click(Form csForm, string sHandler)
        {
            // The handler runs synchronously with a null sender. Any exception it throws arrives
            // wrapped in a TargetInvocationException.
            typeof(DIConfEditorForm).GetMethod(sHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csForm, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Clicks the button whose file dialog then gets the path typed in and Open pressed.</summary>
        private static void ClickAndChoose(Form csForm, string sHandler, string sDialog, string sPath)
        {
            OpenFileDialog csDialog = Get<OpenFileDialog>(csForm, sDialog);
            // A Windows Forms timer ticks on the UI thread. The dialog's modal loop keeps pumping
            // messages, so ticks still fire while the handler is blocked in the dialog.
            Timer csTimer = new Timer { Interval = 100 };
            csTimer.Tick += (s, e) =>
            {
                // The dialog's private form is null or hidden until the dialog is shown, so the
                // tick keeps polling every 100 ms until then.
                Form csDlgForm = (Form)typeof(CommonDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csDialog);
                if (csDlgForm != null && csDlgForm.Visible)
                {
                    // Stopping first keeps later ticks from typing into the same dialog again.
                    csTimer.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csDialog)).Text = sPath;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csDialog)).PerformClick();
                }
            };
            csTimer.Start();
            // The timer is disposed even when the handler throws, so it cannot answer a dialog
            // opened by a later step.
            try { Click(csForm, sHandler); } finally { csTimer.Dispose(); }
        }

        private static string[] Classes(string sFile)
        {
            // Gives the class attribute of each component in document order.
            return XDocument.Load(sFile).Root.Elements("component").Select(x => (string)x.Attribute("class")).ToArray();
        }

        private static string[] Column(DataGridView csGrid, string sColumn)
        {
            // A cell holding a non-string value makes the cast throw.
            return csGrid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[sColumn].Value).ToArray();
        }

        [Fact]
        public void OpenAddDeleteRegister_WritesFileAndBackup_UndoBringsBackTheOldList()
        {
            using (TestHome csHome = new TestHome())
            {
                string sDicon = MakeHome(csHome);
                using (DIConfEditorForm csForm = new DIConfEditorForm())
                {
                    csForm.Show();
                    DataGridView csList = Get<DataGridView>(csForm, "Assembly_DataGridView");
                    DataGridView csItems = Get<DataGridView>(csForm, "Item_DataGridView");

                    ClickAndChoose(csForm, "FileSelect_Button_Click", "DiconFile_OpenFileDialog", sDicon);
                    Assert.Equal(new[] { "ClassA", "ClassB" }, Column(csList, "Class_DIC"));
                    // No backup file exists yet, so Undo starts disabled.
                    Assert.False(Get<Button>(csForm, "Undo_Button").Enabled);

                    // the library's classes implementing a listed interface, with its kind
                    ClickAndChoose(csForm, "AssemblySelect_Button_Click", "DllFile_OpenFileDialog", csHome.Path_("bin/MiteTro.HYSSOP.CoreImpl.dll"));
                    DataGridViewRow csRow = csItems.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Class_DLL"].Value == "HySFile");
                    Assert.Equal("IOStream", csRow.Cells["Kind_DLL"].Value);
                    csRow.Selected = true;
                    Click(csForm, "Apend_Button_Click");

                    csList.Rows[0].Selected = true;
                    Click(csForm, "RowDelete_Button_Click");
                    // Deleting row 0 removes ClassA, and the appended HySFile follows ClassB at
                    // the end.
                    Assert.Equal(new[] { "ClassB", "HySFile" }, Column(csList, "Class_DIC"));

                    Click(csForm, "Register_Button_Click");
                    // Register saved the previous file contents beside it as a backup before it
                    // wrote the new list.
                    Assert.Equal(DICON, File.ReadAllText(sDicon + ".backup"));
                    Assert.Equal(new[] { "ClassB", "HySFile" }, Classes(sDicon));
                    XElement csNew = XDocument.Load(sDicon).Root.Elements().Last();
                    // The package is HySFile's namespace, and the dll is the name of the copied
                    // library.
                    Assert.Equal(new[] { "IOStream", "MiteTro.HYSSOP.CoreImpl.HSTools", "MiteTro.HYSSOP.CoreImpl.dll" },
                        new[] { "kind", "package", "dll" }.Select(a => (string)csNew.Attribute(a)));
                    // The list grid is empty after Register.
                    Assert.Equal(0, csList.Rows.Count);

                    // reopened with its backup beside it: Undo loads the backup, Register writes it back
                    ClickAndChoose(csForm, "FileSelect_Button_Click", "DiconFile_OpenFileDialog", sDicon);
                    // The backup written by the first Register now sits beside the file, which
                    // enables Undo.
                    Assert.True(Get<Button>(csForm, "Undo_Button").Enabled);
                    Click(csForm, "Undo_Button_Click");
                    Assert.Equal(new[] { "ClassA", "ClassB" }, Column(csList, "Class_DIC"));
                    Click(csForm, "Register_Button_Click");
                    Assert.Equal(new[] { "ClassA", "ClassB" }, Classes(sDicon));
                }
            }
        }

        [Fact]
        public void Add_SamePackageClassDllAgain_IsSkippedWithAWarning()
        {
            using (TestHome csHome = new TestHome())
            {
                string sDicon = MakeHome(csHome);
                using (DIConfEditorForm csForm = new DIConfEditorForm())
                {
                    csForm.Show();
                    DataGridView csList = Get<DataGridView>(csForm, "Assembly_DataGridView");
                    DataGridView csItems = Get<DataGridView>(csForm, "Item_DataGridView");
                    ClickAndChoose(csForm, "FileSelect_Button_Click", "DiconFile_OpenFileDialog", sDicon);
                    ClickAndChoose(csForm, "AssemblySelect_Button_Click", "DllFile_OpenFileDialog", csHome.Path_("bin/MiteTro.HYSSOP.CoreImpl.dll"));
                    Func<DataGridViewRow> csHySFile = () => csItems.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Class_DLL"].Value == "HySFile");

                    csHySFile().Selected = true;
                    // The first add of HySFile shows no message box.
                    Assert.Empty(TestHome.CloseMessageBoxes(() => Click(csForm, "Apend_Button_Click")));
                    csHySFile().Selected = true;
                    var csBoxes = TestHome.CloseMessageBoxes(() => Click(csForm, "Apend_Button_Click"));

                    Assert.Equal(new[] { "Some of the selected classes are registered already and were not added." }, csBoxes);
                    // The list keeps the two rows from the file plus the one added by the first
                    // add.
                    Assert.Equal(3, csList.Rows.Count);
                }
            }
        }
    }
}
