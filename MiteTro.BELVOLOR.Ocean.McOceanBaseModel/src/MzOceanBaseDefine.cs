using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// Identifiers of the ocean ecosystem models: library ID, model kinds and names, flow (transfer
    /// pattern) IDs, layer indices and shared constants. Kinds and flow IDs are single shared
    /// instances: the factories and models compare them with == and Equals.
    /// </summary>
    public class MzOceanBaseDefine
    {
        /// <summary>Library (factory) ID of the ocean base model library</summary>
        public static readonly HySID OCEANBASE_MODEL_LIB = new HySID("Mz.Ocean.OceanBaseModel.Fctry");

        /// <summary>Seconds in a day</summary>
        public const double ONEDAY_SEC = 86400.0;
        /// <summary>Oxygen taken per unit mass of CO2 emitted (O2 / CO2 molar mass, 32 / 44)</summary>
        public const double HMN_O2_REQ = 32.0 / 44.0;
        /// <summary>Number of particle (detritus) size classes: 0.1 um to 1 m in a 1-2-5 series</summary>
        public const int iPARTICLE_SIZE_NUM = 22;

        /// <summary>Layers of an ocean column, top to bottom (index into per-layer arrays)</summary>
        public enum SEA_LAYER
        {
            /// <summary>表層混合層 (surface mixed layer)</summary>
            SEA = 0,
            /// <summary>真光層 (euphotic zone)</summary>
            LU = 1,
            /// <summary>透光層 (disphotic zone)</summary>
            LD = 2,
            /// <summary>中深層 (mesopelagic zone)</summary>
            L1 = 3,
            /// <summary>漸深層 (bathypelagic zone)</summary>
            L2 = 4,
            /// <summary>深海層 (abyssopelagic zone)</summary>
            L3 = 5,
            /// <summary>海底 (bottom)</summary>
            L4 = 6
        }

        #region Model kinds
        /// <summary>Model kind: 海洋系全体</summary>
        public static readonly HySObjectKind OCEAN_OVERALL_KIND = new HySObjectKind("Mz.Ocean.OCEAN_OVERALL");
        /// <summary>Model kind: 海洋カラム</summary>
        public static readonly HySObjectKind OCEAN_COLUMN_KIND = new HySObjectKind("Mz.Ocean.OCEAN_COLUMN");
        /// <summary>Model kind: 大気</summary>
        public static readonly HySObjectKind ATMOSPHERE_KIND = new HySObjectKind("Mz.Ocean.ATMOSPHERE");
        /// <summary>Model kind: 海表面</summary>
        public static readonly HySObjectKind SEA_SURFACE_KIND = new HySObjectKind("Mz.Ocean.SEA_SURFACE");
        /// <summary>Model kind: ネクトン類</summary>
        public static readonly HySObjectKind NEKTONS_KIND = new HySObjectKind("Mz.Ocean.NEKTONS");
        /// <summary>Model kind: カイアシ類</summary>
        public static readonly HySObjectKind COPEPODS_KIND = new HySObjectKind("Mz.Ocean.COPEPODS");
        /// <summary>Model kind: 動物プランクトン</summary>
        public static readonly HySObjectKind ZOOPLANKTONS_KIND = new HySObjectKind("Mz.Ocean.ZOOPLANKTONS");
        /// <summary>Model kind: 植物プランクトン</summary>
        public static readonly HySObjectKind PHYTOPLANKTONS_KIND = new HySObjectKind("Mz.Ocean.PHYTOPLANKTONS");
        /// <summary>Model kind: バクテリア</summary>
        public static readonly HySObjectKind BACTERIA_KIND = new HySObjectKind("Mz.Ocean.BACTERIA");
        /// <summary>Model kind: ウイルス</summary>
        public static readonly HySObjectKind VIRUS_KIND = new HySObjectKind("Mz.Ocean.VIRUS");
        /// <summary>Model kind: 栄養塩</summary>
        public static readonly HySObjectKind FERTILIZER_KIND = new HySObjectKind("Mz.Ocean.FERTILIZER");
        /// <summary>Model kind: デトリタス</summary>
        public static readonly HySObjectKind DETRITUS_KIND = new HySObjectKind("Mz.Ocean.DETRITUS");
        /// <summary>Model kind: 無機堆積物</summary>
        public static readonly HySObjectKind MINERAL_KIND = new HySObjectKind("Mz.Ocean.MINERAL");
        /// <summary>Model kind: 溶存ガス</summary>
        public static readonly HySObjectKind DISSOLVE_GAS_KIND = new HySObjectKind("Mz.Ocean.DISSOLVE_GAS");
        /// <summary>Model kind: 粒状有機物(POM)</summary>
        public static readonly HySObjectKind POM_KIND = new HySObjectKind("Mz.Ocean.POM");
        /// <summary>Model kind: 溶存有機物(DOM)</summary>
        public static readonly HySObjectKind DOM_KIND = new HySObjectKind("Mz.Ocean.DOM");
        /// <summary>Model kind: 無機粒状物</summary>
        public static readonly HySObjectKind InO_PARTICULATES_KIND = new HySObjectKind("Mz.Ocean.InO_PARTICULATES");
        /// <summary>Model kind: 分岐／合流</summary>
        public static readonly HySObjectKind BRANCH_CONFLUENT_KIND = new HySObjectKind("Mz.Ocean.BRANCH_CONFLUENT");
        /// <summary>Model kind: 施肥</summary>
        public static readonly HySObjectKind HUMAN_FERTILIZER_KIND = new HySObjectKind("Mz.Ocean.HUMAN_FERTILIZER");
        /// <summary>Model kind: 漁業</summary>
        public static readonly HySObjectKind HUMAN_FISHING_KIND = new HySObjectKind("Mz.Ocean.HUMAN_FISHING");
        /// <summary>Model kind: 日本社会</summary>
        public static readonly HySObjectKind HUMAN_JPN_SOCIETY_KIND = new HySObjectKind("Mz.Ocean.HUMAN_JPN_SOCIETY");
        /// <summary>Model kind: 肥料工場</summary>
        public static readonly HySObjectKind HUMAN_FERTILIZZER_FACTORY_KIND = new HySObjectKind("Mz.Ocean.HUMAN_FERTILIZZER_FACTORY");
        /// <summary>Model kind: バイオ燃料工場</summary>
        public static readonly HySObjectKind HUMAN_BIOFUEL_FACTORY_KIND = new HySObjectKind("Mz.Ocean.HUMAN_BIOFUEL_FACTORY");
        /// <summary>Model kind: 経済活動</summary>
        public static readonly HySObjectKind HUMAN_EC_ACTION_KIND = new HySObjectKind("Mz.Ocean.HUMAN_EC_ACTION");
        /// <summary>Model kind: 海洋経済活動</summary>
        public static readonly HySObjectKind HUMAN_SEA_EC_ACTION_KIND = new HySObjectKind("Mz.Ocean.HUMAN_SEA_EC_ACTION");
        /// <summary>Model kind: CO2研究</summary>
        public static readonly HySObjectKind CO2_RESEARCH_EMISSION_KIND = new HySObjectKind("Mz.Ocean.CO2_RESEARCH_EMISSION");
        /// <summary>Model kind: 海洋開発</summary>
        public static readonly HySObjectKind HUMAN_OCEAN_DEVELOP_KIND = new HySObjectKind("Mz.Ocean.HUMAN_OCEAN_DEVELOP");
        /// <summary>Model kind: 日本</summary>
        public static readonly HySObjectKind JAPAN_KIND = new HySObjectKind("Mz.Ocean.JAPAN");
        /// <summary>Model kind: 海外</summary>
        public static readonly HySObjectKind FOREIGN_COUNTRYS_KIND = new HySObjectKind("Mz.Ocean.FOREIGN_COUNTRYS");
        /// <summary>Model kind: デバッグCSV出力</summary>
        public static readonly HySObjectKind DEBUG_CSV_OUT_KIND = new HySObjectKind("Mz.Ocean.DEBUG_CSV_OUT");
        #endregion

        #region Model names
        /// <summary>Model name: 海洋カラム</summary>
        public static readonly HySString OCEAN_COLUMN_NAME = new HySString("海洋カラム");
        /// <summary>Model name: 大気</summary>
        public static readonly HySString ATMOSPHERE_NAME = new HySString("大気");
        /// <summary>Model name: 分岐／合流</summary>
        public static readonly HySString BRANCH_CONFLUENT_NAME = new HySString("分岐／合流");
        /// <summary>Model name: デバッグCSV出力</summary>
        public static readonly HySString DEBUG_CSV_OUT_NAME = new HySString("デバッグCSV出力");
        /// <summary>Model name: ネクトン類</summary>
        public static readonly HySString NEKTONS_NAME = new HySString("ネクトン類");
        /// <summary>Model name: カイアシ類</summary>
        public static readonly HySString COPEPODS_NAME = new HySString("カイアシ類");
        /// <summary>Model name: 動物プランクトン</summary>
        public static readonly HySString ZOOPLANKTONS_NAME = new HySString("動物プランクトン");
        /// <summary>Model name: 植物プランクトン</summary>
        public static readonly HySString PHYTOPLANKTONS_NAME = new HySString("植物プランクトン");
        /// <summary>Model name: バクテリア</summary>
        public static readonly HySString BACTERIA_NAME = new HySString("バクテリア");
        /// <summary>Model name: ウイルス</summary>
        public static readonly HySString VIRUS_NAME = new HySString("ウイルス");
        /// <summary>Model name: 栄養塩</summary>
        public static readonly HySString FERTILIZER_NAME = new HySString("栄養塩");
        /// <summary>Model name: デトリタス</summary>
        public static readonly HySString DETRITUS_NAME = new HySString("デトリタス");
        /// <summary>Model name: 溶存ガス</summary>
        public static readonly HySString DISSOLVE_GAS_NAME = new HySString("溶存ガス");
        /// <summary>Model name: 施肥</summary>
        public static readonly HySString HUMAN_FERTILIZER_NAME = new HySString("施肥");
        /// <summary>Model name: 漁業</summary>
        public static readonly HySString HUMAN_FISHING_NAME = new HySString("漁業");
        /// <summary>Model name: 日本社会</summary>
        public static readonly HySString HUMAN_JPN_SOCIETY_NAME = new HySString("日本社会");
        /// <summary>Model name: 肥料工場</summary>
        public static readonly HySString HUMAN_FERTILIZZER_FACTORY_NAME = new HySString("肥料工場");
        /// <summary>Model name: バイオ燃料工場</summary>
        public static readonly HySString HUMAN_BIOFUEL_FACTORY_NAME = new HySString("バイオ燃料工場");
        /// <summary>Model name: 経済活動</summary>
        public static readonly HySString HUMAN_EC_ACTION_NAME = new HySString("経済活動");
        /// <summary>Model name: 海洋経済活動</summary>
        public static readonly HySString HUMAN_SEA_EC_ACTION_NAME = new HySString("海洋経済活動");
        /// <summary>Model name: CO2研究</summary>
        public static readonly HySString CO2_RESEARCH_EMISSION_NAME = new HySString("CO2研究");
        /// <summary>Model name: 海洋開発</summary>
        public static readonly HySString HUMAN_OCEAN_DEVELOP_NAME = new HySString("海洋開発");
        /// <summary>Model name: 日本</summary>
        public static readonly HySString JAPAN_NAME = new HySString("日本");
        /// <summary>Model name: 海外</summary>
        public static readonly HySString FOREIGN_COUNTRYS_NAME = new HySString("海外");
        #endregion

        #region Flow (transfer pattern) IDs
        /// <summary>Flow: 捕食／被捕食 (two-way)</summary>
        public static readonly HySID PREDATION = new HySID("Mz.Flow.PREDATION");
        /// <summary>Flow: 呼吸 (two-way)</summary>
        public static readonly HySID BREATHING = new HySID("Mz.Flow.BREATHING");
        /// <summary>Flow: 光合成 (two-way)</summary>
        public static readonly HySID PHOTOSYNTHESIS = new HySID("Mz.Flow.PHOTOSYNTHESIS");
        /// <summary>Flow: CO2吸収 (two-way)</summary>
        public static readonly HySID CO2_ABSORPTION = new HySID("Mz.Flow.CO2_ABSORPTION");
        /// <summary>Flow: ガス溶解 (two-way)</summary>
        public static readonly HySID GASS_DISSOLVE = new HySID("Mz.Flow.GASS_DISSOLVE");
        /// <summary>Flow: 人による施肥</summary>
        public static readonly HySID HUMAN_FERTILIZER = new HySID("Mz.Flow.HUMAN_FERTILIZER");
        /// <summary>Flow: 経済活動の施肥</summary>
        public static readonly HySID EC_HUMAN_FERTILIZER = new HySID("Mz.Flow.EC_HUMAN_FERTILIZER");
        /// <summary>Flow: バクテリア由来の栄養塩 (two-way)</summary>
        public static readonly HySID BCT_FERTILIZER = new HySID("Mz.Flow.BCT_FERTILIZER");
        /// <summary>Flow: 排出・死亡</summary>
        public static readonly HySID EXCRETION_DEATH = new HySID("Mz.Flow.EXCRETION_DEATH");
        /// <summary>Flow: 分解 (two-way)</summary>
        public static readonly HySID DECOMPOSE = new HySID("Mz.Flow.DECOMPOSE");
        /// <summary>Flow: 感染 (two-way)</summary>
        public static readonly HySID INFECTION = new HySID("Mz.Flow.INFECTION");
        /// <summary>Flow: 粒状 有機／無機物</summary>
        public static readonly HySID PARTICULATES = new HySID("Mz.Flow.PARTICULATES");
        /// <summary>Flow: CO2排出 (two-way)</summary>
        public static readonly HySID CO2_EMISSION = new HySID("Mz.Flow.CO2_EMISSION");
        /// <summary>Flow: 研究支援 CO2吸収</summary>
        public static readonly HySID RESEARCH_CO2_ABSORPTION = new HySID("Mz.Flow.RESEARCH_CO2_ABSORPTION");
        /// <summary>Flow: 資金 (two-way)</summary>
        public static readonly HySID CHASH = new HySID("Mz.Flow.CHASH");
        /// <summary>Flow: 取引 (two-way)</summary>
        public static readonly HySID DEALING = new HySID("Mz.Flow.DEALING");
        /// <summary>Flow: 製品 (two-way)</summary>
        public static readonly HySID PRODUCT = new HySID("Mz.Flow.PRODUCT");
        /// <summary>Flow: 製品：魚</summary>
        public static readonly HySID PRODUCT_FISH = new HySID("Mz.Flow.PRODUCT_FISH");
        /// <summary>Flow: 製品：食料</summary>
        public static readonly HySID PRODUCT_FOOD = new HySID("Mz.Flow.PRODUCT_FOOD");
        /// <summary>Flow: 製品：バイオ燃料</summary>
        public static readonly HySID PRODUCT_BIO_FUEL = new HySID("Mz.Flow.PRODUCT_BIO_FUEL");
        /// <summary>Flow: CO2排出権</summary>
        public static readonly HySID CO2_EMISSION_CREDIT = new HySID("Mz.Flow.CO2_EMISSION_CREDIT");
        /// <summary>Flow: 投資</summary>
        public static readonly HySID SCINVESTMENT = new HySID("Mz.Flow.SCINVESTMENT");
        /// <summary>Flow: 雇用</summary>
        public static readonly HySID SC_EMPLOYMENT = new HySID("Mz.Flow.SC_EMPLOYMENT");
        /// <summary>Flow: 税</summary>
        public static readonly HySID SC_TAX = new HySID("Mz.Flow.SC_TAX");
        /// <summary>Flow: 汎用データ (two-way)</summary>
        public static readonly HySID COMMON_DATA = new HySID("Mz.Flow.COMMON_DATA");
        /// <summary>Flow: デバッグ出力</summary>
        public static readonly HySID DEBUG_OUT = new HySID("Mz.Flow.DEBUG_OUT");
        /// <summary>Down sub-pattern of COMMON_DATA (the ID McExpansionModelFactory.CreateMutualTranInfo gives it)</summary>
        public static readonly HySID F_COMMON_DATA = new HySID("F)_" + COMMON_DATA.ToString());
        /// <summary>Up sub-pattern of COMMON_DATA</summary>
        public static readonly HySID B_COMMON_DATA = new HySID("B)_" + COMMON_DATA.ToString());
        #endregion
    }
}
