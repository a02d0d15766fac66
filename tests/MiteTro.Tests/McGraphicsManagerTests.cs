/*
 * Exercises McGraphicsManager, which keeps the drawn elements and lines of a model network
 * together with the McStructInfo structure behind them. A shared helper builds the chain a -> b ->
 * c at x 100, 250 and 400. The first test groups, disbands and deletes elements, checking that the
 * drawing and the structure counts move together. The second copies the structure the way a saved
 * project is read back and rebuilds a fresh manager from it alone. It then checks names,
 * positions, groups and relay ports, and paints the result onto a bitmap.
 */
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
            // Every helper element is the same single in/out symbol of kind Model, so port counts
            // depend only on the connections made.
            McGraphicsElement csElm = csMng.AddElement(SymbolDrawKind.SingleInOut, new HySObjectKind("Model"));
            csElm.SetPosition(lX, lY);
            return csElm;
        }

        /// <summary>A network of three elements a -> b -> c drawn through the manager.</summary>
        private static McGraphicsManager Network(out McGraphicsElement a, out McGraphicsElement b, out McGraphicsElement c)
        {
            // Structure, custom info and scale are set before any element is added, so the
            // elements and connections added next go into this structure, which the tests read
            // back through GetStructInfo.
            McGraphicsManager csMng = new McGraphicsManager();
            csMng.SetStructInfo(new McStructInfo());
            csMng.SetCustomInfo(new McCustomInfo());
            csMng.SetDispScale(100);
            a = Add(csMng, 100, 100);
            b = Add(csMng, 250, 100);
            c = Add(csMng, 400, 100);
            // A successful connection returns a non-null line. This gives b one port per line
            // (two), and a and c one each.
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
            // The two refused connections left the line list unchanged.
            Assert.Equal(2, csMng.GetLineList().Count);

            // group b and c: their line moves into the group, a -> b goes through a relay IN port
            csMng.AddSelectionList(b);
            csMng.AddSelectionList(c);
            // GroupObject turns the current selection into one group element. With b and c inside
            // it, the top level holds a and the group, so the structure's element count drops from
            // 3 to 2.
            McGraphicsGroupElement csGroup = (McGraphicsGroupElement)csMng.GroupObject(SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE);
            Assert.NotNull(csGroup);
            Assert.Equal(2, csStruct.GetElmCount());
            Assert.Equal(2, csGroup.GetElmCount());
            Assert.Equal(2, csGroup.GetLineElmCount()); // b -> c and relay IN -> b
            McStructGroupElement csViewGroup = (McStructGroupElement)csGroup.GetViewerElm();
            Assert.Equal(2, csViewGroup.GetConnectionCount());
            // The group's port 0 is a relay port, which carries the a -> b line across the group
            // boundary.
            Assert.IsType<McStructTransPort>(csViewGroup.GetPort(0));
            Assert.Single(csMng.GetLineList());
            HySIdentifier csFrom = null, csTo = null;
            csMng.GetLineList()[0].GetPortID(ref csFrom, ref csTo);
            // The one remaining top-level line now ends on the group, not on b: its destination
            // port's parent is the group element.
            Assert.Same(csGroup, csMng.GetLineList()[0].GetPort(csTo).GetParentElm());

            // disband: back to a -> b -> c at the top level
            csMng.ClearSelectionList();
            List<HySIdentifier> csIDs = new List<HySIdentifier>();
            List<Point> csBefore = new List<Point>(), csAfter = new List<Point>();
            List<McGraphicsElement> csDelLines = new List<McGraphicsElement>();
            // DisbandObject returns 0 on success. The ref lists are its outputs and are not
            // checked here.
            Assert.Equal(0, csMng.DisbandObject(csGroup.GetID(), ref csIDs, ref csBefore, ref csAfter, ref csDelLines));
            Assert.Equal(3, csStruct.GetElmCount());
            Assert.Equal(2, csStruct.GetConnectionCount());
            // Disbanding a plain element, which is not a group, is refused with -1.
            Assert.Equal(-1, csMng.DisbandObject(a.GetID(), ref csIDs, ref csBefore, ref csAfter, ref csDelLines));
            // the drawing is back to a -> b -> c as well
            Assert.Equal(2, csMng.GetLineList().Count);
            // The a -> b line is found by the parent of its port 0, and its port 1 must then
            // belong to b.
            McGraphicsElement csLine = csMng.GetLineList().Find(l => l.GetPort(0).GetParentElm().Equal(a.GetID()));
            Assert.True(csLine.GetPort(1).GetParentElm().Equal(b.GetID()));
            // delete c: its line and the structure's go too
            csMng.ClearSelectionList();
            csMng.AddSelectionList(c);
            // Deleting the selected c also removes the b -> c line, leaving a, b and one line.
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
            // The top level holds the group and c, joined by one line.
            Assert.Equal(2, csRead.GetElementList().Count);
            Assert.Single(csRead.GetLineList());
            // Elements are matched by ID, which the copy keeps. c's position and name survive the
            // round trip.
            McGraphicsElement csC = csRead.GetElementList().Find(e => e.Equal(c.GetID()));
            long lX = 0, lY = 0;
            csC.GetPosition(ref lX, ref lY);
            Assert.Equal(400, lX);
            Assert.Equal("Outlet", csC.GetElementName().ToString());
            McGraphicsGroupElement csReadGroup = (McGraphicsGroupElement)csRead.GetElementList().Find(e => e.Equal(csGroup.GetID()));
            Assert.Equal(2, csReadGroup.GetElmCount());
            Assert.Equal(2, csReadGroup.GetLineElmCount()); // a -> b and b -> relay OUT
            // The group's port 0 is a relay element. The top-level line starts on that very object
            // and ends on c.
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
                // Layers are drawn from lines up to names, all over the same 500 by 200 area with
                // no offset.
                csRead.DrawObjectLine(csG, 0, 0, 0, 0, 500, 200);
                csRead.DrawObjectElement(csG, 0, 0, 0, 0, 500, 200);
                csRead.DrawObjectPort(csG, 0, 0, 0, 0, 500, 200);
                csRead.DrawObjectName(csG, 0, 0, 0, 0, 500, 200);
                // c was placed at (400, 100) and the view has no offset, so a non-white pixel
                // there shows the element was painted.
                Assert.NotEqual(Color.White.ToArgb(), csBmp.GetPixel(400, 100).ToArgb());
                // The image is saved to the temp folder for inspection; nothing reads it back.
                csBmp.Save(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "McGraphicsManagerTests.png"));
            }
        }
    }
}
