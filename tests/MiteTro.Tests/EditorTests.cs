using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using Xunit;
using static MiteTro.Tests.TestProgram;

namespace MiteTro.Tests
{
    /// <summary>
    /// The model editor in the program as Program starts it (ProgramRun), driven as a user drives
    /// it: menu numbers, the forms' buttons and lists, canvas mouse and key events, answers to the
    /// dialogs.
    /// </summary>
    [Collection("home")]
    public class EditorTests
    {
        private const string BASIN = "MCTest.BasinKind";
        private const string KINEMATIC = "KinematicWave_Sample";

        /// <summary>Project > New, the dialog answered with group and project (once with no project name first: refused).</summary>
        internal static McDotNetModelCtlForm NewProject(ProgramRun csRun, string sGroup, string sProject)
        {
            int iTry = 0;
            csRun.Answer = f => f is McDotNetProjectFileDialog && AnswerProjectDialog(f, sGroup, (iTry++ == 0) ? "" : sProject, null);
            csRun.Menu(McDefine.BELVOLOR_FILE_NEW);
            McDotNetModelCtlForm csForm = csRun.Form<McDotNetModelCtlForm>(f => f.Text.EndsWith(sProject));
            csRun.Until(() => csRun.Job<McDotNetViewerJob>("BELVOLOR").GetActiveProject() != null);
            Assert.Contains("Enter a project.", csRun.Messages);
            csRun.Messages.Clear();
            return csForm;
        }

        /// <summary>Fills the project file dialog (group, project or a file of the group's list) and presses Open once the timer's tick is over.</summary>
        private static bool AnswerProjectDialog(Form csForm, string sGroup, string sProject, string sFile)
        {
            if (sFile != null)
            {
                Field<ListBox>(csForm, "ProjectGroup_ListBox").SelectedItem = sGroup;
                Field<ListBox>(csForm, "ProjectFile_ListBox").SelectedItem = sFile;
            }
            else
            {
                Field<TextBox>(csForm, "ProjectGroup_TextBox").Text = sGroup;
                Field<TextBox>(csForm, "ProjectName_TextBox").Text = sProject;
            }
            csForm.BeginInvoke(new Action(() => Field<Button>(csForm, "Open_button").PerformClick()));
            return true;
        }

        /// <summary>The model of kind sKind (of library sLibrary when given) chosen on its tab of the library screen and Set.</summary>
        internal static void SetOnLibraryScreen(ProgramRun csRun, string sKind, string sLibrary = null)
        {
            McDotNetLibraryCtlForm csLibrary = csRun.Form<McDotNetLibraryCtlForm>();
            ListView[] csViews = Field<ListView[]>(csLibrary, "m_csModelListViews");
            Func<ListViewItem, bool> csIs = i => Kind(i) == sKind && (sLibrary == null || ((McModelInfo)i.Tag).GetLibraryID().ToString() == sLibrary);
            int iTab = Array.FindIndex(csViews, v => v.Items.Cast<ListViewItem>().Any(csIs));
            Field<TabControl>(csLibrary, "Model_TabControl").SelectedIndex = iTab;
            csViews[iTab].Items.Cast<ListViewItem>().First(csIs).Selected = true;
            Press(csLibrary, "Set");
        }

        private static string Kind(ListViewItem csItem)
        {
            return ((McModelInfo)csItem.Tag).GetModelKind().ToString();
        }

        /// <summary>A mouse event on the canvas of csForm at pView (clicks: 2 for a double click).</summary>
        internal static void Mouse(McDotNetModelCtlForm csForm, string sEvent, Point pView, MouseButtons eButton = MouseButtons.Left, int iClicks = 1)
        {
            Raise(Field<Panel>(csForm, "m_csCanvas"), sEvent, new MouseEventArgs(eButton, iClicks, pView.X, pView.Y, 0));
        }

