using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;
using static MiteTro.BELVOLOR.Interface.McDefine;

namespace MiteTro.Tests
{
    public class McGraphicsManagerTests
    {
        private static McGraphicsElement Add(McGraphicsManager csMng, long lX, long lY)
        {
            McGraphicsElement csElm = csMng.AddElement(SymbolDrawKind.SingleInOut, new HySObjectKind("Model"));
            csElm.SetPosition(lX, lY);
            return csElm;
        }

        /// <summary>A network of three elements a -> b -> c drawn through the manager.</summary>
        private static McGraphicsManager Network(out McGraphicsElement a, out McGraphicsElement b, out McGraphicsElement c)
        {
            McGraphicsManager csMng = new McGraphicsManager();
            csMng.SetStructInfo(new McStructInfo());
            csMng.SetCustomInfo(new McCustomInfo());
            csMng.SetDispScale(100);
            a = Add(csMng, 100, 100);
            b = Add(csMng, 250, 100);
            c = Add(csMng, 400, 100);
            Assert.NotNull(csMng.CreateNewConnection(a.GetID(), b.GetID()));
            Assert.NotNull(csMng.CreateNewConnection(b.GetID(), c.GetID()));
            return csMng;
        }

        [Fact]
        public void DrawsConnectsAndGroupsANetwork()
        {
            McGraphicsElement a, b, c;
            McGraphicsManager csMng = Network(out a, out b, out c);
            McStructInfo csStruct = csMng.GetStructInfo();
            Assert.Equal(3, csStruct.GetElmCount());
            Assert.Equal(2, csStruct.GetConnectionCount());
            Assert.Equal(1, a.GetPortCount());
            Assert.Equal(2, b.GetPortCount());
            // the same element at both ends, or an unknown element, makes no line
            Assert.Null(csMng.CreateNewConnection(a.GetID(), a.GetID()));
            Assert.Null(csMng.CreateNewConnection(a.GetID(), new HySID("nothing")));
            Assert.Equal(2, csMng.GetLineList().Count);

            // group b and c: their line moves into the group, a -> b goes through a relay IN port
            csMng.AddSelectionList(b);
            csMng.AddSelectionList(c);
            McGraphicsGroupElement csGroup = (McGraphicsGroupElement)csMng.GroupObject(SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE);
            Assert.NotNull(csGroup);
            Assert.Equal(2, csStruct.GetElmCount());
            Assert.Equal(2, csGroup.GetElmCount());
            Assert.Equal(2, csGroup.GetLineElmCount()); // b -> c and relay IN -> b
            McStructGroupElement csViewGroup = (McStructGroupElement)csGroup.GetViewerElm();
            Assert.Equal(2, csViewGroup.GetConnectionCount());
            Assert.IsType<McStructTransPort>(csViewGroup.GetPort(0));
            Assert.Single(csMng.GetLineList());
            HySIdentifier csFrom = null, csTo = null;
            csMng.GetLineList()[0].GetPortID(ref csFrom, ref csTo);
            Assert.Same(csGroup, csMng.GetLineList()[0].GetPort(csTo).GetParentElm());

            // disband: back to a -> b -> c at the top level
            csMng.ClearSelectionList();
            List<HySIdentifier> csIDs = new List<HySIdentifier>();
            List<Point> csBefore = new List<Point>(), csAfter = new List<Point>();
            List<McGraphicsElement> csDelLines = new List<McGraphicsElement>();
            Assert.Equal(0, csMng.DisbandObject(csGroup.GetID(), ref csIDs, ref csBefore, ref csAfter, ref csDelLines));
            Assert.Equal(3, csStruct.GetElmCount());
            Assert.Equal(2, csStruct.GetConnectionCount());
            Assert.Equal(-1, csMng.DisbandObject(a.GetID(), ref csIDs, ref csBefore, ref csAfter, ref csDelLines));
            // the drawing is back to a -> b -> c as well
            Assert.Equal(2, csMng.GetLineList().Count);
            McGraphicsElement csLine = csMng.GetLineList().Find(l => l.GetPort(0).GetParentElm().Equal(a.GetID()));
            Assert.True(csLine.GetPort(1).GetParentElm().Equal(b.GetID()));
            // delete c: its line and the structure's go too
            csMng.ClearSelectionList();
            csMng.AddSelectionList(c);
            csMng.DelElement(csMng.GetElementList(), csMng.GetLineList(), null);
            Assert.Equal(2, csMng.GetElementList().Count);
            Assert.Single(csMng.GetLineList());
        }

