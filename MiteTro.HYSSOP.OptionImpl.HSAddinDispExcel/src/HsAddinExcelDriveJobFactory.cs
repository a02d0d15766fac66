using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel
{
    /// <summary>
    /// ビュワジョブ生成ファクトリクラス
    ///
    /// </summary>
    /// v100.103:新規作成
    public class HsAddinExcelDriveJobFactory : HySDotNetAddInBaseJobFactory
    {
        /// <summary>
        /// コンストラクタ
        ///
        /// * デフォルト
        /// </summary>
        /// v100.103:新設
        public HsAddinExcelDriveJobFactory()
        {
            //ビュワージョブIDを設定する
            SetFactoryID((HySID)HysAddinExcelDriveJobDefine.FACTORY_ID_VIEWRJOB);
        }

        /// <summary>
        /// 自Objのキー種別取得情報
        ///
        /// </summary>
        /// 戻り値　本業務の種別
        /// v1.74.0:新設
        public override HySKind GetSimKind()
        {
            return HysAddinExcelDriveJobDefine.BUSINESS_KIND;
        }

        /// <summary>
        /// キー種別一致判定
        ///
        /// </summary>
        /// <param name="csSimKindID">比較対象の種別</param>
        /// <returns>指定のパラメータ条件での対応可能判定結果</returns>
        /// v1.74.0:新設
        public override bool EqualSimKind(HySKind csSimKindID)
        {
            // Matches only the kind that GetSimKind returns, so this factory answers for exactly
            // one business kind.
            return HysAddinExcelDriveJobDefine.BUSINESS_KIND.Equals(csSimKindID);
        }
    
        /// <summary>
        /// ビュワージョブ生成メソッド
        ///
        /// </summary>
        /// 戻り値　生成ビュワージョブ
        /// v100.103:新設
        public override HySViewerJob CreateViewerJob()
        {
        
            // Each call returns a new job, so jobs made by this factory share no instance state.
            return new HsAddinExcelDriveJob();
        }
    }
}
