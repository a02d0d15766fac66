/*
 * Draws a basin element on screen as a filled, black-outlined triangle with its apex on the +X
 * side of the element centre, plus an icon over it. Default size and name for new elements come
 * from read-only statics exposed through the overridden Default* properties. DrawObject builds the
 * three vertices around the centre, rotates them about the centre when an angle is given, paints
 * the polygon, then draws the icon unrotated, centred and scaled to four fifths of the symbol. The
 * matrices and the icon are created on each call and disposed at its end.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    [Serializable]
    public class McBasinSymbolDraw : McSymbolDraw
    {
        //=============================================================
        //	メンバ変数の宣言
        //=============================================================
        private static readonly long OBJECT_DEFAULT_SIZE_WIDTH = (long)20.0;
        /// <summary>
        /// Width and height both default to 20 drawing units, so a new basin symbol starts square.
        /// </summary>
        private static readonly long OBJECT_DEFAULT_SIZE_HEIGHT = (long)20.0;
        /// <summary>
        /// Built once from the resource string and shared by every instance, so callers receive the
        /// same HySString object each time.
        /// </summary>
        private static readonly HySString OBJECT_DEFAULT_NAME = new HySString(McDotNetViewerResources.OBJECT_DEFAULT_NAME_BASIN);

        public override long DefaultWidth
        {
            get
            {
                return OBJECT_DEFAULT_SIZE_WIDTH;
            }
        }
        public override long DefaultHeight
        {
            get
            {
                return OBJECT_DEFAULT_SIZE_HEIGHT;
            }
        }
        public override HySString DefaultName
        {
            get
            {
                return OBJECT_DEFAULT_NAME;
            }
        }
        //=============================================================
        //
        //	クラス: McBasinSymbolDraw
        //
        //	概  要:
        //          流域要素の図形を作成するクラス
        //
        //=============================================================
        public McBasinSymbolDraw()
        {
        }
        //=============================================================
        //	メソッド：DrawObject
        //=============================================================
        //	機  能： 画面にオブジェクト図形を描画
        //=============================================================
        public override void DrawObject(Graphics csGraphics, // グラフィックスオブジェクト
                                         long lDispX,        // 座標
                                         long lDispY,        // 　様
                                         int iWidth,			// 幅
                                         int iHeight,		// 高さ
                                         double dRotate,      // 回転角度
                                         Brush csDrawBrush,  // 描画ブラシ
                                         HySString csIconPath
        )
        {
            // Vertex order is apex first, then the two base corners; FillPolygon and DrawPolygon
            // close the shape from the last point back to the first.
            Point[] csDrawPt = new Point[3];
            Point csCenterPt = new Point();
            Matrix csMat = new Matrix();
            Matrix csMat2 = new Matrix();

            // Apex sits half a width to the right of the centre; with integer division an odd
            // width of 21 gives an offset of 10, not 10.5.
            csDrawPt[0].X = (int)lDispX + iWidth / 2;
            csDrawPt[0].Y = (int)lDispY;

            // Both base corners sit half a width to the left, half a height below and above the
            // centre. Example: centre (100,50), size 20x20 gives (110,50), (90,60), (90,40).
            csDrawPt[1].X = (int)lDispX - iWidth / 2;
            csDrawPt[1].Y = (int)lDispY + iHeight / 2;

            csDrawPt[2].X = (int)lDispX - iWidth / 2;
            csDrawPt[2].Y = (int)lDispY - iHeight / 2;

            // Rotation is skipped for exactly zero degrees, so unrotated symbols keep their
            // integer vertices untouched.
            if (0 != dRotate)
            {
                csCenterPt.X = (int)lDispX;
                csCenterPt.Y = (int)lDispY;

                // Moving the centre to the origin first makes Rotate turn the points about the
                // symbol's centre rather than the drawing origin. Example: apex (110,50) becomes
                // (10,0), and at 90 degrees it becomes (0,10).
                csMat.Translate(-csCenterPt.X, -csCenterPt.Y, MatrixOrder.Append);
                csMat.Rotate((float)dRotate, MatrixOrder.Append);
                csMat.TransformPoints(csDrawPt);

                // A second matrix moves the rotated points back to the centre, so the apex from
                // the example ends at (100,60).
                csMat2.Translate(csCenterPt.X, csCenterPt.Y, MatrixOrder.Append);
                csMat2.TransformPoints(csDrawPt);
            }
            // Filling before outlining keeps the black edge visible on top of the brush colour.
            csGraphics.FillPolygon(csDrawBrush, csDrawPt);
            csGraphics.DrawPolygon(Pens.Black, csDrawPt);

            //アイコン描画（回転はしない）
            Icon csIcon = new Icon(csIconPath.ToString());
            // 回転角度により，アイコンのサイズを変更
            int iWidthIcon;
            int iHeightIcon;
            // At 0 or 180 degrees the icon box takes four fifths of width and height; at any other
            // angle the two are swapped. Example: width 20, height 30, rotated 90 gives an icon 24
            // wide and 16 high.
            if (0 == dRotate || 180 == dRotate)
            {
                iWidthIcon = iWidth * 4 / 5;
                iHeightIcon = iHeight * 4 / 5;
            }
            else
            {
                iWidthIcon = iHeight * 4 / 5;
                iHeightIcon = iWidth * 4 / 5;
            }
            // The top-left corner is offset by half the icon size so the icon is centred on the
            // element position, independent of the triangle's apex.
            int iDrawStartX = (int)lDispX - iWidthIcon / 2;
            int iDrawStartY = (int)lDispY - iHeightIcon / 2;
            Rectangle csDrawArea = new Rectangle(iDrawStartX,
                                                 iDrawStartY,
                                                 iWidthIcon,
                                                 iHeightIcon);
            // The icon path is read on every draw, so a path that cannot be loaded stops the call
            // at the Icon constructor before anything here is drawn.
            csGraphics.DrawIcon(csIcon, csDrawArea);

            // Releases the GDI+ matrices and the icon handle created for this one draw call.
            csMat.Dispose();
            csMat2.Dispose();
            csIcon.Dispose();
        }
    }
}
