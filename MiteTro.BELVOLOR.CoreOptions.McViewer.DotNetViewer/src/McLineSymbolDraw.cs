using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Drawer of a connection line: a straight line from the sending port to the receiving port
    /// with an arrow head at the receiving end.
    /// </summary>
    [Serializable]
    public class McLineSymbolDraw : McSymbolDraw
    {
        /// <summary>A line has no size of its own.</summary>
        public override long DefaultWidth { get { return 0; } }
        /// <summary>A line has no size of its own.</summary>
        public override long DefaultHeight { get { return 0; } }
        /// <summary>A line has no default name.</summary>
        public override HySString DefaultName { get { return new HySString(""); } }

        /// <summary>A line is drawn between two points, not around one (see the other DrawObject); this draws nothing.</summary>
        public override void DrawObject(Graphics csGraphics, long lDispX, long lDispY, int iWidth, int iHeight, double dRotate, Brush csDrawBrush, HySString csIconPath)
        {
        }

        /// <summary>Draws the line from (lFromX, lFromY) to (lToX, lToY) with csPen, arrow head at the end.</summary>
        public void DrawObject(Graphics csGraphics, long lFromX, long lFromY, long lToX, long lToY, Pen csPen)
        {
            using (Pen csArrowPen = (Pen)csPen.Clone())
            {
                csArrowPen.CustomEndCap = new AdjustableArrowCap(4, 4);
                csGraphics.DrawLine(csArrowPen, lFromX, lFromY, lToX, lToY);
            }
        }
    }
}
