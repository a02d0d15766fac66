using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface.Properties;

namespace MiteTro.BELVOLOR.Interface
{
    /// <summary>
    /// エレメントラッパ定義のための定数クラス
    /// </summary>
    public class McModelLibraryDefine
    {
        /// <summary>
        /// エレメント関連
        /// </summary>
        public static readonly HySID SYSTEM_MODEL_FACTORY = new HySID("McSystemModelFactory");
        /// <summary>
        /// エレメント
        /// </summary>
        public static readonly HySObjectKind ELEMENT = new HySObjectKind("Element");
        /// <summary>
        /// 計算エレメント
        /// </summary>
        public static readonly HySObjectKind ELEMENT_CALC = new HySObjectKind("CalculationElement");
        /// <summary>
        /// 収束判定エレメント
        /// </summary>
        public static readonly HySObjectKind ELEMENT_CONVERGENCE = new HySObjectKind("CovergenceElement");
        /// <summary>
        /// グループエレメント
        /// </summary>
        public static readonly HySObjectKind ELEMENT_GROUP = new HySObjectKind("GroupElement");

        /// <summary>
        /// 計算制御モデル
        /// </summary>
        public static readonly HySObjectKind HYM_MODEL_IDLE = new HySObjectKind("IdleModel");
        /// <summary>
        /// データ結合モデル
        /// </summary>
        public static readonly HySObjectKind HYM_MODEL_DATA_MERGE = new HySObjectKind("DataMerge");
        /// <summary>
        /// グループ計算
        /// </summary>
        public static readonly HySObjectKind HYM_MODEL_SUBSYSTEM  = new HySObjectKind("SubSystemCtl");
        /// <summary>
        /// 収束判定演算
        /// </summary>
        public static readonly HySObjectKind HYM_MODEL_CONVERGENCE_ITERATION = new HySObjectKind("McCnvrgncIterationInfo");
        /// <summary>
        /// 収束判定制御(Hydraulics)24hr計算対応。
        /// </summary>
        public static readonly HySObjectKind HYM_MODEL_HYDRAULIC_CONVERGENCE_CTL_H24 = new HySObjectKind("McHydraulicCnvrgncCtlH24");
        /// <summary>
        /// 単位変換要素
        /// </summary>
        public static readonly HySObjectKind HYM_MODEL_FIG_UNITY = new HySObjectKind("FigUnityPropertyProperty");
        /// <summary>
        /// 出力結果DBAccess
        /// </summary>
        public static readonly HySObjectKind HYM_MODEL_CALRESULT_DBA_OUT = new HySObjectKind("CalResultDBAccessOut");
        /// <summary>
        /// 出力関連
        /// </summary>
        public static readonly HySObjectKind MODEL_SCREEN_OUT_LINES = new HySObjectKind("McLineGraphScreenOut");
        /// <summary>
        /// Hyetohydrograph出力モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_SCREEN_OUT_HYETO_HYDRO = new HySObjectKind("McHyetoHydroGraphScreenOut");
        /// <summary>
        /// 貯留関数型ハイドログラフ
        /// </summary>
        public static readonly HySObjectKind MODEL_SCREEN_OUT_REVERBED = new HySObjectKind("McReverbedGraphScreenOut");

        /// <summary>
        /// 共通引数選択
        /// </summary>
        public static readonly HySObjectKind MODEL_GENERATOR_SELECT_COMMON_SCREEN = new HySObjectKind("McMdlGenSelectCommonScreen");


