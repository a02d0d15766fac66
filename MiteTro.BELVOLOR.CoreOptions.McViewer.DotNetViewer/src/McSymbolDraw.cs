using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using System;
using System.Drawing;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// 節点オブジェクト描画クラス抽象クラス
    /// </summary>
    [Serializable]

    public abstract class McSymbolDraw : HySRoot
    {
        #region public property
        /// <summary>
        /// オブジェクトデフォルト幅を取得
        /// </summary>
        /// <returns>オブジェクトデフォルト幅</returns>
        public abstract long DefaultWidth { get; }
        /// <summary>
        /// オブジェクトデフォルト高さを取得
        /// </summary>
        /// <returns>オブジェクトデフォルト高さ</returns>
        public abstract long DefaultHeight { get; }
        /// <summary>
        /// 名称を取得
        /// </summary>
        /// <returns>名称</returns>
        public abstract HySString DefaultName { get; }
        #endregion

        #region public method

        /// <summary>
        /// オブジェクトを描画
        /// </summary>
        /// <param name="csGraphics">描画処理用グラフィックス情報</param>
        /// <param name="lDispX">表示位置X</param>
        /// <param name="lDispY">表示位置Y</param>
        /// <param name="iWidth">表示幅</param>
        /// <param name="iHeight">表示高さ</param>
        /// <param name="dRotate">表示角度</param>
        /// <param name="csDrawBrush">描画ブラシ</param>
        /// <param name="csIconPath">アイコンパス</param>
        public abstract void DrawObject(Graphics csGraphics, long lDispX, long lDispY, int iWidth, int iHeight, double dRotate, Brush csDrawBrush, HySString csIconPath);
        #endregion
    }
}
