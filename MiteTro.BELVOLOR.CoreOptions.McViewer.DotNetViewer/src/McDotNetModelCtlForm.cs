using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using static MiteTro.BELVOLOR.Interface.McDefine;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// The model editor's canvas form: the network of the project drawn by a McGraphicsManager.
    /// A model picked on the library screen (or in the canvas's right-click menu of the library
    /// tree) is placed by a click on the canvas; a click selects (Ctrl adds), a drag moves the
    /// selection, a drag with Shift from one element to another connects them; a double click on
    /// a group opens it, on the empty canvas of an opened group goes back out. The edit menu
    /// (MenuCallBack) deletes, groups, disbands, undoes and redoes, cuts, copies and pastes. An
    /// overview map and an element tree show the network; the list at the bottom shows the
    /// structure check messages. A double click on an element opens its property screen, on a
    /// line its transfer data screen.
    /// </summary>
    public class McDotNetModelCtlForm : HySDotNetForm
    {
        /// <summary>what a pick on the library screen places</summary>
        private enum PlaceKind { NONE, ELEMENT, INPUT, OUTPUT }

        /// <summary>the drawing</summary>
        private McGraphicsManager m_csGraphicsMng;
        /// <summary>drawing settings</summary>
        private McCustomInfo m_csCustomInfo = new McCustomInfo();
        /// <summary>the canvas</summary>
        private CanvasPanel m_csCanvas;
        /// <summary>structure check messages</summary>
        private ListBox m_csLogList;
        /// <summary>number of check messages at the top of m_csLogList</summary>
        private int m_iCheckLines;
        /// <summary>right-click menu with the library tree</summary>
        private ContextMenuStrip m_csLibraryMenu = new ContextMenuStrip();
        /// <summary>view origin (view coordinates of the canvas's top left corner)</summary>
        private Point m_pDispPoint = new Point(0, 0);
        /// <summary>scale in percent</summary>
        private long m_lDispScale = 100;
        /// <summary>levels opened above the current one: (element list, line list, possessed group)</summary>
        private Stack<object[]> m_csLevelStack = new Stack<object[]>();
        /// <summary>undo and redo steps</summary>
        private List<McHistoryData> m_csUndoList = new List<McHistoryData>();
        private List<McHistoryData> m_csRedoList = new List<McHistoryData>();
        /// <summary>model picked for placing and what it places</summary>
        private McModelInfo m_csPickedModel;
        private PlaceKind m_ePickedKind = PlaceKind.NONE;
        /// <summary>transfer data kind picked for lines (null when none)</summary>
        private McModelInfo m_csPickedTransInfo;
        /// <summary>library tree last received</summary>
        private McTreeData m_csLibraryTree;
        /// <summary>true while a calculation runs or pauses: the drawing cannot be edited</summary>
        private bool m_bEditLock;
        /// <summary>true when the model is not (successfully) built</summary>
        private bool m_bNotBuilt = true;
        /// <summary>true when the calculation buttons are enabled</summary>
        private bool m_bSimulationButton = true;
        /// <summary>true once the screen closes the form (a user close then really closes)</summary>
        private bool m_bCloseScreenFlg;
        /// <summary>show IDs / names on the canvas</summary>
        private bool m_bDispID;
        private bool m_bDispName = true;
        /// <summary>overview map (null until shown)</summary>
        private McDotNetModelCtlSimpleMapForm m_csSimpleMapForm;
        /// <summary>element tree (null until shown)</summary>
        private McDotNetModelTreeForm m_csTreeForm;
        /// <summary>copies of the elements last copied or cut and of the connections between them (null until then), which Paste places again</summary>
        private object[] m_csPasteData;
        /// <summary>mouse state</summary>
        private Point m_pMouseDown;
        private Point m_pMouseLast;
        private McGraphicsElement m_csDownElement;
        private McHistoryData m_csMovePoint;
        private bool m_bMoved;

        /// <summary>A panel that paints without flicker.</summary>
        private class CanvasPanel : Panel
        {
            public CanvasPanel()
            {
                DoubleBuffered = true;
                BackColor = Color.White;
            }
        }

        /// <summary>Canvas form of screen csScreen with an empty network.</summary>
        public McDotNetModelCtlForm(HySScreen csScreen)
        {
            SetScreen(csScreen);
            m_csGraphicsMng = new McGraphicsManager();
            m_csGraphicsMng.SetStructInfo(new McStructInfo());
            m_csGraphicsMng.SetCustomInfo(m_csCustomInfo);
            m_csGraphicsMng.SetDispScale(m_lDispScale);

            m_csCanvas = new CanvasPanel();
            m_csCanvas.Dock = DockStyle.Fill;
            m_csCanvas.Paint += Canvas_Paint;
            m_csCanvas.MouseDown += Canvas_MouseDown;
            m_csCanvas.MouseMove += Canvas_MouseMove;
            m_csCanvas.MouseUp += Canvas_MouseUp;
            m_csCanvas.MouseDoubleClick += Canvas_MouseDoubleClick;
            m_csCanvas.Resize += (s, e) => RefreshmentModelCtlForm();
            m_csLogList = new ListBox();
            m_csLogList.Dock = DockStyle.Bottom;
            m_csLogList.Height = 80;
            Controls.Add(m_csCanvas);
            Controls.Add(m_csLogList);
            Text = "Model";
            Size = new Size(800, 600);
            FormClosing += Form_Closing;
            // the screen follows the form's activation (the job's active project)
            Activated += HySDotNetForm_Activated;
            Deactivate += HySDotNetForm_Deactivate;
            KeyPreview = true;
            KeyDown += Form_KeyDown;
        }

        /// <summary>The Delete key deletes the selection, as Edit > Delete does.</summary>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = MenuCallBack(BELVOLOR_EDIT_DELETE);
            }
        }

        #region drawing

        /// <summary>The drawing manager.</summary>
        public McGraphicsManager GetGraphicsManager()
        {
            return m_csGraphicsMng;
        }

        /// <summary>Drawing settings.</summary>
        public McCustomInfo GetCustomInfo()
        {
            return m_csCustomInfo;
        }

        /// <summary>View origin (view coordinates of the canvas's top left corner).</summary>
        public Point GetDisplyPoint()
        {
            return m_pDispPoint;
        }

        /// <summary>Scale in percent.</summary>
        public long GetDisplyScale()
        {
            return m_lDispScale;
        }

        /// <summary>Height of the canvas in pixels.</summary>
        public int GetLayerHeight()
        {
            return m_csCanvas.ClientSize.Height;
        }

        /// <summary>Width of the canvas in pixels.</summary>
        public int GetLayerWidth()
        {
            return m_csCanvas.ClientSize.Width;
        }

        /// <summary>Elements shown: those of the top level, or the opened group alone (its members are drawn inside it).</summary>
        public List<McGraphicsElement> GetDisplyElementList()
        {
            McGraphicsElement csOpened = m_csGraphicsMng.GetPossessionElement();
            return (csOpened == null) ? m_csGraphicsMng.GetElementList() : new List<McGraphicsElement> { csOpened };
        }

        /// <summary>Lines shown at the top level; null while a group is open (its lines are read from the group).</summary>
        public List<McGraphicsElement> GetDisplyLineList()
        {
            return (m_csGraphicsMng.GetPossessionElement() == null) ? m_csGraphicsMng.GetLineList() : null;
        }

        /// <summary>Moves the view so that its top left corner is pDispPoint (the overview map drags it).</summary>
        public void DispPointChange(Point pDispPoint)
        {
            m_pDispPoint = new Point(Math.Max(0, pDispPoint.X), Math.Max(0, pDispPoint.Y));
            m_csCanvas.Invalidate();
        }

        /// <summary>Draws the canvas again and brings the overview map up to date.</summary>
        public void RefreshmentModelCtlForm()
        {
            m_csCanvas.Invalidate();
            if (m_csSimpleMapForm != null && !m_csSimpleMapForm.IsDisposed)
            {
                m_csSimpleMapForm.DisplyElementChange(GetDisplyElementList(), GetDisplyLineList(), m_pDispPoint, m_lDispScale);
            }
        }

        /// <summary>Paints the network (lines, elements, ports, selection, IDs or names) onto csGraphics of the given size.</summary>
        public void DrawNetwork(Graphics csGraphics, int iWidth, int iHeight)
        {
            int iX = (int)(m_pDispPoint.X * 100 / m_lDispScale);
            int iY = (int)(m_pDispPoint.Y * 100 / m_lDispScale);
            int iW = (int)(iWidth * 100 / m_lDispScale);
            int iH = (int)(iHeight * 100 / m_lDispScale);
            csGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            McGraphicsGroupElement csOpened = m_csGraphicsMng.GetPossessionElement() as McGraphicsGroupElement;
            if (csOpened != null)
            {
                // the opened group's frame around its members
                Point csLeftTop = new Point(), csRightBottom = new Point();
                if (csOpened.GetDispRect(ref csLeftTop, ref csRightBottom) == 0)
                {
                    Rectangle csFrame = Rectangle.FromLTRB(csLeftTop.X - 60, csLeftTop.Y - 40, csRightBottom.X + 60, csRightBottom.Y + 40);
                    using (Pen csPen = new Pen(Color.Gray) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                    {
                        csGraphics.DrawRectangle(csPen, (int)(csFrame.X * m_lDispScale / 100) - m_pDispPoint.X, (int)(csFrame.Y * m_lDispScale / 100) - m_pDispPoint.Y,
                            (int)(csFrame.Width * m_lDispScale / 100), (int)(csFrame.Height * m_lDispScale / 100));
                    }
                }
            }
            m_csGraphicsMng.DrawObjectLine(csGraphics, m_pDispPoint.X, m_pDispPoint.Y, iX, iY, iW, iH);
            m_csGraphicsMng.DrawObjectElement(csGraphics, m_pDispPoint.X, m_pDispPoint.Y, iX, iY, iW, iH);
            m_csGraphicsMng.DrawObjectPort(csGraphics, m_pDispPoint.X, m_pDispPoint.Y, iX, iY, iW, iH);
            m_csGraphicsMng.DrawSelectElement(csGraphics, m_pDispPoint.X, m_pDispPoint.Y, iX, iY, iW, iH);
            m_csGraphicsMng.DrawSelectLine(csGraphics, m_pDispPoint.X, m_pDispPoint.Y, iX, iY, iW, iH);
            m_csGraphicsMng.DrawSelectPort(csGraphics, m_pDispPoint.X, m_pDispPoint.Y, iX, iY, iW, iH);
            if (m_bDispID)
            {
                m_csGraphicsMng.DrawObjectID(csGraphics, m_pDispPoint.X, m_pDispPoint.Y, iX, iY, iW, iH);
            }
            if (m_bDispName)
            {
                m_csGraphicsMng.DrawObjectName(csGraphics, m_pDispPoint.X, m_pDispPoint.Y, iX, iY, iW, iH);
            }
        }

        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            DrawNetwork(e.Graphics, m_csCanvas.ClientSize.Width, m_csCanvas.ClientSize.Height);
        }

        #endregion

        #region structure

        /// <summary>Shows structure csStructInfo (the level opened and the history start afresh).</summary>
        public void SetStructInfo(McStructInfo csStructInfo)
        {
            CloseAllLevels();
            m_csGraphicsMng.ClearSelectionList();
            m_csGraphicsMng.SetStructInfo(csStructInfo);
            m_csUndoList.Clear();
            m_csRedoList.Clear();
            RefreshmentModelCtlForm();
        }

        /// <summary>The structure drawn (what the build request sends).</summary>
        public McStructInfo GetStructInfo()
        {
            return m_csGraphicsMng.GetStructInfo();
        }

        /// <summary>Before structure csStructInfo replaces the drawn one: the opened groups are closed and the selection emptied.</summary>
        public void CheckModelDispOff(McStructInfo csStructInfo)
        {
            CloseAllLevels();
            m_csGraphicsMng.ClearSelectionList();
        }

        /// <summary>Shows the structure check messages at the top of the list at the bottom (the model log lines stay below them).</summary>
        public void SetStructCheckData(McStructCheckData csStructCheckData)
        {
            for (; m_iCheckLines > 0; m_iCheckLines--)
            {
                m_csLogList.Items.RemoveAt(0);
            }
            for (long i = 0; csStructCheckData != null && i < csStructCheckData.GetCheckDataCount(); i++)
            {
                McStructCheckData.McCheckItem csItem = csStructCheckData.GetCheckData(i) as McStructCheckData.McCheckItem;
                if (csItem != null)
                {
                    m_csLogList.Items.Insert(m_iCheckLines++, csItem.m_eLevel + " " + (csItem.m_csID == null ? "" : csItem.m_csID.ToString()) + " " + csItem.m_sMessage);
                }
            }
        }

        /// <summary>Adds the model log lines of csModelLogData to the message list.</summary>
        public void SetModelLogData(MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Data.McModelLogData csModelLogData)
        {
            for (long i = 0; csModelLogData != null && i < csModelLogData.GetLogCount(); i++)
            {
                m_csLogList.Items.Add(csModelLogData.GetLog(i));
            }
        }

        /// <summary>The line graph screen csScreenID was closed: the canvas is drawn again.</summary>
        public void LineGraphScreenClose(HySID csScreenID)
        {
            RefreshmentModelCtlForm();
        }

        /// <summary>Empties the model log lines of the message list (the check messages stay).</summary>
        public void ClearModelLogData()
        {
            while (m_csLogList.Items.Count > m_iCheckLines)
            {
                m_csLogList.Items.RemoveAt(m_iCheckLines);
            }
        }

        /// <summary>
        /// Puts the network of project csProjectName (structure csStructInfo) into the drawn one
        /// as a new group named after the project, at the level being edited; its elements keep
        /// their model information and get new IDs.
        /// </summary>
        public void ProjectIncorporateProjectLoad(HySString csProjectName, McStructInfo csStructInfo, McModelFactorySet csFactorySet)
        {
            if (m_bEditLock || csStructInfo == null) return;
            PushStructPoint();
            McStructInfo csCopy = (McStructInfo)HySDataDuplicate.DupliCateData(csStructInfo);
            McStructGroupElement csLevel = CurrentStruct();
            HySDataLinkedList csMembers = new HySDataLinkedList();
            // pasted with new IDs, as Paste does, so a network whose IDs are already drawn loads too
            List<McStructConnection> csLines = new List<McStructConnection>();
            Dictionary<string, HySID> csIDs = new Dictionary<string, HySID>();
            for (long i = 0; i < csCopy.GetConnectionCount(); i++) csLines.Add(csCopy.GetConnection(i));
            for (long i = 0; i < csCopy.GetElmCount(); i++)
            {
                PasteStructElement(csLevel, csCopy.GetElement(i), csLines, csIDs);
                csMembers.AddLast(csLevel.GetElement(csIDs[csCopy.GetElement(i).GetID().ToString()]));
            }
            PasteConnections(csLines, csLevel, csIDs);
            McStructGroupElement csGroup = csLevel.MakeGroup(new HySID(""), csMembers, SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE, new HySObjectKind());
            long lX = 0, lY = 0, lLeft = long.MaxValue, lTop = long.MaxValue;
            if (csGroup != null)
            {
                csGroup.SetElementName(csProjectName);
                for (long i = 0; i < csGroup.GetElmCount(); i++)
                {
                    csGroup.GetElement(i).GetPosition(ref lX, ref lY);
                    lLeft = Math.Min(lLeft, lX);
                    lTop = Math.Min(lTop, lY);
                }
            }
            ReloadStruct(m_csGraphicsMng.GetStructInfo());
            // drawn where its members are (the top-left of their places), not at the canvas corner
            McGraphicsElement csDrawn = (csGroup == null) ? null : m_csGraphicsMng.GetElementList().Find(e => e.Equal(csGroup.GetID()));
            if (csDrawn != null)
            {
                csDrawn.SetPosition(lLeft, lTop);
                RefreshmentModelCtlForm();
            }
        }

        /// <summary>The structure group of the level being edited.</summary>
        private McStructGroupElement CurrentStruct()
        {
            McGraphicsElement csOpened = m_csGraphicsMng.GetPossessionElement();
            return (csOpened == null) ? m_csGraphicsMng.GetStructInfo() : (McStructGroupElement)csOpened.GetViewerElm();
        }

        /// <summary>Draws csStructInfo again, keeping the opened groups open where they still exist.</summary>
        private void ReloadStruct(McStructInfo csStructInfo)
        {
            McGraphicsElement csOpened = m_csGraphicsMng.GetPossessionElement();
            List<McGraphicsElement> csPath = new List<McGraphicsElement>();
            for (McGraphicsElement csElm = csOpened; csElm != null; csElm = csElm.GetParentElm())
            {
                csPath.Insert(0, csElm);
            }
            CloseAllLevels();
            m_csGraphicsMng.ClearSelectionList();
            m_csGraphicsMng.SetStructInfo(csStructInfo);
            // the project's data container holds the structure drawn (what is built and saved)
            McDotNetModelCtlScreen csScreen = GetScreen() as McDotNetModelCtlScreen;
            if (csScreen != null && csScreen.GetDataContainer() != null)
            {
                csScreen.GetDataContainer().SetData(McDefine.HYM_DATA_STRUCT_INFO, csStructInfo);
            }
            foreach (McGraphicsElement csElm in csPath)
            {
                McGraphicsGroupElement csGroup = m_csGraphicsMng.GetElementList().Find(e => e.Equal(csElm.GetID())) as McGraphicsGroupElement;
                if (csGroup == null) break;
                OpenGroup(csGroup);
            }
            RefreshmentModelCtlForm();
        }

        #endregion

        #region levels (opened groups)

        /// <summary>Opens group csGroup: its members become the level being edited.</summary>
        public void OpenGroup(McGraphicsGroupElement csGroup)
        {
            m_csLevelStack.Push(new object[] { m_csGraphicsMng.GetElementList(), m_csGraphicsMng.GetLineList(), m_csGraphicsMng.GetPossessionElement() });
            m_csGraphicsMng.ClearSelectionList();
            m_csGraphicsMng.SetPossessionElement(csGroup);
            m_csGraphicsMng.SetElementList(csGroup.GetGroupElementList());
            m_csGraphicsMng.SetLineList(csGroup.GetGroupLineElementList());
            RefreshmentModelCtlForm();
        }

        /// <summary>Goes back out of the opened group; false at the top level.</summary>
        public bool CloseGroup()
        {
            if (m_csLevelStack.Count == 0) return false;
            object[] csLevel = m_csLevelStack.Pop();
            m_csGraphicsMng.ClearSelectionList();
            m_csGraphicsMng.SetElementList((List<McGraphicsElement>)csLevel[0]);
            m_csGraphicsMng.SetLineList((List<McGraphicsElement>)csLevel[1]);
            m_csGraphicsMng.SetPossessionElement((McGraphicsElement)csLevel[2]);
            RefreshmentModelCtlForm();
            return true;
        }

        private void CloseAllLevels()
        {
            while (CloseGroup()) { }
        }

        #endregion

        #region library picks

        /// <summary>Model csModelInfo picked on the library screen: a click on the canvas places an element of it.</summary>
        public void ElementModelSet(McModelInfo csModelInfo)
        {
            Pick(csModelInfo, PlaceKind.ELEMENT);
        }

        /// <summary>Input data model csModelInfo picked: a click on the canvas places an input element of it.</summary>
        public void InputDataSet(McModelInfo csModelInfo)
        {
            Pick(csModelInfo, PlaceKind.INPUT);
        }

        /// <summary>Output data model csModelInfo picked: a click on the canvas places an output element of it.</summary>
        public void OutputDataSet(McModelInfo csModelInfo)
        {
            Pick(csModelInfo, PlaceKind.OUTPUT);
        }

        /// <summary>Transfer data kind csModelInfo picked: the selected lines take it at once, and lines drawn later take it too.</summary>
        public void TransInfoTypeSet(McModelInfo csModelInfo)
        {
            m_csPickedTransInfo = csModelInfo;
            List<McGraphicsElement> csLines = m_csGraphicsMng.GetSelectionList().FindAll(e => e.GetViewerConnect() != null);
            if (csLines.Count > 0 && !m_bEditLock)
            {
                PushStructPoint();
                foreach (McGraphicsElement csLine in csLines)
                {
                    SetTransInfo(csLine.GetViewerConnect());
                }
                RefreshmentModelCtlForm();
            }
        }

        /// <summary>The pick on the library screen is cancelled.</summary>
        public void LibraryDataCancel()
        {
            m_csPickedModel = null;
            m_ePickedKind = PlaceKind.NONE;
            m_csPickedTransInfo = null;
            m_csCanvas.Cursor = Cursors.Default;
        }

        private void Pick(McModelInfo csModelInfo, PlaceKind eKind)
        {
            m_csPickedModel = csModelInfo;
            m_ePickedKind = (csModelInfo == null) ? PlaceKind.NONE : eKind;
            m_csCanvas.Cursor = (csModelInfo == null) ? Cursors.Default : Cursors.Cross;
        }

        /// <summary>Makes the canvas's right-click menu from the library tree csTreeData (a leaf places its model).</summary>
        public void PopupMenuMakeLibraryTree(McTreeData csTreeData)
        {
            m_csLibraryTree = csTreeData;
            m_csLibraryMenu.Items.Clear();
            for (long i = 0; csTreeData != null && i < csTreeData.GetChildCount(); i++)
            {
                m_csLibraryMenu.Items.Add(MakeMenuItem(csTreeData.GetChild(i)));
            }
        }

        /// <summary>The right-click menu of the library tree.</summary>
        public ContextMenuStrip GetLibraryMenu()
        {
            return m_csLibraryMenu;
        }

        private ToolStripMenuItem MakeMenuItem(McTreeData csNode)
        {
            ToolStripMenuItem csItem = new ToolStripMenuItem(csNode.GetName() == null ? "" : csNode.GetName().ToString());
            for (long i = 0; i < csNode.GetChildCount(); i++)
            {
                csItem.DropDownItems.Add(MakeMenuItem(csNode.GetChild(i)));
            }
            if (csNode.GetModelInfo() != null)
            {
                McModelInfo csModel = csNode.GetModelInfo();
                // a transfer data kind is set as the library screen's Transfer data tab sets it
                if (McModelLibraryDefine.DIVISION_TRANSINFORMATION.Equals(csModel.GetDivision()))
                    csItem.Click += (s, e) => TransInfoTypeSet(csModel);
                else
                    csItem.Click += (s, e) => AddModelElement(csModel, PlaceKind.ELEMENT, m_pMouseDown);
            }
            return csItem;
        }

        /// <summary>
        /// Places an element of model csModelInfo (drawing sub kind its model kind) at view point
        /// pView of the level being edited; its property and initial information come from the
        /// model's library when the library is loaded. Returns the element (null when the editor
        /// is locked).
        /// </summary>
        public McGraphicsElement AddModelElement(McModelInfo csModelInfo, Point pView)
        {
            return AddModelElement(csModelInfo, PlaceKind.ELEMENT, pView);
        }

        private McGraphicsElement AddModelElement(McModelInfo csModelInfo, PlaceKind eKind, Point pView)
        {
            if (m_bEditLock || csModelInfo == null) return null;
            PushStructPoint();
            SymbolDrawKind eDraw = (eKind == PlaceKind.INPUT) ? SymbolDrawKind.External : (eKind == PlaceKind.OUTPUT) ? SymbolDrawKind.DepositoryData : SymbolDrawKind.MultiInMultiOut;
            McGraphicsElement csElm = m_csGraphicsMng.AddElement(eDraw, csModelInfo.GetModelKind() ?? new HySObjectKind());
            if (csElm == null)
            {
                m_csUndoList.RemoveAt(m_csUndoList.Count - 1);
                return null;
            }
            McModelInfo csInfo = (McModelInfo)HySDataDuplicate.DupliCateData(csModelInfo);
            McModelFactorySet csFactorySet = McModelFactorySet.g_McModelFactorySet;
            if (csFactorySet != null && csInfo.GetLibraryID() != null && csInfo.GetPropertyInfo() == null)
            {
                csInfo.SetPropertyInfo(csFactorySet.CreateModelPropertyInfo(csInfo.GetLibraryID(), csInfo.GetModelKind()));
                csInfo.SetInitialInfo(csFactorySet.CreateModelInitialInfo(csInfo.GetLibraryID(), csInfo.GetModelKind()));
                // the property screens show the model's name from its property (Model kind, upstream/downstream model)
                (csInfo.GetPropertyInfo() as McPropertyInfoBase)?.SetModelName(csInfo.GetModelName());
            }
            csElm.GetViewerElm().SetModelInfo(csInfo);
            if (csInfo.GetModelName() != null && csInfo.GetModelName().ToString() != "")
            {
                csElm.SetElementName(csInfo.GetModelName());
            }
            long lX = (pView.X + m_pDispPoint.X) * 100 / m_lDispScale;
            long lY = (pView.Y + m_pDispPoint.Y) * 100 / m_lDispScale;
            csElm.SetPosition(lX, lY);
            RefreshmentModelCtlForm();
            return csElm;
        }

        /// <summary>Gives connection csConnect the picked transfer data kind (its property and initial information from the library).</summary>
        private void SetTransInfo(McStructConnection csConnect)
        {
            McModelFactorySet csFactorySet = McModelFactorySet.g_McModelFactorySet;
            if (m_csPickedTransInfo == null || csFactorySet == null || csConnect == null) return;
            csConnect.SetTranInfoPropertyInfo(csFactorySet.CreateTranInfoPropertyInfo(m_csPickedTransInfo.GetLibraryID(), m_csPickedTransInfo.GetModelKind()), null);
            (csConnect.GetTranInfoPropertyInfo() as McPropertyInfoBase)?.SetModelName(m_csPickedTransInfo.GetModelName());
            csConnect.SetTranInfoInitialInfo(csFactorySet.CreateTranInfoInitialInfo(m_csPickedTransInfo.GetLibraryID(), m_csPickedTransInfo.GetModelKind()));
        }

        #endregion

        #region edit operations

        /// <summary>Connects element (or relay port) csFromID to csToID at the level being edited; the new line, or null.</summary>
        public McGraphicsElement Connect(HySIdentifier csFromID, HySIdentifier csToID)
        {
            if (m_bEditLock) return null;
            PushStructPoint();
            McGraphicsElement csLine = m_csGraphicsMng.CreateNewConnection(csFromID, csToID);
            if (csLine == null)
            {
                m_csUndoList.RemoveAt(m_csUndoList.Count - 1);
                return null;
            }
            SetTransInfo(csLine.GetViewerConnect());
            RefreshmentModelCtlForm();
            return csLine;
        }

        /// <summary>
        /// Before element csElm's property screen opens: its cell model property gets the element's
        /// ID and the connections into and out of it at the level being edited (the model
        /// information of each line), which the screen lists; a line's transfer data property gets
        /// the model information of its sending (upper) and receiving (lower) elements, whose
        /// patterns its screen offers.
        /// </summary>
        public void SetConnectionInfo(McGraphicsElement csElm)
        {
            McCellArrayTranInfoPropertyInfo csTranProp = csElm.GetModelInfo().GetPropertyInfo() as McCellArrayTranInfoPropertyInfo;
            if (csTranProp != null && csElm.GetViewerConnect() != null)
            {
                HySIdentifier csFrom = null, csTo = null;
                csElm.GetViewerConnect().GetConnectionElement(ref csFrom, ref csTo);
                foreach (McGraphicsElement csEnd in m_csGraphicsMng.GetElementList())
                {
                    if (csEnd.GetID().Equals(csFrom)) csTranProp.SetUpperModelInfo(csEnd.GetModelInfo());
                    if (csEnd.GetID().Equals(csTo)) csTranProp.SetLowerModelInfo(csEnd.GetModelInfo());
                }
            }
            McCellModelPropertyInfo csProp = csElm.GetModelInfo().GetPropertyInfo() as McCellModelPropertyInfo;
            if (csProp == null) return;
            csProp.SetID(csElm.GetID());
            HySDataLinkedList csInput = new HySDataLinkedList(), csOutput = new HySDataLinkedList();
            foreach (McGraphicsElement csLine in m_csGraphicsMng.GetLineList())
            {
                HySIdentifier csFrom = null, csTo = null;
                if (csLine.GetViewerConnect() == null) continue;
                csLine.GetViewerConnect().GetConnectionElement(ref csFrom, ref csTo);
                // the screen reads the sending and receiving models of the lines it lists
                if (csElm.GetID().Equals(csTo) || csElm.GetID().Equals(csFrom)) SetConnectionInfo(csLine);
                if (csElm.GetID().Equals(csTo)) csInput.AddLast(csLine.GetModelInfo());
                if (csElm.GetID().Equals(csFrom)) csOutput.AddLast(csLine.GetModelInfo());
            }
            csProp.SetInputConnectionInfoList(csInput);
            csProp.SetOutputConnectionInfoList(csOutput);
        }

        /// <summary>Adds a relay port of kind eKind (IN or OUT) to the opened group, joined to the selected member; null when no group is open or nothing fits.</summary>
        public McGraphicsElement AddRelayPort(SymbolDrawKind eKind)
        {
            if (m_bEditLock) return null;
            PushStructPoint();
            McGraphicsElement csPort = m_csGraphicsMng.AddRelayPort(eKind);
            if (csPort == null)
            {
                m_csUndoList.RemoveAt(m_csUndoList.Count - 1);
                return null;
            }
            RefreshmentModelCtlForm();
            return csPort;
        }

        /// <summary>
        /// Runs edit menu item lCallBackNumber (McDefine.BELVOLOR_EDIT_* and the display items of
        /// the model menu); false for an item the canvas does not handle or while it is locked.
        /// </summary>
        public bool MenuCallBack(long lCallBackNumber)
        {
            bool bEdit = lCallBackNumber == BELVOLOR_EDIT_DELETE || lCallBackNumber == BELVOLOR_EDIT_PART_GROUP
                || lCallBackNumber == BELVOLOR_EDIT_CONVEGENT_CALC_GROUP || lCallBackNumber == BELVOLOR_EDIT_DISBAND
                || lCallBackNumber == BELVOLOR_EDIT_UNDO || lCallBackNumber == BELVOLOR_EDIT_REDO
                || lCallBackNumber == BELVOLOR_EDIT_CUT || lCallBackNumber == BELVOLOR_EDIT_PASTE;
            if (bEdit && m_bEditLock) return false;
            if (lCallBackNumber == BELVOLOR_EDIT_UNDO) return Undo();
            if (lCallBackNumber == BELVOLOR_EDIT_REDO) return Redo();
            if (lCallBackNumber == BELVOLOR_EDIT_SELECTALL)
            {
                m_csGraphicsMng.ClearSelectionList();
                m_csGraphicsMng.GetElementList().ForEach(e => m_csGraphicsMng.AddSelectionList(e));
                m_csGraphicsMng.GetLineList().ForEach(e => m_csGraphicsMng.AddSelectionList(e));
            }
            else if (lCallBackNumber == BELVOLOR_EDIT_DELETE)
            {
                if (m_csGraphicsMng.GetSelectionList().Count == 0) return false;
                PushStructPoint();
                m_csGraphicsMng.DelElement(m_csGraphicsMng.GetElementList(), m_csGraphicsMng.GetLineList(), m_csGraphicsMng.GetPossessionElement() as McGraphicsGroupElement);
                m_csGraphicsMng.ClearSelectionList();
            }
            else if (lCallBackNumber == BELVOLOR_EDIT_COPY || lCallBackNumber == BELVOLOR_EDIT_CUT)
            {
                // the selected elements (not lines or ports) and the connections between them, as they are now; Cut then deletes the selection
                List<McGraphicsElement> csSelected = m_csGraphicsMng.GetSelectionList().FindAll(e => e.GetViewerElm() != null);
                if (csSelected.Count == 0) return false;
                List<McStructConnection> csLines = new List<McStructConnection>();
                McStructGroupElement csLevel = CurrentStruct();
                for (long i = 0; i < csLevel.GetConnectionCount(); i++)
                {
                    HySIdentifier csFrom = null, csTo = null;
                    csLevel.GetConnection(i).GetConnectionElement(ref csFrom, ref csTo);
                    if (csSelected.Exists(e => e.Equal(csFrom)) && csSelected.Exists(e => e.Equal(csTo))) csLines.Add(csLevel.GetConnection(i));
                }
                m_csPasteData = (object[])HySDataDuplicate.DupliCateData(new object[] { csSelected.ConvertAll(e => e.GetViewerElm()), csLines });
                if (lCallBackNumber == BELVOLOR_EDIT_CUT) return MenuCallBack(BELVOLOR_EDIT_DELETE);
            }
            else if (lCallBackNumber == BELVOLOR_EDIT_PASTE)
            {
                if (m_csPasteData == null) return false;
                object[] csData = (object[])HySDataDuplicate.DupliCateData(m_csPasteData);
                List<McStructConnection> csLines = (List<McStructConnection>)csData[1];
                Dictionary<string, HySID> csIDs = new Dictionary<string, HySID>();
                PushStructPoint();
                ((List<McStructElement>)csData[0]).ForEach(e => PasteStructElement(CurrentStruct(), e, csLines, csIDs));
                PasteConnections(csLines, CurrentStruct(), csIDs);
                ReloadStruct(m_csGraphicsMng.GetStructInfo());
                // the new elements are selected and keep their layout: its smallest centre X and Y go to the last click on the canvas
                HySDataLinkedList csPasted = new HySDataLinkedList();
                m_csGraphicsMng.GetElementList().FindAll(e => csIDs.ContainsValue(e.GetID() as HySID)).ForEach(e => { csPasted.AddLast(e); m_csGraphicsMng.AddSelectionList(e); });
                long lX = 0, lY = 0;
                McViewTransFormer.PasteMinimumXYCheck(csPasted, ref lX, ref lY);
                m_csGraphicsMng.MoveObject((int)((m_pMouseDown.X + m_pDispPoint.X) * 100 / m_lDispScale - lX), (int)((m_pMouseDown.Y + m_pDispPoint.Y) * 100 / m_lDispScale - lY));
            }
            else if (lCallBackNumber == BELVOLOR_EDIT_PART_GROUP || lCallBackNumber == BELVOLOR_EDIT_CONVEGENT_CALC_GROUP)
            {
                PushStructPoint();
                McGraphicsElement csGroup = m_csGraphicsMng.GroupObject(lCallBackNumber == BELVOLOR_EDIT_PART_GROUP ? SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE : SymbolDrawKind.GENERAL_SYMBOL_ENCLOSURE);
                if (csGroup == null)
                {
                    m_csUndoList.RemoveAt(m_csUndoList.Count - 1);
                    return false;
                }
                m_csGraphicsMng.ClearSelectionList();
                m_csGraphicsMng.AddSelectionList(csGroup);
            }
            else if (lCallBackNumber == BELVOLOR_EDIT_DISBAND)
            {
                List<McGraphicsElement> csGroups = m_csGraphicsMng.GetSelectionList().FindAll(e => e is McGraphicsGroupElement);
                if (csGroups.Count == 0) return false;
                PushStructPoint();
                foreach (McGraphicsElement csGroup in csGroups)
                {
                    List<HySIdentifier> csIDs = new List<HySIdentifier>();
                    List<Point> csBefore = new List<Point>(), csAfter = new List<Point>();
                    List<McGraphicsElement> csDelLines = new List<McGraphicsElement>();
                    m_csGraphicsMng.DisbandObject(csGroup.GetID(), ref csIDs, ref csBefore, ref csAfter, ref csDelLines);
                }
            }
            else if (lCallBackNumber == BELVOLOR_EDIT_MOVE_TOP || lCallBackNumber == BELVOLOR_EDIT_MOVE_BOTTOM)
            {
                List<HySIdentifier> csIDs = new List<HySIdentifier>();
                List<int> csBefore = new List<int>(), csAfter = new List<int>();
                if (lCallBackNumber == BELVOLOR_EDIT_MOVE_TOP) m_csGraphicsMng.SetPiledUpTop(ref csIDs, ref csBefore, ref csAfter);
                else m_csGraphicsMng.SetPiledUpBottom(ref csIDs, ref csBefore, ref csAfter);
            }
            else if (lCallBackNumber == BELVOLOR_MODEL_GUIDMAP)
            {
                SimpleMapVisibleChange(m_csSimpleMapForm == null || m_csSimpleMapForm.IsDisposed || !m_csSimpleMapForm.Visible);
            }
            else if (lCallBackNumber == BELVOLOR_MODEL_PART_DISPLAY)
            {
                ShowTreeForm();
            }
            else if (lCallBackNumber == BELVOLOR_MODEL_PART_CLOSE)
            {
                return CloseGroup();
            }
            else if (lCallBackNumber == BELVOLOR_MODEL_DISP_ID_ON || lCallBackNumber == BELVOLOR_MODEL_DISP_ID_OFF)
            {
                DispKindChangeID(lCallBackNumber == BELVOLOR_MODEL_DISP_ID_ON);
            }
            else if (lCallBackNumber == BELVOLOR_MODEL_DISP_NAME_ON || lCallBackNumber == BELVOLOR_MODEL_DISP_NAME_OFF)
            {
                DispKindChangeName(lCallBackNumber == BELVOLOR_MODEL_DISP_NAME_ON);
            }
            else
            {
                return ModelMenuCallBack(lCallBackNumber);
            }
            RefreshmentModelCtlForm();
            return true;
        }

        /// <summary>
        /// Adds to group csTo a copy of element csFrom (of a copy taken by Copy or Cut) with new IDs:
        /// its name, model information, place, size, rotation and ports (a plain port when a
        /// connection of csLines, those pasted with it, uses it); a group's members and connections
        /// too. csIDs maps the old element and port IDs to the new ones.
        /// </summary>
        private static void PasteStructElement(McStructGroupElement csTo, McStructElement csFrom, List<McStructConnection> csLines, Dictionary<string, HySID> csIDs)
        {
            McStructElement csNew = csTo.AddElement(csFrom.GetSymbolDrawKind(), csFrom.GetDrawSubKind());
            csIDs[csFrom.GetID().ToString()] = (HySID)csNew.GetID();
            csNew.SetElementName(csFrom.GetElementName());
            csNew.SetModelInfo(csFrom.GetModelInfo());
            long lX = 0, lY = 0;
            csFrom.GetPosition(ref lX, ref lY);
            csNew.SetPosition(lX, lY);
            csFrom.GetElementSize(ref lX, ref lY);
            csNew.SetElementSize(lX, lY);
            csNew.SetRotate(csFrom.GetRotate());
            for (long i = 0; i < csFrom.GetPortCount(); i++)
            {
                McStructPort csPort = csFrom.GetPort(i);
                McStructTransPort csRelay = csPort as McStructTransPort;
                if (csRelay == null && !csLines.Exists(c => PortOf(c, csPort.GetID()))) continue;
                McStructPort csNewPort = (csRelay == null) ? csNew.AddPort(csPort.GetSymbolDrawKind(), null) : ((McStructGroupElement)csNew).AddRelayPort(csPort.GetSymbolDrawKind(), null);
                csIDs[csPort.GetID().ToString()] = (HySID)csNewPort.GetID();
                csPort.GetPosition(ref lX, ref lY);
                csNewPort.SetPosition(lX, lY);
                csNewPort.SetRotate(csPort.GetRotate());
                if (csRelay == null) continue;
                csRelay.GetInnerPosition(ref lX, ref lY);
                ((McStructTransPort)csNewPort).SetInnerPosition(lX, lY);
            }
            McStructGroupElement csGroup = csFrom as McStructGroupElement;
            if (csGroup == null) return;
            List<McStructConnection> csInner = new List<McStructConnection>();
            for (long i = 0; i < csGroup.GetConnectionCount(); i++) csInner.Add(csGroup.GetConnection(i));
            for (long i = 0; i < csGroup.GetElmCount(); i++) PasteStructElement((McStructGroupElement)csNew, csGroup.GetElement(i), csInner, csIDs);
            PasteConnections(csInner, (McStructGroupElement)csNew, csIDs);
        }

        /// <summary>True when connection csLine starts or ends at port csPortID.</summary>
        private static bool PortOf(McStructConnection csLine, HySIdentifier csPortID)
        {
            HySIdentifier csFromPort = null, csToPort = null;
            csLine.GetConnectionPort(ref csFromPort, ref csToPort);
            return csPortID.Equals(csFromPort) || csPortID.Equals(csToPort);
        }

        /// <summary>Adds to group csTo a copy (a new ID, its name and transfer data) of each connection of csLines whose ends were pasted (csIDs: old IDs to new).</summary>
        private static void PasteConnections(List<McStructConnection> csLines, McStructGroupElement csTo, Dictionary<string, HySID> csIDs)
        {
            foreach (McStructConnection csLine in csLines)
            {
                HySIdentifier csFrom = null, csToElm = null, csFromPort = null, csToPort = null;
                csLine.GetConnectionElement(ref csFrom, ref csToElm);
                csLine.GetConnectionPort(ref csFromPort, ref csToPort);
                if (!Array.TrueForAll(new[] { csFrom, csToElm, csFromPort, csToPort }, e => csIDs.ContainsKey(e.ToString()))) continue;
                HySID csF = csIDs[csFrom.ToString()], csFP = csIDs[csFromPort.ToString()], csT = csIDs[csToElm.ToString()], csTP = csIDs[csToPort.ToString()];
                McStructConnection csNew = new McStructConnection(McStructGroupElement.CreateNewID("C"), csF, csFP, csT, csTP);
                // a relay port of a pasted member group keeps the ports of its outside connection, as MakeGroup gives them
                foreach (McStructElement csEnd in new[] { csTo.GetElement(csF), csTo.GetElement(csT) })
                {
                    McStructTransPort csRelay = (csEnd == null) ? null : (csEnd.GetPort(csFP) ?? csEnd.GetPort(csTP)) as McStructTransPort;
                    if (csRelay != null) csRelay.SetRelayPortPair(csFP, csTP);
                }
                csNew.SetConnectionName(csLine.GetConnectionName());
                csNew.SetTranInfoPropertyInfo(csLine.GetTranInfoPropertyInfo(), null);
                csNew.SetTranInfoInitialInfo(csLine.GetTranInfoInitialInfo());
                csTo.AddConnectionUsedByUndoRedoOnly(csNew);
            }
        }

        /// <summary>
        /// The Model and Project menu items the model control screen sends on: Check model (a
        /// build request, whose check messages come back to the list), Load project into model,
        /// Result viewer display (the GIS viewer), Read structure and Write structure (a file
        /// chosen here; the writing item is the XML output mode, as the model generator sets it)
        /// and Project parameters (the property screen of the whole structure). False for another item.
        /// </summary>
        private bool ModelMenuCallBack(long lCallBackNumber)
        {
            McDotNetModelCtlScreen csScreen = (McDotNetModelCtlScreen)m_csScreen;
            if (lCallBackNumber == BELVOLOR_MODEL_CHECK) csScreen.PutEventRequestBuild();
            else if (lCallBackNumber == BELVOLOR_MODEL_LOAD_PROJECT) csScreen.PutEventRequestProjectIncorporate();
            else if (lCallBackNumber == BELVOLOR_MODEL_CALCRESULT_VIEWERDISP) csScreen.StartorActiveGIS();
            else if (lCallBackNumber == BELVOLOR_PROJECT_PARA_SET) csScreen.ShowModelPropertyScreen(GetStructInfo());
            else if (lCallBackNumber == BELVOLOR_MODEL_STRUCTINFO_READ || lCallBackNumber == BELVOLOR_MODEL_STRUCTINFO_WRITE_ALL
                || lCallBackNumber == BELVOLOR_MODEL_STRUCTINFO_WRITE_PART || lCallBackNumber == BELVOLOR_MODEL_STRUCTINFO_WRITE_SEPARATE)
            {
                bool bRead = lCallBackNumber == BELVOLOR_MODEL_STRUCTINFO_READ;
                using (FileDialog csDialog = bRead ? (FileDialog)new OpenFileDialog() : new SaveFileDialog())
                {
                    csDialog.Title = bRead ? Properties.McDotNetViewerResources.FILE_DLG_TITLE_READ_MODEL : Properties.McDotNetViewerResources.FILE_DLG_TITLE_WRITE_MODEL;
                    csDialog.Filter = Properties.McDotNetViewerResources.FILE_DLG_FILTER_ALLFILES;
                    csDialog.InitialDirectory = HySEnvInf.GetDataHomeDirectory().ToString();
                    if (csDialog.ShowDialog() != DialogResult.OK) return false;
                    if (bRead) csScreen.PutEventRequestStructFileRead(new HySString(csDialog.FileName));
                    else
                    {
                        McPropertyInfoBase.SetXmlOutFlg(lCallBackNumber);
                        csScreen.PutEventRequestStructFileWrite(new HySString(csDialog.FileName));
                    }
                }
            }
            else return false;
            return true;
        }

        /// <summary>Shows the IDs on the canvas (bOn) or not; full IDs when shown.</summary>
        public void DispKindChangeID(bool bOn)
        {
            m_bDispID = bOn;
            m_csGraphicsMng.SetIDMode(bOn);
            m_csCanvas.Invalidate();
        }

        /// <summary>Shows the names on the canvas (bOn) or not.</summary>
        public void DispKindChangeName(bool bOn)
        {
            m_bDispName = bOn;
            m_csCanvas.Invalidate();
        }

        /// <summary>Finds the element, port or line csElementID anywhere in the drawing; when it is at the level being edited it becomes the selection. Null when there is none.</summary>
        public McGraphicsElement SearchSelectElement(HySIdentifier csElementID)
        {
            McGraphicsElement csFound = null;
            List<McGraphicsElement> csTop = (m_csLevelStack.Count == 0) ? m_csGraphicsMng.GetElementList() : (List<McGraphicsElement>)m_csLevelStack.ToArray()[m_csLevelStack.Count - 1][0];
            List<McGraphicsElement> csTopLines = (m_csLevelStack.Count == 0) ? m_csGraphicsMng.GetLineList() : (List<McGraphicsElement>)m_csLevelStack.ToArray()[m_csLevelStack.Count - 1][1];
            foreach (McGraphicsElement csElm in csTop)
            {
                csFound = csElm.SearchElement(csElementID);
                if (csFound != null) break;
            }
            if (csFound == null) csFound = csTopLines.Find(e => e.Equal(csElementID));
            if (csFound != null && (m_csGraphicsMng.GetElementList().Contains(csFound) || m_csGraphicsMng.GetLineList().Contains(csFound)))
            {
                m_csGraphicsMng.ClearSelectionList();
                m_csGraphicsMng.AddSelectionList(csFound);
                m_csCanvas.Invalidate();
            }
            return csFound;
        }

        #endregion

        #region undo / redo

        /// <summary>Saves the structure as it is now as an undo step (before a drawing operation); redo steps are dropped.</summary>
        private void PushStructPoint()
        {
            McHistoryData csData = new McHistoryData();
            csData.Kind = McHistoryData.OperationKind.STRUCT_CHANGE;
            csData.HistoryData = HySDataDuplicate.DupliCateData(m_csGraphicsMng.GetStructInfo());
            ReconstructionPointSave(true, csData);
        }

        /// <summary>
        /// Records undo step csData (redo steps are dropped). bSetMode false records a property
        /// change that replaces the last step when that step changed the same element's property
        /// (a property screen sending its values again).
        /// </summary>
        public void ReconstructionPointSave(bool bSetMode, McHistoryData csData)
        {
            if (!bSetMode && csData.Kind == McHistoryData.OperationKind.PROPERTY_CHANGE && m_csUndoList.Count > 0)
            {
                McHistoryData csLast = m_csUndoList[m_csUndoList.Count - 1];
                if (csLast.Kind == McHistoryData.OperationKind.PROPERTY_CHANGE
                    && ((List<object>)csLast.HistoryData)[0].Equals(((List<object>)csData.HistoryData)[0]))
                {
                    // keep the first "before", take the new "after"
                    ((List<object>)csData.HistoryData)[1] = ((List<object>)csLast.HistoryData)[1];
                    m_csUndoList.RemoveAt(m_csUndoList.Count - 1);
                }
            }
            m_csUndoList.Add(csData);
            m_csRedoList.Clear();
            Modified();
        }

        /// <summary>The model was edited: it is to be built and saved again (Close asks to save it).</summary>
        private void Modified()
        {
            McDotNetModelCtlScreen csScreen = GetScreen() as McDotNetModelCtlScreen;
            if (csScreen != null && csScreen.GetDataContainer() != null)
            {
                csScreen.GetSimulationStatusData().SetModelModStatus(McSimulationStatus.ModelModificationStatus.MODIFIED_CONSTRUCTION_REQUIRED);
            }
        }

        /// <summary>Number of undo steps.</summary>
        public int GetUndoCount()
        {
            return m_csUndoList.Count;
        }

        /// <summary>Goes back over the last step; false when there is none.</summary>
        public bool Undo()
        {
            if (m_csUndoList.Count == 0) return false;
            McHistoryData csData = m_csUndoList[m_csUndoList.Count - 1];
            m_csUndoList.RemoveAt(m_csUndoList.Count - 1);
            m_csRedoList.Add(Apply(csData, true));
            RefreshmentModelCtlForm();
            return true;
        }

        /// <summary>Does the last undone step again; false when there is none.</summary>
        public bool Redo()
        {
            if (m_csRedoList.Count == 0) return false;
            McHistoryData csData = m_csRedoList[m_csRedoList.Count - 1];
            m_csRedoList.RemoveAt(m_csRedoList.Count - 1);
            m_csUndoList.Add(Apply(csData, false));
            RefreshmentModelCtlForm();
            return true;
        }

        /// <summary>Applies step csData (backwards when bUndo) and returns the step that goes the other way.</summary>
        private McHistoryData Apply(McHistoryData csData, bool bUndo)
        {
            Modified();
            if (csData.Kind == McHistoryData.OperationKind.STRUCT_CHANGE)
            {
                McHistoryData csOther = new McHistoryData();
                csOther.Kind = McHistoryData.OperationKind.STRUCT_CHANGE;
                csOther.HistoryData = HySDataDuplicate.DupliCateData(m_csGraphicsMng.GetStructInfo());
                ReloadStruct((McStructInfo)HySDataDuplicate.DupliCateData((McStructInfo)csData.HistoryData));
                return csOther;
            }
            List<object> csList = (List<object>)csData.HistoryData;
            HySIdentifier csID = (HySIdentifier)csList[0];
            McModelInfo csInfo = (McModelInfo)csList[bUndo ? 1 : 2];
            McStructElement csElement = ((bool)csList[3]) ? m_csGraphicsMng.GetStructInfo() : FindStructElement(m_csGraphicsMng.GetStructInfo(), csID);
            if (csElement != null && csInfo != null)
            {
                csElement.SetModelInfo((McModelInfo)HySDataDuplicate.DupliCateData(csInfo));
            }
            return csData;
        }

        /// <summary>Element csID in csGroup or its sub groups, or null.</summary>
        private static McStructElement FindStructElement(McStructGroupElement csGroup, HySIdentifier csID)
        {
            for (long i = 0; i < csGroup.GetElmCount(); i++)
            {
                McStructElement csElement = csGroup.GetElement(i);
                if (csElement.GetID().Equals(csID)) return csElement;
                McStructGroupElement csSub = csElement as McStructGroupElement;
                McStructElement csFound = (csSub == null) ? null : FindStructElement(csSub, csID);
                if (csFound != null) return csFound;
            }
            return null;
        }

        /// <summary>The history starts afresh from the structure as it is now (after a structure file was read or written).</summary>
        public void HistoryFileUpdate()
        {
            m_csUndoList.Clear();
            m_csRedoList.Clear();
        }

        /// <summary>After the model was built: the history starts afresh from the built structure.</summary>
        public void HistoryFileUpdateModelConstruction()
        {
            HistoryFileUpdate();
        }

        /// <summary>A property was edited (row iRow, bEdit while editing goes on): the canvas has no property list of its own and draws again, so a changed name shows.</summary>
        public void PropertyListEdit(int iRow, bool bEdit)
        {
            m_csCanvas.Invalidate();
        }

        #endregion

        #region state

        /// <summary>
        /// Follows the calculation status eStatus: while a calculation runs or pauses the drawing
        /// cannot be edited. bNotBuilt tells that the model is not (successfully) built.
        /// </summary>
        public void SetMask(McSimulationStatus.CalculationStatus eStatus, bool bNotBuilt)
        {
            m_bEditLock = eStatus == McSimulationStatus.CalculationStatus.CALCULATING || eStatus == McSimulationStatus.CalculationStatus.INTERRUPTED;
            m_bNotBuilt = bNotBuilt;
        }

        /// <summary>True while the drawing cannot be edited.</summary>
        public bool IsEditLocked()
        {
            return m_bEditLock;
        }

        /// <summary>Enables (bOn) or disables the calculation buttons.</summary>
        public void ChangeSimulationButtonStatus(bool bOn)
        {
            m_bSimulationButton = bOn;
        }

        /// <summary>The screen closes the form: a close then really closes it.</summary>
        public void SetCloseScreenFlg()
        {
            m_bCloseScreenFlg = true;
        }

        /// <summary>The screen became active: the form comes to the front.</summary>
        public void ActiveModelForm()
        {
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            Activate();
        }

        private void Form_Closing(object sender, FormClosingEventArgs e)
        {
            // the user closes the project through the menu; the form closes with its screen
            if (!m_bCloseScreenFlg && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
                return;
            }
            if (m_csSimpleMapForm != null && !m_csSimpleMapForm.IsDisposed) m_csSimpleMapForm.Close();
            if (m_csTreeForm != null && !m_csTreeForm.IsDisposed) m_csTreeForm.Close();
            // the project's property screens close and the other screens learn that it is closed
            McDotNetModelCtlScreen csScreen = GetScreen() as McDotNetModelCtlScreen;
            if (csScreen != null) csScreen.NoticeClosed();
        }

        #endregion

        #region overview map and element tree

        /// <summary>Shows the overview map at its first place (the top right of the canvas).</summary>
        public void SimpleMapDispInitial()
        {
            if (m_csSimpleMapForm == null || m_csSimpleMapForm.IsDisposed) return;
            Point csCorner = PointToScreen(new Point(ClientSize.Width - m_csSimpleMapForm.Width, 0));
            m_csSimpleMapForm.StartPosition = FormStartPosition.Manual;
            m_csSimpleMapForm.Location = csCorner;
        }

        /// <summary>Shows (bVisible) or hides the overview map.</summary>
        public void SimpleMapVisibleChange(bool bVisible)
        {
            if (bVisible)
            {
                if (m_csSimpleMapForm == null || m_csSimpleMapForm.IsDisposed)
                {
                    m_csSimpleMapForm = new McDotNetModelCtlSimpleMapForm(this);
                    m_csSimpleMapForm.Owner = this;
                    SimpleMapDispInitial();
                }
                m_csSimpleMapForm.Show();
                RefreshmentModelCtlForm();
            }
            else if (m_csSimpleMapForm != null && !m_csSimpleMapForm.IsDisposed)
            {
                m_csSimpleMapForm.Hide();
            }
        }

        /// <summary>The overview map was closed.</summary>
        public void SimpleMapClose()
        {
            m_csSimpleMapForm = null;
        }

        /// <summary>The overview map (null when not shown).</summary>
        public McDotNetModelCtlSimpleMapForm GetSimpleMapForm()
        {
            return m_csSimpleMapForm;
        }

        /// <summary>Shows the tree of the elements of the whole network (with full IDs).</summary>
        public McDotNetModelTreeForm ShowTreeForm()
        {
            if (m_csTreeForm != null && !m_csTreeForm.IsDisposed) m_csTreeForm.Close();
            List<McGraphicsElement> csTop = (m_csLevelStack.Count == 0) ? m_csGraphicsMng.GetElementList() : (List<McGraphicsElement>)m_csLevelStack.ToArray()[m_csLevelStack.Count - 1][0];
            // full IDs while the canvas shows them, else the tree shows an ID's part before its '-'
            m_csTreeForm = new McDotNetModelTreeForm(GetScreen(), csTop, m_bDispID);
            m_csTreeForm.Owner = this;
            m_csTreeForm.Show();
            return m_csTreeForm;
        }

        #endregion

        #region mouse

        /// <summary>The element, port of the opened group or line at view point pView of the level being edited, or null.</summary>
        public McGraphicsElement HitTest(Point pView)
        {
            int iX = pView.X + m_pDispPoint.X, iY = pView.Y + m_pDispPoint.Y;
            McGraphicsElement csOpened = m_csGraphicsMng.GetPossessionElement();
            for (long i = 0; csOpened != null && i < csOpened.GetPortCount(); i++)
            {
                McGraphicsTransElement csPort = csOpened.GetPort(i) as McGraphicsTransElement;
                if (csPort != null && csPort.InnerPositionCheck(iX, iY, m_lDispScale)) return csPort;
            }
            List<McGraphicsElement> csElms = m_csGraphicsMng.GetElementList();
            for (int i = csElms.Count - 1; i >= 0; i--)
            {
                for (long j = 0; j < csElms[i].GetPortCount(); j++)
                {
                    if (csElms[i].GetPort(j) is McGraphicsTransElement && csElms[i].GetPort(j).ElementPositionCheck(iX, iY, m_lDispScale)) return csElms[i].GetPort(j);
                }
                if (csElms[i].ElementPositionCheck(iX, iY, m_lDispScale)) return csElms[i];
            }
            foreach (McGraphicsElement csLine in m_csGraphicsMng.GetLineList())
            {
                McGraphicsLineElement csL = csLine as McGraphicsLineElement;
                if (csL != null && csL.GetPortCount() == 2 && csL.ElementPositionCheck(iX, iY, m_lDispScale, m_csCustomInfo)) return csLine;
            }
            return null;
        }

        private void Canvas_MouseDown(object sender, MouseEventArgs e)
        {
            // keys (Delete) reach the form again after another window, such as a property screen, had them
            if (!ContainsFocus) Activate();
            m_pMouseDown = e.Location;
            m_pMouseLast = e.Location;
            m_bMoved = false;
            m_csDownElement = HitTest(e.Location);
            if (e.Button == MouseButtons.Right)
            {
                if (m_csDownElement == null && m_csLibraryMenu.Items.Count > 0 && !m_bEditLock)
                {
                    m_csLibraryMenu.Show(m_csCanvas, e.Location);
                }
                return;
            }
            if (e.Button != MouseButtons.Left) return;
            if (m_csDownElement == null)
            {
                if (m_ePickedKind != PlaceKind.NONE)
                {
                    AddModelElement(m_csPickedModel, m_ePickedKind, e.Location);
                    return;
                }
                m_csGraphicsMng.ClearSelectionList();
            }
            else if ((ModifierKeys & Keys.Shift) == 0)
            {
                if ((ModifierKeys & Keys.Control) == 0 && !m_csGraphicsMng.GetSelectionList().Contains(m_csDownElement))
                {
                    m_csGraphicsMng.ClearSelectionList();
                }
                if (!m_csGraphicsMng.GetSelectionList().Contains(m_csDownElement))
                {
                    m_csGraphicsMng.AddSelectionList(m_csDownElement);
                }
                if (!m_bEditLock)
                {
                    m_csMovePoint = new McHistoryData();
                    m_csMovePoint.Kind = McHistoryData.OperationKind.STRUCT_CHANGE;
                    m_csMovePoint.HistoryData = HySDataDuplicate.DupliCateData(m_csGraphicsMng.GetStructInfo());
                }
            }
            m_csCanvas.Invalidate();
        }

        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_csDownElement == null || m_bEditLock || (ModifierKeys & Keys.Shift) != 0) return;
            int iDX = (int)((e.X - m_pMouseLast.X) * 100 / m_lDispScale);
            int iDY = (int)((e.Y - m_pMouseLast.Y) * 100 / m_lDispScale);
            if (iDX == 0 && iDY == 0) return;
            m_csGraphicsMng.MoveObject(iDX, iDY);
            m_pMouseLast = new Point(m_pMouseLast.X + (int)(iDX * m_lDispScale / 100), m_pMouseLast.Y + (int)(iDY * m_lDispScale / 100));
            m_bMoved = true;
            RefreshmentModelCtlForm();
        }

        private void Canvas_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || m_csDownElement == null) return;
            if ((ModifierKeys & Keys.Shift) != 0)
            {
                McGraphicsElement csTo = HitTest(e.Location);
                if (csTo != null && csTo != m_csDownElement)
                {
                    Connect(m_csDownElement.GetID(), csTo.GetID());
                }
            }
            else if (m_bMoved && m_csMovePoint != null)
            {
                ReconstructionPointSave(true, m_csMovePoint);
            }
            m_csMovePoint = null;
            m_csDownElement = null;
        }

        private void Canvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            McGraphicsElement csElm = HitTest(e.Location);
            if (csElm is McGraphicsGroupElement)
            {
                OpenGroup((McGraphicsGroupElement)csElm);
            }
            else if (csElm == null)
            {
                CloseGroup();
            }
            else if (!LineGraphScreenDisp(csElm))
            {
                // an element's property screen, a connection's transfer data screen
                ((McDotNetModelCtlScreen)GetScreen()).ShowModelPropertyScreen(csElm);
            }
        }

        /// <summary>
        /// Opens the monitor window of graph monitor element csElm (a line graph, hyeto/hydrograph or
        /// riverbed screen model): the screen asks for it with the receive pattern IDs of the
        /// connections into the element. False (nothing asked) for any other element.
        /// </summary>
        public bool LineGraphScreenDisp(McGraphicsElement csElm)
        {
            McStructElement csStructElm = csElm.GetViewerElm();
            HySObjectKind csKind = (csStructElm == null || csStructElm.GetModelInfo() == null) ? null : csStructElm.GetModelInfo().GetModelKind();
            if (csKind == null || !(McModelLibraryDefine.MODEL_SCREEN_OUT_LINES.Equals(csKind) || McModelLibraryDefine.MODEL_SCREEN_OUT_HYETO_HYDRO.Equals(csKind)
                || McModelLibraryDefine.MODEL_SCREEN_OUT_REVERBED.Equals(csKind)))
            {
                return false;
            }
            McStructGroupElement csLevel = CurrentStruct();
            HySDataLinkedList csPatterns = new HySDataLinkedList();
            for (long i = 0; i < csLevel.GetConnectionCount(); i++)
            {
                HySIdentifier csFrom = null, csTo = null;
                csLevel.GetConnection(i).GetConnectionElement(ref csFrom, ref csTo);
                McCellArrayTranInfoPropertyInfo csProp = csLevel.GetConnection(i).GetTranInfoPropertyInfo() as McCellArrayTranInfoPropertyInfo;
                if (csTo != null && csTo.Equals(csStructElm.GetID()) && csProp != null && csProp.GetReceiveTranInfoPattern() != null)
                {
                    csPatterns.AddLast(csProp.GetReceiveTranInfoPattern().GetPatternID());
                }
            }
            ((McDotNetModelCtlScreen)GetScreen()).LineGraphScreenDispEvent(csStructElm.GetID(), csPatterns);
            return true;
        }

        #endregion
    }
}
