/*
 * Builds the calculation models and calculation info objects of the ocean sample library, choosing
 * the concrete type from a model kind identifier. The constructor builds the ocean column model
 * and the atmosphere model right away. Each one gets its calculation info and its property set
 * from the base factory helpers, and is then published through static fields of
 * MzOceanModelElement, so code that reads those fields needs this constructor to have run first.
 * CreateCalModel and CreateCalInfo are parallel if/else chains over the same kinds, and both
 * return null for OCEAN_OVERALL_KIND and for any kind they do not list.
 */
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// OceanBaseモデル参照Sampleモデル用個別Factory
    /// </summary>
    public partial class MzOceanSmplFactory : McBasicModelFactoryBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MzOceanSmplFactory()
        {
            // One check-data object is passed by ref to both SetProperty calls below, so the
            // atmosphere call sees whatever the column call left in it.
            McStructErrorInfo work_check_data = new McStructCheckData();
            MzOceanAreaColumnModel ocean_column_model = new MzOceanAreaColumnModel();
            // Calls this class's own CreateCalInfo, which returns an MzOceanAreaColumnModelCalInfo
            // for the column kind.
            McCalInfo work_cal_info = CreateCalInfo(MzOceanBaseDefine.OCEAN_COLUMN_KIND);
            ocean_column_model.SetCalInfo(work_cal_info);
            // The property is keyed by the sample library ID, the same value CreateFactoryID
            // returns, together with the model kind.
            McCellModelPropertyIF work_cell_model_property = CreateModelProperty(MzOceanSmplDefine.OCEANBASE_SAMPLE_MODEL_LIB, MzOceanBaseDefine.OCEAN_COLUMN_KIND);
            ocean_column_model.SetProperty(work_cell_model_property, ref work_check_data);
            // Uses the same library and kind pair as the property above, so the model and its
            // initial info stay matched.
            CreateModelInitialInfo(MzOceanSmplDefine.OCEANBASE_SAMPLE_MODEL_LIB, MzOceanBaseDefine.OCEAN_COLUMN_KIND);
            // Publishes the column model through a static field; a later CreateCalModel call for
            // the column kind replaces this instance.
            MzOceanModelElement.OceanColumModel = ocean_column_model;
            MzOceanAtmosphere ocean_atmosphere_model = new MzOceanAtmosphere();
            // Built directly because CreateCalInfo has no branch naming ATMOSPHERE_KIND. The
            // declared type of work_cal_info is McCalInfo, so it can be reused here.
            work_cal_info = new MzOceanAtmosphereCalInfo();
            ocean_atmosphere_model.SetCalInfo(work_cal_info);
            // Same steps as for the column model: property, then initial info, then the static
            // publication, all with the atmosphere kind.
            work_cell_model_property = CreateModelProperty(MzOceanSmplDefine.OCEANBASE_SAMPLE_MODEL_LIB, MzOceanBaseDefine.ATMOSPHERE_KIND);
            ocean_atmosphere_model.SetProperty(work_cell_model_property, ref work_check_data);
            CreateModelInitialInfo(MzOceanSmplDefine.OCEANBASE_SAMPLE_MODEL_LIB, MzOceanBaseDefine.ATMOSPHERE_KIND);
            MzOceanModelElement.OceanAtmosphereModel = ocean_atmosphere_model;
        }

        /// <summary>
        /// Factory IDの作成
        /// 派生モデルIDを返却する。
        /// </summary>
        /// <returns>FactoryID（派生モデルライブラリ名）</returns>
        public override HySID CreateFactoryID()
        {
            // The library ID serves as the factory ID, and the constructor passes the same value
            // to CreateModelProperty and CreateModelInitialInfo.
            return MzOceanSmplDefine.OCEANBASE_SAMPLE_MODEL_LIB;
        }

        /// <summary>
        /// モデル格納情報の作成（モデル格納情報区分に合わせてモデルの作成）
        /// </summary>
        /// <param name="csModelKind">モデル格納情報区分</param>
        /// <returns>モデル格納情報</returns>
        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            // Stays null unless one of the branches below assigns it, so the caller gets null for
            // an unlisted kind.
            McCalModel work_cal_model = null;

            // Kinds are tested in order and the first match wins; each branch creates a new
            // instance on every call.
            if (csModelKind == MzOceanBaseDefine.NEKTONS_KIND)
            {
                work_cal_model = new MzOceanNektons();
            }
            else if (csModelKind == MzOceanBaseDefine.COPEPODS_KIND)
            {
                work_cal_model = new MzOceanCopepods();
            }
            else if (csModelKind == MzOceanBaseDefine.ZOOPLANKTONS_KIND)
            {
                // The type name is used as it is spelled in its declaration.
                work_cal_model = new MzOceanZpoplanktons();
            }
            else if (csModelKind == MzOceanBaseDefine.PHYTOPLANKTONS_KIND)
            {
                work_cal_model = new MzOceanPhytoplanktons();
            }
            else if (csModelKind == MzOceanBaseDefine.BACTERIA_KIND)
            {
                work_cal_model = new MzOceanBacterias();
            }
            else if (csModelKind == MzOceanBaseDefine.VIRUS_KIND)
            {
                work_cal_model = new MzOceanVirus();
            }
            else if (csModelKind == MzOceanBaseDefine.FERTILIZER_KIND)
            {
                // FERTILIZER_KIND maps to the nutrient model, and CreateCalInfo pairs it with the
                // matching nutrient calculation info.
                work_cal_model = new MzOceanNutrient();
            }
            else if (csModelKind == MzOceanBaseDefine.DETRITUS_KIND)
            {
                work_cal_model = new MzOceanDetritus();
            }
            else if (csModelKind == MzOceanBaseDefine.MINERAL_KIND)
            {
                work_cal_model = new MzOceanMineral();
            }
            else if (csModelKind == MzOceanBaseDefine.DISSOLVE_GAS_KIND)
            {
                work_cal_model = new MzOceanDissolveGass();
            }
            else if (csModelKind == MzOceanBaseDefine.POM_KIND)
            {
                work_cal_model = new MzOceanPOM();
            }
            else if (csModelKind == MzOceanBaseDefine.DOM_KIND)
            {
                work_cal_model = new MzOceanDOM();
            }
            else if (csModelKind == MzOceanBaseDefine.InO_PARTICULATES_KIND)
            {
                work_cal_model = new MzOceanInorganicParticulates();
            }
            else if (csModelKind == MzOceanBaseDefine.OCEAN_OVERALL_KIND)
            {
            }
            else if (csModelKind == MzOceanBaseDefine.OCEAN_COLUMN_KIND)
            {
                // A new column model is created on every call, and unlike the constructor this
                // method does not call SetCalInfo or SetProperty on it.
                MzOceanAreaColumnModel work_cell_column_model = new MzOceanAreaColumnModel();
                // Overwrites the static column model that the constructor set, so anything reading
                // MzOceanModelElement.OceanColumModel afterwards sees this newest instance.
                MzOceanModelElement.OceanColumModel = work_cell_column_model;
                work_cal_model = work_cell_column_model;
            }
            else if (csModelKind == MzOceanBaseDefine.SEA_SURFACE_KIND)
            {
                // From here down the branches cover surface, human-activity, economic, country and
                // output kinds, and each one maps to exactly one model class.
                work_cal_model = new MzOceanSeaSurfaceModel();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FERTILIZER_KIND)
            {
                work_cal_model = new MzOceanHmnFertilization();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FISHING_KIND)
            {
                work_cal_model = new MzOceanHmnFishing();
            }
            else if (csModelKind == MzOceanBaseDefine.BRANCH_CONFLUENT_KIND)
            {
                // The branch/confluence kind uses a model class that is not ocean-specific, but it
                // is created here like any other kind.
                work_cal_model = new MzCmnBranchConfluentModel();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_JPN_SOCIETY_KIND)
            {
                work_cal_model = new MzEcJapanSociety();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FERTILIZZER_FACTORY_KIND)
            {
                work_cal_model = new MzHmnFertilizerFactory();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_BIOFUEL_FACTORY_KIND)
            {
                work_cal_model = new MzHmnBiofuelFactory();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_EC_ACTION_KIND
                || csModelKind == MzOceanBaseDefine.HUMAN_SEA_EC_ACTION_KIND)
            {
                // The two economic action kinds share one model class; CreateCalInfo pairs both
                // with the same calculation info type too.
                work_cal_model = new MzOcnECHmnAction();
            }
            else if (csModelKind == MzOceanBaseDefine.CO2_RESEARCH_EMISSION_KIND)
            {
                work_cal_model = new MzOcnResearchCO2();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_OCEAN_DEVELOP_KIND)
            {
                work_cal_model = new MzHmnOceanDvlpCo();
            }
            else if (csModelKind == MzOceanBaseDefine.JAPAN_KIND)
            {
                // The Japan and foreign-country kinds each get their own model class, matched by
                // their own CalInfo types further down.
                work_cal_model = new Mz_Japan();
            }
            else if (csModelKind == MzOceanBaseDefine.FOREIGN_COUNTRYS_KIND)
            {
                work_cal_model = new Mz_ForeignCountry();
            }
            else if (csModelKind == MzOceanBaseDefine.DEBUG_CSV_OUT_KIND)
            {
                // The debug CSV kind is created like any other model, so it is produced only when
                // a caller asks for that kind.
                work_cal_model = new MzOceanOutCSV();
            }

            // Returns null for OCEAN_OVERALL_KIND, whose branch is empty, and for every kind that
            // none of the branches tests.
            return work_cal_model;
        }

        /// <summary>
        /// 計算情報格納情報の作成（モデル格納情報区分に合わせて計算情報の作成）
        /// </summary>
        /// <param name="csModelKind">モデル格納情報区分</param>
        /// <returns>計算情報格納情報</returns>
        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            // Follows the same kind order as CreateCalModel; a kind added to one chain needs a
            // matching branch in the other, or that model gets a null calculation info.
            McCalInfo work_cal_info = null;

            // Each branch pairs a model with the CalInfo type of the same name stem, for example
            // MzOceanNektons with MzOceanNektonsCalInfo.
            if (csModelKind == MzOceanBaseDefine.NEKTONS_KIND)
            {
                work_cal_info = new MzOceanNektonsCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.COPEPODS_KIND)
            {
                work_cal_info = new MzOceanCopepodsCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.ZOOPLANKTONS_KIND)
            {
                work_cal_info = new MzOceanZpoplanktonsCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.PHYTOPLANKTONS_KIND)
            {
                work_cal_info = new MzOceanPhytoplanktonsCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.BACTERIA_KIND)
            {
                work_cal_info = new MzOceanBacteriasCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.VIRUS_KIND)
            {
                work_cal_info = new MzOceanVirusCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.FERTILIZER_KIND)
            {
                // The fertilizer kind maps to nutrient calculation info, in step with the model
                // chosen in CreateCalModel.
                work_cal_info = new MzOceanNutrientCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.DETRITUS_KIND)
            {
                work_cal_info = new MzOceanDetritusCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.MINERAL_KIND)
            {
                work_cal_info = new MzOceanMineralCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.DISSOLVE_GAS_KIND)
            {
                work_cal_info = new MzOceanDissolveGassCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.POM_KIND)
            {
                work_cal_info = new MzOceanPOMCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.DOM_KIND)
            {
                work_cal_info = new MzOceanDOMCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.InO_PARTICULATES_KIND)
            {
                work_cal_info = new MzOceanInorganicParticulatesCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.OCEAN_OVERALL_KIND)
            {
            }
            else if (csModelKind == MzOceanBaseDefine.OCEAN_COLUMN_KIND)
            {
                // This is the calculation info type that the constructor attaches to the column
                // model it builds.
                work_cal_info = new MzOceanAreaColumnModelCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.SEA_SURFACE_KIND)
            {
                work_cal_info = new MzOceanSeaSurfaceModelCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FERTILIZER_KIND)
            {
                work_cal_info = new MzOceanHmnFertilizationCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FISHING_KIND)
            {
                work_cal_info = new MzOceanHmnFishingCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.BRANCH_CONFLUENT_KIND)
            {
                work_cal_info = new MzCmnBranchConfluentCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_JPN_SOCIETY_KIND)
            {
                work_cal_info = new MzEcJapanSocietyCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FERTILIZZER_FACTORY_KIND)
            {
                work_cal_info = new MzHmnFertilizerFactoryCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_BIOFUEL_FACTORY_KIND)
            {
                work_cal_info = new MzHmnBiofuelFactoryCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_EC_ACTION_KIND
                || csModelKind == MzOceanBaseDefine.HUMAN_SEA_EC_ACTION_KIND)
            {
                // Both economic action kinds share one calculation info type, in step with their
                // shared model class.
                work_cal_info = new MzOcnECHmnActionCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.CO2_RESEARCH_EMISSION_KIND)
            {
                work_cal_info = new MzOcnResearchCO2CalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_OCEAN_DEVELOP_KIND)
            {
                work_cal_info = new MzHmnOceanDvlpCoCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.JAPAN_KIND)
            {
                // The country kinds get separate calculation info types, in step with their
                // separate model classes.
                work_cal_info = new Mz_JapanCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.FOREIGN_COUNTRYS_KIND)
            {
                work_cal_info = new Mz_ForeignCountryCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.DEBUG_CSV_OUT_KIND)
            {
                // The debug CSV output model gets its own calculation info type as well.
                work_cal_info = new MzOceanOutCSVCalInfo();
            }

            // Returns null for OCEAN_OVERALL_KIND and for any kind not listed, ATMOSPHERE_KIND
            // among them, which is why the constructor builds the atmosphere info itself.
            return work_cal_info;
        }
    }
}
