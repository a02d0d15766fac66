using HyssopBase = MiteTro.HYSSOP.CoreImpl;
using HyssopData = MiteTro.HYSSOP.CoreImpl.HSData;
using MdlDefineIF = MiteTro.BELVOLOR.Interface.Model.CellMdlDefineSetIF;
using MdlOceanCoreIF = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.ICoreOceanComponent;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{
	/// <summary> テスト妥当性検証用基本モデルのライブラリ定義クラス </summary>
	public class MzTestOceanDefine 
    {
        #region ライブラリ識別変数定義
        /// <summary> ライブラリ識別変数 </summary>
        public static readonly HyssopData.HySID OCEANBASE_TEST_MODEL_LIB
            = new HyssopData.HySID("Mzz.Ocean.Model.TEST.Fctry");
        #endregion

        #region モデル識別子設定
        /// <summary> Tモデルのモデル種類識別子 </summary>
        public static readonly HyssopData.HySObjectKind T_XXX_MODEL_KIND
            = new HyssopData.HySObjectKind("ユニークなモデル識別しを設定する");
        #endregion

        #region モデル名称
        /// <summary> Tモデルの名称 </summary>
        public static readonly HyssopData.HySString T_XXX_MODEL_NAME
            = new HyssopData.HySString("ライブラリ管理画面に表示するモデルの名称を設定");
        #endregion
    }
}
