/*
 * Builds the transfer-information descriptors for the ocean base model library. A caller passes an
 * object ID and a model kind, and CreateFlow picks one branch by comparing the ID against the
 * MzOceanBaseDefine constants. It returns a McTranInfoPattern whose cell data slots each carry a
 * name, the PARAMETER kind and a unit. Two shapes are built: paired descriptors from
 * McExpansionModelFactory.CreateMutualTranInfo, whose down and up patterns each get their own slot
 * layout, and single descriptors made by CreateTranInforPattern on the static
 * McCellModelPropertyInfo that every call creates first. Every pattern configured here is set to
 * linear interpolation, and an ID that matches no branch, or the SCINVESTMENT ID, yields null.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// 海洋物理過程ライブラリのオブジェクト生成クラス
    /// </summary>
    public class MzFlowObjBaseFactory
    {
        /// <summary>
        /// Holds the McCellModelPropertyInfo built at the start of each CreateFlow call from
        /// OCEANBASE_MODEL_LIB and the caller's model kind. Only the single-descriptor branches
        /// read it, through CreateTranInforPattern. Being static, it is shared by all callers, and
        /// each call replaces the previous instance before any branch reads it.
        /// </summary>
        static McCellModelPropertyInfo csRtnCellPrptyDt;

        /// <summary>
        /// 流速制御型輸送型オブジェクトの生成
       /// 引数
       /// objID:オブジェクトID
       /// csModelKind:モデル種別
       ///  sName:追加情報（ＤＢなどの名前空間）
        /// </summary>
        public static McTranInfoPattern CreateFlow(HySID objID,
            HySObjectKind csModelKind,
            string sName = "")
        {

            //マルチオブジェクトの作成
            csRtnCellPrptyDt = new McCellModelPropertyInfo(MzOceanBaseDefine.OCEANBASE_MODEL_LIB, csModelKind);

            // Result slot. It stays null when objID matches none of the branches below, or matches
            // the SCINVESTMENT branch, which sets nothing. Every other matching branch assigns it
            // exactly once, with either a paired descriptor or a single one.
            McTranInfoPattern csMutualTranObj = null;

            //オブジェクトＩＤによる処理部の切り分け
            //###########################捕食／被捕食#############################//
            if (objID == MzOceanBaseDefine.PREDATION)
            {
                // Predation pairs a predator side with a prey side. CreateMutualTranInfo receives
                // a display name, the object ID, the MUTUAL_D1_TRAN_SERIAL kind and two further
                // labels, and returns a container whose down and up patterns are configured
                // separately below. No sName suffix is added to this name, so every predation
                // descriptor gets the same display name whatever the caller passes.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "捕食／被捕食", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "捕食(捕食量) ", "被捕食(必要量) ");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Pre_Do = csModelStructs.GetDwnPattern();
                // The down side holds five slots, indices 0 through 4. All are in g/m3 except the
                // density at index 4, which is in g/cm3. CreateCellDataCharacteristic fixes the
                // count, and each index from 0 up to the count minus one is filled exactly once
                // below.
                HySDataCharacteristicInCell dtProperty_Pre_Do = csInfoPrpty_Pre_Do.CreateCellDataCharacteristic(5);
                //DataKindIndex:iDATA_PREDATE 補食した有機物
                dtProperty_Pre_Do.SetDataKind(
                  0,
                  "捕食した有機物",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iDATA_PREDATE_CAR 補食した有機物中の炭素量
                dtProperty_Pre_Do.SetDataKind(
                  1,
                  "捕食した有機物中の炭素量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                // Index 2 is the inorganic matter taken in by predation. It sits between the
                // organic-carbon slot and the resource amount, so the index constants named in the
                // surrounding comments depend on this position staying where it is.
                dtProperty_Pre_Do.SetDataKind(
                  2,
                  "捕食した無機物",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iDATA_RESOURCE 資源量
                dtProperty_Pre_Do.SetDataKind(
                  3,
                  "現在の全有機物量（資源量）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iDATA_DENSITY 密度
                dtProperty_Pre_Do.SetDataKind(
                  4,
                  "捕食物の密度",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/cm3");
                //--
                csInfoPrpty_Pre_Do.SetCellDataCharacteristic(dtProperty_Pre_Do);

                // Linear interpolation is chosen only after the slot layout has been attached with
                // SetCellDataCharacteristic. The same order, attach and then set interpolation, is
                // kept for every pattern this method configures.
                csInfoPrpty_Pre_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Prd = csModelStructs.GetUpPattern();
                // The up side carries a single slot, index 0, the amount of organic matter
                // required, in g/m3. The down and up patterns of one container have independent
                // slot counts, here five against one.
                HySDataCharacteristicInCell dtProperty_Prd = csInfoPrpty_Prd.CreateCellDataCharacteristic(1);
                //DataKindIndex:iDATA_REQUIRE 
                dtProperty_Prd.SetDataKind(
                  0,
                  "要求する有機物量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //--
                csInfoPrpty_Prd.SetCellDataCharacteristic(dtProperty_Prd);

                csInfoPrpty_Prd.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                // The paired container is returned through the McTranInfoPattern-typed result, so
                // callers get the container itself rather than either side alone. Its down and up
                // patterns were reached through GetDwnPattern and GetUpPattern.
                csMutualTranObj = csModelStructs;
                //=========================呼吸=========================//
            }
            else if (objID == MzOceanBaseDefine.BREATHING)
            {
                // Respiration pairs oxygen use on one side with exhaust on the other. As with
                // predation, no sName suffix is appended to the display name.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "呼吸（酸素消費）", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "使用酸素量 ", "排気量 ");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // One down slot, index 0, holding the oxygen amount in g/m3.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(1);
                //DataKindIndex:iO2_DEPEND O2
                dtProperty_Do.SetDataKind(
                  0,
                  "Ｏ2",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // The up side has four slots: required oxygen at 0, emitted CO2 at 1, and two
                // generic other-gas slots at 2 and 3, all in g/m3. The comments above 2 and 3 name
                // nitrogen, while the labels only say other exhaust gas; the labels are what the
                // descriptor stores.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(4);
                //DataKindIndex:iO2_NEEDS　必要O2　要求する酸素量
                dtProperty_Up.SetDataKind(
                  0,
                  "要求Ｏ2",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iCO2_EMISSION CO2排出量
                dtProperty_Up.SetDataKind(
                  1,
                  "排出ＣＯ2",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:索引値　窒素
                dtProperty_Up.SetDataKind(
                  2,
                  "その他の排出ガス：１",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:索引値　窒素
                dtProperty_Up.SetDataKind(
                  3,
                  "その他の排出ガス：２",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");

                // The four-slot layout is attached only after all four indices are set.
                // SetCellDataCharacteristic receives the finished descriptor object.
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                // The up pattern gets the same interpolation setting as the down pattern, so both
                // sides of the respiration pair behave alike.
                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //=========================光合成=========================//
            }
            else if (objID == MzOceanBaseDefine.PHOTOSYNTHESIS)
            {
                // Photosynthesis nutrient use. Both sides list the same four nutrients in the same
                // order: nitrogen, phosphorus, silica and iron at indices 0 to 3, as consumption
                // on the down side and as demand on the up side. Index k therefore names the same
                // element on either side.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "光合成による養分使用", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "使用養分 ", "要求養分 ");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_PhDown = csModelStructs.GetDwnPattern();
                // Four down slots, all in g/m3; the count of 4 equals the highest index used, 3,
                // plus one.
                HySDataCharacteristicInCell dtProperty_PhDown = csInfoPrpty_PhDown.CreateCellDataCharacteristic(4);
                //DataKindIndex:iNUTRIENT_DOWN_N 窒素
                dtProperty_PhDown.SetDataKind(0,
                    "消費：N",
                                              HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                                              "g/m3");
                //DataKindIndex:iNUTRIENT_DOWN_P リン
                dtProperty_PhDown.SetDataKind(1,
                    "消費：P",
                                              HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                                              "g/m3");
                //DataKindIndex:iNUTRIENT_DOWN_Si シリカ
                dtProperty_PhDown.SetDataKind(2,
                    "消費：Si",
                                              HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                                              "g/m3");
                //DataKindIndex:iNUTRIENT_DOWN_Fe 鉄
                dtProperty_PhDown.SetDataKind(3,
                    "消費：Fe",
                                              HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                                              "g/m3");
                //--
                csInfoPrpty_PhDown.SetCellDataCharacteristic(dtProperty_PhDown);

                // Down side of the nutrient pair is complete; interpolation is set after the four
                // consumption slots are attached.
                csInfoPrpty_PhDown.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_PhUp = csModelStructs.GetUpPattern();
                // The up side mirrors the down side, with four slots for demand of N, P, Si and Fe
                // at 0 to 3, in g/m3. A change to one side's order needs the same change on the
                // other side to keep index k naming the same element.
                HySDataCharacteristicInCell dtProperty_PhUp = csInfoPrpty_PhUp.CreateCellDataCharacteristic(4);
                //DataKindIndex:iNUTRIENT_NOR_N 窒素
                dtProperty_PhUp.SetDataKind(0,
                  "要求：N",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                //DataKindIndex:iNUTRIENT_NOR_P リン
                dtProperty_PhUp.SetDataKind(1,
                  "要求：P",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                //DataKindIndex:iNUTRIENT_NOR_Si シリカ
                dtProperty_PhUp.SetDataKind(2,
                  "要求：Si",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                //DataKindIndex:iNUTRIENT_NOR_Fe 鉄
                dtProperty_PhUp.SetDataKind(3,
                  "要求：Fe",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                //--
                csInfoPrpty_PhUp.SetCellDataCharacteristic(dtProperty_PhUp);

                csInfoPrpty_PhUp.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //=========================光合成CO2吸収＋O2排出=========================//
            }
            else if (objID == MzOceanBaseDefine.CO2_ABSORPTION)
            {
                // Photosynthetic CO2 uptake paired with O2 release. The down side takes one CO2
                // slot and the up side takes two slots, O2 emitted and CO2 required.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "光合成CO2吸収", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "ＣＯ2吸収 ", "Ｏ2排出 ");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Down side: index 0 only, CO2 in g/m3.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(1);
                //DataKindIndex:iCO2_DEPEND CO2
                dtProperty_Do.SetDataKind(
                  0,
                  "ＣＯ2",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // Two up slots: O2 emission at index 0 and CO2 requirement at index 1, both in
                // g/m3.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(2);
                //DataKindIndex:iO2_EMISSION O2
                dtProperty_Up.SetDataKind(
                  0,
                  "Ｏ2 排出量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                // Index 1 has no index-constant comment above it. It is the CO2 requirement and
                // the last of the two slots allocated.
                dtProperty_Up.SetDataKind(
                  1,
                  "ＣＯ2 要求量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");

                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //=========================大気－海、気体吸収＋/－放出=========================//
            }
            else if (objID == MzOceanBaseDefine.GASS_DISSOLVE)
            {
                // Air–sea gas exchange. The down side describes gas dissolving into seawater, and
                // the up side describes gas released from it together with the amounts currently
                // dissolved.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "大気－海：気体吸収／放出", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "大気からの吸収", "大気への放出");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Three down slots: O2, CO2 and other gases such as CH4 at 0, 1 and 2. These are
                // per-area amounts in g/m2, unlike most slots in this method, which use g/m3.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(3);
                //DataKindIndex:iGAS_ADD_TO 気体溶け込み量
                dtProperty_Do.SetDataKind(
                  0,
                  "O2：海水へ溶け込む",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m2");
                //DataKindIndex:iGAS_ADD_TO 気体溶け込み量
                dtProperty_Do.SetDataKind(
                  1,
                  "CO2：海水へ溶け込む",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m2");
                //DataKindIndex:iGAS_ADD_TO 気体溶け込み量
                dtProperty_Do.SetDataKind(
                  2,
                  "その他(CH4等)：海水へ溶け込む",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m2");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // Five up slots with mixed units. The releases of O2, CO2 and other gases at 0, 1
                // and 4 are in g/m2, while the dissolved O2 and CO2 at 2 and 3 are in g/m3. The
                // other-gas release sits at 4, after the dissolved amounts, so its index differs
                // from its down-side counterpart at 2.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(5);
                //DataKindIndex:Ｏ２吸収量
                dtProperty_Up.SetDataKind(
                  0,
                  "O2：海水から放出",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m2");
                //DataKindIndex:CO２吸収量
                dtProperty_Up.SetDataKind(
                  1,
                  "CO2：海水から放出",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m2");
                //DataKindIndex:iDATA_EXISTING_O2 現在溶け込んでいる酸素量（存在量）
                dtProperty_Up.SetDataKind(
                  2,
                  "現在の溶け込み量：O2",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iDATA_EXISTING_CO2 現在溶け込んでいる二酸化炭素（存在量）
                dtProperty_Up.SetDataKind(
                  3,
                  "現在の溶け込み量：CO2",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:OTHER
                dtProperty_Up.SetDataKind(
                  4,
                  "その他(CH4等)：海水から放出",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m2");

                // Attach the five-slot layout; the up pattern then gets the same linear
                // interpolation as the down pattern.
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //=========================人為施肥=========================//
            }
            else if (objID == MzOceanBaseDefine.HUMAN_FERTILIZER)
            {
                //マルチオブジェクト・インスタンスの生成
                csMutualTranObj =
                    csRtnCellPrptyDt.CreateTranInforPattern(objID,
                                                            McTranInfoDefine.D1_CELL_SERIAL,
                                                            "人間の施肥" + sName) as McTranInfoPattern;

                //ダウン時のパラメータ
                HySDataCharacteristicInCell dtProperty_Do = csMutualTranObj.CreateCellDataCharacteristic(6);
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  0,
                  "N",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  1,
                  "P",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  2,
                  "Si",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  3,
                  "Si_Size",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "mm");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  4,
                  "Fe",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  5,
                  "Fe_Size",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "mm");

                // Human fertilisation uses a single descriptor rather than a pair.
                // CreateTranInforPattern on the static property info builds it with D1_CELL_SERIAL
                // and the name with sName appended, and the as-cast types it as McTranInfoPattern.
                // Its six slots alternate amounts and sizes: N, P and Si in g/m3 at 0 to 2, Si
                // size in mm at 3, Fe in g/m3 at 4 and Fe size in mm at 5.
                csMutualTranObj.SetCellDataCharacteristic(dtProperty_Do);

                // Interpolation is set on the single descriptor directly, as it has no down or up
                // sub-pattern.
                csMutualTranObj.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
                //人為施肥(ｔ)
            } else if (objID == MzOceanBaseDefine.EC_HUMAN_FERTILIZER) {
                //マルチオブジェクト・インスタンスの生成
                csMutualTranObj =
                    csRtnCellPrptyDt.CreateTranInforPattern(objID,
                                                            McTranInfoDefine.D1_CELL_SERIAL,
                                                            "人間の施肥" + sName) as McTranInfoPattern;

                //ダウン時のパラメータ
                HySDataCharacteristicInCell dtProperty_Do = csMutualTranObj.CreateCellDataCharacteristic(6);
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  0,
                  "N",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "ｔ");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  1,
                  "P",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "ｔ");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  2,
                  "Si",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "ｔ");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  3,
                  "Si_Size",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "mm");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  4,
                  "Fe",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "ｔ");
                //DataKindIndex:iFEED_VOL 施肥量
                dtProperty_Do.SetDataKind(
                  5,
                  "Fe_Size",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "mm");

                // The EC variant has the same six-slot layout and the same display name as the
                // branch above. Only the units differ: tonnes for the four amounts instead of
                // g/m3, while the two size slots stay in mm. Because the display names match, only
                // the object ID separates the two descriptors.
                csMutualTranObj.SetCellDataCharacteristic(dtProperty_Do);

                csMutualTranObj.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
            }
            else if(objID == MzOceanBaseDefine.BCT_FERTILIZER)
            {
                //マルチオブジェクト・インスタンスの生成
                csMutualTranObj =
                    csRtnCellPrptyDt.CreateTranInforPattern(objID,
                                                            McTranInfoDefine.D1_CELL_SERIAL,
                                                            "有機物分解による肥料要素生成 " + sName) as McTranInfoPattern;

                //ダウン時のパラメータ
                HySDataCharacteristicInCell dtProperty_Do = csMutualTranObj.CreateCellDataCharacteristic(4);
                //DataKindIndex:iNITROGEN_OUT_V1 放出窒素
                dtProperty_Do.SetDataKind(
                  0,
                  "N",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                // Index 1 is phosphorus. Indices 1 to 3 carry no index-constant comment but follow
                // the same N, P, Si, Fe order as the photosynthesis slots.
                dtProperty_Do.SetDataKind(
                  1,
                  "P",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                dtProperty_Do.SetDataKind(
                  2,
                  "Si",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                // Index 3, iron, is the last of the four slots allocated for this
                // decomposition-derived fertiliser.
                dtProperty_Do.SetDataKind(
                  3,
                  "Fe",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");

                // The BCT descriptor is a single pattern built from the shared property info with
                // D1_CELL_SERIAL. The N, P, Si, Fe layout is attached in one call after all four
                // indices are set.
                csMutualTranObj.SetCellDataCharacteristic(dtProperty_Do);

                csMutualTranObj.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);
            }
            
            else if( objID== MzOceanBaseDefine.EXCRETION_DEATH)
            {
                //マルチオブジェクト・インスタンスの生成
                csMutualTranObj =
                    csRtnCellPrptyDt.CreateTranInforPattern(objID,
                                                            McTranInfoDefine.D1_CELL_SERIAL,
                                                            "死:Death 又は、排泄：excretion" + sName) as McTranInfoPattern;

                //ダウン時のパラメータ
                HySDataCharacteristicInCell dtProperty_Do = csMutualTranObj.CreateCellDataCharacteristic(8);
                //DataKindIndex:iEXCRETION_VOL 死体・排泄物量（有機物質）
                dtProperty_Do.SetDataKind(
                  0,
                  "排泄物：有機物",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iEXCRETION_CARBON 死体・排泄物中の炭素量
                dtProperty_Do.SetDataKind(
                  1,
                  "排泄物：有機物中の炭素量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iEXCRETION_SIZE 死体・排泄物平均サイズ
                dtProperty_Do.SetDataKind(
                  2,
                  "排泄物：平均サイズ",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "mm");
                //DataKindIndex:iEXCRETION_DENSITY 死体・排泄物密度
                dtProperty_Do.SetDataKind(
                  3,
                  "排泄物：密度",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/cm3");
                //DataKindIndex:iCORPSE_VOL 死体・排泄物量（有機物質）
                dtProperty_Do.SetDataKind(
                  4,
                  "死体：有機物",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iEXCRETION_CARBON 死体・排泄物中の炭素量
                dtProperty_Do.SetDataKind(
                  5,
                  "死体：有機物中の炭素量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iEXCRETION_SIZE 死体・排泄物平均サイズ
                dtProperty_Do.SetDataKind(
                  6,
                  "死体：平均サイズ",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "mm");
                //DataKindIndex:iEXCRETION_DENSITY 死体・排泄物密度
                dtProperty_Do.SetDataKind(
                  7,
                  "死体：密度",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/cm3");

                // Excretion and death share one eight-slot descriptor, made of two blocks of four
                // in the same order: organic amount (g/m3), carbon in it (g/m3), mean size (mm)
                // and density (g/cm3). Excretion occupies 0 to 3 and corpses occupy 4 to 7, so a
                // corpse field is its excretion counterpart plus 4; for example, mean size is at 2
                // and at 6.
                csMutualTranObj.SetCellDataCharacteristic(dtProperty_Do);

                // The single excretion/death descriptor gets linear interpolation once all eight
                // slots are attached.
                csMutualTranObj.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //=========================分解・腐敗=========================//
            }
            else if (objID == MzOceanBaseDefine.DECOMPOSE)
            {
                // Decomposition is a paired descriptor whose two labels describe receiving and
                // sending a decomposition event. Each side has exactly one slot.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "分解・腐敗：decompose", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "分解イベント受信", "分解イベント送信");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Down index 0 is the decomposed amount in g/m3.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(1);
                //DataKindIndex:iAMOUNT_T 分解量
                dtProperty_Do.SetDataKind(
                  0,
                  "分解量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // Up index 0 is the required raw material in g/m3. Both sides use index 0, so the
                // single index constant named in the comments addresses either side.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(1);
                //DataKindIndex:iAMOUNT_T 分解量
                dtProperty_Up.SetDataKind(
                  0,
                  "必要原料",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //=========================感染=========================//
            }
            else if (objID == MzOceanBaseDefine.INFECTION)
            {
                // Infection. The down side carries the outcome parameters, and the up side carries
                // susceptibility and population figures.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "感染：infection", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "感染率", "感染対象の存在量");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Two down slots: mortality as a ratio between 0 and 1 at index 0, and infection
                // duration in days at index 1. These are the first slots in this method that hold
                // a ratio and a day count rather than amounts or sizes.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(2);
                //DataKindIndex:iMORTALITY_RATE 感染死亡率
                dtProperty_Do.SetDataKind(
                  0,
                  "死亡率",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "0-1:比率");
                //DataKindIndex:iDAYS_OF_INFECTION 感染期間日数
                dtProperty_Do.SetDataKind(
                  1,
                  "感染期間",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "日");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // Three up slots: susceptibility as a 0–1 ratio at 0, the whole population at 1
                // and the infection targets at 2. The last two are in g/m3.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(3);
                //DataKindIndex:iILLNESS_RATE 感染のしやすさ
                dtProperty_Up.SetDataKind(
                  0,
                  "感染のしやすさ",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "0-1:比率");
                //DataKindIndex:iALL_OF_THE_WORLD 環境全体数
                dtProperty_Up.SetDataKind(
                  1,
                  "その生物全体数",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //DataKindIndex:iTARGET_NUM 感染対象数
                dtProperty_Up.SetDataKind(
                  2,
                  "対象感染数",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //＝＝＝＝＝＝＝＝＝＝＝＝粒状（有機／無機）＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if (objID == MzOceanBaseDefine.PARTICULATES)
            {
                // Particulates use a single descriptor whose name carries the g/m3 unit and the
                // sName suffix. Slot 0 holds density, and each following slot holds one size
                // class.
                csMutualTranObj = csRtnCellPrptyDt.CreateTranInforPattern(objID, McTranInfoDefine.D1_CELL_SERIAL,
            "粒状 有機／無機物量 [g/m3] " + sName) as McTranInfoPattern;

                // iIndex is the next slot to fill. It starts at 1 because slot 0 is reserved for
                // density, and it also supplies the 1 in the slot count below.
                int iIndex = 1;

                // The slot count is 1 for density plus iPARTICLE_SIZE_NUM size classes. Twenty-two
                // size classes follow, from 0.1 µm to 1 m, written at indices 1 through 22. The
                // count must therefore be at least 23, that is iPARTICLE_SIZE_NUM at least 22, for
                // every write to land in an allocated slot.
                HySDataCharacteristicInCell dtProperty_Up = csMutualTranObj.CreateCellDataCharacteristic(
                    iIndex + MzOceanBaseDefine.iPARTICLE_SIZE_NUM);

                //DataKindIndex:iOUT_DENSITY, // 密度 ---------------------------
                dtProperty_Up.SetDataKind(
                    0,
                    "密度",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/cm3");
	            //DataKindIndex:iPOOL_SIZE_0_1UM, // 粒状物量(0.1μm 単位面積当り)   ※ダウン方向と同じ位置に格納   
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量0.1[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                // Each size class is written at iIndex and then iIndex is advanced, so the order
                // of these blocks fixes the index of every class: 0.1 µm went to 1, and 0.2 µm
                // goes to 2.
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_0_2UM, // 粒状物量(0.2μm 単位面積当り)  ※   〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量0.2[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_0_5UM, // 粒状物量(0.5μm 単位面積当り)  ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量0.5[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_1UM, // 粒状物量(1μm 単位面積当り)   ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量1[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_2UM, // 粒状物量(2μm 単位面積当り)    ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量2[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_5UM, // 粒状物量(5μm 単位面積当り)    ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量5[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                // iIndex becomes 7 here, so 10 µm takes index 7; the classes from 0.1 µm to 5 µm
                // used 1 to 6.
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_10UM,// 粒状物量(10μm 単位面積当り)   ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量10[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_20UM, // 粒状物量(20μm 単位面積当り)   ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量20[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_50UM, // 粒状物量(50μm 単位面積当り)   ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量50[μm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                // iIndex becomes 10. The micrometre classes occupied 1 to 9, and the millimetre
                // classes, 0.1 mm to 5 mm, take 10 to 15.
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_0_1MM, // 粒状物量(0.1mm 単位面積当り)   ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量0.1[mm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_0_2MM, // 粒状物量(0.2mm 単位面積当り)    ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量0.2[mm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_0_5MM, // 粒状物量(0.5mm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量0.5[mm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_1MM, // 粒状物量(1mm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量1[mm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_2MM, // 粒状物量(2mm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量2[mm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_5MM, // 粒状物量(5mm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量5[mm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                // iIndex becomes 16, where the centimetre classes start; 1 cm to 50 cm take 16 to
                // 21.
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_1CM, // 粒状物量(1cm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量1[cm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_2CM, // 粒状物量(2cm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量2[cm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_5CM, // 粒状物量(5cm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量5[cm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                // The comments above the 10 cm, 20 cm and 50 cm blocks name the 1 m constant. The
                // slot used for each class is fixed by iIndex, here 19 for 10 cm, not by those
                // comments.
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_1M　// 粒状物量(10cm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量10[cm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_1M　// 粒状物量(20cm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量20[cm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_1M　// 粒状物量(50cm 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量50[cm]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");
                // Last increment: iIndex becomes 22 for the 1 m class and is not advanced
                // afterwards, so 22 is the highest index written.
                iIndex++;
                //	DataKindIndex:iPOOL_SIZE_1M　// 粒状物量(1m 単位面積当り)     ※ 〃
                dtProperty_Up.SetDataKind(
                    iIndex,
                    "粒状物量1[m]",
                    HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                    "g/m3");

                // Attach the density-plus-size layout to the single particulate descriptor.
                csMutualTranObj.SetCellDataCharacteristic(dtProperty_Up);

                // The whole size spectrum shares one interpolation setting, since it lives in a
                // single descriptor.
                csMutualTranObj.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //＝＝＝＝＝＝＝＝＝＝＝＝CO2排出＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if (objID == MzOceanBaseDefine.CO2_EMISSION)
            {
                // CO2 emission by human activity is a paired descriptor. The down side has
                // emission and oxygen requirement, and the up side has oxygen used.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "CO2排出(人間行為)", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "ＣＯ2排出量", "Ｏ2使用量");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Two down slots: CO2 emitted at 0 and O2 required at 1, both in g/m3. Index 1 has
                // no index-constant comment above it.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(2);
                //DataKindIndex:iCO2出力量
                dtProperty_Do.SetDataKind(
                  0,
                  "ＣＯ2排出量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                dtProperty_Do.SetDataKind(
                  1,
                  "Ｏ2 要求量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // One up slot, O2 used, at index 0 in g/m3.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(1);
                //DataKindIndex:iO2使用量
                dtProperty_Up.SetDataKind(
                  0,
                  "Ｏ2 使用量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);


                csMutualTranObj = csModelStructs;
                //＝＝＝＝＝＝＝＝＝＝＝＝CO2吸収量（調査オブジェクト）＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if (objID == MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION)
            {
                // The CO2 research descriptor is single and has no down or up sides. Its three
                // slots record rates per day, in g/m3/Day, and its name carries sName.
                csMutualTranObj =
                    csRtnCellPrptyDt.CreateTranInforPattern(objID,
                                                            McTranInfoDefine.D1_CELL_SERIAL,
                                                            "CO2吸収・排出調査情報" + sName) as McTranInfoPattern;

                // Index 0 is CO2 absorption, 1 is the overall CO2 absorption and 2 is O2 emission.
                // The comment above index 1 names an emission constant while the label reads total
                // absorption; the label is what is stored.
                HySDataCharacteristicInCell dtProperty = csMutualTranObj.CreateCellDataCharacteristic(3);

                //DataKindIndex:iCO2_MOMENT CO2吸収値
                dtProperty.SetDataKind(
                  0,
                  "CO2吸収量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3/Day");
                //DataKindIndex:iCO2_EMISSION CO2放出値
                dtProperty.SetDataKind(
                  1,
                  "総合CO2吸収量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3/Day");
                //DataKindIndex:iO2_EMISSION 　O2 放出値
                dtProperty.SetDataKind(
                  2,
                  "O2排出量",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "g/m3/Day");

                csMutualTranObj.SetCellDataCharacteristic(dtProperty);

                csMutualTranObj.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //＝＝＝＝＝＝＝＝＝＝＝＝キャッシュフロー＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if (objID == MzOceanBaseDefine.CHASH)
            {
                // The CHASH branch describes a cash flow, with paired payment and billing sides.
                // Amounts are in units of 100 million yen (億円), and no sName suffix is added.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "キャッシュフロー", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "支払い ", "請求 ");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Two down slots: order amount at 0 and paid amount at 1. Both comments above them
                // name iMONETARY_COST, but they are distinct indices.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(2);
                //DataKindIndex:iMONETARY_COST 金銭支払い額
                dtProperty_Do.SetDataKind(
                  0,
                  "発注額",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iMONETARY_COST 支払い金額
                dtProperty_Do.SetDataKind(
                  1,
                  "支払額",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // Six up slots: billed amount at 0, next estimate at 1, a 0 to 1
                // contribution-to-production ratio at 2, and three survey or service results in
                // arbitrary units at 3 to 5. The comments name products A to D, while the labels
                // describe a ratio and results.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(6);
                //DataKindIndex:iCHARGE 請求
                dtProperty_Up.SetDataKind(
                  0,
                  "請求額",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Up.SetDataKind(
                  1,
                  "見積額（次回）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iPROD_A 受入：生産品A
                dtProperty_Up.SetDataKind(
                  2,
                  "生産への寄与率(0.0～1.0)",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "0～1");
                //DataKindIndex:iPROD_B 受入：生産品B
				dtProperty_Up.SetDataKind(
		            3,
		            "調査・サービス等の結果１",
		            HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
		            "任意単位");
                //DataKindIndex:iPROD_C 受入：生産品C
				dtProperty_Up.SetDataKind(
		            4,
		            "調査・サービス等の結果２",
		            HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
		            "任意単位");
                //DataKindIndex:iPROD_D 受入：生産品D
				dtProperty_Up.SetDataKind(
		            5,
		            "調査・サービス等の結果３",
		            HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
		            "任意単位");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //＝＝＝＝＝＝＝＝＝＝＝＝売買＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if (objID == MzOceanBaseDefine.DEALING)
            {
                // Dealing pairs delivered goods with payment. The down side carries the delivery
                // value, the unit price and the shared capacity.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "売買", objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "製品等", "支払い");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Three down slots: delivery in 億円 at 0, current unit price in 万円 per trade unit
                // at 1, and shared capacity in 億円 at 2. The price uses ten-thousand-yen units
                // while the other two use hundred-million-yen units, a factor of 10,000 apart.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(3);
                //DataKindIndex:iPRODUCT 納品額（物品／成果）
                dtProperty_Do.SetDataKind(
                  0,
                  "納品（物品／成果）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iCOST_PER_TRAN 現在の売却単価（購入単価）
                dtProperty_Do.SetDataKind(
                  1,
                  "現在単価",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "万円/取引単位");
                //DataKindIndex:iCOST 生産設備能力
                dtProperty_Do.SetDataKind(
                  2,
                  "共有能力",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // Two up slots, purchase cost at 0 and next planned order at 1, both in 億円. The
                // product, fishery, bio-fuel, food and emission-credit branches below reuse this
                // exact up layout.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(2);
                //DataKindIndex:iCHARGE 代金を支払う能力／請求される額
                dtProperty_Up.SetDataKind(
                  0,
                  "購入代金／費用",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Up.SetDataKind(
                  1,
                  "発注（次回購入予定）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //＝＝＝＝＝＝＝＝＝＝＝＝生産（生産した際の生産物量） ＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if (objID == MzOceanBaseDefine.PRODUCT)
            {
                // Product descriptors append sName to the display name, so several products can be
                // told apart by name. If sName is null, C# string concatenation treats it as empty
                // and the name is unchanged.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "生産品：Product" + sName, objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "生産品", "支払い");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Five down slots: main product in tonnes at 0, current unit price in 万円 per trade
                // unit at 1, shared capacity at 2, and two by-products in tonnes at 3 and 4. The
                // comments above 3 and 4 name payment constants, but the labels and units show
                // by-products. The capacity unit uses a full-width t, a different string from the
                // t at 0, 3 and 4.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(5);
                //DataKindIndex:iPRODUCT 主）生産品名
                dtProperty_Do.SetDataKind(
                  0,
                  "主）生産品",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "t");
                //DataKindIndex:iCOST_PER_TRAN 現在の売却単価（購入単価）
                dtProperty_Do.SetDataKind(
                  1,
                  "現在単価",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "万円/取引単位");
                //DataKindIndex:iCOST 生産設備能力
                dtProperty_Do.SetDataKind(
                  2,
                  "共有能力",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "ｔ");
                //DataKindIndex:iCHARGE 代金を支払う能力／請求される額
                dtProperty_Do.SetDataKind(
                  3,
                  "副）生産品１：",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "t");
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Do.SetDataKind(
                  4,
                  "副）生産品２：",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "t");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // Same two-slot up layout as dealing: purchase cost and next order, both in 億円.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(2);
                //DataKindIndex:iCHARGE 代金を支払う能力／請求される額
                dtProperty_Up.SetDataKind(
                  0,
                  "購入代金／費用",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Up.SetDataKind(
                  1,
                  "発注（次回購入予定）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;

                //＝＝＝＝＝＝＝＝＝＝＝＝生産（生産した際の生産物量　漁業編） ＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if( objID == MzOceanBaseDefine.PRODUCT_FISH)
            {
                 // The fishery product variant follows the product branch but moves the unit price
                 // and capacity to the end of the down layout.
                 McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "漁業関係生産品：Product" + sName, objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "漁業関係生産品", "支払い");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Five down slots: three caught-fish products in tonnes at 0 to 2, unit price at 3
                // and shared capacity at 4. Unlike the general product branch, the price is at
                // index 3, not 1.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(5);
                //DataKindIndex:iPRODUCT 漁業生産主）生産品名
                dtProperty_Do.SetDataKind(
                  0,
                  "生産品１：（魚捕獲）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "t");
                //DataKindIndex:iPRODUCT 漁業生産主）生産品名
                dtProperty_Do.SetDataKind(
                  1,
                  "生産品２：（魚捕獲）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "t");
                //DataKindIndex:iPRODUCT 漁業生産主）生産品名
                dtProperty_Do.SetDataKind(
                  2,
                  "生産品３：（魚捕獲）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "t");
                //DataKindIndex:iCOST_PER_TRAN 現在の売却単価（購入単価）
                dtProperty_Do.SetDataKind(
                  3,
                  "現在単価",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "万円/取引単位");
                //DataKindIndex:iCOST 生産設備能力
                dtProperty_Do.SetDataKind(
                  4,
                  "共有能力",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "ｔ");

                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // The up side reuses the two-slot layout of purchase cost and next order.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(2);
                //DataKindIndex:iCHARGE 代金を支払う能力／請求される額
                dtProperty_Up.SetDataKind(
                  0,
                  "購入代金／費用",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Up.SetDataKind(
                  1,
                  "発注（次回購入予定）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
            }
            else if(objID== MzOceanBaseDefine.PRODUCT_BIO_FUEL)
            {
                // Bio-fuel uses dealing's three-slot down order of product, price and capacity,
                // but with the product in tonnes rather than 億円.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "バイオ燃料" + sName, objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "バイオ燃料", "支払い");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Index 0 is bio-fuel in tonnes, 1 is the unit price in 万円 per trade unit, and 2
                // is capacity in tonnes.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(3);
                //DataKindIndex:バイオ燃料
                dtProperty_Do.SetDataKind(
                  0,
                  "バイオ燃料",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "t");
                //DataKindIndex:iCOST_PER_TRAN 現在の売却単価（購入単価）
                dtProperty_Do.SetDataKind(
                  1,
                  "現在単価",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "万円/取引単位");
                //DataKindIndex:iCOST 生産設備能力
                dtProperty_Do.SetDataKind(
                  2,
                  "共有能力",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "ｔ");

                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(2);
                //DataKindIndex:iCHARGE 代金を支払う能力／請求される額
                dtProperty_Up.SetDataKind(
                  0,
                  "購入代金／費用",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Up.SetDataKind(
                  1,
                  "発注（次回購入予定）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
            }
            else if(objID== MzOceanBaseDefine.PRODUCT_FOOD)
            {
                // Food repeats the bio-fuel layout slot for slot; only the display name and the
                // label at index 0 differ.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "食品" + sName, objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "食品", "支払い");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Index 0 is food in tonnes; indices 1 and 2 match the bio-fuel price and capacity
                // slots.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(3);
                //DataKindIndex:食品
                dtProperty_Do.SetDataKind(
                  0,
                  "食品",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "t");
                //DataKindIndex:iCOST_PER_TRAN 現在の売却単価（購入単価）
                dtProperty_Do.SetDataKind(
                  1,
                  "現在単価",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "万円/取引単位");
                //DataKindIndex:iCOST 生産設備能力
                dtProperty_Do.SetDataKind(
                  2,
                  "共有能力",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "ｔ");

                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(2);
                //DataKindIndex:iCHARGE 代金を支払う能力／請求される額
                dtProperty_Up.SetDataKind(
                  0,
                  "購入代金／費用",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Up.SetDataKind(
                  1,
                  "発注（次回購入予定）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
            }
            //＝＝＝＝＝＝＝＝＝＝＝＝CO2排出権 ＝＝＝＝＝＝＝＝＝＝＝＝//
            else if (objID == MzOceanBaseDefine.CO2_EMISSION_CREDIT)
            {
                // Emission credits keep the same three-slot down order as the other traded goods.
                // Here, though, the quantities are rights counted in tonnes, and the unit price at
                // index 1 is in 億円 per trade unit, not 万円.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "CO2排出権" + sName, objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "CO2排出権", "支払い");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Index 0 counts credits as rights in tonnes, 1 is the credit price, and 2 is the
                // shared credit capacity in tonnes.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(3);
                //DataKindIndex:CO2排出権_１
                dtProperty_Do.SetDataKind(
                  0,
                  "CO2排出権",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "権利数[t]");
                //DataKindIndex:iCOST_PER_TRAN 現在の売却単価（購入単価）
                dtProperty_Do.SetDataKind(
                  1,
                  "CO2排出権単価",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円/取引単位");
                //DataKindIndex:iCOST 生産設備能力
                dtProperty_Do.SetDataKind(
                  2,
                  "CO2排出権共有能力",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "[t]");

                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // The up side is again purchase cost and next order, both in 億円.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(2);
                //DataKindIndex:iCHARGE 代金を支払う能力／請求される額
                dtProperty_Up.SetDataKind(
                  0,
                  "購入代金／費用",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Up.SetDataKind(
                  1,
                  "発注（次回購入予定）",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //＝＝＝＝＝＝＝＝＝＝＝＝投資＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if (objID == MzOceanBaseDefine.SCINVESTMENT)
            {
                //＝＝＝＝＝＝＝＝＝＝＝＝雇用＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if( objID== MzOceanBaseDefine.SC_EMPLOYMENT)
            {
                // Employment pairs hiring with wages. sName is appended directly, as in the tax
                // and common-data branches.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "雇用"+sName , objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "雇用", "賃金");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Three down slots: wages paid in 億円 at 0, next head count in person-days at 1,
                // and next wage rate in 万円 per person per day at 2.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(3);
                //DataKindIndex:iCHARGE 賃金支払い額
                dtProperty_Do.SetDataKind(
                  0,
                  "賃金支払い額",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:次の雇用数
                dtProperty_Do.SetDataKind(
                  1,
                  "次の雇用数",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "人・日");
                //DataKindIndex:次の賃金単価
                dtProperty_Do.SetDataKind(
                  2,
                  "次の賃金単価",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "万円/人/日");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // One up slot, applications in person-days at index 0, the same unit as the next
                // head count on the down side.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(1);
                //DataKindIndex:iCOST_REQUEST 次の代金を要求する
                dtProperty_Up.SetDataKind(
                  0,
                  "応募雇用",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "人・日");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
                //＝＝＝＝＝＝＝＝＝＝＝＝税金＝＝＝＝＝＝＝＝＝＝＝＝//
            }
            else if (objID == MzOceanBaseDefine.SC_TAX)
            {
                // Taxes pair payment with billing; the display name carries sName.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "税金"+sName , objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "税金支払い", "税金請求");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // Three down slots, all in 億円: tax paid at 0, declared tax at 1 and declared
                // profit at 2.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(3);
                //DataKindIndex:iCHARGE 税金支払額
                dtProperty_Do.SetDataKind(
                  0,
                  "税金支払額",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:税金支払申告額
                dtProperty_Do.SetDataKind(
                  1,
                  "税金支払申告額：性善説に基づく",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:利益申告
                dtProperty_Do.SetDataKind(
                  2,
                  "利益申告",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // Two up slots: billed tax in 億円 at 0, and the due date as a count of days after
                // billing at 1.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(2);
                //DataKindIndex:iCHARGE 税金請求額
                dtProperty_Up.SetDataKind(
                  0,
                  "税金請求額",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "億円");
                //DataKindIndex:支払期日
                dtProperty_Up.SetDataKind(
                  1,
                  "支払い期日：請求日からX日後",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "日");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
            }
            else if (objID == MzOceanBaseDefine.COMMON_DATA)
            {
                // Common data is a generic paired channel for forward and backward propagation,
                // with eight slots on each side.
                McMutualTranInfoPattern csModelStructs = McExpansionModelFactory.CreateMutualTranInfo(
                    "共通データ" + sName, objID, McTranInfoDefine.MUTUAL_D1_TRAN_SERIAL,
                    "順方向伝搬", "逆方向伝搬");

                //## ダウン受入パラメータ
                McTranInfoPattern csInfoPrpty_Do = csModelStructs.GetDwnPattern();
                // All eight down slots share the label Data_0 and the unit arbitrarily, so within
                // the descriptor only the index, 0 to 7, separates them.
                HySDataCharacteristicInCell dtProperty_Do = csInfoPrpty_Do.CreateCellDataCharacteristic(8);
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Do.SetDataKind(
                  0,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Do.SetDataKind(
                  1,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Do.SetDataKind(
                  2,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Do.SetDataKind(
                  3,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Do.SetDataKind(
                  4,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Do.SetDataKind(
                  5,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Do.SetDataKind(
                  6,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Do.SetDataKind(
                  7,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //--
                csInfoPrpty_Do.SetCellDataCharacteristic(dtProperty_Do);

                csInfoPrpty_Do.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                //## アップ受入パラメータ
                McTranInfoPattern csInfoPrpty_Up = csModelStructs.GetUpPattern();
                // The up side repeats the eight-slot layout exactly, so both directions have the
                // same width of eight.
                HySDataCharacteristicInCell dtProperty_Up = csInfoPrpty_Up.CreateCellDataCharacteristic(8);
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Up.SetDataKind(
                  0,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Up.SetDataKind(
                  1,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Up.SetDataKind(
                  2,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Up.SetDataKind(
                  3,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Up.SetDataKind(
                  4,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Up.SetDataKind(
                  5,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Up.SetDataKind(
                  6,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //DataKindIndex:iCOMMON_DATAINDEX_0 暫定　伝搬データ
                dtProperty_Up.SetDataKind(
                  7,
                  "Data_0",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "arbitrarily");
                //--
                csInfoPrpty_Up.SetCellDataCharacteristic(dtProperty_Up);

                csInfoPrpty_Up.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

                csMutualTranObj = csModelStructs;
            }
            else if (objID == MzOceanBaseDefine.DEBUG_OUT)
            {
                //マルチオブジェクト・インスタンスの生成
                csMutualTranObj =
                    csRtnCellPrptyDt.CreateTranInforPattern(objID,
                                                            McTranInfoDefine.D1_CELL_SERIAL,
                                                            "ﾃﾞｨﾊﾞｯｸﾞ用ＣＳＶ出力" + sName) as McTranInfoPattern;

                //ダウン時のパラメータ
                HySDataCharacteristicInCell dtProperty_Do = csMutualTranObj.CreateCellDataCharacteristic(1);
                //DataKindIndex:0
                dtProperty_Do.SetDataKind(
                  0,
                  "任意Data",
                  HySDataCharacteristicInCell.DATA_KIND.PARAMETER,
                  "任意単位");

                // Debug CSV output is a single descriptor with one slot, index 0, holding
                // arbitrary data in arbitrary units. Like the other single descriptors, its name
                // carries sName.
                csMutualTranObj.SetCellDataCharacteristic(dtProperty_Do);

                csMutualTranObj.SetInterpolateType(HySDefine.InterpolateType.LinearInterpolate);

            }

            // Both arms return the same value, so the method returns csMutualTranObj as is. That
            // is the configured descriptor, or null when no branch matched or when the
            // SCINVESTMENT branch, which has an empty body, was taken.
            if( csMutualTranObj != null)
            {
                return csMutualTranObj;
            }
            else
            {
                // An unknown object ID gives null rather than an exception, so callers have to
                // check the result before using it.
                return null;
            }

        }
    }
}
