/*
 * Draws a symbol as a filled, outlined ellipse with an icon at its centre, and supplies its
 * default size and name to the base symbol code. DrawObject builds the display rectangle around
 * the given centre, turns it about that centre when a rotation is set, and draws the ellipse in
 * that box. It then loads the icon from the given path and draws it on top, sized from the symbol
 * size with width and height swapped for most rotations.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Its only fields are static, so instances carry no state of their own.
    /// </summary>
    [Serializable]
    public class McFreeSymbolDraw : McSymbolDraw
    {
        #region フィールド

        /// <summary>
        /// The default symbol size of 40 by 20 is reported through DefaultWidth and DefaultHeight.
        /// </summary>
        private static readonly long OBJECT_DEFAULT_SIZE_WIDTH = 40;
        private static readonly long OBJECT_DEFAULT_SIZE_HEIGHT = 20;
        /// <summary>
        /// Built once from the resource string and shared by every instance through DefaultName.
        /// </summary>
        private static readonly HySString OBJECT_DEFAULT_NAME = new HySString(Properties.McDotNetViewerResources.OBJECT_DEFAULT_NAME_USER);

        #endregion

        #region プロパティ
        //デフォルトサイズ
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
        //デフォルト要素名
        public override HySString DefaultName
        {
            get
            {
                return OBJECT_DEFAULT_NAME;
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McFreeSymbolDraw() : base() { }

        #endregion

        #region メソッド

        /// <summary>
        /// オブジェクトの描画処理
        /// </summary>
        /// <param name="csGraphics">Graphics</param>
        /// <param name="lDispX">表示位置 中心 X座標</param>
        /// <param name="lDispY">表示位置 中心 Y座標</param>
        /// <param name="iWidth">サイズ 横</param>
        /// <param name="iHeight">サイズ 縦</param>
        /// <param name="dRotate">回転角度</param>
        /// <param name="csDrawBrush">塗りつぶしブラシ</param>
        /// <param name="csIconPath">アイコンのパス</param>
        public override void DrawObject(Graphics csGraphics, long lDispX, long lDispY, int iWidth, int iHeight, double dRotate, Brush csDrawBrush, HySString csIconPath)
        {
            //四角形(表示エリア)
            Point[] csViewPoint = new Point[4];

            Point csCenter = new Point();
            Matrix csRotate = new Matrix();
            Matrix csMove = new Matrix();

            //楕円描画用
            int x;
            int y;
            int w;
            int h;

            //四角形(表示エリア)用
            csViewPoint[0].X = (int)lDispX - iWidth / 2;
            // Corners run clockwise from the top left. The halves use integer division, so centre
            // (100, 100) with 40 by 20 gives corners (80, 90) to (120, 110), and an odd width of
            // 41 still spans only 40.
            csViewPoint[0].Y = (int)lDispY - iHeight / 2;
            csViewPoint[1].X = (int)lDispX + iWidth / 2;
            csViewPoint[1].Y = (int)lDispY - iHeight / 2;
            csViewPoint[2].X = (int)lDispX + iWidth / 2;
            csViewPoint[2].Y = (int)lDispY + iHeight / 2;
            csViewPoint[3].X = (int)lDispX - iWidth / 2;
            csViewPoint[3].Y = (int)lDispY + iHeight / 2;


            // Shifts the centre to the origin, rotates by dRotate degrees, then shifts back, so
            // the rectangle turns about its own centre; with no rotation the points stay
            // axis-aligned.
            if (dRotate != 0)
            {
                csCenter.X = (int)lDispX;
                csCenter.Y = (int)lDispY;

                //回転処理
                csRotate.Translate(-csCenter.X, -csCenter.Y, MatrixOrder.Append);
                csRotate.Rotate((float)dRotate, MatrixOrder.Append);

                //四角形を回転(表示エリア)
                csRotate.TransformPoints(csViewPoint);

                csMove.Translate(csCenter.X, csCenter.Y, MatrixOrder.Append);

                //四角形を移動(表示エリア)
                csMove.TransformPoints(csViewPoint);
            }

            //楕円座標計算
            x = csViewPoint[0].X;
            // The ellipse box runs from corner 0 to corner 2, so in the unrotated example above it
            // is x 80, y 90, w 40, h 20.
            y = csViewPoint[0].Y;
            w = csViewPoint[2].X - csViewPoint[0].X;
            h = csViewPoint[2].Y - csViewPoint[0].Y;

            //楕円描画
            csGraphics.FillEllipse(csDrawBrush, x, y, w, h);
            csGraphics.DrawEllipse(Pens.Black, x, y, w, h);

            // アイコン表示
            Icon csIcon = new Icon(csIconPath.ToString());

            // 横幅、縦幅(回転時は逆)
            int iIconWidth;
            int iIconHeight;
            // Only exactly 0 and 180 degrees count as unrotated. At other angles width and height
            // swap roles. For example, 40 x 20 gives a 16 x 16 icon both unrotated and
            // otherwise.
            if (dRotate == 0 || dRotate == 180)
            {
                iIconWidth = iWidth * 2 / 5;
                iIconHeight = iHeight * 4 / 5;
            }
            else
            {
                iIconWidth = iHeight * 4 / 5;
                iIconHeight = iWidth * 2 / 5;
            }

            // 表示位置(左上座標)
            int dispPosX = (int)lDispX - iIconWidth / 2;
            // The icon is centred on the symbol centre and drawn after the ellipse, so it sits on
            // top; the icon itself is not rotated.
            int dispPosY = (int)lDispY - iIconHeight / 2;

            Rectangle csIconRectangle = new Rectangle(dispPosX , dispPosY, iIconWidth, iIconHeight);
            csGraphics.DrawIcon(csIcon, csIconRectangle);


            // Releases both matrices and the icon, which is loaded from its file again on every
            // call.
            csRotate.Dispose();
            csMove.Dispose();
            csIcon.Dispose();
        }
        #endregion
    }
}
