using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.Properties;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    /// <summary>
    /// Library ID, model kinds, property keys and transfer pattern IDs of the standard model
    /// library (CSV input, CSV output, merged CSV output, GIS mesh output).
    /// </summary>
    public class BelvolorStandardModelDefine
    {
        /// <summary>library (factory) ID of the standard models</summary>
        public static readonly HySID BELVOLOR_STANDARD_MODEL_LIB = new HySID("BelvolorStandardModelFactory");

        /// <summary>model kind: CSV file input</summary>
        public static readonly HySObjectKind CSV_FILE_IN_KIND = new HySObjectKind("McCSVFileInModel");
        /// <summary>model kind: CSV file output</summary>
        public static readonly HySObjectKind CSV_FILE_OUT_KIND = new HySObjectKind("McCSVFileOutCtlMdl");
        /// <summary>model kind: merged CSV file output (several inputs side by side)</summary>
        public static readonly HySObjectKind CSV_FILE_OUT_MERGE_KIND = new HySObjectKind("McCSVFileOutMergeMdl");
        /// <summary>model kind: 2-D GIS mesh table file output</summary>
        public static readonly HySObjectKind GIS_2DMESH_FILE_OUT_KIND = new HySObjectKind("McGISFileOutCtlMdl");

        /// <summary>catalogue classification of the standard models</summary>
        public static readonly HySObjectKind MODEL_CLASSIFICATION_STANDARD = new HySObjectKind("STANDARD_IO_MODELS");

        /// <summary>name of the CSV file input</summary>
        public static readonly HySString CSV_FILE_IN_NAME = new HySString(BelvolorStandardModelPrjResources.MODEL_INPUT_CSV_FILE_IN_NAME);
        /// <summary>name of the CSV file output</summary>
        public static readonly HySString CSV_FILE_OUT_NAME = new HySString(BelvolorStandardModelPrjResources.MODEL_OUTPUT_CSV_FILE_IN_NAME);
        /// <summary>name of the merged CSV file output</summary>
        public static readonly HySString CSV_FILE_OUT_MERGE_NAME = new HySString(BelvolorStandardModelPrjResources.MODEL_OUTPUT_CSV_FILE_MERGE_IN_NAME);
        /// <summary>name of the 2-D GIS mesh file output</summary>
        public static readonly HySString GIS_2DMESH_FILE_OUT_NAME = new HySString(BelvolorStandardModelPrjResources.MODEL_OUTPUT_2DGIS_CSV_ALLCELL_FILE_IN_NAME);

        /// <summary>property key: 1 writes to the overwrite file, any other value to the directory and file name (per calculation lot)</summary>
        public static readonly string OVER_WRITE_OR_OTHER_SWITCH = "OVER_WRITE_OR_OTHER_SWITCH";
        /// <summary>property key: overwrite file name (relative to the project group folder)</summary>
        public static readonly string OVER_WRITE_FILE_NAME = "OVER_WRITE_FILE_NAME";
        /// <summary>property key: output directory (relative to the project group folder)</summary>
        public static readonly string WRITE_DIRECTORY_NAME = "WRITE_DIRECTORY_NAME";
        /// <summary>property key: output file name (in the directory's calculation lot folder)</summary>
        public static readonly string WRITE_FILE_NAME = "WRITE_FILE_NAME";
        /// <summary>property key of the merged output: number of inputs in column order (text); the inputs are under the keys "0", "1", …</summary>
        public static readonly string INPUT_LINE_NUM = "INPUT_LINE_NUM";

        /// <summary>send pattern of the CSV file input</summary>
        public static readonly HySID CSV_IN_SEND_PATTERN = new HySID("CSV_IN_SEND_PATTERN");
        /// <summary>send pattern of the CSV file input, 2-D series</summary>
        public static readonly HySID CSV_IN_SEND_PATTERN_D2 = new HySID("CSV_IN_SEND_PATTERN_D2");
        /// <summary>send pattern of the CSV file input, 3-D series</summary>
        public static readonly HySID CSV_IN_SEND_PATTERN_D3 = new HySID("CSV_IN_SEND_PATTERN_D3");
        /// <summary>receive pattern of the CSV file outputs</summary>
        public static readonly HySID CSV_OUT_RECEIVE_PATTERN = new HySID("CSV_OUT_RECEIVE_PATTERN");
        /// <summary>receive pattern of the CSV file output, 2-D series</summary>
        public static readonly HySID CSV_OUT_RECEIVE_PATTERN_D2 = new HySID("CSV_OUT_RECEIVE_PATTERN_D2");
        /// <summary>receive pattern of the GIS mesh file output</summary>
        public static readonly HySID GIS_OUT_RECEIVE_PATTERN = new HySID("GIS_OUT_RECEIVE_PATTERN");

        /// <summary>
        /// Settings of a CSV file output: OUTTIME_LAG (seconds), the overwrite switch and, by it, the
        /// overwrite file (switch 1) or the directory and file name.
        /// </summary>
        public static void GetFileOutSettings(McModelPropertyInfo csPropInfo, ref HySTime csOutTimeLag, ref long lOverWriteSW,
            ref string sOverWriteFileNameWithPath, ref string sOutDirPath, ref string sOutFileName)
        {
            double dOutTimeLag = 0.0;
            csPropInfo.GetInfo("OUTTIME_LAG", ref dOutTimeLag);
            csOutTimeLag = new HySTime(dOutTimeLag);
            csPropInfo.GetInfo(OVER_WRITE_OR_OTHER_SWITCH, ref lOverWriteSW);
            if (lOverWriteSW == 1)
            {
                csPropInfo.GetInfo(OVER_WRITE_FILE_NAME, ref sOverWriteFileNameWithPath);
            }
            else
            {
                csPropInfo.GetInfo(WRITE_DIRECTORY_NAME, ref sOutDirPath);
                csPropInfo.GetInfo(WRITE_FILE_NAME, ref sOutFileName);
            }
        }
    }
}
