using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSLibraryMng
{
    /// <summary>Constants of the library managers.</summary>
    public class HySLibraryMngDefine
    {
        /// <summary>Data base kind: project data (the stored projects' simulation data containers).</summary>
        public static readonly HySID DB_KIND_PROJECT_DATA = new HySID("ProjectData");
        /// <summary>Sub event of CMND_DB_QUERY (and of its NOTICE_DB_OK / NG answer): the records matching a query (HySQueryCtlData).</summary>
        public static readonly long DB_QUERY_DATA_LIST = 0x00050001;
    }
}
