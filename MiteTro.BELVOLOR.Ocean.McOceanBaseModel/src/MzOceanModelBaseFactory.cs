/*
 * Builds the ocean base library's models, calculation infos, properties and initial infos from a
 * model kind, and lists its four kinds in the catalogue. CreateModelProperty and
 * CreateModelInitialInfo treat a null from CreateCalInfo as an unknown kind, so the four branches
 * there decide which kinds the whole factory accepts. Creating a column or atmosphere model also
 * stores it in a static field of MzOceanModelElement, so the latest instance of each kind replaces
 * the one before. The debug CSV kind gets file settings and one receive pattern, while the other
 * three share the step, layer count and depth and then add their own flows.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// Model factory of the ocean base library: the ocean column, the atmosphere, the
    /// branch/confluence cell and the debug CSV output. Every kind steps 4 hours and has 7 layers
    /// over 6000 m.
    /// </summary>
    public class MzOceanModelBaseFactory : McBasicModelFactoryBase
    {
        /// <summary>Classification of the ocean models in the catalogue</summary>
        public static readonly HySObjectKind OCEAN_MODEL_CLASSIFICATION = new HySObjectKind("CAL_OCEAN_MODELS");

        /// <summary>Step of every kind: 4 hours [s]</summary>
        protected const double STEP_TIME = 4 * 3600;

        /// <summary>Factory ID: the ocean base library ID</summary>
        public override HySID CreateFactoryID()
        {
            return MzOceanBaseDefine.OCEANBASE_MODEL_LIB;
        }

        /// <summary>
        /// A new model of the kind, or null. A new column or atmosphere model becomes the shared one
        /// the ocean elements read (MzOceanModelElement.OceanColumModel / OceanAtmosphereModel).
        /// </summary>
        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            // Stays null for any kind not matched below, and callers take null to mean the kind is
            // not of this library.
            McCalModel csModel = null;
            if (csModelKind == MzOceanBaseDefine.OCEAN_COLUMN_KIND)
            {
                MzOceanAreaColumnModel csColumn = new MzOceanAreaColumnModel();
                // The static reference is set on every call, so a second column model replaces the
                // first as the shared one.
                MzOceanModelElement.OceanColumModel = csColumn;
                csModel = csColumn;
            }
            else if (csModelKind == MzOceanBaseDefine.ATMOSPHERE_KIND)
            {
                MzOceanAtmosphere csAtmosphere = new MzOceanAtmosphere();
                MzOceanModelElement.OceanAtmosphereModel = csAtmosphere;
                csModel = csAtmosphere;
            }
            else if (csModelKind == MzOceanBaseDefine.BRANCH_CONFLUENT_KIND)
            {
                csModel = new MzCmnBranchConfluentModel();
            }
            else if (csModelKind == MzOceanBaseDefine.DEBUG_CSV_OUT_KIND)
            {
                csModel = new MzOceanOutCSV();
            }
            return csModel;
        }

        /// <summary>A new calculation info of the kind, or null</summary>
        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            McCalInfo csInfo = null;
            if (csModelKind == MzOceanBaseDefine.OCEAN_COLUMN_KIND)
            {
                csInfo = new MzOceanAreaColumnModelCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.ATMOSPHERE_KIND)
            {
                csInfo = new MzOceanAtmosphereCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.BRANCH_CONFLUENT_KIND)
            {
                csInfo = new MzCmnBranchConfluentCalInfo();
            }
            else if (csModelKind == MzOceanBaseDefine.DEBUG_CSV_OUT_KIND)
            {
                csInfo = new MzOceanOutCSVCalInfo();
            }
            return csInfo;
        }

        /// <summary>
        /// The property of the kind with its layers and the flows it receives and sends; null for
        /// another library or an unknown kind.
        /// </summary>
        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            // CreateCalInfo is called only as a kind test; the new info it returns is thrown away.
            if (!EqualFactory(csLibraryID) || CreateCalInfo(csModelKind) == null)
            {
                return null;
            }
            McCellModelPropertyInfo csProperty = new McCellModelPropertyInfo(csLibraryID, csModelKind);
            // The debug kind returns early, so it never gets the layer count or depth that the
            // other kinds get.
            if (csModelKind == MzOceanBaseDefine.DEBUG_CSV_OUT_KIND)
            {
                // STEP_TIME is 4 * 3600 = 14400 s, the same for all four kinds.
                csProperty.SetStepTime(STEP_TIME);
                csProperty.AddInfoType("OUTTIME_LAG", "出力時間間隔(秒)", McDefine.ValKind.DOUBLE);
                // The output interval starts at 0.0 s until the user sets it.
                csProperty.SetInfo("OUTTIME_LAG", 0.0);
                csProperty.AddInfoType(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, "上書き／別名ファイル選択", McDefine.ValKind.LONG);
                csProperty.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, 1L);
                csProperty.AddInfoType(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "出力ファイル名", McDefine.ValKind.STRING);
                // The overwrite file name and the write file name start with the same value.
                csProperty.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, "MzOcnDbgOutput.csv");
                csProperty.AddInfoType(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, "書き出しディレクトリ", McDefine.ValKind.STRING);
                csProperty.SetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, "OutputData");
                csProperty.AddInfoType(BelvolorStandardModelDefine.WRITE_FILE_NAME, "書き出しファイル名", McDefine.ValKind.STRING);
                csProperty.SetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, "MzOcnDbgOutput.csv");
                csProperty.AddInfoType("DataName", "データ名", McDefine.ValKind.STRING);
                csProperty.SetInfo("DataName", "");
                // The debug output kind only receives DEBUG_OUT and sends nothing.
                csProperty.AddReceivePattern(MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DEBUG_OUT, csModelKind));
                return csProperty;
            }

            // The column, atmosphere and branch/confluence kinds reach this point and share the
            // settings below.
            csProperty.SetStepTime(STEP_TIME);
            csProperty.AddInfoType("m_lLayerNumber", "モデル内鉛直方向分割数", McDefine.ValKind.LONG);
            // 7 layers must match the seven TotalMass_L keys built in CreateModelInitialInfo,
            // since both are fixed at 7 separately.
            csProperty.SetInfo("m_lLayerNumber", 7L);
            csProperty.AddInfoType("m_dDepth", "海洋深度 [m]", McDefine.ValKind.DOUBLE);
            csProperty.SetInfo("m_dDepth", 6000.0);

            if (csModelKind == MzOceanBaseDefine.OCEAN_COLUMN_KIND)
            {
                csProperty.AddInfoType("m_dFace", "海面の広さ[Km □]", McDefine.ValKind.DOUBLE);
                csProperty.SetInfo("m_dFace", 100.0);
                // The column receives and sends both PREDATION and BREATHING.
                AddFlows(csProperty, csModelKind, MzOceanBaseDefine.PREDATION, MzOceanBaseDefine.BREATHING);
            }
            else if (csModelKind == MzOceanBaseDefine.ATMOSPHERE_KIND)
            {
                // CO2_EMISSION and GASS_DISSOLVE go both ways, but RESEARCH_CO2_ABSORPTION below
                // is only sent.
                AddFlows(csProperty, csModelKind, MzOceanBaseDefine.CO2_EMISSION, MzOceanBaseDefine.GASS_DISSOLVE);
                csProperty.AddSendPattern(MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.RESEARCH_CO2_ABSORPTION, csModelKind));
                // The atmosphere's debug cells carry its daily mean O2 and CO2 emission.
                McTranInfoPattern csDebug = MzFlowObjBaseFactory.CreateFlow(MzOceanBaseDefine.DEBUG_OUT, csModelKind);
                // Two values per cell: index 0 is O2 emission and index 1 is CO2 emission, both as
                // daily means in g/m2.
                HySDataCharacteristicInCell csCell = csDebug.CreateCellDataCharacteristic(2);
                csCell.SetDataKind(0, "O2放出量(日平均)", HySDataCharacteristicInCell.DATA_KIND.PARAMETER, "g/m2");
                csCell.SetDataKind(1, "CO2放出量(日平均)", HySDataCharacteristicInCell.DATA_KIND.PARAMETER, "g/m2");
                csDebug.SetCellDataCharacteristic(csCell);
                csProperty.AddSendPattern(csDebug);
            }
            else if (csModelKind == MzOceanBaseDefine.BRANCH_CONFLUENT_KIND)
            {
                // The branch/confluence cell only exchanges COMMON_DATA, in both directions.
                AddFlows(csProperty, csModelKind, MzOceanBaseDefine.COMMON_DATA);
            }
            return csProperty;
        }

        /// <summary>Each flow as a receive pattern and as a send pattern (a pattern instance each)</summary>
        protected static void AddFlows(McCellModelPropertyInfo csProperty, HySObjectKind csModelKind, params HySID[] csFlows)
        {
            // Called with no flows, nothing is added; for each flow, CreateFlow is called twice,
            // so the receive and send sides never share one pattern object.
            foreach (HySID csFlow in csFlows)
            {
                csProperty.AddReceivePattern(MzFlowObjBaseFactory.CreateFlow(csFlow, csModelKind));
                csProperty.AddSendPattern(MzFlowObjBaseFactory.CreateFlow(csFlow, csModelKind));
            }
        }

        /// <summary>
        /// The initial info of the kind (the layer masses TotalMass_L0 … L6, all 0); null for another
        /// library or an unknown kind.
        /// </summary>
        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            if (!EqualFactory(csLibraryID) || CreateCalInfo(csModelKind) == null)
            {
                return null;
            }
            McInitialInfo csInitial = new McInitialInfo(csLibraryID, csModelKind);
            // The debug CSV kind gets an initial info with no entries.
            if (csModelKind != MzOceanBaseDefine.DEBUG_CSV_OUT_KIND)
            {
                // Adds TotalMass_L0 to TotalMass_L6, each starting at 0.0.
                for (int i = 0; i < 7; i++)
                {
                    csInitial.AddInfoType("TotalMass_L" + i, "層" + i + "の全質量", McDefine.ValKind.DOUBLE);
                    csInitial.SetInfo("TotalMass_L" + i, 0.0);
                }
            }
            return csInitial;
        }

        /// <summary>The catalogue: the four kinds of this library</summary>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            // The list is rebuilt on each call, replacing the previous one; it must exist before
            // AddModelInfo appends to it.
            m_csCalModelInforList = new HySDataLinkedList();
            AddModelInfo(McModelLibraryDefine.DIVISION_CALCULATION_MODEL, MzOceanBaseDefine.OCEAN_COLUMN_KIND, MzOceanBaseDefine.OCEAN_COLUMN_NAME, "海洋カラム：層ごとの全質量を集計する");
            AddModelInfo(McModelLibraryDefine.DIVISION_CALCULATION_MODEL, MzOceanBaseDefine.ATMOSPHERE_KIND, MzOceanBaseDefine.ATMOSPHERE_NAME, "大気：海面でのO2・CO2の溶解と放出");
            AddModelInfo(McModelLibraryDefine.DIVISION_CALCULATION_MODEL, MzOceanBaseDefine.BRANCH_CONFLUENT_KIND, MzOceanBaseDefine.BRANCH_CONFLUENT_NAME, "分岐／合流：汎用データの分配と合算");
            // Only the CSV output is filed in the output division; the other three are calculation
            // models.
            AddModelInfo(McModelLibraryDefine.DIVISION_OUTPUT_MODEL, MzOceanBaseDefine.DEBUG_CSV_OUT_KIND, MzOceanBaseDefine.DEBUG_CSV_OUT_NAME, "デバッグ用CSV出力");
            return m_csCalModelInforList;
        }

        /// <summary>Appends a catalogue entry</summary>
        protected void AddModelInfo(HySObjectKind csDivision, HySObjectKind csModelKind, HySString csName, string sSummary)
        {
            // Every entry shares the same classification, CAL_OCEAN_MODELS, and the same version,
            // summary style and icon.
            McModelInfo csInfo = new McModelInfo(GetFactoryID(), csDivision, OCEAN_MODEL_CLASSIFICATION, csModelKind, csName);
            csInfo.SetVersionInf("Ver1.0");
            csInfo.SetSummaryInf(sSummary);
            csInfo.SetIconName("DefaultModel");
            m_csCalModelInforList.AddLast(csInfo);
        }
    }
}
