/*
 * Draws one of four 10-by-10-default symbols, chosen by two flags in a DrawObject overload. When
 * bInOutFlg is true, it draws a circle with a black inner disc if bInnerFlg is set, or a box with
 * a V-notched top otherwise. When bInOutFlg is false, it draws a circle crossed by an X if
 * bInnerFlg is set, or a house-shaped pentagon otherwise. Only the two polygon forms use dRotate.
 * The inherited DrawObject does nothing, so callers must call the overload. No icon is drawn in
 * any case.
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
    /// 取水/放流節点図形描画クラス
    /// </summary>
    [Serializable]
    public class McTransSymbolDraw : McSymbolDraw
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
        public McTransSymbolDraw()
            : base()
        { }

        /// <summary>
        /// 取水/放流節点オブジェクト：
        /// abstractメソッドの上書き処理
        /// 本来この処理は呼ばれない（縦型インナー判定が必要なため、オーバーロードを使用する）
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
            // Returns without drawing. A caller that holds this object as McSymbolDraw and calls
            // the eight-argument form gets nothing on screen; only the overload that takes
            // bInOutFlg and bInnerFlg paints.
            return;
        }

        /// <summary>
        /// 取水/放流節点オブジェクト：
        /// abstractメソッドをオーバーロード
        /// 入出力フラグによって、表示を変更する
        /// </summary>
        /// <param name="csGraphics">描画グラフィックス</param>
        /// <param name="lDispX">表示X座標</param>
        /// <param name="lDispY">表示Y座標</param>
        /// <param name="iWidth">幅</param>
        /// <param name="iHeight">高さ</param>
        /// <param name="dRotate">角度</param>
        /// <param name="csDrawBrush">塗りブラシ色</param>
        /// <param name="bInOutFlg">入出力フラグ(入出力:true 出力:false)</param>
        /// <param name="bInnerFlg">縦型フアイルインナーフラグ(インナー:true アウター:false)</param>
        public void DrawObject(Graphics csGraphics, long lDispX, long lDispY, int iWidth, int iHeight, double dRotate, Brush csDrawBrush, bool bInOutFlg, bool bInnerFlg)
        {
            // dPo is shared by both polygon branches, and dPoSehnkhi is used only by the
            // circle-with-X branch. Each call runs just one branch, so each matrix gets at most
            // one set of transforms before it is disposed.
            Point[] dPo = new Point[5];     // 五角形の頂点座標格納変数
            Point[] dPoSehnkhi = new Point[2];	// 旋回観測所描画座標
            Point cPoCenter = new Point();  // 回転時の中心座標格納変数
            Matrix cMatrix = new Matrix();
            Matrix cMatrixChange = new Matrix();

            // In the true-true case the circle's inner disc uses integer tenths: iWidth 10 gives
            // an offset of 10 / 10 * 2 = 2 and a size of 4. Any width or height under 10 makes
            // that tenth 0, so the disc has zero size in that direction.
            if (bInOutFlg == true)
            {
                // 取水
                if (bInnerFlg == true)
                {
                    //縦型はぱいぷ描画
                    // 円
                    csGraphics.FillEllipse(csDrawBrush,
                        (int)lDispX - iWidth / 2,
                        (int)lDispY - iHeight / 2,
                        iWidth, iHeight);
                    // 円枠
                    csGraphics.DrawEllipse(Pens.Black,
                        (int)lDispX - iWidth / 2,
                        (int)lDispY - iHeight / 2,
                        iWidth, iHeight);

                    //円の内側を黒で塗りつぶし
                    csGraphics.FillEllipse(Brushes.Black,
                        (int)lDispX - iWidth / 10 * 2,
                        (int)lDispY - iHeight / 10 * 2,
                        iWidth / 10 * 4, iHeight / 10 * 4);
                }
                else
                {
                    //横型はいつも通り
                    dPo[0].X = (int)lDispX;
                    // This is the same notched box as the receive symbol: the centre, then
                    // top-right, bottom-right, bottom-left and top-left. The polygon closes
                    // top-left back to the centre.
                    dPo[0].Y = (int)lDispY;
                    dPo[1].X = (int)lDispX + iWidth / 2;
                    dPo[1].Y = (int)lDispY - iHeight / 2;
                    dPo[2].X = (int)lDispX + iWidth / 2;
                    dPo[2].Y = (int)lDispY + iHeight / 2;
                    dPo[3].X = (int)lDispX - iWidth / 2;
                    dPo[3].Y = (int)lDispY + iHeight / 2;
                    dPo[4].X = (int)lDispX - iWidth / 2;
                    dPo[4].Y = (int)lDispY - iHeight / 2;

                    // The point set is rotated about the display point only when dRotate is
                    // non-zero, using the usual translate, rotate and translate-back pair of
                    // matrices.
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
                }
            }
            else
            {
                // 放流
                if (bInnerFlg == true)
                {
                    //縦型はぱいぷ描画
                    // 円
                    csGraphics.FillEllipse(csDrawBrush,
                        (int)lDispX - iWidth / 2,
                        (int)lDispY - iHeight / 2,
                        iWidth, iHeight);
                    // 円枠
                    csGraphics.DrawEllipse(Pens.Black,
                        (int)lDispX - iWidth / 2,
                        (int)lDispY - iHeight / 2,
                        iWidth, iHeight);

                    //円の内側に斜め線
                    dPoSehnkhi[0].X = (int)lDispX;
                    // The line starts as the vertical diameter, from the top to the bottom of the
                    // bounding box. Only iHeight sets its length.
                    dPoSehnkhi[0].Y = (int)lDispY - iHeight / 2;
                    dPoSehnkhi[1].X = (int)lDispX;
                    dPoSehnkhi[1].Y = (int)lDispY + iHeight / 2;

                    //点１座標、点２座標を45度回転させて、線を引いて、
                    //yの値を入れ替えて線を引くと勝手に交差する
                    cPoCenter.X = (int)lDispX;
                    // The vertical segment is turned a fixed 45 degrees about the centre, whatever
                    // dRotate is. With iHeight 10, each end moves about 3.5 pixels along both axes
                    // from the centre, stored as whole pixels between the two steps.
                    cPoCenter.Y = (int)lDispY;

                    cMatrix.Translate(-cPoCenter.X, -cPoCenter.Y, MatrixOrder.Append);
                    cMatrix.Rotate(45, MatrixOrder.Append);
                    cMatrix.TransformPoints(dPoSehnkhi);

                    cMatrixChange.Translate(cPoCenter.X, cPoCenter.Y, MatrixOrder.Append);
                    cMatrixChange.TransformPoints(dPoSehnkhi);

                    // The first stroke runs along one diagonal through the centre.
                    csGraphics.DrawLine(Pens.Black, dPoSehnkhi[0], dPoSehnkhi[1]);

                    // Swapping the two Y values mirrors the segment top to bottom while keeping
                    // the X values. The second stroke therefore runs along the other diagonal, and
                    // the two cross at the centre.
                    int tmp = dPoSehnkhi[0].Y;
                    dPoSehnkhi[0].Y = dPoSehnkhi[1].Y;
                    dPoSehnkhi[1].Y = tmp;

                    csGraphics.DrawLine(Pens.Black, dPoSehnkhi[0], dPoSehnkhi[1]);

                }
                else
                {
                    //横型はいつも通り
                    dPo[0].X = (int)lDispX + iWidth / 2;
                    // This is the same house shape as the send symbol: right-middle, bottom-right,
                    // bottom-left, left-middle, then the top-centre apex.
                    dPo[0].Y = (int)lDispY;
                    dPo[1].X = (int)lDispX + iWidth / 2;
                    dPo[1].Y = (int)lDispY + iHeight / 2;
                    dPo[2].X = (int)lDispX - iWidth / 2;
                    dPo[2].Y = (int)lDispY + iHeight / 2;
                    dPo[3].X = (int)lDispX - iWidth / 2;
                    dPo[3].Y = (int)lDispY;
                    dPo[4].X = (int)lDispX;
                    dPo[4].Y = (int)lDispY - iHeight / 2;

                    // This branch uses the same centre-preserving rotation as the inflow box,
                    // skipped when the angle is zero.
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
                }
            }

            //  回転用*
            cMatrix.Dispose();   // マトリックスのFinalize (GCの対象となる)
            // Both matrices are disposed on every path, including the branches that never used
            // them.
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
