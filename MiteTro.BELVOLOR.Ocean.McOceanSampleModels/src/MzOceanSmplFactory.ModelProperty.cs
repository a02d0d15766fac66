/*
 * Builds the fixed property description for each kind of cell in the ocean sample library. Given a
 * library ID and a model kind, it returns a McCellModelPropertyInfo that carries a step time,
 * named parameters with their defaults, and the receive and send transfer patterns listing which
 * flows the cell takes in and gives out. The one method is a long if/else chain on the kind, and
 * each branch fills the same object through AddInfoType/SetInfo pairs, shared helpers that take it
 * by ref, and MzFlowObjBaseFactory.CreateFlow. Many branches end with a DEBUG_OUT send pattern
 * listing named values, and the debug CSV kind is the only one that receives DEBUG_OUT. A null
 * result means either the library ID was rejected or the kind has no branch here.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using static MiteTro.BELVOLOR.CoreImpl.Data.McTranInfoPattern;
using static MiteTro.HYSSOP.CoreImpl.HSData.HySDataCharacteristicInCell;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    public partial class MzOceanSmplFactory : McBasicModelFactoryBase
    {
        #region インスタンス化
        /// <summary>
        /// 最初に実施される基本的な初期化処理
        /// 癖の強いモデルの場合、実装時にさらにこれをoverrideして対応する
        /// </summary>
        /// <param name="csLibraryID"></param>
        /// <param name="csModelKind"></param>
        /// <returns></returns>
        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // The ID check runs before anything is built, so a request aimed at another library
            // gets null without allocating a property object; callers have to read null as "not
            // handled here" rather than as a failure.
            if(EqualFactory( csLibraryID) == false)
            {
                return null;
            }

            // One property object is created up front for every kind and then filled by the
            // matching branch. Five branches (the JPN society, Japan, foreign-countries,
            // branch/confluent and debug CSV kinds) drop it and assign a new instance built with
            // the same ID and kind.
            McCellModelPropertyInfo pReturn = new McCellModelPropertyInfo(csLibraryID, csModelKind);
            // 1 * 4 * 3600 evaluates to 14400 seconds. This default survives only in branches that
            // keep the object made above; branches that replace pReturn must set it again, and the
            // debug CSV kind removes it instead.
            pReturn.SetStepTime(1 * 4 * 3600);        // DeltaT = 4時間

            // Kinds are tested in sequence with == and the first match wins. A kind with no branch
            // falls through to the final else and returns null, so a new kind needs its own branch
            // here. A kind listed in two conditions would only ever reach the earlier one.
            if (csModelKind == MzOceanBaseDefine.OCEAN_COLUMN_KIND)
            {
                // 層の設定
                SetLayer(ref pReturn, 7, 6000);
                // Every parameter in this method is declared by AddInfoType and then given its
                // default by SetInfo under the identical key string. Renaming a key therefore
                // means changing both calls and every reader of that key. m_dFace is a double
                // defaulting to 100.0, and its unit appears only in the label text.
                pReturn.AddInfoType("m_dFace", "海面の広さ[Km □]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dFace", 100.0);

                // Six string entries, L0 to L5, name the column's layers in the order given by
                // their labels. The dissolved-gas kind uses the same L0–L5 suffixes for its
                // per-layer O2 and CO2 inflows, so both sets need to change together if the naming
                // changes.
                pReturn.AddInfoType("L0", "層の名称", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                pReturn.SetInfo("L0", "真光層（euphotic zone)");
                pReturn.AddInfoType("L1", "層の名称", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                pReturn.SetInfo("L1", "透光層（disphotic zone)");
                pReturn.AddInfoType("L2", "層の名称", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                pReturn.SetInfo("L2", "中深層（Mesopelagic zone)");
                pReturn.AddInfoType("L3", "層の名称", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                pReturn.SetInfo("L3", "漸深層（Bathypelagic zone)");
                pReturn.AddInfoType("L4", "層の名称", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                pReturn.SetInfo("L4", "深海層（Abyssopelagic zone)");
                pReturn.AddInfoType("L5", "層の名称", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                pReturn.SetInfo("L5", "海底（Bottom）");

                // ◇ ＩＯ準備：開始
                // 呼吸
                McTranInfoPattern pFlowBreath = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                // The column registers four flows on the receive side, in this order: breathing,
                // bio-fertilizer, predation and decomposition. It is the only kind that sends
                // DECOMPOSE, which the POM, DOM and inorganic-particulate kinds receive.
                pReturn.AddReceivePattern(pFlowBreath);

                //バイオ肥料
                McTranInfoPattern pFlowBio = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind);
                // BCT_FERTILIZER is also received by the fertilizer and sea-surface kinds, and
                // sent by bacteria and by the POM, DOM and inorganic-particulate kinds.
                pReturn.AddReceivePattern(pFlowBio);

                // 捕食
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddReceivePattern(pFlowPredation);

                // 分解
                McTranInfoPattern pFlowDecompose = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DECOMPOSE, csModelKind);
                pReturn.AddReceivePattern(pFlowDecompose);


                // 呼吸
                McTranInfoPattern pFlowBreath_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                // The send side repeats the four receive flows in the same order. Each one comes
                // from a fresh CreateFlow call, so no pattern object is shared between the receive
                // list and the send list.
                pReturn.AddSendPattern(pFlowBreath_2);

                //バイオ肥料
                McTranInfoPattern pFlowBio_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind);
                pReturn.AddSendPattern(pFlowBio_2);

                // 捕食
                McTranInfoPattern pFlowPredation_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation_2);

                // 分解
                McTranInfoPattern pFlowDecompose_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DECOMPOSE, csModelKind);
                // With the last send pattern added, the column branch is done. It has no
                // metabolism helpers, no capture ratio and no debug output.
                pReturn.AddSendPattern(pFlowDecompose_2);


                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.NEKTONS_KIND) // ネクトン
            {
                // Nekton metabolism, excretion and death defaults are written by shared helpers
                // that receive pReturn by ref. The argument tuples differ by kind: the first two
                // SetMetabolism arguments are 50 and 25 here and 1 and 0.02 for copepods. The
                // positional order of these arguments has to be kept when values are edited.
                SetMetabolism(ref pReturn , 50, 25, 1.03, 0.2, 0.02, 1.03);
                // SetMetabolism2 gets the same first two arguments, 0.016 and 0.028, from every
                // kind that calls it. Only the third differs: 0.01 for nekton, 1.5 for copepods
                // and zooplankton, 7 for bacteria and 32 for viruses. The same 0.016 and 0.028
                // reappear as the phytoplankton defaults m_dKO2 and m_dKCO2.
                SetMetabolism2(ref pReturn, 0.016, 0.028, 0.01);
                SetEexcretion(ref pReturn, 0.8, 0.1);
                // SetDeath is called with 0.001 by nekton, zooplankton, phytoplankton and
                // bacteria. Copepods and viruses make no SetDeath call.
                SetDeath(ref pReturn, 0.001);

                // 捕まり易さ：確率【ネクトン】
                pReturn.AddInfoType("m_CapturedRatio", "捕まり易さ：確率", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // m_CapturedRatio is one key shared by every capturable kind. Nekton's 0.0025 is
                // the smallest value. Copepods, zooplankton and phytoplankton use 0.05, bacteria
                // 0.005, and detritus 0.4.
                pReturn.SetInfo("m_CapturedRatio", 0.0025);

                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備
                // 呼吸
                McTranInfoPattern pFlowBreath = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                // Nekton takes in breathing and predation, and gives out predation and
                // excretion/death plus debug output. The receive-side and send-side predation
                // patterns are separate CreateFlow results of the same flow kind.
                pReturn.AddReceivePattern(pFlowBreath);

                // 捕食
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddReceivePattern(pFlowPredation);


                McTranInfoPattern pFlowPredation_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation_2);
                McTranInfoPattern pFlowExcretion_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind);
                // EXCRETION_DEATH is sent by nekton, copepods, zooplankton, phytoplankton,
                // bacteria and viruses, and received only by the detritus kind.
                pReturn.AddSendPattern(pFlowExcretion_2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;
                // pSend_Debug_1 comes from an `as` cast, so if CreateTranInforPattern returned an
                // object of another type, the variable would be null and this call would throw
                // NullReferenceException. The count passed here must equal the number of slots
                // filled below, indices 0 to 2.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(3);    // 引数はデータ数
                // Every slot is tagged DATA_KIND.MASS whatever its unit string. Units such as t/m3
                // and g/m3 are stored as given, and nothing here converts between them.
                pSend_Debug_1_1.SetDataKind(0, "m_TotalSelfMass", DATA_KIND.MASS, "t/m3");
                pSend_Debug_1_1.SetDataKind(1, "O2", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(2, "CO2", DATA_KIND.MASS, "g/m3");

                // The characteristic is attached and linear interpolation is selected before
                // AddSendPattern runs, so the pattern is fully configured by the time it is
                // registered. The same three-step sequence closes every debug block in this
                // method.
                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                // The debug pattern is added after the flow patterns, so it is last in this kind's
                // send list.
                pReturn.AddSendPattern(pSend_Debug_1);
            }
            else if (csModelKind == MzOceanBaseDefine.COPEPODS_KIND) // コペポーダ ｶｲｱｼｺﾌﾞﾈ
            {
                // Copepods call SetLayer before the metabolism helpers, while most kinds call it
                // after their parameters. Every SetLayer call in this method passes the same 7 and
                // 6000 arguments.
                SetLayer(ref pReturn, 7, 6000);
                SetMetabolism(ref pReturn, 1, 0.02, 1.03, 0.1, 0.02, 1.03);
                SetMetabolism2(ref pReturn, 0.016, 0.028, 1.5);
                // SetEexcretion takes two values per kind: 0.8 and 0.1 for nekton, 0.95 and 0.1
                // here, 0.65 and 0.4 for zooplankton, and 0.6 and 0.4 for bacteria.
                SetEexcretion(ref pReturn, 0.95, 0.1);

                // 捕まり易さ：確率【コペポーダ ｶｲｱｼｺﾌﾞﾈ】
                pReturn.AddInfoType("m_CapturedRatio", "捕まり易さ：確率", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_CapturedRatio", 0.05);

                //  ◇ ＩＯ準備：開始
                // 呼吸
                McTranInfoPattern pFlowBreath = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                // Copepods register exactly the same flows as nekton and zooplankton: breathing
                // and predation in, predation and excretion/death out, plus debug output.
                pReturn.AddReceivePattern(pFlowBreath);

                // 捕食
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddReceivePattern(pFlowPredation);

                McTranInfoPattern pFlowPredation_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation_2);
                McTranInfoPattern pFlowExcretion_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind);
                pReturn.AddSendPattern(pFlowExcretion_2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;
                // The count of 3 matches the three SetDataKind calls. Adding a debug value means
                // raising this count and using the next free index, 3.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(3);    // 引数はデータ数
                // Nekton, copepods, zooplankton and bacteria all list O2 before CO2. Phytoplankton
                // and detritus put CO2 first, so the column positions of the gases differ between
                // kinds.
                pSend_Debug_1_1.SetDataKind(0, "m_TotalSelfMass", DATA_KIND.MASS, "t/m3");
                pSend_Debug_1_1.SetDataKind(1, "O2", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(2, "CO2", DATA_KIND.MASS, "g/m3");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);

                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.ZOOPLANKTONS_KIND) // 動物プランクトン　全種類の代表的な値を示し最少数構成種と考えて良い
            {
                // Zooplankton's second SetMetabolism argument, 0.0001275, is far below nekton's 25
                // or copepods' 0.02. The helper calls follow the nekton sequence: SetMetabolism,
                // SetMetabolism2, SetEexcretion, SetDeath.
                SetMetabolism(ref pReturn, 0.5, 0.0001275, 1.02, 0.5, 0.02, 1.03);
                SetMetabolism2(ref pReturn, 0.016, 0.028, 1.5);
                SetEexcretion(ref pReturn, 0.65, 0.4);
                SetDeath(ref pReturn, 0.001);

                // 捕まり易さ：確率【動物プランクトン　全種類の代表的な値を示し最少数構成種と考えて良い】
                pReturn.AddInfoType("m_CapturedRatio", "捕まり易さ：確率", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_CapturedRatio", 0.05);

                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備
                // 呼吸
                McTranInfoPattern pFlowBreath = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                // This flow set is identical to the nekton and copepod sets, each pattern again
                // built by its own CreateFlow call.
                pReturn.AddReceivePattern(pFlowBreath);

                // 捕食
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddReceivePattern(pFlowPredation);

                McTranInfoPattern pFlowPredation_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation_2);
                McTranInfoPattern pFlowExcretion_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind);
                pReturn.AddSendPattern(pFlowExcretion_2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // The debug list is identical to the nekton and copepod lists: three slots holding
                // total mass, O2 and CO2.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(3);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_TotalSelfMass", DATA_KIND.MASS, "t/m3");
                pSend_Debug_1_1.SetDataKind(1, "O2", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(2, "CO2", DATA_KIND.MASS, "g/m3");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
            }
            else if (csModelKind == MzOceanBaseDefine.PHYTOPLANKTONS_KIND) // 植物プランクトン
            {
                // 捕まり易さ：確率【植物プランクトン】
                pReturn.AddInfoType("m_CapturedRatio", "捕まり易さ：確率", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // Phytoplankton uses no metabolism helpers. Apart from SetDeath and SetLayer,
                // every growth, nutrient and gas coefficient it has is declared inline below.
                pReturn.SetInfo("m_CapturedRatio", 0.05);

                SetDeath(ref pReturn, 0.001);

                // 一個体の大きさmm【植物プランクトン】
                pReturn.AddInfoType("m_dSelfSize", "一個体の大きさ mm ", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // Default cell size is 0.04 mm and single-cell weight is 1.9584e-7 g. Both are
                // plain doubles, with units only in the labels.
                pReturn.SetInfo("m_dSelfSize", 0.04);

                // 一個体の体重g【植物プランクトン】
                pReturn.AddInfoType("m_dSelfWeight", "一個体の体重 g ", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dSelfWeight", 1.9584e-7);

                // 比重【植物プランクトン】
                pReturn.AddInfoType("m_dBulkDensity", "比重 ", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The bulk density 1.03 is the same number nekton and copepods pass as the third
                // and sixth SetMetabolism arguments.
                pReturn.SetInfo("m_dBulkDensity", 1.03);

                // 理想時最大成長係数【植物プランクトン】
                pReturn.AddInfoType("m_dVMax", "理想時最大成長係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The ideal maximum growth coefficient defaults to 6.0, and the suspension
                // light-attenuation coefficient just below defaults to 5500.0.
                pReturn.SetInfo("m_dVMax", 6.0);

                // 懸濁による減光係数【植物プランクトン】
                pReturn.AddInfoType("m_dLight", "懸濁による減光係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dLight", 5500.0);

                // Monod の式：肥料（窒素）成長飽和濃度 [g/g]
                pReturn.AddInfoType("m_dPsat", "Monod の式：肥料（窒素）成長飽和濃度", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The saturation constants are written as products: 16 * 0.000001 = 1.6e-5 for
                // m_dPsat, 3 * 0.000001 = 3e-6 for m_dNsat, and 1.0 * 0.000001 = 1e-6 for both
                // m_dFesat and m_dSisat. All are in g/g according to the comments.
                pReturn.SetInfo("m_dPsat", 16 * 0.000001);

                // Monod の式：肥料（リン）成長飽和濃度 [g/g]
                pReturn.AddInfoType("m_dNsat", "Monod の式：肥料（リン）成長飽和濃度", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dNsat", 3 * 0.000001);

                // Monod の式：肥料（鉄）成長飽和濃度 [g/g]
                pReturn.AddInfoType("m_dFesat", "Monod の式：肥料（鉄）成長飽和濃度", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dFesat", 1.0 * 0.000001);

                // Monod の式：肥料（珪素）成長飽和濃度 [g/g]
                pReturn.AddInfoType("m_dSisat", "Monod の式：肥料（珪素）成長飽和濃度", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dSisat", 1.0 * 0.000001);

                // Droop の式：肥料（窒素）成長 要因係数: 植物プランクトン栄養制限式 [ - ]
                pReturn.AddInfoType("m_dN0", "Droop の式：肥料（窒素）成長 要因係数:植物プランクトン栄養制限式", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // All four Droop growth factors, m_dN0, m_dP0, m_dFe0 and m_dSi0, default to 1.0.
                pReturn.SetInfo("m_dN0", 1.0);

                // Droop の式：肥料（リン）成長 要因係数: 植物プランクトン栄養制限式 [ - ]
                pReturn.AddInfoType("m_dP0", "Droop の式：肥料（リン）成長 要因係数:植物プランクトン栄養制限式", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dP0", 1.0);

                // Droop の式：肥料（鉄）成長 要因係数: 植物プランクトン栄養制限式 [ - ]
                pReturn.AddInfoType("m_dFe0", "Droop の式：肥料（鉄）成長 要因係数:植物プランクトン栄養制限式", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dFe0", 1.0);

                // Droop の式：肥料（珪素）成長 要因係数: 植物プランクトン栄養制限式 [ - ]
                pReturn.AddInfoType("m_dSi0", "Droop の式：肥料（珪素）成長 要因係数:植物プランクトン栄養制限式", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dSi0", 1.0);

                // Droop の式：細胞内最小（窒素）量:植物プランクトン栄養制限式 [g/g]
                pReturn.AddInfoType("m_dNmin", "Droop の式：細胞内最小（窒素）量:植物プランクトン栄養制限式", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The minimum cell quotas use the same four numbers as the saturation constants:
                // m_dNmin 1.6e-5, m_dPmin 3e-6, and m_dFemin and m_dSimin 1e-6.
                pReturn.SetInfo("m_dNmin", 16 * 0.000001);

                // Droop の式：細胞内最小（リン）量:植物プランクトン栄養制限式 [g/g]
                pReturn.AddInfoType("m_dPmin", "Droop の式：細胞内最小（リン）量:植物プランクトン栄養制限式", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dPmin", 3 * 0.000001);

                // Droop の式：細胞内最小（鉄）量:植物プランクトン栄養制限式 [g/g]
                pReturn.AddInfoType("m_dFemin", "Droop の式：細胞内最小（鉄）量:植物プランクトン栄養制限式", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dFemin", 1.0 * 0.000001);

                // Droop の式：細胞内最小（珪素）量:植物プランクトン栄養制限式 [g/g]
                pReturn.AddInfoType("m_dSimin", "Droop の式：細胞内最小（珪素）量:植物プランクトン栄養制限式", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dSimin", 1.0 * 0.000001);

                // 吸収するCO2係数
                pReturn.AddInfoType("m_dKCO2", "吸収するCO2係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // m_dKCO2 is 0.028 and m_dKO2 is 0.016. These are the two values the animal kinds
                // pass to SetMetabolism2, with the O2 figure 0.016 first there.
                pReturn.SetInfo("m_dKCO2", 0.028);

                // 排出するO2係数
                pReturn.AddInfoType("m_dKO2", "排出するO2係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dKO2", 0.016);

                //変換含有量：C/N/P 及び Si/Fe
                pReturn.AddInfoType("m_dKfN", "吸収するN係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The absorption factors work out to m_dKfN 1.6e-5, m_dKfP 4e-6, and m_dKfSi and
                // m_dKfFe 1e-6 each, again written as a count times 0.000001.
                pReturn.SetInfo("m_dKfN", 16 * 0.000001);
                pReturn.AddInfoType("m_dKfP", "吸収するP係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dKfP", 4 * 0.000001);
                pReturn.AddInfoType("m_dKfSi", "吸収するSi係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dKfSi", 1 * 0.000001);
                pReturn.AddInfoType("m_dKfFe", "吸収するFe係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_dKfFe", 1 * 0.000001);

                // 生育による水中FLOW①：O2 排出：計算上の仮想変数のためXMLでは表現できない→入出力変数として使っている

                // 生育による水中FLOW②：CO2 吸収：計算上の仮想変数のためXMLでは表現できない→入出力変数として使っている

                // 生育による水中FLOW③：肥料（窒素）吸収：計算上の仮想変数のためXMLでは表現できない→入出力変数として使っている

                // 生育による水中FLOW④：肥料（リン）吸収：計算上の仮想変数のためXMLでは表現できない→入出力変数として使っている

                // 生育による水中FLOW⑤：肥料（珪素）吸収：計算上の仮想変数のためXMLでは表現できない→入出力変数として使っている

                // 生育による水中FLOW⑥：肥料（鉄）吸収：計算上の仮想変数のためXMLでは表現できない→入出力変数として使っている

                // 呼吸に関するO2 係数
                pReturn.AddInfoType("d_AbsO2", "呼吸に関するO2 係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // Both respiration coefficients, d_AbsO2 and d_AbsCO2, default to 4.0.
                pReturn.SetInfo("d_AbsO2", 4.0);

                // 呼吸に関するCO2 係数
                pReturn.AddInfoType("d_AbsCO2", "呼吸に関するCO2 係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("d_AbsCO2", 4.0);

                // 消費量係数（遊泳量 or ） 枯死量
                pReturn.AddInfoType("d_KConsume", "消費量係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // d_KConsume defaults to 0.5. d_KDetritus defaults to 0.001, the same number this
                // kind passes to SetDeath.
                pReturn.SetInfo("d_KConsume", 0.5);
                pReturn.AddInfoType("d_KDetritus", "枯死率", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("d_KDetritus", 0.001);

                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備：開始
                // 光合成：O2 排出，CO2 吸収，肥料（窒素）吸収，肥料（リン）吸収，肥料（珪素）吸収，肥料（IO鉄）吸収
                McTranInfoPattern pFlowPhotosynthesis = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PHOTOSYNTHESIS, csModelKind);
                // Phytoplankton is the only receiver of PHOTOSYNTHESIS, which the fertilizer kind
                // sends. It is also the only receiver of CO2_ABSORPTION, which the dissolved-gas
                // kind sends.
                pReturn.AddReceivePattern(pFlowPhotosynthesis);

                // 溶存 CO2 吸収：入出力変数計算のため、XMLで表現できない CO2 重要に考えてXMLに設置する
                McTranInfoPattern pFlowCO2Absorption = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_ABSORPTION, csModelKind);
                pReturn.AddReceivePattern(pFlowCO2Absorption);

                // On the send side it registers PREDATION and EXCRETION_DEATH like the animal
                // kinds, even though it receives neither breathing nor predation.
                McTranInfoPattern pDummyFlow_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pDummyFlow_2);
                McTranInfoPattern pFlowExcretion_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind);
                pReturn.AddSendPattern(pFlowExcretion_2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // This debug characteristic has seven slots, indices 0 to 6: total mass, CO2, O2,
                // then the nutrients N, P, Si and Fe. The count 7 has to stay equal to the number
                // of slots.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(7);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_TotalSelfMass", DATA_KIND.MASS, "t/m3");
                pSend_Debug_1_1.SetDataKind(1, "CO2", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(2, "O2", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(3, "N", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(4, "P", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(5, "Si", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(6, "Fe", DATA_KIND.MASS, "g/m3");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);

                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.BACTERIA_KIND) // バクテリア
            {
                // The bacteria tuples use far smaller numbers than the animals, such as 0.000002
                // and 8.16e-18 as the first two SetMetabolism arguments. The final argument here
                // is 1.0 where nekton and copepods use 1.03.
                SetMetabolism(ref pReturn, 0.000002, 8.16e-18, 1.02, 0.45, 0.0005, 1.0);
                SetMetabolism2(ref pReturn, 0.016, 0.028, 7);
                SetEexcretion(ref pReturn, 0.6, 0.4);
                SetDeath(ref pReturn, 0.001);

                // 捕まり易さ：確率
                pReturn.AddInfoType("m_CapturedRatio", "捕まり易さ：確率", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The bacteria capture ratio of 0.005 is one tenth of the 0.05 used by copepods,
                // zooplankton and phytoplankton.
                pReturn.SetInfo("m_CapturedRatio", 0.005);

                // 原生物量 = X Y [μST] 肥料（窒素）発生量 = X Y/16 [μg/L] バイオマス生産量＝X * d（バイオマス）$
                // バイオマス生産量＝X * d（bct＝バイオマス）$

                // 代謝式：肥料（窒素）発生量=バイオマス生産量 * 16 [g N/g Bct]
                pReturn.AddInfoType("m_DkK_N", "分解時の（窒素）発生係数 [g/g]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The release factors work out to 16 * 0.000001 = 1.6e-5 for N and 3 * 0.000001 =
                // 3e-6 for P, the same numbers as phytoplankton's first two saturation constants.
                // Si and Fe each get 1e-8, written out directly.
                pReturn.SetInfo("m_DkK_N", 16 * 0.000001);
                // 代謝式：肥料（リン）発生量=バイオマス生産量 * 3 [g P/g Bct]
                pReturn.AddInfoType("m_DkK_P", "分解時の（リン）発生係数 [g/g]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_DkK_P", 3 * 0.000001);


                // 代謝式：肥料（珪素）発生量=バイオマス生産量 * 0.00000001 [g Si/g Bct]
                pReturn.AddInfoType("m_DkK_Si", "分解時の（Si）発生係数 [g/g]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_DkK_Si", 0.00000001);
                // 代謝式：肥料（鉄）発生量=バイオマス生産量 * 0.00000001 [g Fe/g Bct]
                pReturn.AddInfoType("m_DkK_Fe", "分解時の（Fe）発生係数 [g/g]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_DkK_Fe", 0.00000001);

                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備
                // 呼吸
                McTranInfoPattern pFlowBreath = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                // Bacteria take in breathing, predation and infection, and give out predation,
                // excretion/death, bio-fertilizer and infection, plus debug output. INFECTION
                // appears in no other branch.
                pReturn.AddReceivePattern(pFlowBreath);

                // 捕食
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddReceivePattern(pFlowPredation);

                // 感染
                McTranInfoPattern pFlowInfection = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.INFECTION, csModelKind);
                pReturn.AddReceivePattern(pFlowInfection);

                // 捕食
                McTranInfoPattern pFlowPredation_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation_2);

                // 排泄・死亡
                McTranInfoPattern pFlowEXCRETION = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind);
                pReturn.AddSendPattern(pFlowEXCRETION);

                // 肥料（バイオ）
                McTranInfoPattern pFertiliizeBio = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind);
                // Among the living kinds, bacteria alone send BCT_FERTILIZER. The same flow kind
                // is also sent by the column and by the POM, DOM and inorganic-particulate kinds.
                pReturn.AddSendPattern(pFertiliizeBio);

                // 感染
                McTranInfoPattern pFlowInfection_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.INFECTION, csModelKind);
                pReturn.AddSendPattern(pFlowInfection_2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // The debug list matches the animal kinds: three slots in the order total mass,
                // O2, CO2.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(3);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_TotalSelfMass", DATA_KIND.MASS, "t/m3");
                pSend_Debug_1_1.SetDataKind(1, "O2", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(2, "CO2", DATA_KIND.MASS, "g/m3");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
            }
            else if (csModelKind == MzOceanBaseDefine.VIRUS_KIND) // ウィルス
            {
                //★未満第３位
                SetMetabolism2(ref pReturn, 0.016, 0.028, 32);

                // Viruses get only SetMetabolism2 and the layer setup, with no capture ratio,
                // death rate or other parameters. They register no receive patterns at all and
                // only send predation and excretion/death, with no debug output.
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備開始
                // 捕食
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation);

                // 排泄・死亡
                McTranInfoPattern pFlowEXCRETION = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind);
                pReturn.AddSendPattern(pFlowEXCRETION);
            }
            else if (csModelKind == MzOceanBaseDefine.DETRITUS_KIND) // 有機堆積物
            {
                // 被捕獲：確率
                pReturn.AddInfoType("m_CapturedRatio", "被捕獲：確率", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // Detritus is the easiest kind to capture, at 0.4. Its three aggregation ratios
                // fall as the size class grows: 0.05 below 10 μm, 0.025 below 100 μm and 0.01
                // below 1 mm.
                pReturn.SetInfo("m_CapturedRatio", 0.4);

                // 凝集率(<10μm)
                pReturn.AddInfoType("m_AggregationRatio10", "凝集率(<10μm)", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_AggregationRatio10", 0.05);
                // 凝集率(<100μm)
                pReturn.AddInfoType("m_AggregationRatio100", "凝集率(<100μm)", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_AggregationRatio100", 0.025);
                // 凝集率(<1mm)
                pReturn.AddInfoType("m_AggregationRatio1000", "凝集率(<1mm)", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_AggregationRatio1000", 0.01);

                // 対Sinkingの速度/Q補正は時刻毎に集積物の量から算出する
                // 入出力変数として利用：CalVariable：v = 10 * 24　@ 0.05 (下志 4) 
                // 対Sinkingの速度/Q補正は時刻毎に集積物の量から算出する
                // 入出力変数として利用：CalVariable：v = 100 * 24 @0.01
                // 対Sinkingの速度/Q補正は時刻毎に集積物の量から算出する
                // 入出力変数として利用：CalVariable：v = 1000 * 24　@ 0.001
                //                　curDeposit1 / curQ * fFinallyV + curDeposit2 / curQ * fm2over1000V + curParticle3 / curQ * fm3over1000V

                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EXCRETION_DEATH, csModelKind);
                // Detritus receives EXCRETION_DEATH, which six kinds send, and it is the only
                // receiver of that flow. The CreateFlow argument, not the variable name, decides
                // which flow a pattern is.
                pReturn.AddReceivePattern(pFlowPredation);

                // 捕食
                McTranInfoPattern pFlowPredation_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                // Detritus sends PREDATION, as most living kinds and the organic-matter kinds also
                // do.
                pReturn.AddSendPattern(pFlowPredation_2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // The four debug slots are total mass, CO2, O2 and m_C, in that order, all
                // labelled g/m3.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(4);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_TotalSelfMass", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(1, "CO2", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(2, "O2", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(3, "m_C", DATA_KIND.MASS, "g/m3");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);

                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.MINERAL_KIND) // 無機堆積物
            {
            }
            else if (csModelKind == MzOceanBaseDefine.FERTILIZER_KIND)
            {
                // ☆　肥料、大気の摂取等は統一して議論できるユニット

                #region ◇ 無機物の溶解について

                // 元素鉄 kFe
                // 溶解速度定数 [1/day] → 管理場Ｗ１．６３，蛍石０．１７　（鉱物の溶解速度（公開ヵ））
                //                     → 水中懸濁物，生物粘膜への付着 　0.03～0.3/m
                // x * d = ax+b
                // 溶解度係数 [g/g / day]
                //  工業用ナトリウムケイ酸質肥料の品質基準表*1
                //  工業用ナトリウムケイ酸質肥料の品質基準表*1　ケイ酸玄武岩 20[μg/g] × 0.35 [%]　
                //                     → 水中懸濁物，生物粘膜への付着　 0.03/m

                // 溶解速度定数 [1/day] → 管理場Ｗ１．６３，蛍石０．１７　（鉱物の溶解速度（公開ヵ））
                //                     → 水中懸濁物，生物粘膜への付着 　0.03 ~0.3/m^
                // クオーツ(SiO2)2.65 [g/cm^3]、比重3.30　page120 １／モル当たりの溶解速度定数
                // http://geochemsis.dyn.jamstec.go.jp/mom/material/mogu/keiko4.pdf
                pReturn.AddInfoType("m_Density_Si", "SiO2密度  [g/cm^3]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The fertilizer kind declares four dissolution parameters and nothing else: an
                // SiO2 density of 2.65, an Fe oxide density of 5.24 (both g/cm^3 per the labels),
                // and a coefficient of 0.03 for each.
                pReturn.SetInfo("m_Density_Si", 2.65);

                pReturn.AddInfoType("m_Dissolve_Si", "SiO2溶解度係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_Dissolve_Si", 0.03);

                // ヘマタイト（Fe2O2）4.7-5.4 [g/cm^3]、比重5.26　page120 １／モル当たりの溶解速度定数
                // http://geochemsis.dyn.jamstec.go.jp/mom/material/mogu/keiko4.pdf
                pReturn.AddInfoType("m_Density_Fe", "Fe2O密度  [g/cm^3]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_Density_Fe", 5.24);

                pReturn.AddInfoType("m_Dissolve_Fe", "Fe2O溶融係数", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_Dissolve_Fe", 0.03);

                #endregion

                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備：開始
                // バイオ製造施設
                McTranInfoPattern pFlowBct = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind);
                // The fertilizer kind receives BCT_FERTILIZER and HUMAN_FERTILIZER and sends
                // PHOTOSYNTHESIS. HUMAN_FERTILIZER is sent only by the human fertilizer kind, and
                // PHOTOSYNTHESIS is received only by phytoplankton, so the identifiers line up
                // across these three kinds.
                pReturn.AddReceivePattern(pFlowBct);

                // ヒューマン製造施設
                McTranInfoPattern pFlowHuman = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.HUMAN_FERTILIZER, csModelKind);
                pReturn.AddReceivePattern(pFlowHuman);

                McTranInfoPattern pFlowPredation_2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PHOTOSYNTHESIS, csModelKind);
                pReturn.AddSendPattern(pFlowPredation_2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // The debug slots hold the four nutrient stocks m_N, m_P, m_Si and m_Fe, all in
                // g/m3.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(4);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_N", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(1, "m_P", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(2, "m_Si", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(3, "m_Fe", DATA_KIND.MASS, "g/m3");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);

                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.DISSOLVE_GAS_KIND) 
            {
                // 真光層へのO2流れ込み　X：海洋ベルトコンベア等で運ばれてくるO2の量  [g/Day]
                pReturn.AddInfoType("O2_L0", "真光層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The six O2 inflow values O2_L0 to O2_L5 follow the column's L0–L5 layer naming:
                // 1.0 for L0, 0.0001 for L1 and L2, then 0.0025, 0.005 and 0.00025.
                pReturn.SetInfo("O2_L0", 1.0);
                // 透光層へのO2流れ込み　X：海洋ベルトコンベア等で運ばれてくるO2の量
                pReturn.AddInfoType("O2_L1", "透光層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("O2_L1", 0.0001);
                // 中深層へのO2流れ込み　X：海洋ベルトコンベア等で運ばれてくるO2の量
                pReturn.AddInfoType("O2_L2", "中深層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("O2_L2", 0.0001);
                // 漸深層へのO2流れ込み　X：海洋ベルトコンベア等で運ばれてくるO2の量
                pReturn.AddInfoType("O2_L3", "漸深層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("O2_L3", 0.0025);
                // 深海層へのO2流れ込み　X：海洋ベルトコンベア等で運ばれてくるO2の量
                pReturn.AddInfoType("O2_L4", "深海層へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("O2_L4", 0.005);
                // 海底へのO2流れ込み　X：海洋ベルトコンベア等で運ばれてくるO2の量
                pReturn.AddInfoType("O2_L5", "海底へのO2流れ込み:海洋ベルトコンベア等で運ばれてくるO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("O2_L5", 0.00025);

                // 真光層へのCO2流れ込み　X：海洋ベルトコンベア等で運び出されるCO2の量
                pReturn.AddInfoType("CO2_L0", "真光層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // The CO2 entries use exactly the same six numbers as the O2 entries, layer by
                // layer. They are separate keys, though, so editing one profile leaves the other
                // unchanged.
                pReturn.SetInfo("CO2_L0", 1.0);
                // 透光層へのCO2流れ込み　X：海洋ベルトコンベア等で運び出されるCO2の量
                pReturn.AddInfoType("CO2_L1", "透光層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("CO2_L1", 0.0001);
                // 中深層へのCO2流れ込み　X：海洋ベルトコンベア等で運び出されるCO2の量
                pReturn.AddInfoType("CO2_L2", "中深層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("CO2_L2", 0.0001);
                // 漸深層へのCO2流れ込み　X：海洋ベルトコンベア等で運び出されるCO2の量
                pReturn.AddInfoType("CO2_L3", "漸深層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("CO2_L3", 0.0025);
                // 深海層へのCO2流れ込み　X：海洋ベルトコンベア等で運び出されるCO2の量
                pReturn.AddInfoType("CO2_L4", "深海層へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("CO2_L4", 0.005);
                // 海底へのCO2流れ込み　X：海洋ベルトコンベア等で運び出されるCO2の量
                pReturn.AddInfoType("CO2_L5", "海底へのCO2流れ込み:海洋ベルトコンベア等で運び出されるCO2の量", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("CO2_L5", 0.00025);

                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備
                McTranInfoPattern pFlowBct = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.GASS_DISSOLVE, csModelKind);
                // Dissolved gas receives GASS_DISSOLVE, which no other branch uses. It sends
                // CO2_ABSORPTION, which phytoplankton receives, and BREATHING, which the column,
                // the animal kinds, bacteria and the sea surface receive.
                pReturn.AddReceivePattern(pFlowBct);

                //  ◇ ＩＯ準備
                McTranInfoPattern pFlowO2Dissolve = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_ABSORPTION, csModelKind);
                pReturn.AddSendPattern(pFlowO2Dissolve);

                McTranInfoPattern pFlowHuman = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                pReturn.AddSendPattern(pFlowHuman);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // These four slots are rates in g/Day rather than concentrations: dissolved O2,
                // dissolved CO2, mean O2 release and mean CO2 release.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(4);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "海中溶融O2量", DATA_KIND.MASS, "g/Day");
                pSend_Debug_1_1.SetDataKind(1, "海中溶融CO2量", DATA_KIND.MASS, "g/Day");
                pSend_Debug_1_1.SetDataKind(2, "O2平均放出量", DATA_KIND.MASS, "g/Day");
                pSend_Debug_1_1.SetDataKind(3, "CO2平均放出量", DATA_KIND.MASS, "g/Day");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
            }
            else if (csModelKind == MzOceanBaseDefine.POM_KIND)
            {
                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                // ◇　ＩＯ準備：開始
                // 分解 発生
                McTranInfoPattern pFlowDecompose = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DECOMPOSE, csModelKind);
                // The POM, DOM and inorganic-particulate kinds have identical bodies: layer setup,
                // DECOMPOSE in, PREDATION and BCT_FERTILIZER out. They declare no parameters and
                // produce no debug output.
                pReturn.AddReceivePattern(pFlowDecompose);

                // 捕食：対外遊泳移送 dY=Y/hs
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation);

                // バイオ肥料 肥料（窒素）[mol/L]：用法・用量毛 N*P $に変更
                McTranInfoPattern pFlowFert = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind);
                pReturn.AddSendPattern(pFlowFert);
                // ◇　ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.DOM_KIND)
            {
                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                // ◇　ＩＯ準備：開始
                // 分解 発生
                McTranInfoPattern pFlowDecompose = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DECOMPOSE, csModelKind);
                // The wiring is the same as for POM. Only the kind passed to CreateFlow differs.
                pReturn.AddReceivePattern(pFlowDecompose);

                // 捕食：対外遊泳移送 dY=Y/hs
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation);

                // バイオ肥料 肥料（窒素）[mol/L]：用法・用量毛 N*P $に変更
                McTranInfoPattern pFlowFert = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind);
                pReturn.AddSendPattern(pFlowFert);
                // ◇　ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.InO_PARTICULATES_KIND)
            {
                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                // ◇　ＩＯ準備：開始
                // 分解 発生
                McTranInfoPattern pFlowDecompose = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DECOMPOSE, csModelKind);
                // The wiring is the same as for POM and DOM, again differing only in the kind
                // argument.
                pReturn.AddReceivePattern(pFlowDecompose);

                // 捕食：対外遊泳移送 dY=Y/hs
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                pReturn.AddSendPattern(pFlowPredation);

                // バイオ肥料 肥料（窒素）[mol/L]：用法・用量毛 N*P $に変更
                McTranInfoPattern pFlowFert = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind);
                pReturn.AddSendPattern(pFlowFert);
                // ◇　ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.SEA_SURFACE_KIND)
            {
                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                // ◇　ＩＯ準備：開始
                // 呼吸：呼吸 OやCO2 の放出，摂取
                McTranInfoPattern pFlowBreath = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                // The sea surface receives breathing, two particulate patterns and bio-fertilizer,
                // and sends only breathing. It declares no parameters and produces no debug
                // output.
                pReturn.AddReceivePattern(pFlowBreath);

                // 物理的沈降：懸濁物 庸北
                McTranInfoPattern pFlowParticulateSi = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PARTICULATES, csModelKind, " :珪素");
                // The two PARTICULATES patterns use the three-argument CreateFlow overload and
                // differ only in the trailing text: " :珪素" for silicon and " :鉄" for iron.
                pReturn.AddReceivePattern(pFlowParticulateSi);

                // 物理的沈降：懸濁物 庸北
                McTranInfoPattern pFlowParticulateFe = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PARTICULATES, csModelKind, " :鉄");
                pReturn.AddReceivePattern(pFlowParticulateFe);

                // 呼吸：呼吸 OやCO2 の放出，摂取
                McTranInfoPattern pFlowBreath2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BREATHING, csModelKind);
                pReturn.AddSendPattern(pFlowBreath2);

                // バイオ肥料：肥料（バイオ）の海面副産地からの供給 P：Xhr，Q：Xｇr 贈り先がｶﾗを含まないためAddReceivePatternで O ?
                McTranInfoPattern pFlowFertilizerBio = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.BCT_FERTILIZER, csModelKind);
                // BCT_FERTILIZER is added on the receive side here, so the surface joins the
                // column and the fertilizer kind among the receivers of that flow.
                pReturn.AddReceivePattern(pFlowFertilizerBio);
                // ◇　ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.OCEAN_OVERALL_KIND)
            {
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FERTILIZER_KIND)
            {
                // The human-action kinds set their interval and emissions through helpers that
                // each take a label and a value. Here the spreading interval is 7 days according
                // to the label.
                SetHumanActionSpanTime(ref pReturn, "散布間隔 [日]", 7);
                // 28000.0 / 365 is about 76.71 kg per day, and every human-action kind that calls
                // this helper passes the same value. The .0 keeps the division in floating point;
                // 28000 / 365 in integer arithmetic would give 76.
                SetHumanActionCO2Emission(ref pReturn, "CO2排出量[Kg/日]", 28000.0 / 365);

                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備：開始
                // 電力使用量 肥料（窒素）：CO2 排出量の 〔Ｚｔ → Ｙｔ／ｙ〕と 肥料（窒素）石炭使用量の 〔Ｋｇ／Ｔ〕から放出 CO2 を算出
                McTranInfoPattern pFlowCO2Emission = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EC_HUMAN_FERTILIZER, csModelKind);
                // The human fertilizer kind receives EC_HUMAN_FERTILIZER, which only the
                // fertilizer factory sends, plus CHASH. It sends HUMAN_FERTILIZER on to the
                // fertilizer kind, and CO2_EMISSION.
                pReturn.AddReceivePattern(pFlowCO2Emission);

                // 化学物質（肥料）：肥料（バイオ）
                McTranInfoPattern pFlowFert = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                pReturn.AddReceivePattern(pFlowFert);

                // バイオ肥料 肥料（窒素）[mol/L]：用法・用量毛 N*P $に変更
                McTranInfoPattern pFlowFert2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.HUMAN_FERTILIZER, csModelKind);
                pReturn.AddSendPattern(pFlowFert2);

                // 電力使用量 肥料（窒素）：CO2 排出量の 〔Ｚｔ → Ｙｔ／ｙ〕と 肥料（窒素）石炭使用量の 〔Ｋｇ／Ｔ〕から放出 CO2 を算出
                McTranInfoPattern pFlowCO2Emission2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION, csModelKind);
                pReturn.AddSendPattern(pFlowCO2Emission2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // There are six debug slots. Indices 3 and 5 use the names m_Si_Size and
                // m_Fe_Size, the same keys the fertilizer factory declares as parameters.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(6);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_N_Fertilize", DATA_KIND.MASS, "t/m3");
                pSend_Debug_1_1.SetDataKind(1, "m_P_Fertilize", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(2, "m_IOPMass_Si", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(3, "m_Si_Size", DATA_KIND.MASS, "t/m3");
                pSend_Debug_1_1.SetDataKind(4, "m_IOPMass_Fe", DATA_KIND.MASS, "g/m3");
                pSend_Debug_1_1.SetDataKind(5, "m_Fe_Size", DATA_KIND.MASS, "g/m3");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FISHING_KIND)
            {
                // 7 / 14.0 evaluates to 0.5 days because the 14.0 literal makes the division
                // floating point. Writing 7 / 14 would be integer division and give 0.
                SetHumanActionSpanTime(ref pReturn, "操業間隔[日]", 7 / 14.0);
                SetHumanActionCO2Emission(ref pReturn, "CO2排出量[Kg/日]", 28000.0 / 365);

                // 単価［万円／小売り単位]
                pReturn.AddInfoType("m_dNowUnitCost", "単価［万円／小売り単位]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // 1000.0 * 0.10 gives a default unit cost of 100.0.
                pReturn.SetInfo("m_dNowUnitCost", 1000.0 * 0.10);

                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備：開始
                // 捕食：収獲魚の種別重量に対し資源分担で割当 Y
                McTranInfoPattern pFlowPredation = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PREDATION, csModelKind);
                // Fishing receives PREDATION, like the animal kinds, and CHASH. It sends
                // PRODUCT_FISH, which the biofuel factory and the ocean development kind receive,
                // and CO2_EMISSION.
                pReturn.AddReceivePattern(pFlowPredation);

                // 化学物質（肥料）：肥料（バイオ）
                McTranInfoPattern pFlowFert = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                pReturn.AddReceivePattern(pFlowFert);

                //捕食：収獲魚の種別重量に対し資源分担で割当 $
                McTranInfoPattern pFlowFert2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_FISH, csModelKind);
                pReturn.AddSendPattern(pFlowFert2);

                // 電力使用量 肥料（窒素）：CO2 排出量の 〔Ｚｔ → Ｙｔ／ｙ〕と 肥料（窒素）石炭使用量の 〔Ｋｇ／Ｔ〕から放出 CO2 を算出
                McTranInfoPattern pFlowCO2Emission2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION, csModelKind);
                pReturn.AddSendPattern(pFlowCO2Emission2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(6);    // 引数はデータ数
                // The first three slot names contain array-style indices, m_CatchFishMass[0] to
                // [2]. The brackets are only part of the label strings and are not evaluated here.
                pSend_Debug_1_1.SetDataKind(0, "m_CatchFishMass[0]", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(1, "m_CatchFishMass[1]", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(2, "m_CatchFishMass[2]", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(3, "m_dFeedCapability", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(4, "m_TotalReqFishMass", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(5, "m_dNextDealingChash", DATA_KIND.MASS, "億円");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_JPN_SOCIETY_KIND)
            {
                // 汎用行動セルで造る
                // 活動日報の記録を、集積物で担うことは無理があるため
                // 成長家計簿を確認する為に層を残してあり、４層の持ち分はあり、成果物、消費物とやり取りをしている
                pReturn =
                    new McCellModelPropertyInfo(csLibraryID, csModelKind);
                // pReturn was replaced by a new instance just above, so the 14400-second step time
                // set at entry no longer applies and is set again here. This kind then uses a
                // 30-day activity interval and has no SetLayer call and no CO2 emission default.
                pReturn.SetStepTime(1 * 4 * 3600);        // DeltaT = 4時間
                SetHumanActionSpanTime(ref pReturn, "活動間隔 [日]", 30);

                // 　◆Up-Stream
                // 　従業員数　Ｙｐ　→ 生計　Ｙ１９　毎納期Y71，dｐY0，FX出力Y76と流れる人員から、一人当たりＹｉＩｈをﾒﾝﾊﾞｰ数で割る
                McTranInfoPattern pFlowSCEmployment = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.SC_EMPLOYMENT, csModelKind);
                // There are five receive patterns (employment, tax, food, bio fuel and emission
                // credit) and two send patterns plus debug output. The ocean development kind
                // sends SC_EMPLOYMENT, SC_TAX, PRODUCT_FOOD and CO2_EMISSION_CREDIT, and
                // PRODUCT_BIO_FUEL comes from the biofuel factory and the ocean development kind.
                pReturn.AddReceivePattern(pFlowSCEmployment);

                // 　税負担　　Ｚｔ　→ 生計　Ｙ１９　毎納期Y0，FX出力Y2と流れる
                McTranInfoPattern pFlowSCTax = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.SC_TAX, csModelKind);
                pReturn.AddReceivePattern(pFlowSCTax);


                // 　食材　　　Ｙｈ　→ 生計　Ｙ１１　毎納期Y0，FX出力Y0と流れる
                // 　生産物の一部として捉える
                McTranInfoPattern pFlowProductFOOD = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_FOOD, csModelKind);
                pReturn.AddReceivePattern(pFlowProductFOOD);

                // 　バイオ燃料　　　Ｙｈ　→ 生計　Ｙ１１　毎納期Y76，FX出力Y0と流れる
                // 　生月脂質全体で＊＊％の消費にあたり、残りは食卓に上る。
                // 　但し、Ｙｈを全量記録する場合、本来的には、Ｙｈと療法を持たせるのって大局的に見てー＊であり，療法を結線するのはテーブルの大移動である。
                // 　大移動扱となり得るもので療法結ぶ。小口調査の場合，
                McTranInfoPattern pFlowProductBIO = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_BIO_FUEL, csModelKind);
                pReturn.AddReceivePattern(pFlowProductBIO);

                // 　ＣＯ２記録　　　Ｙｈ　→ 生計　Ｙ１１　毎納期Y76，FX出力Y0と流れる
                // ＣＯ２吸収　← 排出枠がある場合
                McTranInfoPattern pFlowFXCO2C = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION_CREDIT, csModelKind);
                pReturn.AddReceivePattern(pFlowFXCO2C);

                // 　◆Down-stream
                // 　需要契約		→ 生計　Ｚ１９，FX出力Ｚ２０	支出
                McTranInfoPattern pFlowChash = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                // CHASH is sent here and by the ocean development kind. It is received by the
                // human fertilizer, fishing, both factory, EC action, CO2 research and ocean
                // development kinds.
                pReturn.AddSendPattern(pFlowChash);

                // 　需要投資契約	→ 生計　FX出力Ａ１９	投資
                McTranInfoPattern pSCInvestment = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.SCINVESTMENT, csModelKind);
                pReturn.AddSendPattern(pSCInvestment);


                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // The five slots mix currency (億円) and tonnes. The labels at indices 1 and 2 are
                // descriptive Japanese text rather than field names.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(5);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_Chash", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(1, "手持ち排出権量", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(2, "手持ち排出権資産", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(3, "m_d2ndFuelStock", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(4, "m_dFishFoods", DATA_KIND.MASS, "億円");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FERTILIZZER_FACTORY_KIND)
            {
                // 14.0 / 14.0 is 1.0, a one-day delivery interval. The same expression appears in
                // the biofuel factory, EC action, CO2 research and ocean development kinds.
                SetHumanActionSpanTime(ref pReturn, "納入間隔 [日]", 14.0 / 14.0);
                SetHumanActionCO2Emission(ref pReturn, "CO2排出量[Kg/日]", 28000.0 / 365);

                // Siサイズ
                pReturn.AddInfoType("m_Si_Size", "Si無機物サイズ[mm]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // Si and Fe particle sizes both default to 0.001 mm. The daily shipment contents
                // below are 1.5 t Si, 1.5 t Fe, 8.0 t N and 6.0 t P.
                pReturn.SetInfo("m_Si_Size", 0.001);
                // Feサイズ
                pReturn.AddInfoType("m_Fe_Size", "Fe無機物サイズ[mm]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_Fe_Size", 0.001);

                // 毎納品 SI含有量
                pReturn.AddInfoType("m_SI", "出荷量：Si含有量[t/日]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_SI", 1.5);
                // 毎納品 FE含有量
                pReturn.AddInfoType("m_FE", "出荷量Fe含有量[t/日]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_FE", 1.5);
                // 毎納品 N含有量
                pReturn.AddInfoType("m_N", "出荷量N含有量[t/日]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_N", 8.0);
                // 毎納品 P含有量
                pReturn.AddInfoType("m_P", "出荷量P含有量[t/日]", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                pReturn.SetInfo("m_P", 6.0);

                //  ◇ ＩＯ準備：開始
                // 信用取引：限界利益に対する行動
                McTranInfoPattern pFlowCredit = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DEALING, csModelKind);
                // The factory receives DEALING and CHASH. It sends EC_HUMAN_FERTILIZER, received
                // only by the human fertilizer kind, and CO2_EMISSION. Like the biofuel factory,
                // it makes no SetLayer call.
                pReturn.AddReceivePattern(pFlowCredit);

                // 化学物質　肥料 [mol/L]：知己植物プランクトン 用法・用量 注入モデルを使用するためにバルクで表現
                McTranInfoPattern pFlowFertilizer = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                pReturn.AddReceivePattern(pFlowFertilizer);

                // 電力使用量排出量 肥料（窒素）化学肥料（石炭から発電した電力）のCO2排出量 C=O2 +E→ O+CO！
                McTranInfoPattern pFlow2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.EC_HUMAN_FERTILIZER, csModelKind);
                pReturn.AddSendPattern(pFlow2);

                // バイオ肥料 肥料（窒素）[mol/L]：用法・用量毛 N*P $に変更
                McTranInfoPattern pFlow3 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION, csModelKind);
                pReturn.AddSendPattern(pFlow3);


                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(4);    // 引数はデータ数
                // The four production totals are in tonnes, ordered N, P, Si, Fe. The shipment
                // parameters above are ordered Si, Fe, N, P.
                pSend_Debug_1_1.SetDataKind(0, "生産量：N", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(1, "生産量：P", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(2, "生産量：Si", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(3, "生産量：Fe", DATA_KIND.MASS, "t");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);

                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_BIOFUEL_FACTORY_KIND)
            {
                SetHumanActionSpanTime(ref pReturn, "納入間隔 [日]", 14.0 / 14.0);
                SetHumanActionCO2Emission(ref pReturn, "CO2排出量[Kg/日]", 28000.0 / 365);

                // ◇　ＩＯ準備：開始
                // 資源・原油 Ｙｈ：記録上はＹｈにストックされているが、実質としてＺｔで半分／ｙに 割り当て必要
                //      資源・原油 Ｙｈ：記録上はＹｈにストックされているが、 実質としてＺｔで半分／ｙに 割り当て必要
                McTranInfoPattern pFlowProduct = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_FISH, csModelKind);
                // The biofuel factory takes PRODUCT_FISH and CHASH and sends PRODUCT_BIO_FUEL and
                // CO2_EMISSION. It declares no parameters beyond the two human-action defaults.
                pReturn.AddReceivePattern(pFlowProduct);

                // 化学物質 BIO燃料 [mol/L]：取り扱い上質問データであるためこの段階では「未取得」用法・用量 質量による取り扱い
                McTranInfoPattern pFlowFert = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                pReturn.AddReceivePattern(pFlowFert);

                // 信用取引：限界利益に対する行動
                McTranInfoPattern pFlowCredit = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_BIO_FUEL, csModelKind);
                pReturn.AddSendPattern(pFlowCredit);

                // 職員と需要契約は別種
                // 電力使用量排出量：資源、原油 化学肥料（石炭から発電した電力）のCO2排出量
                McTranInfoPattern pFlowCO = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION, csModelKind);
                pReturn.AddSendPattern(pFlowCO);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(4);    // 引数はデータ数
                // Slot 2 is a rate in Kg/Day, slots 0 and 1 are tonnes, and slot 3 is currency.
                pSend_Debug_1_1.SetDataKind(0, "バイオ燃料出荷量", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(1, "原料量", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(2, "CO2排出量", DATA_KIND.MASS, "Kg/Day");
                pSend_Debug_1_1.SetDataKind(3, "m_Chash", DATA_KIND.MASS, "億円");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_EC_ACTION_KIND || csModelKind == MzOceanBaseDefine.HUMAN_SEA_EC_ACTION_KIND)
            {
                // ◆メカニズム的に、発電や、産出行動を引き起こす、外航船・内航船ひきおこす
                //   某量の単位のEC行動。
                //
                // ◆このクラスモデルは
                //  ・投資と生産、同企業体の収入を
                //  ・産出量などを

                SetHumanActionSpanTime(ref pReturn, "納入間隔 [日]", 14.0 / 14.0);
                // Both EC-action kinds reach this branch through the || test, so they get
                // identical parameters and patterns. Giving one of them different settings needs a
                // separate branch placed before this one, or removing it from this condition.
                SetHumanActionCO2Emission(ref pReturn, "CO2排出量[Kg/日]", 28000.0 / 365);
                // SetHumanActionValue receives the float literal 1.00f, while the other values in
                // this method are doubles. The label gives its range as 0 to 1.
                SetHumanActionValue(ref pReturn, "生産への直接寄与率(0～1)", 1.00f);

                // ◇　ＩＯ準備：開始
                // 全供給連鎖を運用するのに、日毎に必要な資金
                McTranInfoPattern pFlow1 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                // EC action takes CHASH and DEALING in, and sends only CO2_EMISSION besides its
                // debug output.
                pReturn.AddReceivePattern(pFlow1);

                // 公益（電気）があるかないかで現実化するか変わる下層。電気がないと稼働できない。
                McTranInfoPattern pFlow = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DEALING, csModelKind);
                pReturn.AddReceivePattern(pFlow);

                // ※電気はこの資金に結線し、産出数で配分を按分できる

                // 資金の結線に対し、現実化した分を 産出量 Z J : 生産部分との結線，generic-Commodity
                McTranInfoPattern pFEC = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION, csModelKind);
                pReturn.AddSendPattern(pFEC);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // The six currency slots use the same six names that fill indices 3 to 8 of the
                // CO2 research list.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(6);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_Chash", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(1, "m_NonMaterial_Val", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(2, "m_OrdersPlaced", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(3, "m_Payment", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(4, "m_Claimed", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(5, "m_EstimatedCost", DATA_KIND.MASS, "億円");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.CO2_RESEARCH_EMISSION_KIND)
            {
                // ◆権利部・被権利部としての行動を規定するアクション
                //    ・権利部と被権利部をどのクラス単位で現実化するか、どの行動単位でリアル化するか
                //    ・人間活動の場合、ＥＣ行動に伴う電力活動を管理する必要がある
                //    ・リアル行動を記録した価値として
                //    ・全行動単位で人間余剰経済の行動
                //    ・CO2放出⇛processのEC放出に結線し、あそん人間活動単位で貨幣と行動を成しえているものとみなしたい？
                //    　貨幣量と行動質量を按分して人流経済最適局所のモデルにというか。
                //    　貨幣量に対して行動の偏りともなるようにも見えるものだから
                //
                // ◆このクラスモデルは
                //・流通は、ＳＳ装置と船舶装置、貨物装置を前提とした装置であり、流通のＨＵＭＡＮ活動は決まっている。
                //・余計な流れは見つけ出してヨイ（航空機と冷凍空気の共通土台に管理するゲートウエイであることは確かだが）

                SetHumanActionSpanTime(ref pReturn, "納入間隔 [日]", 14.0 / 14.0);
                // The CO2 research kind repeats the EC-action defaults exactly: a one-day
                // interval, 28000.0 / 365 kg per day and a contribution of 1.00f. It adds
                // RESEARCH_CO2_ABSORPTION on both sides.
                SetHumanActionCO2Emission(ref pReturn, "CO2排出量[Kg/日]", 28000.0 / 365);
                SetHumanActionValue(ref pReturn, "生産への直接寄与率(0～1)", 1.00f);

                // ◇　ＩＯ準備：開始
                // 全供給連鎖を運用するのに、日毎に必要な資金
                McTranInfoPattern pFlow1 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                pReturn.AddReceivePattern(pFlow1);

                // 公益（電気）があるかないかで現実化するか変わる下層。電気がないと稼働できない。
                McTranInfoPattern pFlow = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DEALING, csModelKind);
                pReturn.AddReceivePattern(pFlow);

                // 炭酸吸収量 [mol/L]　平均吸収量 CO2吸収，O2ε排出量の膨大な実績であるが、仮の値のプロトから積み上げる
                McTranInfoPattern pFlowCO2Absorption = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION, csModelKind);
                // RESEARCH_CO2_ABSORPTION is received here and by ocean development, and sent only
                // by this kind, so this kind sits on both ends of that flow.
                pReturn.AddReceivePattern(pFlowCO2Absorption);

                // 資金の結線に対し、現実化した分を 産出量 Z J : 生産部分との結線
                McTranInfoPattern pFEC = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION, csModelKind);
                pReturn.AddSendPattern(pFEC);

                McTranInfoPattern pFEC2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION, csModelKind);
                pReturn.AddSendPattern(pFEC2);

                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // There are nine slots: three mean gas values at indices 0 to 2, then the six
                // EC-action currency values at 3 to 8. The count 9 must stay equal to the number
                // of slots.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(9);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_meanCO2Emission", DATA_KIND.MASS, "g/m2");
                pSend_Debug_1_1.SetDataKind(1, "m_meanCO2Absorption", DATA_KIND.MASS, "g/m2");
                pSend_Debug_1_1.SetDataKind(2, "m_meanO2Emission", DATA_KIND.MASS, "g/m");
                pSend_Debug_1_1.SetDataKind(3, "m_Chash", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(4, "m_NonMaterial_Val", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(5, "m_OrdersPlaced", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(6, "m_Payment", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(7, "m_Claimed", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(8, "m_EstimatedCost", DATA_KIND.MASS, "億円");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_OCEAN_DEVELOP_KIND)
            {
                // Ocean development has the most patterns in this method: four receive patterns
                // and seven send patterns besides debug output. It declares no parameters beyond
                // the two human-action defaults.
                SetHumanActionSpanTime(ref pReturn, "納入間隔 [日]", 14.0 / 14.0);
                SetHumanActionCO2Emission(ref pReturn, "CO2排出量[Kg/日]", 28000.0 / 365);

                // ◇　ＩＯ準備：開始
                // 産物（魚）：自然物でなく売れないが、カウントの役目 Y？
                McTranInfoPattern pFlow1 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_FISH, csModelKind);
                pReturn.AddReceivePattern(pFlow1);

                // ※電気はこの資金に結線し、産出数で配分を按分できる

                // 化学物質（資金）：資金往来のため、FYで使っていたが、FXに他の企業ストック量が移る先、それとその逆の流れはFYで繋げている。FX（自然界）で交換
                McTranInfoPattern pFlow = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                pReturn.AddReceivePattern(pFlow);

                // バイオ燃料：燃料種別重量 $ X(固有番号)
                McTranInfoPattern pFlow1p = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_BIO_FUEL, csModelKind);
                pReturn.AddReceivePattern(pFlow1p);

                // 堆積物：消費物 |= 汎用行動セルの場合、日報の記録を全数毎納期*量で堆積物セルで記録？をするため、
                McTranInfoPattern pFlow2p = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION, csModelKind);
                pReturn.AddReceivePattern(pFlow2p);

                // 産物（魚）：Z %		// ※電気はこの資金に結線し、産出数で配分を按分できる
                McTranInfoPattern pFProduct = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CHASH, csModelKind);
                // CHASH and PRODUCT_BIO_FUEL appear on both the receive and the send side of this
                // kind, each side with its own CreateFlow result.
                pReturn.AddSendPattern(pFProduct);

                // 電力使用量 肥料（窒素）：CO2 排出量の 〔Ｚｔ → Ｙｔ／ｙ〕と 肥料（窒素）石炭使用量の 〔Ｋｇ／Ｔ〕から放出 CO2 を算出
                McTranInfoPattern pFEC = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_BIO_FUEL, csModelKind);
                pReturn.AddSendPattern(pFEC);

                // 化学物質 BIO燃料 [mol/L]：生産物のバイオ燃料	レコードに残しているのは生産物等側に持っていない。消費したものを記録している。生産物の様々な情報に日報として、余った人員を日報に記録している。人員数を記録。。。
                McTranInfoPattern pFEC2 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.PRODUCT_FOOD, csModelKind);
                pReturn.AddSendPattern(pFEC2);

                // 流路制限付き CO2の値 計データを堆積物セルで記録？をするため、こちらへ借り入れをしなくても結線可能。 ＣＯ２量＝比重・。。＊＊。・＊＊
                McTranInfoPattern pFEC2p = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION_CREDIT, csModelKind);
                pReturn.AddSendPattern(pFEC2p);

                // 納税ルートと、資材調達ルートと、CO2排出量のルートは分離している。 企業の連なりの総論としての行動  前者 CHASH、後者CO2_EMISSION_CREDIT
                McTranInfoPattern pFSCMoney = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.SC_TAX, csModelKind);
                // SC_TAX and SC_EMPLOYMENT are sent only by this kind and received only by the JPN
                // society kind.
                pReturn.AddSendPattern(pFSCMoney);

                // 内外で流れる流量に合わせて 約定によって価格が生成される
                McTranInfoPattern pFSCValue = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.SC_EMPLOYMENT, csModelKind);
                pReturn.AddSendPattern(pFSCValue);

                McTranInfoPattern pFullVariable = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.CO2_EMISSION, csModelKind);
                pReturn.AddSendPattern(pFullVariable);


                // 計算途中送信データ
                McTranInfoPattern pSend_Debug_1 = pReturn.CreateTranInforPattern(MzOceanBaseDefine.DEBUG_OUT,
                            McTranInfoDefine.D1_CELL_SERIAL, "ディバッグ情報出力") as McTranInfoPattern;

                // Eight slots mix currency and tonnes. The list ends with the mean total CO2
                // emission in tonnes.
                HySDataCharacteristicInCell pSend_Debug_1_1 = pSend_Debug_1.CreateCellDataCharacteristic(8);    // 引数はデータ数
                pSend_Debug_1_1.SetDataKind(0, "m_Chash", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(1, "m_CO2_Emission_Credit", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(2, "m_CO2_Emission_Capability", DATA_KIND.MASS, "t");
                pSend_Debug_1_1.SetDataKind(3, "m_CO2_Credit_DealingChash", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(4, "m_d2ndFuelStock", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(5, "m_ddFishProduct", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(6, "m_dDealingChash", DATA_KIND.MASS, "億円");
                pSend_Debug_1_1.SetDataKind(7, "m_meanTtlCO2Emission", DATA_KIND.MASS, "t");

                pSend_Debug_1.SetCellDataCharacteristic(pSend_Debug_1_1);

                pSend_Debug_1.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                pReturn.AddSendPattern(pSend_Debug_1);
                // ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.JAPAN_KIND)
            {
                // 汎用行動セルで造る
                // ◆全行動で人間活動の装置単位を用意するので、セルの土台となっている。
                pReturn =
                    new McCellModelPropertyInfo(csLibraryID, csModelKind);

                // Japan gets a fresh property holding only the step time. No layers, parameters or
                // patterns are added.
                pReturn.SetStepTime(1 * 4 * 3600);        // DeltaT = 4時間

            }
            else if (csModelKind == MzOceanBaseDefine.FOREIGN_COUNTRYS_KIND)
            {
                // 汎用行動セルで造る
                pReturn =
                    new McCellModelPropertyInfo(csLibraryID, csModelKind);

                // Foreign countries are built the same way as Japan, with the step time only.
                pReturn.SetStepTime(1 * 4 * 3600);        // DeltaT = 4時間

            }
            else if (csModelKind == MzOceanBaseDefine.BRANCH_CONFLUENT_KIND)
            {
                // 汎用行動セルで造る
                // 情報を含む物質の加減算、乗除算を行う手続きの運用
                pReturn =
                    new McCellModelPropertyInfo(csLibraryID, csModelKind);
                // Branch/confluent recreates the property, restores the step time, runs SetLayer
                // and registers COMMON_DATA once on each side. No other branch uses COMMON_DATA.
                pReturn.SetStepTime(1 * 4 * 3600);        // DeltaT = 4時間

                // 層の設定
                SetLayer(ref pReturn, 7, 6000);

                //  ◇ ＩＯ準備：開始
                McTranInfoPattern pFlow1 = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.COMMON_DATA, csModelKind);
                pReturn.AddReceivePattern(pFlow1);

                McTranInfoPattern pFlow = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.COMMON_DATA, csModelKind);
                pReturn.AddSendPattern(pFlow);
                //  ◇ ＩＯ準備：終了
            }
            else if (csModelKind == MzOceanBaseDefine.DEBUG_CSV_OUT_KIND)
            {
                // 汎用行動セルで造る
                // pMood機能を文字列で表示する機能を投げ得る仕組み
                pReturn =
                    new McCellModelPropertyInfo(csLibraryID, csModelKind);

                // TimeStep削除
                pReturn.RemoveStepTime();
                // 出力時間間隔
                pReturn.AddInfoType("OUTTIME_LAG", "出力時間間隔(秒)", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_D);
                // With the step time removed, the CSV writer kind stores an output interval of
                // 3600.0 seconds, according to its label.
                pReturn.SetInfo("OUTTIME_LAG", 3600.0);

                // 上書きか、番号違いで出力か、の切り替え 0=上書き
                pReturn.AddInfoType(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, "上書き／別名ファイル選択", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_L);
                // The switch is declared as a VAL_L entry and given the int literal 0, which the
                // comment above defines as overwrite.
                pReturn.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, 0);

                // 上書き設定の場合、ファイル名を付与する
                pReturn.AddInfoType(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "出力ファイル名(パス付き)", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                // The overwrite file name is a verbatim string, so its backslashes are literal
                // separators rather than escapes. The directory and file name entries below hold
                // the same two pieces separately.
                pReturn.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, @".\OutputData\MzOcnDbgOutput.csv");

                pReturn.AddInfoType(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, "書き出しディレクトリ", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                pReturn.SetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, @"OutputData");
                pReturn.AddInfoType(BelvolorStandardModelDefine.WRITE_FILE_NAME, "書き出しファイル名", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                pReturn.SetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, @"MzOcnDbgOutput.csv");

                // データ名
                pReturn.AddInfoType("DataName", "データ名", MiteTro.BELVOLOR.Interface.McDefine.ValKind.VAL_S);
                // DataName is declared as a string and defaults to the empty string.
                pReturn.SetInfo("DataName", @"");

                // 入力データ設定
                McTranInfoPattern pFlow = McOceanBaseModel.MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DEBUG_OUT, csModelKind);
                // This is the only kind that registers DEBUG_OUT as a receive pattern. Every other
                // kind that uses DEBUG_OUT builds it with CreateTranInforPattern and adds it on
                // the send side.
                pReturn.AddReceivePattern(pFlow);
            }
            else
            {
                // An unmatched kind returns null, the same result as a library ID mismatch, so the
                // return value alone cannot tell the two cases apart.
                return null;
            }

            // The returned object is whatever pReturn holds last: the instance built at entry, a
            // replacement built in a branch, or any object a by-ref helper assigned to it.
            return pReturn;
        }
        #endregion
    }
}