        [Fact]
        public void StructureConversionKeepsElementsPortsConnectionsGroupsAndRelayPorts()
        {
            McGraphicsElement a, b, c;
            McGraphicsManager csMng = Network(out a, out b, out c);
            c.SetElementName(new HySString("Outlet"));
            // group a and b: b -> c leaves the group through a relay OUT port
            csMng.AddSelectionList(a);
            csMng.AddSelectionList(b);
            McGraphicsElement csGroup = csMng.GroupObject(SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE);
            HySIdentifier csFrom = null, csTo = null;
            csMng.GetLineList()[0].GetPortID(ref csFrom, ref csTo);
            Assert.Same(csGroup, csMng.GetLineList()[0].GetPort(csFrom).GetParentElm());

            // what a saved project reads back (a copy of the structure) is drawn the same way
            McStructInfo csCopy = (McStructInfo)HySDataDuplicate.DupliCateData(csMng.GetStructInfo());
            McGraphicsManager csRead = new McGraphicsManager();
            csRead.SetStructInfo(csCopy);
            Assert.Equal(2, csRead.GetElementList().Count);
            Assert.Single(csRead.GetLineList());
            McGraphicsElement csC = csRead.GetElementList().Find(e => e.Equal(c.GetID()));
            long lX = 0, lY = 0;
            csC.GetPosition(ref lX, ref lY);
            Assert.Equal(400, lX);
            Assert.Equal("Outlet", csC.GetElementName().ToString());
            McGraphicsGroupElement csReadGroup = (McGraphicsGroupElement)csRead.GetElementList().Find(e => e.Equal(csGroup.GetID()));
            Assert.Equal(2, csReadGroup.GetElmCount());
            Assert.Equal(2, csReadGroup.GetLineElmCount()); // a -> b and b -> relay OUT
            Assert.IsType<McGraphicsTransElement>(csReadGroup.GetPort(0));
            csRead.GetLineList()[0].GetPortID(ref csFrom, ref csTo);
            Assert.Same(csReadGroup.GetPort(0), csRead.GetLineList()[0].GetPort(csFrom));
            Assert.Same(csC, csRead.GetLineList()[0].GetPort(csTo).GetParentElm());

            // the drawing of the network (what the canvas paints)
            csRead.SetCustomInfo(new McCustomInfo());
            csRead.SetDispScale(100);
            using (Bitmap csBmp = new Bitmap(500, 200))
            using (Graphics csG = Graphics.FromImage(csBmp))
            {
                csG.Clear(Color.White);
                csRead.DrawObjectLine(csG, 0, 0, 0, 0, 500, 200);
                csRead.DrawObjectElement(csG, 0, 0, 0, 0, 500, 200);
                csRead.DrawObjectPort(csG, 0, 0, 0, 0, 500, 200);
                csRead.DrawObjectName(csG, 0, 0, 0, 0, 500, 200);
                Assert.NotEqual(Color.White.ToArgb(), csBmp.GetPixel(400, 100).ToArgb());
                csBmp.Save(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "McGraphicsManagerTests.png"));
            }
        }

