/*
 * Draws an octagon: a rectangle of iWidth by iHeight with its four corners cut off, filled with
 * the brush and outlined in black. It can be rotated about the display point, and an icon from a
 * file is drawn unrotated over its centre. The default size is 40 by 20, and the default name
 * comes from the project resources. Both Matrix objects and the Icon are created and disposed
 * inside each DrawObject call.
 */
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// 放流節点図形描画クラス
    /// </summary>
    [Serializable]
    public class McOutputSymbolDraw : McSymbolDraw
    {
        #region public property

        /// <summary>
        /// These return the 40-by-20 default size and the resource-based default name declared at
        /// the bottom of the class.
        /// </summary>
        public override long DefaultWidth { get { return OBJECT_DEFAULT_SIZE_WIDTH; } }
        public override long DefaultHeight { get { return OBJECT_DEFAULT_SIZE_HEIGHT; } }
        public override HySString DefaultName { get { return OBJECT_DEFAULT_NAME; } }

        #endregion

        #region public method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McOutputSymbolDraw()
            : base()
        { }
        /// <summary>
        /// 放流節点オブジェクト：八角形を描画する処理
        /// </summary>
        /// <param name="csGraphics">描画グラフィックス</param>
        /// <param name="lDispX">表示X座標</param>
        /// <param name="lDispY">表示Y座標</param>
        /// <param name="iWidth">幅</param>
        /// <param name="iHeight">高さ</param>
        /// <param name="dRotate">角度</param>
        /// <param name="csDrawBrush">塗りブラシ色</param>
        /// <param name="csIconPath">アイコンパス</param>
        public override void DrawObject(Graphics csGraphics, long lDispX, long lDispY, int iWidth, int iHeight, double dRotate, Brush csDrawBrush, HySString csIconPath)
        {
            Point[] dPo = new Point[8];     // 八角形の頂点座標格納変数
            Point cPoCenter = new Point();  // 回転時の中心座標格納変数
            Matrix cMatrix = new Matrix();
            Matrix cMatrixChange = new Matrix();

            // The corner cut is based on the shorter side, so a wide, flat box does not get cuts
            // deeper than its own height allows.
            int iDrawSize = iHeight;
            if (iHeight > iWidth)
            {
                iDrawSize = iWidth;
            }

            // Each corner is cut by iDrawSize / 2 * 2 / 6 pixels, about a sixth of the shorter
            // side, worked out in integer steps. With the default 40 by 20, it is 20 / 2 = 10, 10
            // * 2 = 20 and 20 / 6 = 3. The vertices run clockwise from the upper end of the left
            // edge.
            dPo[0].X = (int)lDispX - iWidth / 2;
            dPo[0].Y = (int)lDispY - iHeight / 2 + (iDrawSize / 2 * 2 / 6);
            dPo[1].X = (int)lDispX - iWidth / 2 + (iDrawSize / 2 * 2 / 6);
            dPo[1].Y = (int)lDispY - iHeight / 2;
            dPo[2].X = (int)lDispX + iWidth / 2 - (iDrawSize / 2 * 2 / 6);
            dPo[2].Y = (int)lDispY - iHeight / 2;
            dPo[3].X = (int)lDispX + iWidth / 2;
            dPo[3].Y = (int)lDispY - iHeight / 2 + (iDrawSize / 2 * 2 / 6);
            dPo[4].X = (int)lDispX + iWidth / 2;
            dPo[4].Y = (int)lDispY + iHeight / 2 - (iDrawSize / 2 * 2 / 6);
            dPo[5].X = (int)lDispX + iWidth / 2 - (iDrawSize / 2 * 2 / 6);
            dPo[5].Y = (int)lDispY + iHeight / 2;
            dPo[6].X = (int)lDispX - iWidth / 2 + (iDrawSize / 2 * 2 / 6);
            dPo[6].Y = (int)lDispY + iHeight / 2;
            dPo[7].X = (int)lDispX - iWidth / 2;
            dPo[7].Y = (int)lDispY + iHeight / 2 - (iDrawSize / 2 * 2 / 6);

            // Rotation turns the vertices about (lDispX, lDispY). The first matrix moves the
            // centre to the origin and then rotates by dRotate degrees. Append order makes the
            // translate happen first. The second matrix moves the points back. The Point array
            // holds whole pixels, so each step stores its result as integers.
            if (dRotate != 0)
            {
                // 回転の中心座標を求める
                cPoCenter.X = (int)lDispX;
                cPoCenter.Y = (int)lDispY;

                //（座標の回転）

                // マトリックスを原点へ移動
                cMatrix.Translate(-cPoCenter.X, -cPoCenter.Y, MatrixOrder.Append);

                // マトリックスを回転
                cMatrix.Rotate((float)dRotate, MatrixOrder.Append);

                // マトリックスを元に座標を回転
                cMatrix.TransformPoints(dPo);

                // マトリックスを元の位置へ回転
                cMatrixChange.Translate(cPoCenter.X, cPoCenter.Y, MatrixOrder.Append);

                // マトリックスを元に座標を回転
                cMatrixChange.TransformPoints(dPo);
            }

            // ポリゴン描画
            csGraphics.FillPolygon(csDrawBrush, dPo);

            // 枠描画
            csGraphics.DrawPolygon(Pens.Black, dPo);

            // The icon is placed in screen space after the polygon. It does not follow the
            // rotation and is only resized.
            Icon apIcon = new Icon(csIconPath.ToString());
            int width;
            int height;

            // An unrotated 40 by 30 gives an icon 16 wide and 24 tall. At 90 degrees it becomes 24
            // wide (30 * 4 / 5) and 16 tall (40 * 2 / 5). The default 40 by 20 gives 16 by 16
            // either way.
            if (dRotate == 0 || dRotate == 180)
            {
                width = iWidth * 2 / 5;
                height = iHeight * 4 / 5;
            }
            else
            {
                width = iHeight * 4 / 5;
                height = iWidth * 2 / 5;
            }

            int x = (int)lDispX - width / 2;
            int y = (int)lDispY - height / 2;


            Rectangle rect = new Rectangle(x, y, width, height);
            csGraphics.DrawIcon(apIcon, rect);

            //  回転用*
            cMatrix.Dispose();   // マトリックスのFinalize (GCの対象となる)
            cMatrixChange.Dispose();   // マトリックスのFinalize (GCの対象となる)
            // The icon is released after drawing; each call loads it again from csIconPath.
            apIcon.Dispose();
        }

        #endregion

        #region private member
        // オブジェクトデフォルトサイズ幅
        private static readonly long OBJECT_DEFAULT_SIZE_WIDTH = 40;
        // オブジェクトデフォルトサイズ高さ
        private static readonly long OBJECT_DEFAULT_SIZE_HEIGHT = 20;
        // オブジェクトデフォルト名称
        private static readonly HySString OBJECT_DEFAULT_NAME = new HySString(McDotNetViewerResources.OBJECT_DEFAULT_NAME_OUTPUT);
        #endregion

    }
}
