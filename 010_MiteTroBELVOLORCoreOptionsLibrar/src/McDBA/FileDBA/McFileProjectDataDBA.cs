using MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase;

namespace MiteTro.BELVOLOR.CoreOptions.McDBA.FileDBA
{
    /// <summary>
    /// Project data repository (file data base): the stored projects' simulation data containers,
    /// one HySStockData each, under &lt;data base folder&gt;\ProjectData\ (Prj_*.dat data files,
    /// ProjectData.mng index and its dump ProjectData.mng.txt).
    /// </summary>
    public class McFileProjectDataDBA : HySCommonFileDBA
    {
        /// <summary>folder of the repository under the data base folder (MCDBA_HOME_PATH)</summary>
        public const string DB_PATH = @"\ProjectData";

        protected override string GetDBBasePath()
        {
            return DB_PATH;
        }

        protected override string GetDataFilePreffix()
        {
            return "Prj_";
        }

        protected override string GetDataFileExtension()
        {
            return ".dat";
        }

        protected override string GetMetaDataListFileName()
        {
            return "ProjectData.mng";
        }

        protected override string GetTmpMetaDataListFileName()
        {
            return "TmpProjectData.mng";
        }

        protected override string GetMetaDataListDumpFileName()
        {
            return "ProjectData.mng.txt";
        }
    }
}
