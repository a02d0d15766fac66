using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel
{
    /// <summary>
    /// Excel連携 全般定義クラス
    ///
    /// </summary>
    /// v1.0.0:新規作成
    /// v100.102:定数追加｢HysAddinExcelDriveJobDefine｣
    public class HysAddinExcelDriveJobDefine
    {
        /// <summary>
        /// 本業務の対象シミュレーションの種別ID
        /// </summary>
        public static readonly HySKind BUSINESS_KIND =
                new HySObjectKind("Hyssop.HySAddin.ExcelDriveBusiProc");

        /// <summary>
        /// ビュワージョブ生成ファクトリObjクラス：ファクトリID
        /// </summary>
        /// v100.103:新設
        public static readonly HySIdentifier FACTORY_ID_VIEWRJOB = new HySID("Hyssop.HySAddin.ExcelDriveJob.Factory.ViewerJob");
    
        /// <summary>
        /// メニューコールバック番号：Excel連携機能
        /// </summary>
        public static readonly long SAMPLE_EXCEL_START_UP = 603050;
    }
}