        /// <summary>A left click on the canvas (down and up) at pView.</summary>
        internal static void Click(McDotNetModelCtlForm csForm, Point pView)
        {
            Mouse(csForm, "MouseDown", pView);
            Mouse(csForm, "MouseUp", pView);
        }

        /// <summary>Places a model of kind sKind (of library sLibrary when given) at pView: Set on the library screen, then a click on the canvas.</summary>
        internal static void Place(ProgramRun csRun, McDotNetModelCtlForm csForm, string sKind, Point pView, string sLibrary = null)
        {
            long lCount = csForm.GetStructInfo().GetElmCount();
            SetOnLibraryScreen(csRun, sKind, sLibrary);
            csRun.Until(() => Field<McModelInfo>(csForm, "m_csPickedModel") != null && Field<McModelInfo>(csForm, "m_csPickedModel").GetModelKind().ToString() == sKind);
            Click(csForm, pView);
            Assert.Equal(lCount + 1, csForm.GetStructInfo().GetElmCount());
        }

        /// <summary>Library > Release library: the canvas no longer places the model picked last.</summary>
        internal static void Release(ProgramRun csRun, McDotNetModelCtlForm csForm)
        {
            csRun.Menu(McDefine.BELVOLOR_LIBRARY_RELEASE);
            csRun.Until(() => Field<McModelInfo>(csForm, "m_csPickedModel") == null);
        }

        /// <summary>A drag with Shift held from pFrom to pTo (connects the elements there).</summary>
        internal static void Connect(McDotNetModelCtlForm csForm, Point pFrom, Point pTo)
        {
            Hold(Keys.Shift, () =>
            {
                Mouse(csForm, "MouseDown", pFrom);
                Mouse(csForm, "MouseMove", pTo);
                Mouse(csForm, "MouseUp", pTo);
            });
        }

        /// <summary>
        /// At start the program shows one library screen, inside the main window; a model chosen
        /// there and Set is placed by a click on the canvas of a new project; the canvas's
        /// right-click menu of the libraries places one too; each model is listed once; closed by
        /// the user, a library screen comes back with Library > Library screen. The model editor
        /// window fits in the main window (its message list in sight).
        /// </summary>
        [Fact]
        public void LibraryScreenPlacesModelsOnTheCanvas()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                csRun.Form<McSTGCalCtlForm>();
                McDotNetLibraryCtlForm csLibrary = csRun.Form<McDotNetLibraryCtlForm>();
                Assert.Single(Application.OpenForms.OfType<McDotNetLibraryCtlForm>());
                Assert.Same(csRun.Viewer.GetMainForm(), csLibrary.MdiParent);
                ListViewItem[] csItems = Field<ListView[]>(csLibrary, "m_csModelListViews").SelectMany(v => v.Items.Cast<ListViewItem>()).ToArray();
                Assert.Equal("", string.Join(",", csItems.GroupBy(i => i.SubItems[1].Text + " " + Kind(i)).Where(g => g.Count() > 1).Select(g => g.Key)));

                // a small main window: the editor window still fits in it
                csRun.Viewer.GetMainForm().ClientSize = new Size(480, 320);
                McDotNetModelCtlForm csForm = NewProject(csRun, "Basin", "river");
                Control csClient = csRun.Viewer.GetMainForm().Controls.OfType<MdiClient>().Single();
                Assert.True(csForm.Bottom <= csClient.ClientSize.Height && csForm.Right <= csClient.ClientSize.Width);

                Place(csRun, csForm, BASIN, new Point(100, 100));
                Assert.Equal(BASIN, csForm.GetGraphicsManager().GetElementList()[0].GetModelInfo().GetModelKind().ToString());

                // another project made, then the first one's window activated: Set goes to the first
                Release(csRun, csForm);
                McDotNetModelCtlForm csLake = NewProject(csRun, "Basin", "lake");
                Raise(csForm, "Activated", EventArgs.Empty);
                Place(csRun, csForm, BASIN, new Point(100, 200));
                Assert.Equal(0, csLake.GetStructInfo().GetElmCount());