        /// <summary>
        /// 計算制御モデル
        /// </summary>
        public static readonly HySString MODEL_NAME_IDLE = new HySString(BelvolorIFResources.MODEL_NAME_IDLE);
        /// <summary>
        /// データ結合エレメント
        /// </summary>
        public static readonly HySString MODEL_NAME_DATA_MERGE = new HySString(BelvolorIFResources.MODEL_NAME_DATA_MERGE);
        /// <summary>
        /// グループ計算
        /// </summary>
        public static readonly HySString MODEL_NAME_SUBSYSTEM = new HySString(BelvolorIFResources.MODEL_NAME_SUBSYSTEM);
        /// <summary>
        /// 収束判定演算モデル
        /// </summary>
        public static readonly HySString MODEL_NAME_CONVERGENCE_ITERATION = new HySString(BelvolorIFResources.MODEL_NAME_CONVERGENCE_ITERATION);
        /// <summary>
        /// 収束判定制御(Hydraulics)24hr計算対応。
        /// </summary>
        public static readonly HySString MODEL_NAME_HYDRAULIC_CONVERGENCE_CTL_H24 = new HySString(BelvolorIFResources.MODEL_NAME_HYDRAULIC_CONVERGENCE_CTL_H24);
        /// <summary>
        /// DBAccess出力用モデル
        /// </summary>
        public static readonly HySString MODEL_NAME_CALRESULT_DBA_OUT = new HySString(BelvolorIFResources.MODEL_NAME_CALRESULT_DBA_OUT);
        /// <summary>
        /// Line出力要素名
        /// </summary>
        public static readonly HySString MODEL_NAME_SCREEN_OUT_LINES = new HySString(BelvolorIFResources.MODEL_NAME_SCREEN_OUT_LINES);
        /// <summary>
        /// Hyeto_Hydro出力要素名
        /// </summary>
        public static readonly HySString MODEL_NAME_SCREEN_OUT_HYETO_HYDRO = new HySString(BelvolorIFResources.MODEL_NAME_SCREEN_OUT_HYETO_HYDRO);
        /// <summary>
        /// 貯留関数型ハイドログラフ出力モデル
        /// </summary>
        public static readonly HySString MODEL_NAME_SCREEN_OUT_REVERBED = new HySString(BelvolorIFResources.MODEL_NAME_SCREEN_OUT_REVERBED);
        /// <summary>
        /// Elementの大カテゴリ計算系
        /// </summary>
        public static readonly HySObjectKind DIVISION_CALCULATION_MODEL = new HySObjectKind("Element");
        /// <summary>
        /// Elementの大カテゴリInput系
        /// </summary>
        public static readonly HySObjectKind DIVISION_INPUT_MODEL = new HySObjectKind("Input");
        /// <summary>
        /// Elementの大カテゴリOutput系
        /// </summary>
        public static readonly HySObjectKind DIVISION_OUTPUT_MODEL = new HySObjectKind("Output");
        /// <summary>
        /// Elementの大カテゴリTransInformation系
        /// </summary>
        public static readonly HySObjectKind DIVISION_TRANSINFORMATION = new HySObjectKind("TransInformation");
        /// <summary>
        /// Elementの中カテゴリ水文モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_HYDROLOGY = new HySObjectKind(new HySString("CAL_HYDROLOGICAL_MODELS"));
        /// <summary>
        /// Elementの中カテゴリ水路モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_RIVER = new HySObjectKind(new HySString("CAL_RIVER_MODELS"));
        /// <summary>
        /// Elementの中カテゴリ貯水池モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_DAM = new HySObjectKind(new HySString("CAL_DAM_MODELS"));
        /// <summary>
        /// Elementの中カテゴリ導水路モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_WATERDUCT = new HySObjectKind(new HySString("CAL_WATERDUCT_MODELS"));
        /// <summary>
        /// Elementの中カテゴリ地下水路モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_GROUNDWATER = new HySObjectKind(new HySString("CAL_GROUNDWATER_MODELS"));
        /// <summary>
        /// Elementの中カテゴリ海域モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_OCEAN = new HySObjectKind(new HySString("CAL_OCEAN_MODELS"));
        /// <summary>
        /// Elementの中カテゴリ海岸モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_COAST = new HySObjectKind(new HySString("CAL_COAST_MODELS"));
        /// <summary>
        /// Elementの中カテゴリ水循環モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_WATERCIRCULATION = new HySObjectKind(new HySString("CAL_WATERCIRCULATION_MODELS"));
        /// <summary>
        /// Elementの中カテゴリその他モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_ETC = new HySObjectKind(new HySString("CAL_MODELS"));
        /// <summary>
        /// Elementの中カテゴリ計算制御モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_MODEL_CTL = new HySObjectKind(new HySString("CAL_CONTROL_MODEL"));
        /// <summary>
        /// Elementの中カテゴリ計算サンプルモデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_CAL_MODEL_SAMPLE = new HySObjectKind(new HySString("CAL_SAMPLE_MODELS"));
        /// <summary>
        ///ModelClassificationのCSVファイル入力要素
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_INPUT_CSV_FILE = new HySObjectKind(new HySString("INPUT_CSV_FILE"));
        /// <summary>
        ///ModelClassificationの特殊ファイル入力要素
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_INPUT_SPF_FILE = new HySObjectKind(new HySString("INPUT_SPECIFIC_FILE"));
        /// <summary>
        ///ModelClassificationの画面モデル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_OUTPUT_SCREEN = new HySObjectKind(new HySString("OUTPUT_SCREEN"));
        /// <summary>
        ///ModelClassificationのCSVファイル出力
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_OUTPUT_CSV_FILE = new HySObjectKind(new HySString("OUTPUT_CSV_FILE"));
        /// <summary>
        ///ModelClassificationのGISモデル出力ファイル
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_OUTPUT_GIS_FILE = new HySObjectKind(new HySString("OUTPUT_GIS_FILE"));
        /// <summary>
        ///ModelClassificationの特殊ファイル出力
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_OUTPUT_SPF_FILE = new HySObjectKind(new HySString("OUTPUT_SPECIFIC_FILE"));
        /// <summary>
        ///ModelClassificationの一定量不定形式：TS標準データ
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_TRAN_STD_CONST_FORM = new HySObjectKind(new HySString("TRAN_STANDARD_CONST_FORM"));
        /// <summary>
        ///ModelClassificationの一定量不定形式：Common
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_TRAN_STD_SERIAL_FORM = new HySObjectKind(new HySString("TRAN_STANDARD_SERIAL_FORM"));
        /// <summary>
        ///ModelClassificationのGIS型
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_TRAN_GIS_FORM = new HySObjectKind(new HySString("TRAN_GIS_FORM"));
        /// <summary>
        ///ModelClassificationのグラフ型
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_TRAN_GRAPH_FORM = new HySObjectKind(new HySString("TRAN_GRAPH_FORM"));
        /// <summary>
        ///ModelClassificationの特殊型
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_TRAN_SPF_FORM = new HySObjectKind(new HySString("TRAN_SPECIAL_FORM"));
        /// <summary>
        ///ModelClassificationの相互モデル型
        /// </summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_TRAN_MUTUAL_FORM = new HySObjectKind(new HySString("TRAN_MUTUAL_FORM"));

    }

}
