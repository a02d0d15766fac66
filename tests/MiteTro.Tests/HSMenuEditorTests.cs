/*
 * Drives the menu editor window and its menu control against a small three-level menu written into
 * a test home, then reads the saved file back through the main window's menu control to see what
 * changed. The first test does all its steps inside the form's Shown handler while Application.Run
 * pumps messages, so the timer-based Answer helper can fill and confirm modal dialogs that block
 * the step that opened them. A failure there is caught, the form is closed, and the exception is
 * rethrown once Run returns. The second test calls the editor control directly, without a window.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSMenuEditor;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// Tests in the same xUnit collection run one after another rather than in parallel, and these
    /// tests create home folders and initialize the program environment.
    /// </summary>
    [Collection("home")]
    public class HSMenuEditorTests
    {
        /// <summary>
        /// Instance members of any visibility, so the form's private click handlers can be found by
        /// name; static members are not searched.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>A menu item in the shape the menu writer gives it (sSub: the submenu element, or null).</summary>
        private static string Item(string sText, int iLevel, long lNo, string sKind, string sSub, bool bDisp = true, string sImage = "", long lKey = 0)
        {
            // Booleans are joined through bool.ToString, giving True or False as the file stores
            // them; the callback and shortcut flags follow from a non-zero number, the image flag
            // from a non-empty name, and checkon copies the shortcut flag. For example Exit has
            // lNo 1001 and lKey 131160, so its callback, shortcut and checkon flags all read True.
            return "<menuitem><text value=\"" + sText + "\"/><level value=\"" + iLevel + "\"/><callback flg=\"" + (lNo != 0) + "\" no=\"" + lNo + "\"/>"
                + "<separator flg=\"False\"/><busiprocno value=\"0\"/><kind value=\"" + sKind + "\"/><windowslist flg=\"False\"/>"
                + "<image flg=\"" + (sImage != "") + "\" name=\"" + sImage + "\"/><shortcut flg=\"" + (lKey != 0) + "\" no=\"" + lKey + "\"/>"
                + "<checkon flg=\"" + (lKey != 0) + "\" Default=\"" + (lKey != 0) + "\"/>"
                + "<event ptn1=\"IN_PROCESS\" ptn2=\"CAL_START\" ptn3=\"SYSTEMSTART\" ptn4=\"NOEVENT\" ptn5=\"NOEVENT\" ptn6=\"NOEVENT\" ptn7=\"NOEVENT\" ptn8=\"NOEVENT\"/>"
                + "<mask ptn1=\"True\" ptn2=\"False\" ptn3=\"True\" ptn4=\"True\" ptn5=\"True\" ptn6=\"True\" ptn7=\"True\" ptn8=\"True\"/>"
                + "<useredit flg=\"False\"/><menudisp flg=\"" + bDisp + "\"/>" + (sSub ?? "") + "</menuitem>";
        }

        /// <summary>File (Exit), Tools (A with A1, B), Hidden: three levels.</summary>
        private static readonly string MENU = "<menulist><mainmenu>"
            + Item("File", 1, 0, "", "<submenu>" + Item("Exit", 2, 1001, "CommonSysBusiProcedure", null, sImage: "exit.bmp", lKey: 131160) + "</submenu>")
            + Item("Tools", 1, 0, "", "<submenu>" + Item("A", 2, 1031, "K", "<submenu>" + Item("A1", 3, 2001, "K", null) + "</submenu>") + Item("B", 2, 1032, "K", null) + "</submenu>")
            + Item("Hidden", 1, 0, "", "<submenu/>", false)
            + "</mainmenu></menulist>";

        /// <summary>
        /// Returns the item texts at one menu level; lPath gives the zero-based indices of the
        /// parents above it, so Texts(csCtl, 3, 1, 0) reads the children of Tools then A.
        /// </summary>
        private static string[] Texts(HySViewerMenuCtl csCtl, long lLevel, params long[] lPath)
        {
            // Sized to the control's level count so every level has a slot, with unused trailing
            // slots left at 0; a path longer than that count makes CopyTo throw.
            long[] lIndex = new long[csCtl.GetMenuLevelCount()];
            lPath.CopyTo(lIndex, 0);
            // Main items are counted and read without an index path.
            if (lLevel == 1)
            {
                return Enumerable.Range(0, (int)csCtl.GetMainMenuCount()).Select(i => csCtl.GetMainMenuItem(i).GetMenuText().ToString()).ToArray();
            }
            return Enumerable.Range(0, (int)csCtl.GetSubMenuCount(lLevel, lIndex)).Select(i =>
            {
                // Only the slot of the requested level changes, taking each child index in turn
                // while the parent slots stay fixed; ToArray runs the selector in order, so the
                // shared array is safe to reuse between items.
                lIndex[lLevel - 1] = i;
                return csCtl.GetSubMenuItem(lLevel, lIndex).GetMenuText().ToString();
            }).ToArray();
        }

        private static void Click(object csForm, string sHandler)
        {
            // Calls the private handler directly, with a null sender and empty EventArgs, instead
            // of clicking a button.
            csForm.GetType().GetMethod(sHandler, ANY).Invoke(csForm, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs an action that shows a modal dialog; once the dialog is up, csAnswer fills and confirms it.</summary>
        private static void Answer(Func<bool> fShown, Action csAnswer, Action csAction)
        {
            // A Windows Forms timer ticks from the message loop, which keeps running while a modal
            // dialog is open, so a tick can find the dialog and answer it while csAction is still
            // blocked showing it.
            Timer csTimer = new Timer { Interval = 100 };
            // The timer is stopped before answering, so a later tick cannot answer a second time.
            csTimer.Tick += (s, e) => { if (fShown()) { csTimer.Stop(); csAnswer(); } };
            csTimer.Start();
            // The timer is disposed even if the action throws, so it cannot answer a dialog from a
            // later step.
            try { csAction(); } finally { csTimer.Dispose(); }
        }

        /// <summary>
        /// The editor reads the menu file (copying it to .Back), adds a main item through the
        /// item dialog, moves it, deletes one, renames and hides sub items on level 2, saves; the
        /// main window's menu reader (default file from MENU_INI_FILENAME) finds the change. Previous
        /// data reloads the .Back copy and a save restores the file.
        /// </summary>
        [Fact]
        public void Editor_ChangesReachTheMainWindowMenu_AndPreviousDataRestores()
        {
            // This settings line points MENU_INI_FILENAME at menu.xml, the file the main window's
            // control reads when CheckMenu is given null.
            using (TestHome csHome = new TestHome("MENU_INI_FILENAME\t=\tmenu.xml\n"))
            {
                string sFile = csHome.Write("conf/menu.xml", MENU);
                // A throw inside the Shown handler would surface in the message loop, so the
                // exception is kept here and rethrown after Application.Run returns.
                Exception csError = null;
                // The save's message box texts, checked only after the window has closed.
                string[] sBoxes = null;
                HSMenuEditorForm csForm = new HSMenuEditorForm();
                CheckedListBox csList = Field<CheckedListBox>(csForm, "checkedMenuItemList");
                Func<string[]> fRows = () => csList.Items.Cast<object>().Select(o => o.ToString()).ToArray();
                // The item dialog belongs to the form and is used for both add and edit, so its
                // Visible flag tells Answer when it is up.
                HSMenuItemEditForm csDialog = Field<HSMenuItemEditForm>(csForm, "m_csEditForm");
                // fEdit clicks an add or edit handler and, once the dialog shows, enters the text,
                // a callback with the given number and kind K, then presses OK.
                Action<string, string, string> fEdit = (sHandler, sText, sNo) => Answer(() => csDialog.Visible, () =>
                {
                    Field<TextBox>(csDialog, "m_csTextBox").Text = sText;
                    Field<CheckBox>(csDialog, "m_csCallBackCheckBox").Checked = true;
                    Field<TextBox>(csDialog, "m_csCallBackNoBox").Text = sNo;
                    Field<TextBox>(csDialog, "m_csKindBox").Text = "K";
                    Field<Button>(csDialog, "m_csOKButton").PerformClick();
                }, () => Click(csForm, sHandler));
                csForm.Shown += (s, e) =>
                {
                    try
                    {
                        // Mono's file dialog: opens in the menu's folder, the name typed and Open clicked.
                        OpenFileDialog csOpen = Field<OpenFileDialog>(csForm, "openFileDialog");
                        // Starting in the menu's folder lets the bare file name typed below
                        // resolve to the test file.
                        csOpen.InitialDirectory = Path.GetDirectoryName(sFile);
                        Answer(() => Field<Button>(csOpen, "openSaveButton").Visible, () =>
                        {
                            Field<ComboBox>(csOpen, "fileNameComboBox").Text = "menu.xml";
                            Field<Button>(csOpen, "openSaveButton").PerformClick();
                        }, () => Click(csForm, "ReadButton_Click"));
                        Assert.Equal(new[] { "File", "Tools", "Hidden" }, fRows());
                        // Reading copies the file unchanged to .Back, and Previous data reloads
                        // that copy later.
                        Assert.Equal(MENU, File.ReadAllText(sFile + ".Back"));

                        // With Tools selected, the new item is inserted at its position and pushes
                        // Tools down, giving File, Data, Tools, Hidden.
                        csList.SelectedIndex = 1;
                        fEdit("AddMenuItemButton_Click", "Data", "1101");
                        Assert.Equal(new[] { "File", "Data", "Tools", "Hidden" }, fRows());
                        // Data moves below Tools to index 2, which leaves Hidden at index 3 for
                        // the delete.
                        Click(csForm, "MoveDownMenuItemButton_Click");
                        csList.SelectedIndex = 3;
                        Click(csForm, "DelMenuItemButton_Click");
                        Assert.Equal(new[] { "File", "Tools", "Data" }, fRows());

                        // Tools, then level 2: its items; rename B, hide A.
                        csList.SelectedIndex = 1;
                        ComboBox csLevel = Field<ComboBox>(csForm, "MenuLevelSelectBox");
                        // Index 1 is level 2. The change handler is called by hand because setting
                        // SelectedIndex in code does not raise SelectionChangeCommitted.
                        csLevel.SelectedIndex = 1;
                        Click(csForm, "MenuLevelSelectBox_SelectionChangeCommitted");
                        // The list now shows the children of Tools, the main item selected before
                        // the switch.
                        Assert.Equal(new[] { "A", "B" }, fRows());
                        csList.SelectedIndex = 1;
                        fEdit("EditMenuItemButton_Click", "B2", "1032");
                        // the edited row keeps its check (shown)
                        Assert.True(csList.GetItemChecked(1));
                        csList.SelectedIndex = 0;
                        // Unchecking row A is what hides it: the check state is saved as the
                        // item's display flag, as the GetMenuDisp assertion below shows.
                        csList.SetItemChecked(0, false);
                        sBoxes = TestHome.CloseMessageBoxes(() => Click(csForm, "SetButton_Click")).ToArray();

                        // A new control given null reads the default file from the settings, which
                        // is the menu just saved.
                        HySViewerMenuCtl csMain = new HySViewerMenuCtl();
                        csMain.CheckMenu(null);
                        csMain.GenerateMenu();
                        Assert.Equal(new[] { "File", "Tools", "Data" }, Texts(csMain, 1));
                        HySViewerMenuItem csData = csMain.GetMainMenuItem(2);
                        // The item added through the dialog has a callback and can be edited by
                        // the user.
                        Assert.True(csData.HasCallBack() && csData.CanUserEdit());
                        Assert.Equal(1101, csData.GetCallBackNo());
                        Assert.Equal("K", csData.GetKindString().ToString());
                        Assert.Equal(new[] { "A", "B2" }, Texts(csMain, 2, 1));
                        // The path {1, 0, 0} is Tools, then A, the row that was unchecked, so A
                        // was saved hidden.
                        Assert.False(csMain.GetSubMenuItem(2, new long[] { 1, 0, 0 }).GetMenuDisp());
                        // A1 stays under A even though A is hidden.
                        Assert.Equal(new[] { "A1" }, Texts(csMain, 3, 1, 0));

                        // Previous data puts the .Back copy back in the list and drops the edits;
                        // saving then writes the original menu back to the file.
                        Click(csForm, "PreDataLoadbutton_Click");
                        Assert.Equal(new[] { "File", "Tools", "Hidden" }, fRows());
                        TestHome.CloseMessageBoxes(() => Click(csForm, "SetButton_Click"));
                        // The two are compared as XML trees rather than text, so the layout of the
                        // written file does not matter.
                        Assert.True(XNode.DeepEquals(XElement.Parse(MENU), XElement.Load(sFile)));

                        // a menu file that fails to read is reported and leaves nothing to save
                        csHome.Write("conf/bad.xml", MENU.Replace(" ptn8=\"NOEVENT\"", ""));
                        // Removing one event attribute makes the read fail, and exactly one
                        // message box reports it.
                        Assert.Single(TestHome.CloseMessageBoxes(() => Answer(() => Field<Button>(csOpen, "openSaveButton").Visible, () =>
                        {
                            Field<ComboBox>(csOpen, "fileNameComboBox").Text = "bad.xml";
                            Field<Button>(csOpen, "openSaveButton").PerformClick();
                        }, () => Click(csForm, "ReadButton_Click"))));
                        // After the failed read the list is empty and Save is disabled.
                        Assert.Empty(fRows());
                        Assert.False(Field<Button>(csForm, "SetButton").Enabled);
                    }
                    catch (Exception csEx)
                    {
                        csError = csEx;
                    }
                    // Closing the form ends Application.Run whether the steps passed or not.
                    csForm.Close();
                };
                Application.Run(csForm);
                if (csError != null)
                {
                    // The failure is wrapped with the original exception kept as its inner
                    // exception.
                    throw new Exception("in the editor", csError);
                }
                Assert.Equal(new[] { "The menu has been saved. The main window shows it at its next start." }, sBoxes);
            }
        }

        /// <summary>
        /// Saving writes back every attribute as read; moving an item of level 2 takes its level-3
        /// items along and a deleted main item takes its submenu; a second read with the same
        /// control counts the levels anew.
        /// </summary>
        [Fact]
        public void MenuCtl_RoundTripKeepsAttributes_AndEditsKeepSubmenusWithTheirItems()
        {
            using (TestHome csHome = new TestHome())
            {
                // The program environment is initialized without a log before the control reads
                // files.
                new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
                string sFile = csHome.Write("conf/m.xml", MENU);
                HSMenuEditorCtl csEditor = new HSMenuEditorCtl();
                csEditor.CheckMenu(new HySString(sFile));
                csEditor.GenerateMenu();
                // 0 means the save succeeded.
                Assert.Equal(0, csEditor.SaveMenuDefine(new HySString(sFile)));
                Assert.True(XNode.DeepEquals(XElement.Parse(MENU), XElement.Load(sFile)));

                csEditor.CheckMenu(new HySString(sFile));
                csEditor.GenerateMenu();
                // The level count stays 3 after this second read.
                Assert.Equal(3, csEditor.GetMenuLevelCount());
                Hashtable csRows = new Hashtable { [0] = 1 };
                // Together with deleting File below, this call leaves Tools' children as B then A
                // in the saved file, with A1 still under A.
                csEditor.MoveSubMenu(1, 0, csRows, false);
                // Deleting main item 0 removes File with its Exit submenu, so Tools becomes index
                // 0.
                csEditor.DeleteMainMenu(0);
                Assert.Equal(0, csEditor.SaveMenuDefine(new HySString(sFile)));

                HySViewerMenuCtl csMain = new HySViewerMenuCtl();
                csMain.CheckMenu(new HySString(sFile));
                csMain.GenerateMenu();
                Assert.Equal(new[] { "Tools", "Hidden" }, Texts(csMain, 1));
                Assert.Equal(new[] { "B", "A" }, Texts(csMain, 2, 0));
                // B now sits at index 0 with no children, and A1 has followed A to index 1.
                Assert.Equal(new string[0], Texts(csMain, 3, 0, 0));
                Assert.Equal(new[] { "A1" }, Texts(csMain, 3, 0, 1));
            }
        }
    }
}