                Mouse(csForm, "MouseDown", new Point(300, 100), MouseButtons.Right);
                ContextMenuStrip csMenu = csForm.GetLibraryMenu();
                Assert.True(csMenu.Visible);
                ToolStripMenuItem csSamples = csMenu.Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Example.ModelSample.Fctry");
                csSamples.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Contains("KinematicWave")).PerformClick();
                csMenu.Close();
                Assert.Equal(3, csForm.GetStructInfo().GetElmCount());

                csLibrary.Close();
                csRun.Menu(McDefine.BELVOLOR_LIBRARY_SET);
                Assert.Same(csRun.Viewer.GetMainForm(), csRun.Form<McDotNetLibraryCtlForm>(f => f != csLibrary).MdiParent);
            }
        }

        /// <summary>
        /// Three elements connected by Shift+drags, one moved; the Delete key, Edit > Undo and Redo;
        /// Edit > Copy, Cut and Paste; Select all and Group; the group opened by a double click and left by one on the empty
        /// canvas; the overview map and the element tree of the Model menu (the group's members under its node); Disband
        /// group at once and after the group is dragged.
        /// </summary>
        [Fact]
        public void CanvasEditsTheNetwork()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = NewProject(csRun, "Basin", "river");
                Point a = new Point(100, 100), b = new Point(300, 100), c = new Point(500, 100);
                Place(csRun, csForm, BASIN, a);
                Click(csForm, b);
                Place(csRun, csForm, McModelLibraryDefine.HYM_MODEL_DATA_MERGE.ToString(), c);
                Release(csRun, csForm);
                Connect(csForm, a, b);
                Connect(csForm, b, c);
                McGraphicsManager csMng = csForm.GetGraphicsManager();
                Assert.Equal(3, csForm.GetStructInfo().GetElmCount());
                Assert.Equal(2, csForm.GetStructInfo().GetConnectionCount());

                // c moved down, then deleted with the Delete key
                Mouse(csForm, "MouseDown", c);
                Mouse(csForm, "MouseMove", new Point(500, 250));
                Mouse(csForm, "MouseUp", new Point(500, 250));
                long lX = 0, lY = 0;
                csMng.GetSelectionList()[0].GetPosition(ref lX, ref lY);
                Assert.Equal(250, lY);
                Raise(csForm, "KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Equal(2, csForm.GetStructInfo().GetElmCount());
                csRun.Menu(McDefine.BELVOLOR_EDIT_UNDO);
                Assert.Equal(3, csForm.GetStructInfo().GetElmCount());
                csRun.Menu(McDefine.BELVOLOR_EDIT_REDO);
                Assert.Equal(2, csForm.GetStructInfo().GetElmCount());
                csRun.Menu(McDefine.BELVOLOR_EDIT_UNDO);

                // a and b copied, pasted where the canvas was clicked: new elements with copies of
                // their model information, joined by a copy of their line; Cut and Paste; Undo
                Click(csForm, a);
                Hold(Keys.Control, () => Click(csForm, b));
                csRun.Menu(McDefine.BELVOLOR_EDIT_COPY);
                Click(csForm, new Point(100, 300));
                csRun.Menu(McDefine.BELVOLOR_EDIT_PASTE);
                Assert.Equal(5, csForm.GetStructInfo().GetElmCount());
                Assert.Equal(3, csForm.GetStructInfo().GetConnectionCount());
                McGraphicsElement csA = csMng.GetElementList()[0], csCopy = csForm.HitTest(new Point(100, 300));
                Assert.NotEqual(csA.GetID(), csCopy.GetID());
                Assert.Equal(csCopy.GetID(), csCopy.GetModelInfo().GetElementID());
                Assert.Equal(BASIN, csCopy.GetModelInfo().GetModelKind().ToString());
                Assert.NotSame(csA.GetModelInfo().GetPropertyInfo(), csCopy.GetModelInfo().GetPropertyInfo());
                Assert.Equal(2, csMng.GetSelectionList().Count);
                Assert.NotNull(csForm.HitTest(new Point(300, 300)));
                Assert.Contains(csMng.GetLineList(), l => l.GetPort(0).GetParentElm() == csCopy);
                csRun.Menu(McDefine.BELVOLOR_EDIT_CUT);
                Assert.Equal(3, csForm.GetStructInfo().GetElmCount());
                Assert.Equal(2, csForm.GetStructInfo().GetConnectionCount());
                Click(csForm, new Point(100, 400));
                csRun.Menu(McDefine.BELVOLOR_EDIT_PASTE);
                Assert.Equal(5, csForm.GetStructInfo().GetElmCount());
                Assert.Equal(3, csForm.GetStructInfo().GetConnectionCount());
                Assert.NotNull(csForm.HitTest(new Point(300, 400)));
                csRun.Menu(McDefine.BELVOLOR_EDIT_UNDO);
                Assert.Equal(3, csForm.GetStructInfo().GetElmCount());
                Assert.Equal(2, csForm.GetStructInfo().GetConnectionCount());

                // grouped and disbanded at once: the elements stay where they were
                Func<int, int, string> csPlaces = (iDX, iDY) => string.Join(" ", csMng.GetElementList().OrderBy(e => e.GetID().ToString())
                    .Select(e => { long x = 0, y = 0; e.GetPosition(ref x, ref y); return e.GetID() + ":" + (x + iDX) + "," + (y + iDY); }));
                string sWere = csPlaces(0, 0), sMoved = csPlaces(60, 40);
                csRun.Menu(McDefine.BELVOLOR_EDIT_SELECTALL);
                csRun.Menu(McDefine.BELVOLOR_EDIT_PART_GROUP);
                csRun.Menu(McDefine.BELVOLOR_EDIT_DISBAND);
                Assert.Equal(sWere, csPlaces(0, 0));

                csRun.Menu(McDefine.BELVOLOR_EDIT_SELECTALL);
                Assert.Equal(5, csMng.GetSelectionList().Count);
                csRun.Menu(McDefine.BELVOLOR_EDIT_PART_GROUP);
                McGraphicsGroupElement csGroup = (McGraphicsGroupElement)Assert.Single(csMng.GetElementList());
                csGroup.GetPosition(ref lX, ref lY);
                Mouse(csForm, "MouseDoubleClick", new Point((int)lX, (int)lY), MouseButtons.Left, 2);
                Assert.Same(csGroup, csMng.GetPossessionElement());
                Assert.Equal(3, csMng.GetElementList().Count);
                Mouse(csForm, "MouseDoubleClick", new Point(700, 400), MouseButtons.Left, 2);
                Assert.Null(csMng.GetPossessionElement());

                Assert.True(csForm.GetSimpleMapForm().Visible);
                csRun.Menu(McDefine.BELVOLOR_MODEL_GUIDMAP);
                Assert.False(csForm.GetSimpleMapForm().Visible);
                csRun.Menu(McDefine.BELVOLOR_MODEL_PART_DISPLAY);
                TreeView csTree = (TreeView)csRun.Form<McDotNetModelTreeForm>().Controls.Find("TreeView1", true)[0];
                Assert.Equal(3, Assert.Single(csTree.Nodes[0].Nodes.Cast<TreeNode>()).Nodes.Count);

                // the group dragged by (60, 40), then disbanded: its elements move by as much
                Mouse(csForm, "MouseDown", new Point((int)lX, (int)lY));
                Mouse(csForm, "MouseMove", new Point((int)lX + 60, (int)lY + 40));
                Mouse(csForm, "MouseUp", new Point((int)lX + 60, (int)lY + 40));
                csRun.Menu(McDefine.BELVOLOR_EDIT_DISBAND);
                Assert.Equal(sMoved, csPlaces(0, 0));
            }
        }

        /// <summary>
        /// A double click on an element opens its property screen: in its detail form a value of the
        /// wrong kind is refused (marked red), values of the right kind are set and kept (shown
        /// again when the screen is opened again); OK closes the screen, its detail form goes with
        /// it, and another element's screen opens without a question. A double click on a
        /// connection with a transfer data kind (Set on the library screen's Transfer data tab
        /// while it is selected) opens its transfer data screen.
        /// </summary>
        [Fact]
        public void PropertyScreensKeepValuesAndRefuseBadOnes()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = NewProject(csRun, "Basin", "river");
                Point a = new Point(100, 100), b = new Point(300, 100);
                Place(csRun, csForm, KINEMATIC, a);
                Place(csRun, csForm, BASIN, b);
                Release(csRun, csForm);
                Connect(csForm, a, b);

                McDotNetModelCellPropertyDetailForm csDetail = null;
                string[] sShown = null;
                Color csMark = Color.Empty;
                Func<string, DataGridViewRow> csRow = sKey => Field<DataGridView>(csDetail, "ModelPropertyDataGridView").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == sKey);
                csRun.Answer = f =>
                {
                    if (!(f is McDotNetModelCellPropertyDetailForm)) return false;
                    csDetail = (McDotNetModelCellPropertyDetailForm)f;
                    sShown = new[] { (string)csRow("m_lCelNumber").Cells[1].Value, (string)csRow("m_dRough").Cells[1].Value };
                    csRow("m_lCelNumber").Cells[1].Value = "1.5";
                    Field<Button>(f, "ParaSet").PerformClick();
                    csMark = f.IsDisposed ? Color.Empty : csRow("m_lCelNumber").Cells[1].Style.BackColor;
                    csRow("m_lCelNumber").Cells[1].Value = "11";
                    csRow("m_dRough").Cells[1].Value = "0.05";
                    Field<Button>(f, "ParaSet").PerformClick();
                    return true;
                };
                Mouse(csForm, "MouseDoubleClick", a, MouseButtons.Left, 2);
                McDotNetModelCellPropertyForm csProperty = csRun.Form<McDotNetModelCellPropertyForm>();
                // the connection to b is listed on the sending side
                Assert.True(Field<Button>(csProperty, "SendTranProperty1").Visible && !Field<Button>(csProperty, "ReceiveTranProperty1").Visible);
                Field<Button>(csProperty, "DetailSet").PerformClick();
                Assert.Equal(new[] { "51", 0.03.ToString() }, sShown);
                Assert.Equal(Color.Red, csMark);
                Field<Button>(csProperty, "ParaSet").PerformClick();
                Assert.True(csProperty.IsDisposed && csDetail.IsDisposed);
                // a click on the canvas takes the keys (Delete) back from the closed screen
                Click(csForm, b);
                Assert.True(csForm.ContainsFocus);

                Mouse(csForm, "MouseDoubleClick", b, MouseButtons.Left, 2);
                csRun.Until(() => Application.OpenForms.OfType<McDotNetModelCellPropertyForm>().Any(f => f.Text.EndsWith(csForm.GetGraphicsManager().GetElementList()[1].GetID().ToString())));
                Mouse(csForm, "MouseDoubleClick", a, MouseButtons.Left, 2);
                csProperty = csRun.Form<McDotNetModelCellPropertyForm>(f => f.Text.EndsWith(csForm.GetGraphicsManager().GetElementList()[0].GetID().ToString()));
                Assert.Empty(csRun.Messages);
                csRun.Answer = f =>
                {
                    if (!(f is McDotNetModelCellPropertyDetailForm)) return false;
                    csDetail = (McDotNetModelCellPropertyDetailForm)f;
                    sShown = new[] { (string)csRow("m_lCelNumber").Cells[1].Value, (string)csRow("m_dRough").Cells[1].Value };
                    Field<Button>(f, "Cancel").PerformClick();
                    return true;
                };
                Field<Button>(csProperty, "DetailSet").PerformClick();
                Assert.Equal(new[] { "11", 0.05.ToString() }, sShown);
                Field<Button>(csProperty, "Cancel").PerformClick();

                // the connection selected, a transfer data kind Set on the library screen, then a double click on it
                Point pLine = new Point(200, 100);
                Click(csForm, pLine);
                SetOnLibraryScreen(csRun, McTranInfoDefine.D1_CELL_SERIAL.ToString());
                McGraphicsElement csLine = csForm.GetGraphicsManager().GetLineList()[0];
                csRun.Until(() => csLine.GetViewerConnect().GetTranInfoPropertyInfo() != null);
                Mouse(csForm, "MouseDoubleClick", pLine, MouseButtons.Left, 2);
                McDotNetTranInfoCellPropertyForm csTran = csRun.Form<McDotNetTranInfoCellPropertyForm>();
                Assert.EndsWith(csLine.GetID().ToString(), csTran.Text);
                Assert.Equal(csForm.GetGraphicsManager().GetElementList()[0].GetModelInfo().GetModelName().ToString(), Field<TextBox>(csTran, "UpperModelKind").Text);
            }
        }

        /// <summary>
        /// Project > Save project writes the project (after an undo, what is drawn) to
        /// &lt;data home&gt;\&lt;group&gt;\&lt;project&gt;.cmprj; Project > Close closes it and the project
        /// screen no longer lists it (after an edit it asks first, naming the project); Project > Open
        /// in project screen brings it back as it was drawn, with its property values; opened again,
        /// a box says it is already open.
        /// </summary>
        [Fact]
        public void SaveCloseOpenBringsTheNetworkBack()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                McDotNetModelCtlForm csForm = NewProject(csRun, "Basin", "river");
                Point a = new Point(100, 100), b = new Point(300, 250);
                Place(csRun, csForm, KINEMATIC, a);
                Place(csRun, csForm, BASIN, b);
                Release(csRun, csForm);
                Connect(csForm, a, b);
                Click(csForm, b);
                Raise(csForm, "KeyDown", new KeyEventArgs(Keys.Delete));
                csRun.Menu(McDefine.BELVOLOR_EDIT_UNDO);
                Assert.Equal(2, csForm.GetStructInfo().GetElmCount());
                McDotNetProjectCtlForm csProjects = csRun.Form<McDotNetProjectCtlForm>();
                ListView csOpen = Field<ListView>(csProjects, "m_csProjectList");
                Assert.Equal("Basin river", string.Join(";", csOpen.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text)));

                csRun.Answer = f =>
                {
                    if (!(f is McDotNetModelCellPropertyDetailForm)) return false;
                    DataGridView csGrid = Field<DataGridView>(f, "ModelPropertyDataGridView");
                    csGrid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[2].Value == "m_dRough").Cells[1].Value = "0.07";
                    Field<Button>(f, "ParaSet").PerformClick();
                    return true;
                };
                Mouse(csForm, "MouseDoubleClick", a, MouseButtons.Left, 2);
                McDotNetModelCellPropertyForm csProperty = csRun.Form<McDotNetModelCellPropertyForm>();
                Field<Button>(csProperty, "DetailSet").PerformClick();
                Field<Button>(csProperty, "ParaSet").PerformClick();

                string sFile = csRun.Home.Path_("Data/Basin/river.cmprj");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_SAVE);
                csRun.Until(() => File.Exists(sFile) && csRun.Messages.Contains("The project was saved."));
                // an edit after saving: Close asks whether to save it, No closes without saving
                Click(csForm, b);
                Raise(csForm, "KeyDown", new KeyEventArgs(Keys.Delete));
                bool bAsked = false;
                csRun.Answer = f =>
                {
                    bAsked = MessageBoxText(f) == "The project has unsaved changes. Save them? Project: river";
                    f.BeginInvoke(new Action(() => Press(f, "No")));
                    return true;
                };
                csRun.Menu(McDefine.BELVOLOR_FILE_CLOSE);
                csRun.Until(() => csForm.IsDisposed && csOpen.Items.Count == 0);
                Assert.True(bAsked);

                csRun.Answer = f => f is McDotNetProjectFileDialog && AnswerProjectDialog(f, "Basin", null, "river.cmprj");
                csRun.Menu(McDefine.BELVOLOR_PROJECT_OPEN);
                csForm = csRun.Form<McDotNetModelCtlForm>(f => f.Text.EndsWith("river"));
                csRun.Until(() => csForm.GetStructInfo().GetElmCount() == 2 && csOpen.Items.Count == 1);
                Assert.Equal(1, csForm.GetStructInfo().GetConnectionCount());
                McGraphicsElement csB = csForm.GetGraphicsManager().GetElementList().Single(e => e.GetModelInfo().GetModelKind().ToString() == BASIN);
                long lX = 0, lY = 0;
                csB.GetPosition(ref lX, ref lY);
                Assert.Equal(new Point(300, 250), new Point((int)lX, (int)lY));
                double dRough = 0;
                ((McCellModelPropertyInfo)csForm.GetGraphicsManager().GetElementList().Single(e => e != csB).GetModelInfo().GetPropertyInfo()).GetInfo("m_dRough", ref dRough);
                Assert.Equal(0.07, dRough);
                // opened again while open: the box says so
                csRun.Menu(McDefine.BELVOLOR_PROJECT_OPEN);
                csRun.Until(() => csRun.Messages.Contains("The project is already open: river"));
            }
        }

        /// <summary>
        /// A project saved with Project > Save (as a file chosen) is opened at the next start with
        /// Project > Open, before any project screen exists; Library > Register in database
        /// registers it (the project screen opens and learns the open project), Search database
        /// finds it by part of its name and a double click on it shows its detail, a name no
        /// project has finds nothing; Database export lists it and the found list's Export to
        /// file... writes it to a file.
        /// </summary>
        [Fact]
        public void SearchFindsTheRegisteredProject()
        {
            string sFile = Path.Combine(Path.GetTempPath(), "river" + Guid.NewGuid().ToString("N") + ".cmprj");
            using (ProgramRun csRun = new ProgramRun())
            {
                NewProject(csRun, "Basin", "river");
                csRun.Answer = f => AnswerFileDialog(f, sFile);
                csRun.Menu(McDefine.BELVOLOR_FILE_SAVE);
                csRun.Until(() => File.Exists(sFile));
            }
            try
            {
                using (ProgramRun csRun = new ProgramRun())
                {
                    McDotNetViewerJob csJob = csRun.Job<McDotNetViewerJob>("BELVOLOR");
                    csRun.Answer = f => AnswerFileDialog(f, sFile);
                    csRun.Menu(McDefine.BELVOLOR_FILE_OPEN);
                    csRun.Until(() => csJob.GetActiveProject() != null);
                    Assert.Null(csJob.GetScreen(new HySString(McDefine.PROJECTSCREEN_ID)));
                    csRun.Menu(McDefine.BELVOLOR_DB_REGIST);
                    csRun.Until(() => csRun.Messages.Contains("The project data base job is done."));

                    string sSearch = "iv";
                    string sDetail = null;
                    string sExport = csRun.Home.Path_("river.prjdb");
                    csRun.Answer = f =>
                    {
                        if (f is McDotNetProjectSearchForm)
                        {
                            Field<TextBox>(f, "ProjectNameBox").Text = sSearch;
                            f.BeginInvoke(new Action(() => Field<Button>(f, "Search_Button").PerformClick()));
                            return true;
                        }
                        if (f is McDotNetProjectDetailForm)
                        {
                            sDetail = (string)Field<DataGridView>(f, "ProjectDataGridView").Rows[0].Cells[1].Value;
                            Field<Button>(f, "CloseButton").PerformClick();
                            return true;
                        }
                        return AnswerFileDialog(f, sExport);
                    };
                    csRun.Menu(McDefine.BELVOLOR_DB_SEARCH);
                    ListView csFound = Field<ListView>(csRun.Form<McDotNetProjectCtlForm>(), "m_csResultList");
                    csRun.Until(() => csFound.Items.Count > 0);
                    Assert.Equal(new[] { "Basin river" }, csFound.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text));
                    csFound.Items[0].Selected = true;
                    Raise(csFound, "DoubleClick", EventArgs.Empty);
                    Assert.Equal("river", sDetail);

                    csFound.Items.Clear();
                    csRun.Menu(McDefine.BELVOLOR_DB_EXPORT);
                    csRun.Until(() => csFound.Items.Count == 1);
                    csFound.ContextMenu.MenuItems[0].PerformClick();
                    csRun.Until(() => File.Exists(sExport) && new FileInfo(sExport).Length > 0);

                    sSearch = "sea";
                    csRun.Menu(McDefine.BELVOLOR_DB_SEARCH);
                    csRun.Until(() => csRun.Messages.Contains("Nothing was found.") && csFound.Items.Count == 0);
                }
            }
            finally
            {
                File.Delete(sFile);
            }
        }

        /// <summary>
        /// Project > Open...'s Delete (the file list's right-click menu) deletes the project file
        /// chosen once the user agrees, and takes it off the list.
        /// </summary>
        [Fact]
        public void OpenDialogDeletesAProjectFile()
        {
            using (ProgramRun csRun = new ProgramRun())
            {
                string sFile = csRun.Home.Path_("Data") + "\\Basin\\river.cmprj";
                MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl.McProjectInfData csInf = new MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl.McProjectInfData(new HySID("riverID"), McDefine.SIMULATOR_KIND);
                csInf.SetProjectGroupName(new HySString("Basin"));
                csInf.SetProjectName(new HySString("river"));
                HySSimulationDataContainer csContainer = new HySSimulationDataContainer();
                csContainer.SetData(McDefine.HYM_DATA_PROJECT_INFO, csInf);
                MiteTro.HYSSOP.CoreImpl.HSTools.HySFile csFile = new MiteTro.HYSSOP.CoreImpl.HSTools.HySFile(sFile);
                Assert.Equal(0, csFile.Open(MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.OPEN_MODE.CREATE, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.READ_WRITE_MODE.WRITE, MiteTro.HYSSOP.CoreImpl.HSTools.HySFile.DIRECTORY_MODE.MK_DIR));
                Assert.True(csFile.DataWrite(csContainer));
                csFile.Close();
                ListBox csFiles = null;
                bool bAgreed = false;
                csRun.Answer = f =>
                {
                    if (f is McDotNetProjectFileDialog && csFiles == null)
                    {
                        Field<ListBox>(f, "ProjectGroup_ListBox").SelectedItem = "Basin";
                        csFiles = Field<ListBox>(f, "ProjectFile_ListBox");
                        csFiles.SelectedItem = "river.cmprj";
                        f.BeginInvoke(new Action(() => Field<ToolStripMenuItem>(f, "deleteToolStripMenuItem").PerformClick()));
                        return true;
                    }
                    if (MessageBoxText(f) != "Delete the selected file?")
                    {
                        return false;
                    }
                    if (!bAgreed)
                    {
                        bAgreed = true;
                        f.BeginInvoke(new Action(() => Press(f, "OK")));
                    }
                    return true;
                };
                csRun.Menu(McDefine.BELVOLOR_PROJECT_OPEN);
                csRun.Until(() => csRun.Messages.Contains("McDotNetProjectFileDialog"));

                Assert.True(bAgreed);
                Assert.Equal(new[] { "Delete the selected project file?", "McDotNetProjectFileDialog" }, csRun.Messages);
                Assert.False(File.Exists(sFile));
                Assert.Empty(csFiles.Items);
            }
        }
    }
}
