/*
 * Creates file library managers for one simulator kind. The constructor registers the factory ID,
 * and GetSimKind and EqualSimKind report and compare the kind held in m_csSimKindID.
 * CreateLibraryManager builds a new McFileLibraryManager tagged with a clone of
 * McDefine.SIMULATOR_KIND.
 */
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSLibraryMng;

namespace MiteTro.BELVOLOR.CoreOptions.LibraryMng.FileBaseLibraryManager
{
    /// <summary>
    /// ファイルライブラリ管理部ファクトリクラス
    /// （保存ライブラリ管理部ファクトリクラス）
    /// </summary>
    public class McFileLibraryManagerFactory
         : HySFactoryMono
         , HySLibraryMngFactory
    {
        //============================================================
        // protected
        //============================================================
        // 本クラスが取扱うシミュレータの種類


        //============================================================
        protected HySObjectKind m_csSimKindID = McDefine.SIMULATOR_KIND;

        //============================================================
        // コンストラクタ
        //============================================================
        public McFileLibraryManagerFactory()
        {
            // The factory ID is set at construction, so it is in place before any other member is
            // called.
            SetFactoryID(McDefine.FACTORY_ID_LIBRARY_MNG);
        }

        //============================================================
        /// <summary>        
        /// 本インスタンスが担当するシミュレータ種類の取得
        /// </summary>        
        /// <returns>
        /// シミュレータ種類
        /// </returns>
        //============================================================
        public HySKind GetSimKind()
        {
            // Returns the field itself, which starts out as McDefine.SIMULATOR_KIND, not a clone
            // of it.
            return m_csSimKindID;
        }

        //============================================================
        /// <summary>        
        /// 本インスタンスが担当するシミュレータ種類と指定のシミュレータ種類
        /// が同一かを判定
        /// </summary>
        /// <returns>
        /// 担当する場合 : true
        /// 担当しない場合：false
        /// </returns>
        //============================================================
        public bool EqualSimKind(HySKind csSimKindID)
        {
            // Compares with Equals on the held kind; a subclass that changes m_csSimKindID changes
            // what matches here, but not the kind given to created managers, which is cloned from
            // McDefine.SIMULATOR_KIND.
            return m_csSimKindID.Equals(csSimKindID);
        }

        //============================================================
        /// <summary>        
        /// 分散配置ファイルライブラリ管理部を生成して返す
        /// </summary>
        /// <returns>
        /// HySLibraryMng インスタンス
        /// エラー時はNull
        /// </returns>
        //============================================================
        public HySLibraryMng CreateLibraryManager()
        {
            // ファクトリが担当するシミュレータ種類を複製
            HySObjectKind csSimKind = McDefine.SIMULATOR_KIND.Clone();

            // Every call returns a new manager; no path in this method returns null.
            McFileLibraryManager csLibrMng = new McFileLibraryManager();
            // The kind is set before the manager is returned, so callers receive it already
            // tagged.
            csLibrMng.SetSimKind(csSimKind);

            return csLibrMng;
        }
    }
}
