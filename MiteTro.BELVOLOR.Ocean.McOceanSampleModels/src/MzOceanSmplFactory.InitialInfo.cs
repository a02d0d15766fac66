/*
 * Builds the starting property sets for the ocean simulation's model kinds. CreateModelInitialInfo
 * first checks that the library ID belongs to this factory, then picks one branch by model kind
 * and fills an McInitialInfo. Depending on the kind, a branch calls SetInitMass with pool maxima
 * and minima, or pairs AddInfoType (key, label, value kind) with SetInfo for named doubles, or
 * calls the SetHumanInit* helpers for company-style models. SetLayer, SetMetabolism and
 * SetMetabolism2 are overridable helpers that write layer and per-individual metabolism entries
 * into a McCellModelPropertyInfo that the caller passes by ref; CreateModelInitialInfo does not
 * call them.
 */
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data;
using static MiteTro.BELVOLOR.Interface.McDefine;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// [BELVOLOR-MiteTroパイプライン型モデル]<br/>
    /// <para>Ocean用初期値生成クラス</para>
    /// </summary>
    public partial class MzOceanSmplFactory : McBasicModelFactoryBase
    {
        /// <inheritdoc/>
        public override MiteTro.BELVOLOR.Interface.Data.McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // A library ID that this factory does not own gets null rather than an empty object,
            // so callers can tell "not mine" apart from "mine, with no settings".
            if (EqualFactory(csLibraryID) == false) return null;

            // This instance is made before any branching. Kinds whose branch is empty
            // (OCEAN_COLUMN_KIND, OCEAN_OVERALL_KIND) and kinds that match no branch return it
            // without any entries added here. Most later branches assign a new McInitialInfo built
            // from the same two arguments before filling it, which replaces this one.
            McInitialInfo csRetModel = new McInitialInfo(csLibraryID, csModelKind);//返却用
            // The chain tests the kind against the MzOceanBaseDefine constants in order, and only
            // the first matching branch runs. Adding a new kind means adding a branch here;
            // otherwise it falls through to the bare instance from above.
            if(csModelKind == MzOceanBaseDefine.OCEAN_COLUMN_KIND)   
            {
            }
            else if (csModelKind == MzOceanBaseDefine.NEKTONS_KIND) //魚類のシミュレーションに必要なパラメータ設定    
            {
                // Named arguments make the call independent of SetInitMass's parameter order.
                // Nektons, copepods and zooplankton below all pass 1 for every maximum, minimum
                // and order balance, so they start with identical pool settings.
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 1
                    , dAnimalMassMax: 1
                    , dAnimalCellPocketMin: 1
                    , dAnimalBuffMin: 1
                    , dAnimalMassMin: 1
                    , dAnimalOrderBalanceMax: 1
                );
            }
            else if (csModelKind == MzOceanBaseDefine.COPEPODS_KIND) //カイアシ類
            {
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 1
                    , dAnimalMassMax: 1
                    , dAnimalCellPocketMin: 1
                    , dAnimalBuffMin: 1
                    , dAnimalMassMin: 1
                    , dAnimalOrderBalanceMax: 1
                );
            }
            else if (csModelKind == MzOceanBaseDefine.ZOOPLANKTONS_KIND)//動物プランクトン
            {
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 1
                    , dAnimalMassMax: 1
                    , dAnimalCellPocketMin: 1
                    , dAnimalBuffMin: 1
                    , dAnimalMassMin: 1
                    , dAnimalOrderBalanceMax: 1
                );
            }
            else if (csModelKind == MzOceanBaseDefine.PHYTOPLANKTONS_KIND) //植物プランクトン
            {
                // Phytoplankton use their own scale: cell pocket max 1, buffer max 0.01, mass max
                // 0.000000001 (1e-9), and 0.0 for every minimum and for the order balance. Unlike
                // the animal kinds above, their lower bounds start at zero.
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 0.01
                    , dAnimalMassMax: 0.000000001
                    , dAnimalCellPocketMin: 0.0
                    , dAnimalBuffMin: 0.0
                    , dAnimalMassMin: 0.0
                    , dAnimalOrderBalanceMax: 0.0
                );
            }
            else if (csModelKind == MzOceanBaseDefine.BACTERIA_KIND) //細菌類
            {
                // The reference made before the chain is replaced with a fresh instance for the
                // same ID and kind, then filled with the same all-ones settings as the animal
                // kinds.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 1
                    , dAnimalMassMax: 1
                    , dAnimalCellPocketMin: 1
                    , dAnimalBuffMin: 1
                    , dAnimalMassMin: 1
                    , dAnimalOrderBalanceMax: 1
                );
            }
            else if (csModelKind == MzOceanBaseDefine.VIRUS_KIND) //ウイルス
            {
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 1
                    , dAnimalMassMax: 1
                    , dAnimalCellPocketMin: 1
                    , dAnimalBuffMin: 1
                    , dAnimalMassMin: 1
                    , dAnimalOrderBalanceMax: 1
                );
            }
            else if (csModelKind == MzOceanBaseDefine.DETRITUS_KIND) //デトリタス
            {
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
                // Detritus uses the smallest maxima in this method: a cell pocket max of 1E-06,
                // buffer and mass max of 1E-09, and zero minimums and order balance. It follows
                // the phytoplankton pattern but with a pocket one million times smaller.
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1E-06
                    , dAnimalBuffMax: 1E-09
                    , dAnimalMassMax: 1E-09
                    , dAnimalCellPocketMin: 0.0
                    , dAnimalBuffMin: 0.0
                    , dAnimalMassMin: 0.0
                    , dAnimalOrderBalanceMax: 0.0
                );
                // Two entries that only detritus has are added after the mass settings: a particle
                // size of 0.03, labelled in millimetres, and a density of 1.2.
                csRetModel.AddInfoType("m_dDtrtsSize", "デトリタスサイズ[mm]", ValKind.DOUBLE);    
                csRetModel.SetInfo("m_dDtrtsSize", 0.03); 
                csRetModel.AddInfoType("m_dDcty", "密度", ValKind.DOUBLE);  
                csRetModel.SetInfo("m_dDcty", 1.2);  
            }
            else if (csModelKind == MzOceanBaseDefine.FERTILIZER_KIND) //肥料
            {
                // Fertilizer sets no mass pools, only starting totals per nutrient in g/m3. By the
                // labels, suffix L0 is the sea-surface layer and L1 the euphotic layer. N
                // (4.82E-05) and P (3.48E-06) are the same in both layers, while Si and Fe drop
                // from 8.20E-06 at L0 to 2.20E-06 at L1.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
                //海面表層：N初期存在量[g/m3]
                csRetModel.AddInfoType("N_TotalMass_L0", "海面表層：N_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("N_TotalMass_L0", 4.82E-05);
                //真光層：N初期存在量[g/m3]
                csRetModel.AddInfoType("N_TotalMass_L1", "真光層：N_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("N_TotalMass_L1", 4.82E-05);
                //海面表層：P初期存在量[g/m3]
                csRetModel.AddInfoType("P_TotalMass_L0", "海面表層：P_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("P_TotalMass_L0", 3.48E-06);
                //真光層：P初期存在量[g/m3]
                csRetModel.AddInfoType("P_TotalMass_L1", "真光層：P_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("P_TotalMass_L1", 3.48E-06);
                //海面表層：Si初期存在量[g/m3]
                csRetModel.AddInfoType("Si_TotalMass_L0", "海面表層：Si_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("Si_TotalMass_L0", 8.20E-06);
                //真光層：Si初期存在量[g/m3]
                csRetModel.AddInfoType("Si_TotalMass_L1", "真光層：Si_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("Si_TotalMass_L1", 2.20E-06);
                //海面表層：Fe初期存在量[g/m3]
                csRetModel.AddInfoType("Fe_TotalMass_L0", "海面表層：Fe_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("Fe_TotalMass_L0", 8.20E-06);
                //真光層：Fe初期存在量[g/m3]
                csRetModel.AddInfoType("Fe_TotalMass_L1", "真光層：Fe_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("Fe_TotalMass_L1", 2.20E-06);
            }
            else if (csModelKind == MzOceanBaseDefine.DISSOLVE_GAS_KIND) //溶存ガス類
            {
                // Dissolved gases cover seven layers, L0 to L6, which the labels order from sea
                // surface down to seabed. O2 starts at 8.11 g/m3 at the surface, falls to 2.00 in
                // L1, then is 5.00 for L2–L3 and 6.00 for L4–L6.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
                //海面表層：O2初期存在量[g/m3]
                csRetModel.AddInfoType("O2_TotalMass_L0", "海面表層：O2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("O2_TotalMass_L0", 8.11);
                //真光層：O2初期存在量[g/m3]
                csRetModel.AddInfoType("O2_TotalMass_L1", "真光層：O2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("O2_TotalMass_L1", 2.00);
                //透光層：O2初期存在量[g/m3]
                csRetModel.AddInfoType("O2_TotalMass_L2", "透光層：O2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("O2_TotalMass_L2", 5.00);
                //中深層：O2初期存在量[g/m3]
                csRetModel.AddInfoType("O2_TotalMass_L3", "中深層：O2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("O2_TotalMass_L3", 5.00);
                //漸深層：O2初期存在量[g/m3]
                csRetModel.AddInfoType("O2_TotalMass_L4", "漸深層：O2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("O2_TotalMass_L4", 6.00);
                //深海層：O2初期存在量[g/m3]
                csRetModel.AddInfoType("O2_TotalMass_L5", "深海層：O2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("O2_TotalMass_L5", 6.00);
                //海底：O2初期存在量[g/m3]
                csRetModel.AddInfoType("O2_TotalMass_L6", "海底：O2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("O2_TotalMass_L6", 6.00);

                //海表層：CO2初期存在量[g/m3]
                csRetModel.AddInfoType("CO2_TotalMass_L0", "海面表層：CO2_初期存在量[g/m3]", ValKind.DOUBLE);
                // CO2 uses the same seven layer suffixes. It starts at 1.452 at the surface and
                // then goes 2.00 (L1), 3.00 (L2–L3) and 4.00 (L4–L6), so deeper layers never hold
                // less than shallower ones.
                csRetModel.SetInfo("CO2_TotalMass_L0", 1.452);
                //真光層：CO2初期存在量[g/m3]
                csRetModel.AddInfoType("CO2_TotalMass_L1", "真光層：CO2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("CO2_TotalMass_L1", 2.00);
                //透光層：CO2初期存在量[g/m3]
                csRetModel.AddInfoType("CO2_TotalMass_L2", "透光層：CO2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("CO2_TotalMass_L2", 3.00);
                //中深層：CO2初期存在量[g/m3]
                csRetModel.AddInfoType("CO2_TotalMass_L3", "中深層：CO2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("CO2_TotalMass_L3", 3.00);
                //漸深層：CO2初期存在量[g/m3]
                csRetModel.AddInfoType("CO2_TotalMass_L4", "漸深層：CO2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("CO2_TotalMass_L4", 4.00);
                //深海層：CO2初期存在量[g/m3]
                csRetModel.AddInfoType("CO2_TotalMass_L5", "深海層：CO2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("CO2_TotalMass_L5", 4.00);
                //海底：CO2初期存在量[g/m3]
                csRetModel.AddInfoType("CO2_TotalMass_L6", "海底：CO2_初期存在量[g/m3]", ValKind.DOUBLE);
                csRetModel.SetInfo("CO2_TotalMass_L6", 4.00);
            }
            else if (csModelKind == MzOceanBaseDefine.POM_KIND)  //POM(懸濁態有機物)の初期値生成
            {
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 1
                    , dAnimalMassMax: 1
                    , dAnimalCellPocketMin: 1
                    , dAnimalBuffMin: 1
                    , dAnimalMassMin: 1
                    , dAnimalOrderBalanceMax: 1
                );
            }
            else if (csModelKind == MzOceanBaseDefine.DOM_KIND)  //DOM溶存態有機物の、栄養槽の初期化を行います。
            {
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 1
                    , dAnimalMassMax: 1
                    , dAnimalCellPocketMin: 1
                    , dAnimalBuffMin: 1
                    , dAnimalMassMin: 1
                    , dAnimalOrderBalanceMax: 1
                );
            }
            else if (csModelKind == MzOceanBaseDefine.InO_PARTICULATES_KIND)  //無機懸濁態物質の初期値生成
            {
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
                SetInitMass(ref csRetModel
                    , dAnimalCellPocketMax: 1
                    , dAnimalBuffMax: 1
                    , dAnimalMassMax: 1
                    , dAnimalCellPocketMin: 1
                    , dAnimalBuffMin: 1
                    , dAnimalMassMin: 1
                    , dAnimalOrderBalanceMax: 1
                );
            }
            else if (csModelKind == MzOceanBaseDefine.SEA_SURFACE_KIND)  //海面モデルの初期値生成
            {
                // The sea-surface model gets a fresh instance with no entries of its own.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == MzOceanBaseDefine.OCEAN_OVERALL_KIND)  //海洋系マクロモデルの初期値生成
            {
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FERTILIZER_KIND)   //肥料会社モデルの初期値生成
            {
                // Company-style models are filled through four helpers, each given numbers and a
                // label: facility 100.0 and 0.03, capital 10.0 and 10.0, debt 200.0 and 0.03, and
                // order 10.0 followed by three 1.0 values.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);

                SetHumanInitFacility(ref csRetModel, 100.0, 0.03, "初期設備");
                SetHumanInitCapital(ref csRetModel, 10.0, 10.0, "初期資本額");
                SetHumanInitDebt(ref csRetModel, 200.0, 0.03, "初期負債額");
                SetHumanInitorder(ref csRetModel, 10.0, 1.0, 1.0, 1.0, "初期発注");
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_FISHING_KIND)   //漁業者会社モデルの初期値生成
            {
                // The fishing company gets exactly the same facility, capital, debt and order
                // values as the fertilizer company branch above.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);

                SetHumanInitFacility(ref csRetModel, 100.0, 0.03, "初期設備");
                SetHumanInitCapital(ref csRetModel, 10.0, 10.0, "初期資本額");
                SetHumanInitDebt(ref csRetModel, 200.0, 0.03, "初期負債額");
                SetHumanInitorder(ref csRetModel, 10.0, 1.0, 1.0, 1.0, "初期発注");
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_JPN_SOCIETY_KIND)   //日本社会
            {
                // The society model has no company helpers, only three price entries: a CO2 unit
                // cost of 500 (labelled as ten-thousand yen per ton), a fish retail price of
                // 15000000.0 and a biofuel retail price of 200.0.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);

                csRetModel.AddInfoType("m_CO2_Emission_Credit_UnitCost", "CO2排出単価 万円/ton", ValKind.DOUBLE);
                csRetModel.SetInfo("m_CO2_Emission_Credit_UnitCost", 500);

                csRetModel.AddInfoType("m_dFishFoodUnitCost", "魚：小売り価格", ValKind.DOUBLE);
                csRetModel.SetInfo("m_dFishFoodUnitCost", 15000000.0);
                csRetModel.AddInfoType("m_d2ndFuelUnitCost", "バイオ燃料(\\/L)：小売り価格", ValKind.DOUBLE);
                csRetModel.SetInfo("m_d2ndFuelUnitCost", 200.0);
            }

            else if (csModelKind == MzOceanBaseDefine.HUMAN_FERTILIZZER_FACTORY_KIND) //肥料会社モデルの初期値生成
            {
                // Compared with the fertilizer company branch, the fertilizer factory adds a
                // credit entry (0.0, 0.03) and raises the first order value from 10.0 to 100.0.
                // Its facility, capital and debt values are unchanged.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);

                SetHumanInitFacility(ref csRetModel, 100.0, 0.03, "初期設備");
                SetHumanInitCapital(ref csRetModel, 10.0, 10.0, "初期資本額");
                SetHumanInitDebt(ref csRetModel, 200.0, 0.03, "初期負債額");
                SetHumanInitCredit(ref csRetModel, 0.0, 0.03, "初期債権額");
                SetHumanInitorder(ref csRetModel, 100.0, 1.0, 1.0, 1.0, "初期発注");
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_BIOFUEL_FACTORY_KIND)  //バイオ燃料工場会社モデルの初期値生成
            {
                // The biofuel factory is scaled up: facility 1000.0, capital 10.0 and 90.0, and
                // debt 1100.0. Credit and order match the fertilizer factory.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);

                SetHumanInitFacility(ref csRetModel, 1000.0, 0.03, "初期設備");
                SetHumanInitCapital(ref csRetModel, 10.0, 90.0, "初期資本額");
                SetHumanInitDebt(ref csRetModel, 1100.0, 0.03, "初期負債額");
                SetHumanInitCredit(ref csRetModel, 0.0, 0.03, "初期債権額");
                SetHumanInitorder(ref csRetModel, 100.0, 1.0, 1.0, 1.0, "初期発注");
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_EC_ACTION_KIND || csModelKind == MzOceanBaseDefine.HUMAN_SEA_EC_ACTION_KIND)  //ECアクションする会社モデルの初期値生成、海底ECAするか否かで分ける
            {
                // HUMAN_EC_ACTION_KIND and HUMAN_SEA_EC_ACTION_KIND share this branch, so both
                // kinds get identical values here. Every order argument is 1.0, where the factory
                // branches pass 100.0 as the first.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);

                SetHumanInitFacility(ref csRetModel, 100.0, 0.03, "初期設備");
                SetHumanInitCapital(ref csRetModel, 10.0, 10.0, "初期資本額");
                SetHumanInitDebt(ref csRetModel, 200.0, 0.03, "初期負債額");
                SetHumanInitCredit(ref csRetModel, 0.0, 0.03, "初期債権額");
                SetHumanInitorder(ref csRetModel, 1.0, 1.0, 1.0, 1.0, "初期発注");
            }
            else if (csModelKind == MzOceanBaseDefine.CO2_RESEARCH_EMISSION_KIND)  //CO2研究（TCDR）モデルの初期値生成
            {
                // The CO2 research model repeats the EC-action branch's numbers exactly, including
                // credit 0.0 and 0.03 and an order of four 1.0 values.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);

                SetHumanInitFacility(ref csRetModel, 100.0, 0.03, "初期設備");
                SetHumanInitCapital(ref csRetModel, 10.0, 10.0, "初期資本額");
                SetHumanInitDebt(ref csRetModel, 200.0, 0.03, "初期負債額");
                SetHumanInitCredit(ref csRetModel, 0.0, 0.03, "初期債権額");

                SetHumanInitorder(ref csRetModel, 1.0, 1.0, 1.0, 1.0, "初期発注");
            }
            else if (csModelKind == MzOceanBaseDefine.HUMAN_OCEAN_DEVELOP_KIND)  //海洋コンサル（TCDO）モデルの初期値生成
            {
                // The ocean-development model starts from the biofuel factory's facility, capital,
                // debt, credit and order values. It then adds price, tax and payroll entries that
                // no other branch sets together.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);

                SetHumanInitFacility(ref csRetModel, 1000.0, 0.03, "初期設備");
                SetHumanInitCapital(ref csRetModel, 10.0, 90.0, "初期資本額");
                SetHumanInitDebt(ref csRetModel, 1100.0, 0.03, "初期負債額");
                SetHumanInitCredit(ref csRetModel, 0.0, 0.03, "初期債権額");
                SetHumanInitorder(ref csRetModel, 100.0, 1.0, 1.0, 1.0, "初期発注");

                // The key m_d2ndFuelUnitCost also appears in the society branch, where it is
                // labelled as a retail price. Here it is labelled as a purchase price. Both
                // branches set it to 200.0.
                csRetModel.AddInfoType("m_d2ndFuelUnitCost", "バイオ燃料(\\/L)：仕入れ価格", ValKind.DOUBLE);
                csRetModel.SetInfo("m_d2ndFuelUnitCost", 200.0);
                csRetModel.AddInfoType("m_d2ndFuelMaterialsUnitCost", "バイオ燃料(\\/L)：小売り価格", ValKind.DOUBLE);
                csRetModel.SetInfo("m_d2ndFuelMaterialsUnitCost", 200.0);
                // By the labels, the fish purchase price of 150000.0 is one hundredth of the
                // retail price of 15000000.0 set on the next key. The retail figure matches
                // m_dFishFoodUnitCost in the society branch.
                csRetModel.AddInfoType("m_dFishMaterialsUnitCost", "魚：仕入れ価格", ValKind.DOUBLE);
                csRetModel.SetInfo("m_dFishMaterialsUnitCost", 150000.0);
                csRetModel.AddInfoType("m_dFishNowUnitCost", "魚：小売り価格", ValKind.DOUBLE);
                csRetModel.SetInfo("m_dFishNowUnitCost", 15000000.0);
                csRetModel.AddInfoType("m_CO2_Emission_Credit_UnitCost", "CO2排出単価 万円/ton", ValKind.DOUBLE);
                csRetModel.SetInfo("m_CO2_Emission_Credit_UnitCost", 500);

                // Tax entries: a starting profit of 1 and a first tax payment on day 10, as the
                // label gives it in days.
                csRetModel.AddInfoType("m_Benefit", "初期利益：税金用", ValKind.DOUBLE);
                csRetModel.SetInfo("m_Benefit", 1);
                csRetModel.AddInfoType("m_NextTax_Day", "最初の税金支払い：日", ValKind.DOUBLE);
                csRetModel.SetInfo("m_NextTax_Day", 10);

                // Payroll entries: wages are paid every 30 days, at a unit wage of 1.6, labelled
                // as ten-thousand yen per person per day.
                csRetModel.AddInfoType("m_EmploymentPeriod", "雇用者への支払い間隔：日", ValKind.DOUBLE);
                csRetModel.SetInfo("m_EmploymentPeriod", 30);
                csRetModel.AddInfoType("m_NextEmploymentUnitCost", "賃金単価\u3000:万円／(人・日)", ValKind.DOUBLE);
                csRetModel.SetInfo("m_NextEmploymentUnitCost", 1.6);

            }
            else if (csModelKind == MzOceanBaseDefine.JAPAN_KIND)
            {
                // Japan, foreign countries, branch/confluent and debug CSV output all get a fresh
                // instance with no entries, like the sea-surface model.
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == MzOceanBaseDefine.FOREIGN_COUNTRYS_KIND)
            {
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == MzOceanBaseDefine.BRANCH_CONFLUENT_KIND)
            {
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
            }
            else if (csModelKind == MzOceanBaseDefine.DEBUG_CSV_OUT_KIND)
            {
                csRetModel = new McInitialInfo(csLibraryID, csModelKind);
            }
            // Once the factory check at the top passes, the result is never null. For unmatched or
            // empty branches it is just an instance with no entries added here.
            return csRetModel;
        }

        /// <summary>
        /// The layer count arrives as an int but is declared as ValKind.LONG, while depth is a
        /// double labelled in metres. Each key is declared with AddInfoType and then given its
        /// value with SetInfo on the object the caller passes in.
        /// </summary>
        protected virtual void SetLayer(ref McCellModelPropertyInfo csPrptyDt, int iLayerNum, double dDepth)
        {
            csPrptyDt.AddInfoType("m_lLayerNumber", "モデル内鉛直方向分割数", ValKind.LONG);
            csPrptyDt.SetInfo("m_lLayerNumber", iLayerNum);

            csPrptyDt.AddInfoType("m_dDepth", "海洋深度 [m]", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dDepth", dDepth);
        }

        /// <summary>
        /// Writes six per-individual entries to the caller's property object, in parameter order:
        /// size (mm), weight (g), specific gravity, daily food need and daily metabolic weight loss
        /// (both as ratios of body weight), and the rate at which specific gravity rises in the
        /// body. Being virtual, a subclass can add to or change this set.
        /// </summary>
        protected virtual void SetMetabolism(ref McCellModelPropertyInfo csPrptyDt
            , double dSelfSize
            , double dSelfWeight
            , double dBulkDensity
            , double dEatK
            , double dMetabolismK
            , double dIncDctyRatio)
        {
            csPrptyDt.AddInfoType("m_dSelfSize", "一個体の大きさ mm ", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dSelfSize", dSelfSize);

            csPrptyDt.AddInfoType("m_dSelfWeight", "一個体の体重 g ", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dSelfWeight", dSelfWeight);

            csPrptyDt.AddInfoType("m_dBulkDensity", "比重 ", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dBulkDensity", dBulkDensity);

            csPrptyDt.AddInfoType("m_dEatK", "一日に必要な捕食量：個体の重量比", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dEatK", dEatK);

            csPrptyDt.AddInfoType("m_dMetabolismK", ">一日の代謝による体重減少量：個体の重量比", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dMetabolismK", dMetabolismK);

            csPrptyDt.AddInfoType("m_dIncDctyRatio", "体内での比重の増加率", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dIncDctyRatio", dIncDctyRatio);
        }

        /// <summary>
        /// The parameters come in the order O2 absorption, CO2 generation, maximum proliferation,
        /// but the entries are registered with proliferation first. Callers passing positional
        /// arguments must follow the parameter list, not the order the keys are written.
        /// Proliferation is labelled as a per-day rate.
        /// </summary>
        protected virtual void SetMetabolism2(ref McCellModelPropertyInfo csPrptyDt
            , double O2AbsRatio
            , double CO2GenRatio
            , double dMaxProliferation
            )
        {
            //1日あたりの、増殖率
            csPrptyDt.AddInfoType("m_dMaxProliferation", "1日当たりの増殖率", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_dMaxProliferation", dMaxProliferation);

            //酸素吸収率
            csPrptyDt.AddInfoType("m_O2AbsRatio", "酸素吸収率", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_O2AbsRatio", O2AbsRatio);
            //二酸化炭素生産率
            csPrptyDt.AddInfoType("m_CO2GenRatio", "二酸化炭素発生率", ValKind.DOUBLE);
            csPrptyDt.SetInfo("m_CO2GenRatio", CO2GenRatio);
        }

    }
}
