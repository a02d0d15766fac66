/*
 * Supplies the test versions of the ocean sample models. For a given model kind it builds the
 * calculation object, its calculation info, a property set (parameters, layers and transfer
 * patterns) and a set of initial per-layer amounts, and it also lists model descriptions for
 * display. Fertilizer, dissolved gas, zooplankton and detritus are handled by parallel if/else
 * chains keyed on the same kind constants, plus a template kind that gets objects but no
 * parameters. CreateModelProperty and CreateModelInitialInfo both first check the library ID and
 * then share the helpers SetLayer and SetInitMass. The transfer patterns tie the kinds together;
 * for example, zooplankton sends EXCRETION_DEATH and detritus receives it.
 */
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.CoreImpl.Data;
using static MiteTro.BELVOLOR.Interface.McDefine;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;

using static MiteTro.HYSSOP.CoreImpl.HSData.HySDefine;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{
    /// <summary>
    /// Besides the shared TEST text and the inherited model-info list rebuilt in
    /// GetCalModelInfoList, the class holds no state. Each CreateCalModel, CreateCalInfo,
    /// CreateModelProperty and CreateModelInitialInfo call constructs new objects, so results from
    /// separate calls never share instances.
    /// </summary>
    public class MzTestOceanSmplFactory : McBasicModelFactoryBase
    {
        #region 定数
        /// <summary>
        /// Static text combined with each kind's name constant in GetCalModelInfoList to form the
        /// displayed model names; a single instance is shared by every factory object.
        /// </summary>
        private static HySString TEST = new HySString("(ﾃｽﾄ用)");
        #endregion

        #region 生成

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MzTestOceanSmplFactory()
            : base()
        {

        }
        #endregion

        #region モデルID作成
        /// <summary>
        /// モデルファクトリID生成
        /// </summary>
        public override HySID CreateFactoryID()
        {
            // Returns a fixed ID, so every instance of this factory reports the same identity;
            // GetCalModelInfoList casts GetFactoryID() to HySID and stamps it on each model entry
            // it builds.
            return MzTestOceanDefine.OCEANBASE_TEST_MODEL_LIB;
        }
        #endregion

        #region モデル作成
        /// <summary>
        /// セルモデル生成
        /// </summary>
        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            // Stays null when the kind matches none of the five branches, so callers receive null
            // for kinds this factory does not make and must check for it.
            McCalModel csCalModel = null;


            //***XXX****************************************************************************************************

            if (csModelKind == MzTestOceanDefine.T_XXX_MODEL_KIND)
            {
                // The branches here must match those in CreateCalInfo one to one, because each
                // model class has a companion CalInfo class created there; for example,
                // FERTILIZER_KIND pairs MzTestNutrient with MzTestNutrientCalInfo.
                csCalModel = new MzOceanXXXMdl();
            }
            //***施肥*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.FERTILIZER_KIND)
            {
                csCalModel = new MzTestNutrient();
            }
            //***ガス溶解*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.DISSOLVE_GAS_KIND)
            {
                csCalModel = new MzTestDissolveGass();
            }

            //***動物性プランクトン*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.ZOOPLANKTONS_KIND)
            {
                csCalModel = new MzTestZpoplanktons();
            }
            //***デトリタス*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.DETRITUS_KIND)
            {
                csCalModel = new MzTestDetritus();
            }
            
            return csCalModel;
        }

        /// <summary>
        /// モデル生成
        /// </summary>
        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            // Same null fallback as CreateCalModel: an unrecognised kind yields null instead of an
            // exception.
            McCalInfo csCalModel = null;

            //***XXX****************************************************************************************************
            if (csModelKind == MzTestOceanDefine.T_XXX_MODEL_KIND)
            {
                csCalModel = new MzOceanXXXMdlCalInfo();
            }
            //***施肥*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.FERTILIZER_KIND)
            {
                csCalModel = new MzTestNutrientCalInfo();
            }
            //***ガス溶解*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.DISSOLVE_GAS_KIND)
            {
                csCalModel = new MzTestDissolveGassCalInfo();
            }

            //***動物性プランクトン*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.ZOOPLANKTONS_KIND)
            {
                csCalModel = new MzTestZpoplanktonsCalInfo();
            }
            //***デトリタス*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.DETRITUS_KIND)
            {
                csCalModel = new MzTestDetritusCalInfo();
            }
            return csCalModel;
        }


        #endregion

        #region モデル固有情報作成
        /// <summary>
        /// モデル固有情報生成（属性情報は、作成済み情報を引数にして作成する）
        /// </summary>
        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // When the library ID is rejected, nothing is built and null is returned. An unknown
            // kind under an accepted library ID behaves differently: it still gets an object that
            // holds just the step time.
            if (!EqualFactory(csLibraryID)) return null;

            McCellModelPropertyInfo csPrptyDt = new McCellModelPropertyInfo(csLibraryID, csModelKind);
            // Every property set gets this step time before the kind is examined, including the
            // template kind and unrecognised kinds; the branches below only add to it.
            csPrptyDt.SetStepTime(14400.0);

            //***XXX****************************************************************************************************
            if (csModelKind == MzTestOceanDefine.T_XXX_MODEL_KIND)
            {
            }
            //***施肥*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.FERTILIZER_KIND)
            {
                // Each parameter is declared with AddInfoType (key, label, value kind) and then
                // given its default by SetInfo under the same key. The key text is what ties the
                // two calls together, so both must use identical spelling.
                csPrptyDt.AddInfoType("m_Density_Si", "SiO2密度  [g/cm^3]", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_Density_Si", 2.65);

                csPrptyDt.AddInfoType("m_Dissolve_Si", "SiO2溶解度係数", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_Dissolve_Si", 0.03);


                csPrptyDt.AddInfoType("m_Density_Fe", "Fe2O密度  [g/cm^3]", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_Density_Fe", 5.24);

                csPrptyDt.AddInfoType("m_Dissolve_Fe", "Fe2O溶融係数", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_Dissolve_Fe", 0.03);

                //***
                this.SetLayer(ref csPrptyDt, 7, 6000.0);


                // Receive patterns name the flows this model takes in, and send patterns name the
                // flows it emits. The empty third argument is passed the same way for every flow
                // created through MzFlowObjBaseFactory.
                McTranInfoPattern csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind,"");
                csPrptyDt.AddReceivePattern(csFlow);

                csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.HUMAN_FERTILIZER, csModelKind, "");
                csPrptyDt.AddReceivePattern(csFlow);

                csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PHOTOSYNTHESIS, csModelKind, "");
                csPrptyDt.AddSendPattern(csFlow);

                //出力表示用
                csFlow = (McTranInfoPattern)(csPrptyDt.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT, McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力"));

                // The debug-output pattern reuses csFlow. Its cell characteristic is created with
                // 4 slots, and slots 0 to 3 are each given a name, data type and unit, so the
                // count and the highest index must change together when a column is added or
                // removed.
                HySDataCharacteristicInCell csCh =  csFlow.CreateCellDataCharacteristic(4);
                csCh.SetDataKind(0, "m_N", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csCh.SetDataKind(1, "m_P", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csCh.SetDataKind(2, "m_Si", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csCh.SetDataKind(3, "m_Fe", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csFlow.SetCellDataCharacteristic(csCh);
                // The interpolation type is set after the characteristic is attached. The debug
                // pattern is then registered as a send pattern, like the real flows.
                csFlow.SetInterpolateType(InterpolateType.LinearInterpolate);

                csPrptyDt.AddSendPattern(csFlow);

            }
            //***ガス溶解*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.DISSOLVE_GAS_KIND)
            {
                // Inflow parameters O2_L0 to O2_L5, with a matching CO2 set below using the same
                // defaults: 1.0 at L0, 0.0001 at L1 and L2, 0.0025 at L3, 0.005 at L4 and 0.00025
                // at L5.
                csPrptyDt.AddInfoType("O2_L0", "真光層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("O2_L0", 1.0);

                csPrptyDt.AddInfoType("O2_L1", "透光層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("O2_L1", 0.0001);

                csPrptyDt.AddInfoType("O2_L2", "中深層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("O2_L2", 0.0001);

                csPrptyDt.AddInfoType("O2_L3", "漸深層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("O2_L3", 0.0025);


                csPrptyDt.AddInfoType("O2_L4", "深海層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("O2_L4", 0.005);
      
                csPrptyDt.AddInfoType("O2_L5", "海底へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("O2_L5", 0.00025);


                csPrptyDt.AddInfoType("CO2_L0", "真光層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("CO2_L0", 1.0);

                csPrptyDt.AddInfoType("CO2_L1", "透光層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("CO2_L1", 0.0001);

                csPrptyDt.AddInfoType("CO2_L2", "中深層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("CO2_L2", 0.0001);

                csPrptyDt.AddInfoType("CO2_L3", "漸深層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("CO2_L3", 0.0025);

                
                csPrptyDt.AddInfoType("CO2_L4", "深海層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("CO2_L4", 0.005);
      
                csPrptyDt.AddInfoType("CO2_L5", "海底へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("CO2_L5", 0.00025);

                //***
                this.SetLayer(ref csPrptyDt, 7, 6000.0);


                // Dissolved gas receives GASS_DISSOLVE and sends CO2_ABSORPTION and BREATHING.
                // BREATHING is the flow the zooplankton branch declares as received, which links
                // the two kinds.
                McTranInfoPattern csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.GASS_DISSOLVE, csModelKind, "");
                csPrptyDt.AddReceivePattern(csFlow);

                csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_ABSORPTION, csModelKind, "");
                csPrptyDt.AddSendPattern(csFlow);

                csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind, "");
                csPrptyDt.AddSendPattern(csFlow);

                //出力表示用
                csFlow = (McTranInfoPattern)(csPrptyDt.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT, McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力"));

                // All four debug columns here use g/Day, while the other kinds report
                // concentrations per cubic metre.
                HySDataCharacteristicInCell csCh = csFlow.CreateCellDataCharacteristic(4);
                csCh.SetDataKind(0, "海中溶融O2量", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/Day");
                csCh.SetDataKind(1, "海中溶融CO2量", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/Day");
                csCh.SetDataKind(2, "O2平均放出量", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/Day");
                csCh.SetDataKind(3, "CO2平均放出量", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/Day");
                csFlow.SetCellDataCharacteristic(csCh);
                csFlow.SetInterpolateType(InterpolateType.LinearInterpolate);

                csPrptyDt.AddSendPattern(csFlow);

            }

            //*デトリタス*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.DETRITUS_KIND)
            {
                // m_CapturedRatio uses the same key as the zooplankton branch but a different
                // default: 0.4 here and 0.05 there.
                csPrptyDt.AddInfoType("m_CapturedRatio", "被捕獲：確率", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_CapturedRatio", 0.4);


                // Three aggregation rates by particle size class, decreasing as the size bound
                // grows: 0.05 below 10 μm, 0.025 below 100 μm and 0.01 below 1 mm.
                csPrptyDt.AddInfoType("m_AggregationRatio10", "凝集率(<10μm)", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_AggregationRatio10", 0.05);

                csPrptyDt.AddInfoType("m_AggregationRatio100", "凝集率(<100μm)", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_AggregationRatio100", 0.025);

                csPrptyDt.AddInfoType("m_AggregationRatio1000", "凝集率(<1mm)", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_AggregationRatio1000", 0.01);


                //***
                this.SetLayer(ref csPrptyDt, 7, 6000.0);


                // Detritus receives EXCRETION_DEATH, which zooplankton sends, and sends PREDATION,
                // which zooplankton receives.
                McTranInfoPattern csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind, "");
                csPrptyDt.AddReceivePattern(csFlow);

                csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind, "");
                csPrptyDt.AddSendPattern(csFlow);

                //出力表示用
                csFlow = (McTranInfoPattern)(csPrptyDt.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT, McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力"));

                HySDataCharacteristicInCell csCh = csFlow.CreateCellDataCharacteristic(4);
                csCh.SetDataKind(0, "m_TotalSelfMass", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csCh.SetDataKind(1, "CO2", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csCh.SetDataKind(2, "O2", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csCh.SetDataKind(3, "m_C", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csFlow.SetCellDataCharacteristic(csCh);
                csFlow.SetInterpolateType(InterpolateType.LinearInterpolate);

                csPrptyDt.AddSendPattern(csFlow);
            }
            //***動物性プランクトン*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.ZOOPLANKTONS_KIND)
            {
                csPrptyDt.AddInfoType("m_CapturedRatio", "捕まり易さ：確率", ValKind.FLOAT_TYPE);
                csPrptyDt.SetInfo("m_CapturedRatio", 0.05);

                //***
                this.SetLayer(ref csPrptyDt, 7, 6000.0);


                // Zooplankton is the only kind here with PREDATION on both sides. It is created
                // twice, once as a receive pattern and once as a send pattern, each from its own
                // CreateFlow call so that the two registrations are separate objects.
                McTranInfoPattern csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind, "");
                csPrptyDt.AddReceivePattern(csFlow);


                csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind, "");
                csPrptyDt.AddReceivePattern(csFlow);


                csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind, "");
                csPrptyDt.AddSendPattern(csFlow);


                csFlow = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind, "");
                csPrptyDt.AddSendPattern(csFlow);

                //出力表示用
                csFlow = (McTranInfoPattern)(csPrptyDt.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT, McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力"));

                // Only three debug slots here (0 to 2), so the count is 3 rather than the 4 used
                // by the other kinds.
                HySDataCharacteristicInCell csCh = csFlow.CreateCellDataCharacteristic(3);
                csCh.SetDataKind(0, "m_TotalSelfMass", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "t/m3");
                csCh.SetDataKind(1, "O2", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
                csCh.SetDataKind(2, "CO2", HySDataCharacteristicInCell.DATA_KIND.HY_DOUBLE, "g/m3");
 
                csFlow.SetCellDataCharacteristic(csCh);
                csFlow.SetInterpolateType(InterpolateType.LinearInterpolate);

                csPrptyDt.AddSendPattern(csFlow);
 
            }


            // A kind not handled above still gets this object back, carrying only its step time
            // and no layers or patterns.
            return csPrptyDt;
        }


        /// <summary>
        /// Writes the layer count and depth parameters into the given property set. Changes reach
        /// the caller through the object's own members; the ref reference itself is never
        /// reassigned. Because the method is virtual, a subclass can change the layering for every
        /// kind at once.
        /// </summary>
        protected virtual void SetLayer(ref McCellModelPropertyInfo csPrptyDt, int iLayerNum, double dDepth)
        {
            csPrptyDt.AddInfoType("m_lLayerNumber", "モデル内鉛直方向分割数", ValKind.INTEGER_TYPE);
            // The int count is stored as a long under the INTEGER_TYPE key declared just above.
            csPrptyDt.SetInfo("m_lLayerNumber", (long)iLayerNum);

            csPrptyDt.AddInfoType("m_dDepth", "海洋深度 [m]", ValKind.FLOAT_TYPE);
            csPrptyDt.SetInfo("m_dDepth", dDepth);
        }
        #endregion

        #region 対応初期値作成
        /// <summary>
        ///  対応初期値生成
        /// </summary>
        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // Same library-ID check as CreateModelProperty: a rejected ID returns null before
            // anything is built.
            if (!EqualFactory(csLibraryID)) return null;

            // This first object is what unknown kinds receive, an initial-info set with no
            // entries. Each recognised branch below replaces it with a new one before filling it.
            McInitialInfo csIniDt= new McInitialInfo(csLibraryID, csModelKind);

            //***XXX****************************************************************************************************
            if (csModelKind == MzTestOceanDefine.T_XXX_MODEL_KIND)
            {
                csIniDt = new McInitialInfo(csLibraryID, csModelKind);
            }

            //***施肥*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.FERTILIZER_KIND)
            {
                csIniDt = new McInitialInfo(csLibraryID, csModelKind);

                // Values are written as a number times 1.0e-6; for example, 48.2 * 1.0e-6 =
                // 4.82e-5 for N. Only the two top layers, L0 and L1, are given fertilizer entries.
                csIniDt.AddInfoType("N_TotalMass_L0", "海面表層：N_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("N_TotalMass_L0", 48.2*1.0e-6);

                csIniDt.AddInfoType("N_TotalMass_L1", "真光層：N_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("N_TotalMass_L1", 48.2 * 1.0e-6);

                csIniDt.AddInfoType("P_TotalMass_L0", "海面表層：P_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("P_TotalMass_L0", 3.48 * 1.0e-6);

                csIniDt.AddInfoType("P_TotalMass_L1", "真光層：P_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("P_TotalMass_L1", 3.48 * 1.0e-6);

                csIniDt.AddInfoType("Si_TotalMass_L0", "海面表層：Si_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("Si_TotalMass_L0", 8.2000 * 1.0e-6);
                
                csIniDt.AddInfoType("Si_TotalMass_L1", "真光層：Si_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("Si_TotalMass_L1", 2.2000 * 1.0e-6);

                csIniDt.AddInfoType("Fe_TotalMass_L0", "海面表層：Fe_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("Fe_TotalMass_L0", 8.2000 * 1.0e-6);

                csIniDt.AddInfoType("Fe_TotalMass_L1", "真光層：Fe_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("Fe_TotalMass_L1", 2.2000 * 1.0e-6);


            }
            //***ガス溶解*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.DISSOLVE_GAS_KIND)
            {
                csIniDt = new McInitialInfo(csLibraryID, csModelKind);

                // One O2 entry and one CO2 entry for each of the seven layers L0 to L6, matching
                // the seven layers set by SetLayer for this kind.
                csIniDt.AddInfoType("O2_TotalMass_L0", "海面表層：O2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("O2_TotalMass_L0",8.11);

                csIniDt.AddInfoType("O2_TotalMass_L1", "真光層：O2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("O2_TotalMass_L1", 2.0);

                csIniDt.AddInfoType("O2_TotalMass_L2", "透光層：O2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("O2_TotalMass_L2", 5.0);

                csIniDt.AddInfoType("O2_TotalMass_L3", "中深層：O2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("O2_TotalMass_L3", 5.0);

                csIniDt.AddInfoType("O2_TotalMass_L4", "漸深層：O2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("O2_TotalMass_L4", 6.0);

                csIniDt.AddInfoType("O2_TotalMass_L5", "深海層：O2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("O2_TotalMass_L5", 6.0);

                csIniDt.AddInfoType("O2_TotalMass_L6", "海底：O2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("O2_TotalMass_L6", 6.0);



                csIniDt.AddInfoType("CO2_TotalMass_L0", "海面表層：CO2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("CO2_TotalMass_L0", 1.452);

                csIniDt.AddInfoType("CO2_TotalMass_L1", "真光層：CO2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("CO2_TotalMass_L1", 2.0);

                csIniDt.AddInfoType("CO2_TotalMass_L2", "透光層：CO2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("CO2_TotalMass_L2", 3.0);

                csIniDt.AddInfoType("CO2_TotalMass_L3", "中深層：CO2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("CO2_TotalMass_L3", 3.0);

                csIniDt.AddInfoType("CO2_TotalMass_L4", "漸深層：CO2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("CO2_TotalMass_L4", 4.0);

                csIniDt.AddInfoType("CO2_TotalMass_L5", "深海層：CO2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("CO2_TotalMass_L5", 4.0);

                csIniDt.AddInfoType("CO2_TotalMass_L6", "海底：CO2_初期存在量[g/m3]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("CO2_TotalMass_L6", 4.0);
                

            }

            //***動物性プランクトン*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.ZOOPLANKTONS_KIND)
            {
                csIniDt = new McInitialInfo(csLibraryID, csModelKind);
                // Zooplankton starts with 1.0 in each of the seven layers.
                this.SetInitMass(ref csIniDt, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0, 1.0);
            }


            //***デトリタス*******************************************************************************************
            else if (csModelKind == MzOceanBaseDefine.DETRITUS_KIND)
            {
                csIniDt = new McInitialInfo(csLibraryID, csModelKind);
                // Detritus starts at 0.01 in L0, 1.0e-9 in L1 and L2, and zero in L3 to L6. It
                // then gets size and density entries of its own.
                this.SetInitMass(ref csIniDt, 0.01, 1.0e-9, 1.0e-9, 0.0, 0.0, 0.0, 0.0);

                csIniDt.AddInfoType("m_dDtrtsSize", "デトリタスサイズ[mm]", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("m_dDtrtsSize", 0.030);

                csIniDt.AddInfoType("m_dDcty", "密度", ValKind.FLOAT_TYPE);
                csIniDt.SetInfo("m_dDcty", 1.2);

            }
            return csIniDt;
        }

        /// <summary>
        /// Writes seven entries, TotalMass_L0 to TotalMass_L6, one per argument in order, so d0
        /// goes to the surface entry and d6 to the bottom entry. The seven parameters match the
        /// seven layers from SetLayer.
        /// </summary>
        protected virtual void SetInitMass(ref McInitialInfo csIniDt, double d0, double d1, double d2, double d3, double d4, double d5, double d6)
        {
            csIniDt.AddInfoType("TotalMass_L0","海面表層：初期存在量",ValKind.FLOAT_TYPE);
            csIniDt.SetInfo("TotalMass_L0", d0);

            csIniDt.AddInfoType("TotalMass_L1", "真光層：初期存在量",ValKind.FLOAT_TYPE);
            csIniDt.SetInfo("TotalMass_L1", d1);

            csIniDt.AddInfoType("TotalMass_L2", "透光層：初期存在量", ValKind.FLOAT_TYPE);
            csIniDt.SetInfo("TotalMass_L2", d2);

            csIniDt.AddInfoType("TotalMass_L3", "中深層：初期存在量", ValKind.FLOAT_TYPE);
            csIniDt.SetInfo("TotalMass_L3", d3);

            csIniDt.AddInfoType("TotalMass_L4", "漸深層：初期存在量", ValKind.FLOAT_TYPE);
            csIniDt.SetInfo("TotalMass_L4", d4);

            csIniDt.AddInfoType("TotalMass_L5", "深海層：初期存在量", ValKind.FLOAT_TYPE);
            csIniDt.SetInfo("TotalMass_L5", d5);

            csIniDt.AddInfoType("TotalMass_L6", "海底：初期存在量", ValKind.FLOAT_TYPE);
            csIniDt.SetInfo("TotalMass_L6", d6);

        }
        #endregion

        #region モデル情報
        /// <summary>
        /// ファクトリ管理下のモデル情報リスト取得
        /// </summary>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            // The list inherited from the base class is made anew and the entries are added in the
            // order fertilizer, dissolved gas, zooplankton, detritus.
            m_csCalModelInforList = new HySDataLinkedList();
            // csModelInfo is reused for each entry. An entry appears in the returned list only if
            // it is passed to AddLast.
            McModelInfo csModelInfo = null;

            //***XXX****************************************************************************************************
            csModelInfo = new McModelInfo((HySID)GetFactoryID(), McModelLibraryDefine.DIVISION_CALCULATION_MODEL, new HySObjectKind("CAL_OCEAN_MODELS"),  MzTestOceanDefine.T_XXX_MODEL_KIND, MzTestOceanDefine.T_XXX_MODEL_NAME);
            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf("型紙：簡単な解説");
            csModelInfo.SetCreatorInf("制作者名");
            csModelInfo.SetIconName("Ocean\\Nekton02");
            csModelInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");
                    

            //***施肥*******************************************************************************************
            csModelInfo = new McModelInfo((HySID)GetFactoryID(), McModelLibraryDefine.DIVISION_CALCULATION_MODEL, new HySObjectKind("CAL_OCEAN_MODELS"), MzOceanBaseDefine.FERTILIZER_KIND, TEST+MzOceanBaseDefine.FERTILIZER_NAME);
            csModelInfo.SetVersionInf("Ver1.0 ");
            csModelInfo.SetSummaryInf("栄養素（Nutrient) ");
            csModelInfo.SetCreatorInf("K.T.");
            csModelInfo.SetIconName("Ocean\\Nutrient");
            csModelInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");

            m_csCalModelInforList.AddLast(csModelInfo);


            //***ガス溶解*******************************************************************************************
            csModelInfo = new McModelInfo((HySID)GetFactoryID(), McModelLibraryDefine.DIVISION_CALCULATION_MODEL, new HySObjectKind("CAL_OCEAN_MODELS"), MzOceanBaseDefine.DISSOLVE_GAS_KIND, TEST + MzOceanBaseDefine.DISSOLVE_GAS_NAME);
            csModelInfo.SetVersionInf("Ver1.0 ");
            csModelInfo.SetSummaryInf("溶融ガス(主にO2,CO2)");
            csModelInfo.SetCreatorInf("K.T.");
            csModelInfo.SetIconName("Ocean\\dissolveGas");
            csModelInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");

            m_csCalModelInforList.AddLast(csModelInfo);



            //***動物性プランクトン*******************************************************************************************
            csModelInfo = new McModelInfo((HySID)GetFactoryID(), McModelLibraryDefine.DIVISION_CALCULATION_MODEL, new HySObjectKind("CAL_OCEAN_MODELS"), MzOceanBaseDefine.ZOOPLANKTONS_KIND, TEST + MzOceanBaseDefine.ZOOPLANKTONS_NAME);
            csModelInfo.SetVersionInf("Ver1.0 ");
            csModelInfo.SetSummaryInf("動物プランクトン（Zpoplankton)");
            csModelInfo.SetCreatorInf("K.T.");
            csModelInfo.SetIconName("Ocean\\Zpoplankton02");
            csModelInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");

            m_csCalModelInforList.AddLast(csModelInfo);

            //***デトリタス*******************************************************************************************
            csModelInfo = new McModelInfo((HySID)GetFactoryID(), McModelLibraryDefine.DIVISION_CALCULATION_MODEL, new HySObjectKind("CAL_OCEAN_MODELS"), MzOceanBaseDefine.DETRITUS_KIND, TEST + MzOceanBaseDefine.DETRITUS_NAME);
            csModelInfo.SetVersionInf("Ver1.0 ");
            csModelInfo.SetSummaryInf("デトリタス（Detritus)  死骸、糞等 ");
            csModelInfo.SetCreatorInf("K.T.");
            csModelInfo.SetIconName("Ocean\\Detritus02");
            csModelInfo.SetManualFileName(".\\Ocean\\SampleModelExplanation.pdf");

            m_csCalModelInforList.AddLast(csModelInfo);

            // The field now holds this new list. A later call replaces the field with another new
            // list but leaves lists already returned to callers untouched.
            return m_csCalModelInforList;
        }
        #endregion

    }
}
