using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    /// <summary>
    /// Model factory of the standard model library: CSV file input, CSV file output, merged CSV
    /// file output (and the GIS mesh file output where its models are built, see
    /// BelvolorStandardModelFactory.GIS.cs).
    /// </summary>
    public partial class BelvolorStandardModelFactory : McBasicModelFactoryBase
    {
        /// <summary>The library ID (BELVOLOR_STANDARD_MODEL_LIB).</summary>
        public override HySID CreateFactoryID()
        {
            return BelvolorStandardModelDefine.BELVOLOR_STANDARD_MODEL_LIB;
        }

        /// <summary>The model of the kind; null for a kind of no model of this library.</summary>
        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            McCalModel csModel = null;
            if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_IN_KIND))
            {
                csModel = new McCSVFileInModel();
            }
            else if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_KIND))
            {
                csModel = new McCSVFileOutCtlMdl();
            }
            else if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND))
            {
                csModel = new McCSVFileOutMergeMdl();
            }
            CreateGISCalModel(csModelKind, ref csModel);
            return csModel;
        }

        /// <summary>The calculation information of the kind's model; null for another kind.</summary>
        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            McCalInfo csInfo = null;
            if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_IN_KIND))
            {
                csInfo = new McCSVFileInInfo();
            }
            else if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_KIND))
            {
                csInfo = new McCSVFileOutInfo();
            }
            else if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND))
            {
                csInfo = new McCSVFileOutMergeMdlInfo();
            }
            CreateGISCalInfo(csModelKind, ref csInfo);
            return csInfo;
        }

        /// <summary>
        /// Properties and transfer patterns of the kind: the CSV input's file, dimension count and
        /// sizes and its send patterns (1-, 2- and 3-D series); the outputs' lag, overwrite switch,
        /// file names and receive patterns (1-D series, the CSV output also 2-D). Null for another
        /// library or kind.
        /// </summary>
        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            if (!EqualFactory(csLibraryID))
            {
                return null;
            }
            McCellModelPropertyInfo csProperty = null;
            if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_IN_KIND))
            {
                csProperty = new McCellModelPropertyInfo(csLibraryID, csModelKind);
                csProperty.AddInfoType("m_csInFileNameWithPath", BelvolorStandardModelPrjResources.MODEL_PROPERTY_INPUT_FILE, McDefine.ValKind.STRING);
                csProperty.SetInfo("m_csInFileNameWithPath", "InputFile.csv");
                csProperty.AddInfoType("m_lDataDim", BelvolorStandardModelPrjResources.MODEL_PROPERTY_DIM_COUNT, McDefine.ValKind.LONG);
                csProperty.SetInfo("m_lDataDim", 1L);
                csProperty.AddInfoType("m_lDim1", BelvolorStandardModelPrjResources.MODEL_PROPERTY_1D_DATA_ARRAY, McDefine.ValKind.LONG);
                csProperty.SetInfo("m_lDim1", 1L);
                csProperty.AddInfoType("m_lDim2", BelvolorStandardModelPrjResources.MODEL_PROPERTY_2D_DATA_ARRAY, McDefine.ValKind.LONG);
                csProperty.SetInfo("m_lDim2", 1L);
                csProperty.AddInfoType("m_lDim3", BelvolorStandardModelPrjResources.MODEL_PROPERTY_3D_DATA_ARRAY, McDefine.ValKind.LONG);
                csProperty.SetInfo("m_lDim3", 1L);
                // one send pattern per series kind its file may hold (a connection offers those of its kind)
                csProperty.AddSendPattern(AnyValuePattern(csProperty, BelvolorStandardModelDefine.CSV_IN_SEND_PATTERN, McTranInfoDefine.D1_CELL_SERIAL,
                    BelvolorStandardModelPrjResources.MODEL_ARBITRARY_OUTPUT_PATTERN));
                csProperty.AddSendPattern(AnyValuePattern(csProperty, BelvolorStandardModelDefine.CSV_IN_SEND_PATTERN_D2, McTranInfoDefine.D2_CELL_SERIAL,
                    BelvolorStandardModelPrjResources.MODEL_ARBITRARY_OUTPUT_PATTERN));
                csProperty.AddSendPattern(AnyValuePattern(csProperty, BelvolorStandardModelDefine.CSV_IN_SEND_PATTERN_D3, McTranInfoDefine.D3_CELL_SERIAL,
                    BelvolorStandardModelPrjResources.MODEL_ARBITRARY_OUTPUT_PATTERN));
            }
            else if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_KIND) || csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND))
            {
                csProperty = new McCellModelPropertyInfo(csLibraryID, csModelKind);
                AddOutputFileInfo(csProperty, "OutputFile.csv");
                csProperty.AddReceivePattern(AnyValuePattern(csProperty, BelvolorStandardModelDefine.CSV_OUT_RECEIVE_PATTERN, McTranInfoDefine.D1_CELL_SERIAL,
                    BelvolorStandardModelPrjResources.MODEL_ARBITRARY_INPUT_PATTERN));
                if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_KIND))
                {
                    // the CSV output writes 2-D series too
                    csProperty.AddReceivePattern(AnyValuePattern(csProperty, BelvolorStandardModelDefine.CSV_OUT_RECEIVE_PATTERN_D2, McTranInfoDefine.D2_CELL_SERIAL,
                        BelvolorStandardModelPrjResources.MODEL_ARBITRARY_INPUT_PATTERN));
                }
            }
            CreateGISModelProperty(csLibraryID, csModelKind, ref csProperty);
            return csProperty;
        }

        /// <summary>Initial information of the kind (none to set); null for another library or kind.</summary>
        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            if (!EqualFactory(csLibraryID) || CreateCalInfo(csModelKind) == null)
            {
                return null;
            }
            return new McInitialInfo(csLibraryID, csModelKind);
        }

        /// <summary>The catalogue: one entry per model kind of the library.</summary>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            m_csCalModelInforList = new HySDataLinkedList();
            AddModelInfo(McModelLibraryDefine.DIVISION_INPUT_MODEL, BelvolorStandardModelDefine.CSV_FILE_IN_KIND,
                BelvolorStandardModelDefine.CSV_FILE_IN_NAME, BelvolorStandardModelPrjResources.MODEL_SUMMARY_INPUT_CSV_FILE);
            AddModelInfo(McModelLibraryDefine.DIVISION_OUTPUT_MODEL, BelvolorStandardModelDefine.CSV_FILE_OUT_KIND,
                BelvolorStandardModelDefine.CSV_FILE_OUT_NAME, BelvolorStandardModelPrjResources.MODEL_SUMMARY_OUTPUT_CSV_FILE);
            AddModelInfo(McModelLibraryDefine.DIVISION_OUTPUT_MODEL, BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND,
                BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_NAME, BelvolorStandardModelPrjResources.MODEL_SUMMARY_OUTPUT_CSV_FILE_MERGE);
            AddGISModelInfo();
            return m_csCalModelInforList;
        }

        /// <summary>Adds a catalogue entry of this library.</summary>
        protected void AddModelInfo(HySObjectKind csDivision, HySObjectKind csModelKind, HySString csName, string sSummary)
        {
            McModelInfo csModelInfo = new McModelInfo(GetFactoryID(), csDivision, BelvolorStandardModelDefine.MODEL_CLASSIFICATION_STANDARD, csModelKind, csName);
            csModelInfo.SetVersionInf("Ver1.0");
            csModelInfo.SetSummaryInf(sSummary);
            csModelInfo.SetCreatorInf(BelvolorStandardModelPrjResources.MODEL_CREATOR_MY_MODEL);
            csModelInfo.SetIconName("DefaultModel");
            m_csCalModelInforList.AddLast(csModelInfo);
        }

        /// <summary>
        /// Adds the output properties: lag (s, 3600: the property screens take 1 to 864000), overwrite
        /// switch (1), overwrite file, directory and file name.
        /// </summary>
        protected static void AddOutputFileInfo(McCellModelPropertyInfo csProperty, string sFileName)
        {
            csProperty.AddInfoType("OUTTIME_LAG", BelvolorStandardModelPrjResources.MODEL_OUTPUT_TIME_LAG, McDefine.ValKind.DOUBLE);
            csProperty.SetInfo("OUTTIME_LAG", 3600.0);
            csProperty.AddInfoType(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, BelvolorStandardModelPrjResources.MODEL_OVERRITE_FILE, McDefine.ValKind.LONG);
            csProperty.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_OR_OTHER_SWITCH, 1L);
            csProperty.AddInfoType(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, BelvolorStandardModelPrjResources.MODEL_OVERRITE_FILE, McDefine.ValKind.STRING);
            csProperty.SetInfo(BelvolorStandardModelDefine.OVER_WRITE_FILE_NAME, sFileName);
            csProperty.AddInfoType(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, BelvolorStandardModelPrjResources.MODEL_OUTPUT_FOLDER, McDefine.ValKind.STRING);
            csProperty.SetInfo(BelvolorStandardModelDefine.WRITE_DIRECTORY_NAME, "Output");
            csProperty.AddInfoType(BelvolorStandardModelDefine.WRITE_FILE_NAME, BelvolorStandardModelPrjResources.MODEL_EXPORT_FILE_NAME, McDefine.ValKind.STRING);
            csProperty.SetInfo(BelvolorStandardModelDefine.WRITE_FILE_NAME, sFileName);
        }

        /// <summary>A transfer pattern of cells with one value of any kind.</summary>
        protected static McTranInfoPattern AnyValuePattern(McCellModelPropertyInfo csProperty, HySID csPatternID, HySObjectKind csTranKind, string sName)
        {
            McTranInfoPattern csPattern = csProperty.CreateTranInforPattern(csPatternID, csTranKind, sName) as McTranInfoPattern;
            HySDataCharacteristicInCell csCell = csPattern.CreateCellDataCharacteristic(1);
            csCell.SetDataKind(0, BelvolorStandardModelPrjResources.MODEL_ANY_VALUE, HySDataCharacteristicInCell.DATA_KIND.VIKIND_OTHER, "");
            csPattern.SetCellDataCharacteristic(csCell);
            return csPattern;
        }

        /// <summary>The GIS output model of the kind (when built).</summary>
        partial void CreateGISCalModel(HySObjectKind csModelKind, ref McCalModel csModel);
        /// <summary>The GIS output calculation information of the kind (when built).</summary>
        partial void CreateGISCalInfo(HySObjectKind csModelKind, ref McCalInfo csInfo);
        /// <summary>The GIS output properties of the kind (when built).</summary>
        partial void CreateGISModelProperty(HySID csLibraryID, HySObjectKind csModelKind, ref McCellModelPropertyInfo csProperty);
        /// <summary>The GIS output catalogue entry (when built).</summary>
        partial void AddGISModelInfo();
    }
}
