/*
 * Draws a filled ellipse with a black outline, centred on the display point, and then puts an icon
 * from a file on top of it. The icon's box is a fraction of the ellipse's box. It fills the
 * McSymbolDraw contract with a 15-by-15 default size and a default name taken from the project
 * resources. Each DrawObject call loads, draws and disposes its own icon, so nothing is kept
 * between calls.
 */
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer.Properties;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// 合流点図形描画クラス
    /// </summary>
    [Serializable]
    public class McJunctionSymbolDraw : McSymbolDraw
    {
        #region public property

        /// <summary>
        /// オブジェクトデフォルトサイズ幅
        /// </summary>
        public override long DefaultWidth { get { return OBJECT_DEFAULT_SIZE_WIDTH; } }
        /// <summary>
        /// オブジェクトデフォルトサイズ高さ
        /// </summary>
        public override long DefaultHeight { get { return OBJECT_DEFAULT_SIZE_HEIGHT; } }
        /// <summary>
        /// オブジェクトデフォルト名称
        /// </summary>
        public override HySString DefaultName {  get { return OBJECT_DEFAULT_NAME; } }
        #endregion

        #region public method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McJunctionSymbolDraw()
            : base()
        { }

        /// <summary>
        /// 合流点オブジェクト：円とアイコンを描画する処理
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

            // The icon file is read from disk again on every call. The Icon constructor throws on
            // a missing or unreadable file, and by then the circle has already been drawn.
            Icon apIcon = new Icon(csIconPath.ToString());
            int width;
            int height;

            // The test is an exact double comparison, so only 0 and 180 take this branch; 90, 360
            // or -180 take the other. Multiplying before dividing keeps precision in integer
            // maths: iWidth 15 and iHeight 15 give width 30/5 = 6 and height 60/5 = 12.
            if (dRotate == 0 || dRotate == 180)
            {
                width = iWidth * 2 / 5;
                height = iHeight * 4 / 5;
            }
            else
            {
                // The box keeps the narrow 2/5 and tall 4/5 ratios, but each one is taken from the
                // other dimension of the symbol.
                width = iHeight * 2 / 5;
                height = iWidth * 4 / 5;
            }

            // Subtracting half the icon size centres the icon on the same point as the ellipse.
            // With a 6-by-12 icon, x is lDispX - 3 and y is lDispY - 6.
            int x = (int)lDispX - width / 2;
            int y = (int)lDispY - height / 2;


            Rectangle rect = new Rectangle(x, y, width, height);
            csGraphics.DrawIcon(apIcon, rect);

            // Releases the icon's handle once it has been drawn; the next call loads a new one.
            apIcon.Dispose();
        }
        #endregion

        #region private member
        /// <summary>
        /// オブジェクトデフォルトサイズ幅
        /// </summary>
        private static readonly long OBJECT_DEFAULT_SIZE_WIDTH = 15;
        /// <summary>
        /// オブジェクトデフォルトサイズ高さ
        /// </summary>
        private static readonly long OBJECT_DEFAULT_SIZE_HEIGHT = 15;
        // オブジェクトデフォルト名称
        private static readonly HySString OBJECT_DEFAULT_NAME = new HySString(McDotNetViewerResources.OBJECT_DEFAULT_NAME_MERGE);

        #endregion

    }
}
