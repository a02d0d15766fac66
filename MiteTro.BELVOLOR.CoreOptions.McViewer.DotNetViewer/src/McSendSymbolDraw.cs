/*
 * Draws a house-like pentagon centred on the display point: the lower half is a rectangle and the
 * upper half is a triangle peaking at the top centre. It is filled with the brush, outlined in
 * black, and can be rotated about the centre. No icon is drawn, and csIconPath is not used. The
 * default size is 10 by 10 and the default name is an empty HySString.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// 送出節点図形描画クラス
    /// </summary>
    [Serializable]
    public class McSendSymbolDraw : McSymbolDraw
    {
        #region public property

        /// <summary>
        /// These return the 10-by-10 default size and the empty default name from the static fields
        /// below.
        /// </summary>
        public override long DefaultWidth { get { return OBJECT_DEFAULT_SIZE_WIDTH; } }
        public override long DefaultHeight { get { return OBJECT_DEFAULT_SIZE_HEIGHT; } }
        public override HySString DefaultName { get { return OBJECT_DEFAULT_NAME; } }
        #endregion

        #region public method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McSendSymbolDraw()
            : base()
        { }

        /// <summary>
        /// 送出節点オブジェクト：矢印を描画する処理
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
            Point[] dPo = new Point[5];     // 五角形の頂点座標格納変数
            Point cPoCenter = new Point();  // 回転時の中心座標格納変数
            Matrix cMatrix = new Matrix();
            Matrix cMatrixChange = new Matrix();

            // The vertices are right-middle, bottom-right, bottom-left, left-middle and then the
            // top-centre apex, and the polygon closes back to right-middle. With the default 10 by
            // 10 at centre (x, y), they are (x+5, y), (x+5, y+5), (x-5, y+5), (x-5, y) and (x,
            // y-5).
            dPo[0].X = (int)lDispX + iWidth / 2;
            dPo[0].Y = (int)lDispY;
            dPo[1].X = (int)lDispX + iWidth / 2;
            dPo[1].Y = (int)lDispY + iHeight / 2;
            dPo[2].X = (int)lDispX - iWidth / 2;
            dPo[2].Y = (int)lDispY + iHeight / 2;
            dPo[3].X = (int)lDispX - iWidth / 2;
            dPo[3].Y = (int)lDispY;
            dPo[4].X = (int)lDispX;
            dPo[4].Y = (int)lDispY - iHeight / 2;

            // The rotation keeps the centre fixed. The first matrix translates the centre to the
            // origin and rotates by dRotate degrees, which turns clockwise on a y-down screen for
            // positive values. The second matrix translates back. A zero angle leaves the shape
            // axis-aligned.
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

            //  回転用*
            cMatrix.Dispose();   // マトリックスのFinalize (GCの対象となる)
            cMatrixChange.Dispose();   // マトリックスのFinalize (GCの対象となる)
        }
        #endregion

        #region private member
        // オブジェクトデフォルトサイズ幅
        private static readonly long OBJECT_DEFAULT_SIZE_WIDTH = 10;
        // オブジェクトデフォルトサイズ高さ
        private static readonly long OBJECT_DEFAULT_SIZE_HEIGHT = 10;
        // オブジェクトデフォルト名称
        private static readonly HySString OBJECT_DEFAULT_NAME = new HySString("");
        #endregion
    }
}
