/*
 * Holds the attribute information of a cell model for this library. All storage and behaviour come
 * from McCellModelPropertyInfo, and the public constructor passes the library ID and model kind to
 * the base and then runs Init.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using System;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel
{
    /// <summary>
    /// デモセルモデルの属性情報クラス
    /// </summary>
    [Serializable]
    public class McInterCnnctMdlPropertyInfo : McCellModelPropertyInfo
    {
        /// <summary>
        /// 保護コンストラクタ
        /// </summary>
        private McInterCnnctMdlPropertyInfo() : base(new HySID(""), new HySObjectKind("")) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="csLibraryID">要素モデルライブラリIDのインスタンス</param>
        /// <param name="csModelKind">モデル種別</param>
        public McInterCnnctMdlPropertyInfo(
            HySID csLibraryID,
            HySObjectKind csModelKind
        ) : base(csLibraryID, csModelKind)
        {
            // Init runs only after the base constructor has received the same library ID and kind.
            this.Init();
        }
    }
}