        /// <summary>The canvas form: elements of a loaded library's kinds, lines, group, delete, undo/redo, overview map and tree; a screen shot under Xvfb.</summary>
        [Fact]
        public void CanvasFormEditsANetworkWithUndoAndRedo()
        {
            McModelFactorySet csSet = new McModelFactorySet();
            csSet.AddModelFactory(TestLibrary.CreateFactory("MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper"));
            McTreeData csTree = new McTreeData(new HySString("Libraries"), csSet);
            McTreeData csLibrary = csTree.GetChild(0);
            Assert.True(csLibrary.GetChildCount() >= 3);
            using (McDotNetModelCtlForm csForm = new McDotNetModelCtlForm(null))
            {
                csForm.SetCloseScreenFlg();
                csForm.Show();
                csForm.PopupMenuMakeLibraryTree(csTree);
                Assert.Equal((int)csLibrary.GetChildCount(), ((ToolStripMenuItem)csForm.GetLibraryMenu().Items[0]).DropDownItems.Count);
                McGraphicsElement a = csForm.AddModelElement(csLibrary.GetChild(0).GetModelInfo(), new Point(80, 120));
                McGraphicsElement b = csForm.AddModelElement(csLibrary.GetChild(1).GetModelInfo(), new Point(280, 120));
                McGraphicsElement c = csForm.AddModelElement(csLibrary.GetChild(2).GetModelInfo(), new Point(480, 120));
                Assert.Equal(csLibrary.GetChild(1).GetModelInfo().GetModelKind().ToString(), b.GetViewerElm().GetModelInfo().GetModelKind().ToString());
                Assert.NotNull(csForm.Connect(a.GetID(), b.GetID()));
                Assert.NotNull(csForm.Connect(b.GetID(), c.GetID()));
                McStructInfo csStruct = csForm.GetStructInfo();
                Assert.Equal(2, csStruct.GetConnectionCount());

                // delete c, undo, redo
                csForm.SearchSelectElement(c.GetID());
                Assert.True(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_DELETE));
                Assert.Equal(2, csForm.GetStructInfo().GetElmCount());
                Assert.Equal(1, csForm.GetStructInfo().GetConnectionCount());
                Assert.True(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_UNDO));
                Assert.Equal(3, csForm.GetStructInfo().GetElmCount());
                Assert.Equal(2, csForm.GetGraphicsManager().GetLineList().Count);
                Assert.True(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_REDO));
                Assert.Equal(2, csForm.GetStructInfo().GetElmCount());
                Assert.True(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_UNDO));

                // group b and c, undo
                McGraphicsManager csMng = csForm.GetGraphicsManager();
                csMng.ClearSelectionList();
                csMng.AddSelectionList(csMng.GetElementList().Find(e => e.Equal(b.GetID())));
                csMng.AddSelectionList(csMng.GetElementList().Find(e => e.Equal(c.GetID())));
                Assert.True(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_PART_GROUP));
                Assert.Equal(2, csForm.GetStructInfo().GetElmCount());
                Assert.True(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_UNDO));
                Assert.Equal(3, csForm.GetStructInfo().GetElmCount());
                Assert.True(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_REDO));
                Assert.Equal(2, csForm.GetStructInfo().GetElmCount());
                Assert.False(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_REDO));

                // inside the opened group: a relay OUT port from c, then a's line into the group's relay IN port
                McGraphicsGroupElement csGroup = (McGraphicsGroupElement)csMng.GetElementList().Find(e => e is McGraphicsGroupElement);
                csForm.OpenGroup(csGroup);
                csMng.AddSelectionList(csMng.GetElementList().Find(e => e.Equal(c.GetID())));
                McGraphicsElement csRelayOut = csForm.AddRelayPort(SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT);
                Assert.NotNull(csRelayOut);
                Assert.Equal(2, csGroup.GetPortCount());
                Assert.Equal(3, ((McStructGroupElement)csGroup.GetViewerElm()).GetConnectionCount());
                Assert.True(csForm.CloseGroup());

                // a calculation locks the drawing
                csForm.SetMask(McSimulationStatus.CalculationStatus.CALCULATING, false);
                Assert.False(csForm.MenuCallBack(McDefine.BELVOLOR_EDIT_UNDO));
                Assert.Null(csForm.AddModelElement(csLibrary.GetChild(0).GetModelInfo(), new Point(80, 300)));
                csForm.SetMask(McSimulationStatus.CalculationStatus.INITIAL, false);

                // overview map and element tree show the network
                Assert.True(csForm.MenuCallBack(McDefine.BELVOLOR_MODEL_GUIDMAP));
                Assert.True(csForm.GetSimpleMapForm().Visible);
                McDotNetModelTreeForm csTreeForm = csForm.ShowTreeForm();
                TreeView csView = (TreeView)csTreeForm.Controls.Find("TreeView1", true)[0];
                Assert.Equal(csForm.GetStructInfo().GetElmCount(), csView.Nodes[0].Nodes.Count);

                csForm.Location = new Point(0, 0);
                csForm.Size = new Size(640, 360);
                csForm.GetSimpleMapForm().Location = new Point(660, 0);
                csTreeForm.Location = new Point(660, 400);
                for (int i = 0; i < 20; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                using (Bitmap csShot = new Bitmap(1040, 760))
                {
                    using (Graphics csG = Graphics.FromImage(csShot))
                    {
                        csG.CopyFromScreen(0, 0, 0, 0, csShot.Size);
                    }
                    csShot.Save(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "McDotNetModelCtlForm.png"));
                }
                csTreeForm.Close();
                csForm.Close();
            }
        }
    }
}
