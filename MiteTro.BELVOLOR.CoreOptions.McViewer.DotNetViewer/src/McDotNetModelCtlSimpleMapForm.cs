/*
 * Shows a small overview map of a model diagram and keeps it in step with a parent model-control
 * form. The constructor copies the parent's view origin, layer size, scale and element lists,
 * picks its own scale, and centers its view on the parent's view center. MapDraw renders lines and
 * element symbols into MapLayer's bitmap, while MoveLayerDraw sizes a translucent rectangle that
 * outlines the parent's viewport. Mouse drags, double clicks and the center button move this view
 * and push a new origin back to the parent through its DispPointChange; the public change methods
 * let the parent push its own updates in. Both forms share one convention: a point is a logical
 * top-left and a scale is a percentage, so a view spans pixel size * 100 / scale logical units.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// シンプルな全体地図Form
    /// </summary>
    public class McDotNetModelCtlSimpleMapForm : MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer.HySDotNetForm
    {
        /// <summary>
        /// 親フォーム
        /// </summary>
        private McDotNetModelCtlForm m_csModelCtlForm = null;

        /// <summary>
        /// CustomInfo
        /// </summary>
        private McCustomInfo m_csCustomInfo = null;


        /// <summary>
        /// 表示位置
        /// </summary>
        private Point m_pMyDispPoint;

        /// <summary>
        /// 親フォームの表示位置
        /// </summary>
        private Point m_pModelCtlDispPoint;

        /// <summary>
        /// 表示スケール
        /// </summary>
        private long m_lMyDispScale = 0L;

        /// <summary>
        /// 親フォームの表示スケール
        /// </summary>
        private long m_lModelCtlDispScale = 0L;
        
        /// <summary>
        /// 親フォームの表示範囲Height
        /// </summary>
        private int m_iModelCtlLayerHeight;

        /// <summary>
        /// 親フォームの表示範囲Width
        /// </summary>
        private int m_iModelCtlLayerWidth;



        /// <summary>
        /// 表示要素リスト
        /// </summary>
        private List<McGraphicsElement> m_csDispElmList;

        /// <summary>
        /// 表示線情報リスト
        /// </summary>
        private List<McGraphicsElement> m_csDispLineList;


        /// <summary>
        /// マウスクリック位置
        /// </summary>
        private Point m_pMapLayerClickPoint;

        /// <summary>
        /// マウス現在位置
        /// </summary>
        private Point m_pMapLayerMovePoint;

        /// <summary>
        /// 移動モードFlg
        /// </summary>
        private bool m_bMoveModeFlg = false;


        /// <summary>
        /// 内部表示
        /// </summary>
        private bool m_bInnerDispModeFlg;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="csModelCtlForm">親フォーム</param>
        public McDotNetModelCtlSimpleMapForm(McDotNetModelCtlForm csModelCtlForm)
        {
            // InitializeComponent must run first, because every later step reads MapLayer's size.
            InitializeComponent();

            //親フォーム情報保持
            m_csModelCtlForm = csModelCtlForm;

            //CustomInfo保持
            m_csCustomInfo = m_csModelCtlForm.GetCustomInfo();

            // Keeps the parent's view as four values: its origin (logical top-left), its layer's
            // pixel height and width, and its scale in percent. Every centering formula in this
            // form rebuilds the parent's center from them.
            m_pModelCtlDispPoint = m_csModelCtlForm.GetDisplyPoint();
            m_iModelCtlLayerHeight = m_csModelCtlForm.GetLayerHeight();
            m_iModelCtlLayerWidth = m_csModelCtlForm.GetLayerWidth();
            m_lModelCtlDispScale = m_csModelCtlForm.GetDisplyScale();

            m_csDispElmList = m_csModelCtlForm.GetDisplyElementList();
            // A non-null line list means an ordinary view. Null means the parent shows the inside
            // of a group; then the first display element must be a McGraphicsGroupElement and its
            // own line list is used. m_bInnerDispModeFlg records which case holds for MapDraw.
            List<McGraphicsElement> csDispLineList = m_csModelCtlForm.GetDisplyLineList();
            if (csDispLineList != null)
            {
                m_csDispLineList = csDispLineList;
                m_bInnerDispModeFlg = false;
            }
            else
            {
                m_csDispLineList = ((McGraphicsGroupElement)m_csDispElmList[0]).GetGroupLineElementList();
                m_bInnerDispModeFlg = true;
            }


            //初期表示倍率をスケール50で表示できる範囲にする
            m_lMyDispScale = 50;
            // Lowers the scale in steps of 5 from 50 until the parent's viewport, drawn at this
            // scale, fits MapLayer's width, stopping at 5. Example: an 800 px parent layer at
            // scale 100 spans 800 logical units. With a 300 px MapLayer that gives 400, 360 and
            // 320 px at scales 50, 45 and 40, then 280 px at 35, where the loop ends. Only the
            // width is compared.
            while (m_lMyDispScale > 5)
            {
                if (((m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale) * (int)m_lMyDispScale / 100) <= MapLayer.Width)
                {
                    break;
                }
                else
                {
                    m_lMyDispScale -= 5;
                }
            }

            // Centers this view on the parent's center: the parent origin plus half the parent's
            // logical width, minus half this view's logical width. Continuing the example with
            // parent origin 0: 800*100/100/2 = 400 and 300*100/35/2 = 428, so X = -28.
            m_pMyDispPoint.X = m_pModelCtlDispPoint.X + m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
            m_pMyDispPoint.Y = m_pModelCtlDispPoint.Y + m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

            //MapLayerの初期化
            MapLayer.Image = new Bitmap(MapLayer.Width, MapLayer.Height);

            //MapLayerおよびMoveLayerを描画
            MapDraw();
            // Sizes the viewport rectangle for the scale chosen above and centers it, which
            // matches the parent's view because this view was just centered on it.
            MoveLayerDraw();
        }


        /// <summary>
        /// __フォームを閉じる事象のメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void FormClose(object sender, FormClosedEventArgs e)
        {
            //終了を通知
            m_csModelCtlForm.SimpleMapClose();
        }

        /// <summary>
        /// __フォームがアクティブになったイベントのメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void FormActivated(object sender, EventArgs e)
        {
            // Moves focus to MapLayer, whose MouseWheel event drives zooming.
            MapLayer.Focus();
        }

        /// <summary>
        /// __フォームのサイズが変更されたイベントのメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void FormResize(object sender, EventArgs e)
        {
            //表示位置の更新
            m_pMyDispPoint.X = m_pModelCtlDispPoint.X + m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
            m_pMyDispPoint.Y = m_pModelCtlDispPoint.Y + m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

            // The bitmap is replaced, not reused, because its size must match MapLayer's new size;
            // the old one is disposed first to release its GDI resources.
            MapLayer.Image.Dispose();
            MapLayer.Image = new Bitmap(MapLayer.Width, MapLayer.Height);

            // MoveLayer is only re-centered, not resized: its size depends on the two scales and
            // the parent's layer size, and a resize changes none of these.
            MapDraw();

            //MoveLayerの位置を中央にしておく
            MoveLayer.Location = new Point(MapLayer.Width / 2 - MoveLayer.Width / 2, MapLayer.Height / 2 - MoveLayer.Height / 2);
        }



        /// <summary>
        /// マウスダウンイベントのメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            //マウスクリック位置を保持
            m_pMapLayerClickPoint.X = e.X;
            // The press position is kept twice. m_pMapLayerClickPoint stays fixed as the start of
            // the whole drag for OnMouseUp, while m_pMapLayerMovePoint advances with each
            // OnMouseMove.
            m_pMapLayerClickPoint.Y = e.Y;

            //マウス位置を保持
            m_pMapLayerMovePoint.X = e.X;
            m_pMapLayerMovePoint.Y = e.Y;

            // Move mode starts only when the press falls inside the viewport rectangle, edges
            // included. MoveLayer is a child of MapLayer, so its Location uses the same
            // coordinates as e.X and e.Y. A press elsewhere leaves the flag false, and the drag
            // pans the map instead.
            if (e.X >= MoveLayer.Location.X)
            {
                if (e.X <= MoveLayer.Location.X + MoveLayer.Width)
                {
                    if (e.Y >= MoveLayer.Location.Y)
                    {
                        if (e.Y <= MoveLayer.Location.Y + MoveLayer.Height)
                        {
                            m_bMoveModeFlg = true;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// マウスダブルクリックイベントのメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void OnMouseDoubleClick(object sender, MouseEventArgs e)
        {
            //マウスクリック位置を保持
            m_pMapLayerClickPoint.X = e.X;
            // Setting the click point to this position means a MouseUp at the same spot finds a
            // zero offset and does not move the view a second time.
            m_pMapLayerClickPoint.Y = e.Y;

            //マウス位置を保持
            m_pMapLayerMovePoint.X = e.X;
            m_pMapLayerMovePoint.Y = e.Y;

            // Move mode is cleared so the double click only recenters and never drags the
            // rectangle.
            if (m_bMoveModeFlg == true)
            {
                m_bMoveModeFlg = false;
            }


            //クリックした位置を表示中心にする
            int iCenterX = m_pMyDispPoint.X + MapLayer.Width * 100 / (int)m_lMyDispScale * e.X / MapLayer.Width;
            // Converts the pixel click to logical units: the view origin plus the view's logical
            // width times the click's fraction of MapLayer's width. Example: 300 px at scale 50
            // spans 600 units, and a click at x=150 gives origin + 600*150/300 = origin + 300.
            // Multiplying before dividing by the width keeps the fraction from truncating to 0.
            int iCenterY = m_pMyDispPoint.Y + MapLayer.Height * 100 / (int)m_lMyDispScale * e.Y / MapLayer.Height;

            // The new origin puts that logical point at MapLayer's center.
            m_pMyDispPoint.X = iCenterX - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
            m_pMyDispPoint.Y = iCenterY - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

            MapDraw();

            //親フォームの表示位置を変更する
            Point pMyDispPoint = new Point();
            // The parent is moved so that its center lands on the same logical point, using its
            // own layer size and scale. The value sent is also kept in m_pModelCtlDispPoint, so
            // later recenters start from the parent's new position.
            pMyDispPoint.X = iCenterX - m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2;
            pMyDispPoint.Y = iCenterY - m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2;
            m_csModelCtlForm.DispPointChange(pMyDispPoint);
            m_pModelCtlDispPoint = pMyDispPoint;
        }




        /// <summary>
        /// マウスムーブイベントのメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            //移動モードの場合
            if (m_bMoveModeFlg == true)
            {
                // The offset is measured from the previous move event, not from the press, so the
                // rectangle follows the cursor step by step.
                int iCX = e.X - m_pMapLayerMovePoint.X;
                int iCY = e.Y - m_pMapLayerMovePoint.Y;

                // Events with no movement leave MoveLayer where it is.
                if ((iCX != 0) || (iCY != 0))
                {
                    //MoveLayerの移動
                    MoveLayer.Location = new Point(MoveLayer.Location.X + iCX, MoveLayer.Location.Y + iCY);
                }

                //位置をカレントに
                m_pMapLayerMovePoint.X = e.X;
                m_pMapLayerMovePoint.Y = e.Y;
            }
        }


        /// <summary>
        /// マウスアップイベントのメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            // In move mode the view follows the rectangle, so the offset is release minus press.
            // When the map itself was dragged, the sign flips so the content moves with the cursor
            // and the origin moves the other way. Example at scale 50: dragging the map 20 px
            // right gives iCX = -20 and moves the origin 40 units left.
            int iCX = e.X - m_pMapLayerClickPoint.X;
            int iCY = e.Y - m_pMapLayerClickPoint.Y;

            if (m_bMoveModeFlg == false)
            {
                iCX = m_pMapLayerClickPoint.X - e.X;
                iCY = m_pMapLayerClickPoint.Y - e.Y;
            }

            // A press and release at the same place changes nothing and sends nothing to the
            // parent.
            if ((iCX != 0) || (iCY != 0))
            {
                //座標の再設定
                m_pMyDispPoint.X = m_pMyDispPoint.X + iCX * 100 / (int)m_lMyDispScale;
                // Pixel offsets become logical ones by * 100 / scale; the X line above does the
                // same.
                m_pMyDispPoint.Y = m_pMyDispPoint.Y + iCY * 100 / (int)m_lMyDispScale;

                MapDraw();
                //MoveLayerの位置を中央にしておく
                MoveLayer.Location = new Point(MapLayer.Width / 2 - MoveLayer.Width / 2, MapLayer.Height / 2 - MoveLayer.Height / 2);

                //親フォームの表示位置を変更する
                Point pMyDispPoint = new Point();
                // Derives the new center from this view's origin plus half its logical size, then
                // turns it into the parent's origin as OnMouseDoubleClick does, so the parent ends
                // up centered on this view.
                int iCenterX = m_pMyDispPoint.X + MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
                int iCenterY = m_pMyDispPoint.Y + MapLayer.Height * 100 / (int)m_lMyDispScale / 2;
                pMyDispPoint.X = iCenterX - m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2;
                pMyDispPoint.Y = iCenterY - m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2;
                m_csModelCtlForm.DispPointChange(pMyDispPoint);
                m_pModelCtlDispPoint = pMyDispPoint;
            }

            // Clears the drag state after every release, whether or not the view moved, so the
            // next press starts fresh.
            m_pMapLayerClickPoint.X = 0;
            m_pMapLayerClickPoint.Y = 0;
            m_pMapLayerMovePoint.X = 0;
            m_pMapLayerMovePoint.Y = 0;
            m_bMoveModeFlg = false;
        }


        /// <summary>
        /// __マウスホイールを動かしたイベントのメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void MouseWheelMove(object sender, MouseEventArgs e)
        {
            // A delta of 0 or less zooms out. Both zoom handlers are called with null sender and
            // arguments, which they do not read.
            if (e.Delta > 0)
            {
                DispScaleZoomIn(null, null);
            }
            else
            {
                DispScaleZoomOut(null, null);
            }
        }



        /// <summary>
        ///全体表示/_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void CenterDisp(object sender, EventArgs e)
        {
            // The target origin puts logical (0,0) at MapLayer's center. When both coordinates
            // already match, nothing is redrawn and the parent is not moved.
            if (m_pMyDispPoint.X != 0 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2 || m_pMyDispPoint.Y != 0 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2)
            {
                //全体表示
                m_pMyDispPoint.X = 0 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
                m_pMyDispPoint.Y = 0 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

                MapDraw();

                Point pMyDispPoint = new Point();
                // The parent's origin is chosen so that its center is also logical (0,0).
                pMyDispPoint.X = 0 - m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2;
                pMyDispPoint.Y = 0 - m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2;
                m_csModelCtlForm.DispPointChange(pMyDispPoint);
                m_pModelCtlDispPoint = pMyDispPoint;
            }
        }



        /// <summary>
        /// 縮小/_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void DispScaleZoomOut(object sender, EventArgs e)
        {
            // The scale drops in steps of 5 with a floor of 5. Going below the floor resets it to
            // 5 and returns without redrawing, so zooming out at 5 leaves the display unchanged.
            m_lMyDispScale -= 5;

            if (m_lMyDispScale < 5)
            {
                m_lMyDispScale = 5;
            }
            else
            {
                // Recenters on the parent's center at the new scale. MoveLayer is redrawn too,
                // because its size depends on this scale.
                m_pMyDispPoint.X = m_pModelCtlDispPoint.X + m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
                m_pMyDispPoint.Y = m_pModelCtlDispPoint.Y + m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

                MapDraw();
                MoveLayerDraw();
            }
        }


        /// <summary>
        /// 拡大/_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void DispScaleZoomIn(object sender, EventArgs e)
        {
            // Mirrors DispScaleZoomOut with a ceiling of 50, the same value the constructor starts
            // from.
            m_lMyDispScale += 5;

            if (m_lMyDispScale > 50)
            {
                m_lMyDispScale = 50;
            }
            else
            {
                m_pMyDispPoint.X = m_pModelCtlDispPoint.X + m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
                m_pMyDispPoint.Y = m_pModelCtlDispPoint.Y + m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

                MapDraw();
                MoveLayerDraw();
            }
        }


        /// <summary>
        /// スケールの変更
        /// </summary>
        /// <param name="lDispScale">表示スケール</param>
        public void ScaleChange(long lDispScale)
        {
            // Only the parent's scale is stored and the rectangle resized and re-centered;
            // m_pMyDispPoint and the map bitmap stay as they are.
            m_lModelCtlDispScale = lDispScale;

            MoveLayerDraw();
        }


        /// <summary>
        /// 表示位置の変更
        /// </summary>
        /// <param name="pDispPoint">表示位置</param>
        public void DispPointChange(Point pDispPoint)
        {
            // The parent reports a new origin, and this view recenters on it and redraws.
            // MoveLayer keeps its size, since neither scale changed.
            m_pModelCtlDispPoint = pDispPoint;

            m_pMyDispPoint.X = m_pModelCtlDispPoint.X + m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
            m_pMyDispPoint.Y = m_pModelCtlDispPoint.Y + m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

            MapDraw();
        }


        /// <summary>
        /// 表示要素の変更
        /// </summary>
        /// <param name="csDispElmList">表示要素リスト</param>
        /// <param name="csDispLineList">表示対象線Elementリスト</param>
        /// <param name="pDispPoint">表示位置</param>
        /// <param name="lDispScale">表示スケール</param>
        public void DisplyElementChange(List<McGraphicsElement> csDispElmList, List<McGraphicsElement> csDispLineList, Point pDispPoint, long lDispScale)
        {
            // Follows the same null rule as the constructor: a null line list switches to inner
            // display mode and needs the first element to be a McGraphicsGroupElement.
            m_csDispElmList = csDispElmList;
            if (csDispLineList != null)
            {
                m_csDispLineList = csDispLineList;
                m_bInnerDispModeFlg = false;
            }
            else
            {
                m_csDispLineList = ((McGraphicsGroupElement)m_csDispElmList[0]).GetGroupLineElementList();
                m_bInnerDispModeFlg = true;
            }

            // The scale is stored before the recenter below because that formula reads it;
            // MoveLayerDraw then resizes the rectangle for it.
            m_pModelCtlDispPoint = pDispPoint;
            m_lModelCtlDispScale = lDispScale;

            m_pMyDispPoint.X = m_pModelCtlDispPoint.X + m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
            m_pMyDispPoint.Y = m_pModelCtlDispPoint.Y + m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

            MapDraw();
            MoveLayerDraw();
        }


        /// <summary>
        /// 表示レイヤーのサイズを変更
        /// </summary>
        /// <param name="iLayerWidth">レイヤーWidth</param>
        /// <param name="iLayerHeight">レイヤーHeight</param>
        public void LayerSizeChange(int iLayerWidth, int iLayerHeight)
        {
            // A new parent layer size moves the parent's center and changes the rectangle's size,
            // so the view is recentered and both layers are redrawn.
            m_iModelCtlLayerWidth = iLayerWidth;
            m_iModelCtlLayerHeight = iLayerHeight;

            m_pMyDispPoint.X = m_pModelCtlDispPoint.X + m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Width * 100 / (int)m_lMyDispScale / 2;
            m_pMyDispPoint.Y = m_pModelCtlDispPoint.Y + m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale / 2 - MapLayer.Height * 100 / (int)m_lMyDispScale / 2;

            MapDraw();
            MoveLayerDraw();
        }


        /// <summary>
        /// CustomInfoの更新
        /// </summary>
        /// <param name="csCustomInfo">CustomInfo</param>
        public void CustomInfoChange(McCustomInfo csCustomInfo)
        {
            // Colors and line thickness are read from CustomInfo while drawing, so redrawing the
            // map is enough; MoveLayer uses fixed colors.
            m_csCustomInfo = csCustomInfo;

            MapDraw();
        }

        #region MapLayerの描画系

        /// <summary>
        /// マップレイヤーの描画
        /// </summary>
        private void MapDraw()
        {
            //描画オブジェクト取得
            Graphics csGraphics = Graphics.FromImage(MapLayer.Image);

            // This view's extent in logical units. Each DrawCheck call below gets it together with
            // the origin and returns false for elements that are not to be drawn in this view.
            int iDispWidth = MapLayer.Width * 100 / (int)m_lMyDispScale;
            int iDispHeight = MapLayer.Height * 100 / (int)m_lMyDispScale;

            //背景を描画
            csGraphics.Clear(System.Drawing.Color.White);

            //線を描画
            for (int i = 0; i < m_csDispLineList.Count; i++)
            {
                //描画対象ではなかったら次の要素へ
                if (!m_csDispLineList[i].DrawCheck(m_pMyDispPoint.X, m_pMyDispPoint.Y, iDispWidth, iDispHeight))
                {
                    continue;
                }

                MapDrawLine(csGraphics, m_csDispLineList[i]);
            }

            //描画用のグラフィックに対して自分の要素を描画
            if (!m_bInnerDispModeFlg)
            {
                // Lines were drawn first, so element symbols painted here cover line ends.
                for (int i = 0; i < m_csDispElmList.Count; i++)
                {
                    //描画対象ではなかったら次の要素へ
                    if (!m_csDispElmList[i].DrawCheck(m_pMyDispPoint.X, m_pMyDispPoint.Y, iDispWidth, iDispHeight))
                    {
                        continue;
                    }

                    MapDrawElement(csGraphics, m_csDispElmList[i]);
                }
            }
            //内部表示状態の場合
            else
            {
                //グループ内の要素
                List<McGraphicsElement> csGroupElmList = ((McGraphicsGroupElement)m_csDispElmList[0]).GetGroupElementList();
                // Inner mode draws the group's contained elements, then the group's ports. The
                // ports use the McGraphicsTransElement overload of DrawCheck, called with true as
                // the last argument.
                for (int i = 0; i < csGroupElmList.Count; i++)
                {
                    //描画対象ではなかったら次の要素へ
                    if (!csGroupElmList[i].DrawCheck(m_pMyDispPoint.X, m_pMyDispPoint.Y, iDispWidth, iDispHeight))
                    {
                        continue;
                    }

                    MapDrawElement(csGraphics, csGroupElmList[i]);
                }

                //入出力端子
                for (int i = 0; i < m_csDispElmList[0].GetPortCount(); i++)
                {
                    //描画対象ではなかったら次の要素へ
                    if (!((McGraphicsTransElement)m_csDispElmList[0].GetPort(i)).DrawCheck(m_pMyDispPoint.X, m_pMyDispPoint.Y, iDispWidth, iDispHeight, true))
                    {
                        continue;
                    }

                    MapDrawElement(csGraphics, m_csDispElmList[0].GetPort(i));
                }
            }

            //描画オブジェクト破棄
            csGraphics.Dispose();
            // Refresh repaints MapLayer with the bitmap just drawn into.
            MapLayer.Refresh();
        }


        /// <summary>
        /// マップレイヤー(Element)の描画
        /// </summary>
        /// <param name="csGraphics">描画に使用するグラフィック</param>
        /// <param name="csElement">Element</param>
        private void MapDrawElement(Graphics csGraphics, McGraphicsElement csElement)
        {
            long lXPos = 0L;
            long lYPos = 0L;
            long lDispX = 0L;
            long lDispY = 0L;
            int iWidth = 0;
            int iHeight = 0;
            long lThickness = 0L;


            //ライブラリモデルフラグ
            bool bLibModelFlg = false;
            // An element counts as a library model when its library ID's string form is not empty;
            // the flag is passed on to GetDrawingColor.
            if (csElement.GetModelInfo().GetLibraryID().ToString() != "")
            {
                bLibModelFlg = true;
            }

            //入出力端子の場合、内部位置を使う
            if ((csElement.GetSymbolDrawKind() != McDefine.SymbolDrawKind.Input) && (csElement.GetSymbolDrawKind() != McDefine.SymbolDrawKind.Output))
            {
                // Input and Output port symbols are placed by their inner position, which needs
                // them to be McGraphicsTransElement; all other kinds use their ordinary position.
                csElement.GetPosition(ref lXPos, ref lYPos);
            }
            else
            {
                ((McGraphicsTransElement)csElement).GetInnerPosition(ref lXPos, ref lYPos);
            }


            //論理座標⇒表示用座標に
            McViewTransFormer.ViewTrans(m_lMyDispScale, lXPos, lYPos, ref lDispX, ref lDispY);

            //表示位置による移動
            lDispX -= m_pMyDispPoint.X * (int)m_lMyDispScale / 100;
            // Subtracts this view's origin converted to pixels at the current scale, so the origin
            // maps to pixel (0,0); X above does the same.
            lDispY -= m_pMyDispPoint.Y * (int)m_lMyDispScale / 100;

            //シンボルのサイズ
            long lDrawingThickness = (long)20;
            // Symbols start from a fixed size of 20 for both width and height; SizeTrans then
            // adjusts it for the scale and symbol kind.
            lThickness = lDrawingThickness;

            //サイズを表示スケールによって変換
            iWidth = (int)lDrawingThickness;
            iHeight = (int)lThickness;
            McViewTransFormer.SizeTrans(m_lMyDispScale, csElement.GetSymbolDrawKind(),ref iWidth, ref iHeight);


            //描画用のブラシ作成
            int iDrawingColor = 0;
            if ((csElement.GetSymbolDrawKind() != McDefine.SymbolDrawKind.Input) && (csElement.GetSymbolDrawKind() != McDefine.SymbolDrawKind.Output))
            {
                // The last GetDrawingColor argument is true only for Input and Output ports.
                iDrawingColor = m_csCustomInfo.GetDrawingColor(csElement.GetSymbolDrawKind(), csElement.GetDrawSubKind(), bLibModelFlg, false);
            }
            else
            {
                iDrawingColor = m_csCustomInfo.GetDrawingColor(csElement.GetSymbolDrawKind(), csElement.GetDrawSubKind(), bLibModelFlg, true);
            }
            // GetDrawingColor returns a Win32 color value, which FromWin32 turns into a Color.
            Brush csBrush = new SolidBrush(System.Drawing.ColorTranslator.FromWin32(iDrawingColor));

            //描画用のグラフィックに対して自分の要素を描画
            csGraphics.FillEllipse(csBrush, (int)lDispX - ((int)iWidth / 2), (int)lDispY - ((int)iHeight / 2), iWidth, iHeight);
            // The ellipse is centered on the converted position: filled first, then outlined in
            // black with the same box.
            csGraphics.DrawEllipse(System.Drawing.Pens.Black, (int)lDispX - ((int)iWidth / 2), (int)lDispY - ((int)iHeight / 2), iWidth, iHeight);

            //描画オブジェクト破棄
            csBrush.Dispose();
        }


        /// <summary>
        /// マップレイヤー(Line)の描画
        /// </summary>
        /// <param name="csGraphics">描画に使用するグラフィック</param>
        /// <param name="csElement">Element</param>
        private void MapDrawLine(Graphics csGraphics, McGraphicsElement csElement)
        {
            HySIdentifier csOutputIdentifier = null;
            HySIdentifier csInputIdentifier = null;

            long lXPos1 = 0L;
            long lYPos1 = 0L;
            long lXPos2 = 0L;
            long lYPos2 = 0L;

            long lDispX1 = 0L;
            long lDispY1 = 0L;
            long lDispX2 = 0L;
            long lDispY2 = 0L;


            //ライブラリモデルフラグ
            bool bLibModelFlg = false;
            if (csElement.GetModelInfo().GetLibraryID().ToString() != "")
            {
                bLibModelFlg = true;
            }

            //入出力端子の場合は内部位置、それ以外は親モデルの位置を使う
            csElement.GetPortID(ref csOutputIdentifier, ref csInputIdentifier);
            // When the output-side port is an Input terminal, the line starts at that port's inner
            // position; otherwise it starts at the position of the element that owns the port. The
            // input side below follows the same rule with Output terminals.
            if (((McGraphicsElement)csElement.GetPort(csOutputIdentifier)).GetSymbolDrawKind() == McDefine.SymbolDrawKind.Input)
            {
                ((McGraphicsTransElement)csElement.GetPort(csOutputIdentifier)).GetInnerPosition(ref lXPos1, ref lYPos1);
            }
            else
            {
                ((McGraphicsElement)csElement.GetPort(csOutputIdentifier)).GetParentElm().GetPosition(ref lXPos1, ref lYPos1);
            }
            if (((McGraphicsElement)csElement.GetPort(csInputIdentifier)).GetSymbolDrawKind() == McDefine.SymbolDrawKind.Output)
            {
                ((McGraphicsTransElement)csElement.GetPort(csInputIdentifier)).GetInnerPosition(ref lXPos2, ref lYPos2);
            }
            else
            {
                ((McGraphicsElement)csElement.GetPort(csInputIdentifier)).GetParentElm().GetPosition(ref lXPos2, ref lYPos2);
            }


            //論理座標⇒表示用座標に
            McViewTransFormer.ViewTrans(m_lMyDispScale, lXPos1, lYPos1, ref lDispX1, ref lDispY1);
            McViewTransFormer.ViewTrans(m_lMyDispScale, lXPos2, lYPos2, ref lDispX2, ref lDispY2);

            //表示位置による移動
            lDispX1 -= m_pMyDispPoint.X * (int)m_lMyDispScale / 100;
            lDispY1 -= m_pMyDispPoint.Y * (int)m_lMyDispScale / 100;
            lDispX2 -= m_pMyDispPoint.X * (int)m_lMyDispScale / 100;
            lDispY2 -= m_pMyDispPoint.Y * (int)m_lMyDispScale / 100;


            //ペン作成
            Pen csPen;
            // The pen color comes from the line element's own kind and sub-kind, and its width
            // from CustomInfo's thickness, independent of scale.
            csPen = new Pen(System.Drawing.ColorTranslator.FromWin32(m_csCustomInfo.GetDrawingColor(csElement.GetSymbolDrawKind(), csElement.GetDrawSubKind(), bLibModelFlg, false)), (float)m_csCustomInfo.GetDrawingThickness());

            csGraphics.DrawLine(csPen, (float)lDispX1, (float)lDispY1, (float)lDispX2, (float)lDispY2);

            //描画オブジェクト破棄
            csPen.Dispose();
        }

        #endregion


        #region MoveLayerの描画系

        /// <summary>
        /// 移動レイヤーの描画
        /// </summary>
        private void MoveLayerDraw()
        {
            // The rectangle is the parent's layer re-expressed at this view's scale: pixels to
            // logical units through the parent scale, then back to pixels through this scale.
            // Example: 800 px at parent scale 100 and this scale 35 gives 800*100/100*35/100 = 280
            // px.
            MoveLayer.Width = m_iModelCtlLayerWidth * 100 / (int)m_lModelCtlDispScale * (int)m_lMyDispScale / 100;
            MoveLayer.Height = m_iModelCtlLayerHeight * 100 / (int)m_lModelCtlDispScale * (int)m_lMyDispScale / 100;
            // Kept centered, matching this view being centered on the parent's center.
            MoveLayer.Location = new Point(MapLayer.Width / 2 - MoveLayer.Width / 2, MapLayer.Height / 2 - MoveLayer.Height / 2);

            // No image exists on the first call, from the constructor.
            if (MoveLayer.Image != null)
            {
                MoveLayer.Image.Dispose();
            }
            // A new bitmap each time keeps its size equal to the rectangle. It is filled with
            // translucent grey (alpha 120) so the map shows through, and the border is drawn at
            // width-1 and height-1 so the right and bottom edges stay inside the bitmap.
            MoveLayer.Image = new Bitmap(MoveLayer.Width, MoveLayer.Height);

            //描画オブジェクト取得
            Graphics csGraphics = Graphics.FromImage(MoveLayer.Image);

            //背景を描画
            csGraphics.Clear(Color.FromArgb(120, 230, 230, 230));
            //枠を描画
            csGraphics.DrawRectangle(System.Drawing.Pens.Black, 0, 0, MoveLayer.Width - 1, MoveLayer.Height - 1);
        }

        #endregion

        
        /// <summary>
        /// ヒントボタンが押下されたイベントのメソッド_
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">e情報</param>
        private void Help_Button_Click(object sender, EventArgs e)
        {
            // Opens help for this form through the shared help navigator with this form's message
            // key.
            HySShowHelpNavigator.ShowHelpNavigator(HySShowHelpNavigator.NAV_MSG_MODEL_0007, null);
        }


        #region Dispose
        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true; the base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent adds MoveLayer to MapLayer's Controls, so MoveLayer is positioned in
        /// MapLayer's client coordinates, and the mouse handlers are wired to MapLayer, not to
        /// MoveLayer.
        /// </summary>
        private System.Windows.Forms.PictureBox MapLayer;
        private System.Windows.Forms.PictureBox MoveLayer;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton ZoomInButton;
        private System.Windows.Forms.ToolStripButton ZoomOutButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton CenterButton;
        private System.Windows.Forms.Button HelpJump_button;

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(McDotNetModelCtlSimpleMapForm));
            this.MapLayer = new System.Windows.Forms.PictureBox();
            this.MoveLayer = new System.Windows.Forms.PictureBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ZoomInButton = new System.Windows.Forms.ToolStripButton();
            this.ZoomOutButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.CenterButton = new System.Windows.Forms.ToolStripButton();
            this.HelpJump_button = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.MapLayer)).BeginInit();
            this.MapLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MoveLayer)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // MapLayer
            // 
            resources.ApplyResources(this.MapLayer, "MapLayer");
            this.MapLayer.BackColor = System.Drawing.Color.White;
            this.MapLayer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MapLayer.Controls.Add(this.MoveLayer);
            this.MapLayer.Name = "MapLayer";
            this.MapLayer.TabStop = false;
            this.MapLayer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseDoubleClick);
            this.MapLayer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.MapLayer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MapLayer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
            this.MapLayer.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.MouseWheelMove);
            // 
            // MoveLayer
            // 
            resources.ApplyResources(this.MoveLayer, "MoveLayer");
            this.MoveLayer.BackColor = System.Drawing.Color.Transparent;
            this.MoveLayer.Name = "MoveLayer";
            this.MoveLayer.TabStop = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZoomInButton,
            this.ZoomOutButton,
            this.toolStripSeparator1,
            this.CenterButton});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // ZoomInButton
            // 
            this.ZoomInButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ZoomInButton, "ZoomInButton");
            this.ZoomInButton.Name = "ZoomInButton";
            this.ZoomInButton.Click += new System.EventHandler(this.DispScaleZoomIn);
            // 
            // ZoomOutButton
            // 
            this.ZoomOutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.ZoomOutButton, "ZoomOutButton");
            this.ZoomOutButton.Name = "ZoomOutButton";
            this.ZoomOutButton.Click += new System.EventHandler(this.DispScaleZoomOut);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // CenterButton
            // 
            this.CenterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.CenterButton, "CenterButton");
            this.CenterButton.Name = "CenterButton";
            this.CenterButton.Click += new System.EventHandler(this.CenterDisp);
            // 
            // HelpJump_button
            // 
            resources.ApplyResources(this.HelpJump_button, "HelpJump_button");
            this.HelpJump_button.Name = "HelpJump_button";
            this.HelpJump_button.UseVisualStyleBackColor = true;
            this.HelpJump_button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // McDotNetModelCtlSimpleMapForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.HelpJump_button);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.MapLayer);
            this.DoubleBuffered = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "McDotNetModelCtlSimpleMapForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Activated += new System.EventHandler(this.FormActivated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClose);
            this.Resize += new System.EventHandler(this.FormResize);
            ((System.ComponentModel.ISupportInitialize)(this.MapLayer)).EndInit();
            this.MapLayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MoveLayer)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
