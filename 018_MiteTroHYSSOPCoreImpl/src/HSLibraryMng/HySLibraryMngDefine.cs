using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSLibraryMng
{
    /// <summary>Constants of the library managers.</summary>
    public class HySLibraryMngDefine
    {
        /// <summary>Data base kind: project data (the stored projects' simulation data containers).</summary>
        public static readonly HySID DB_KIND_PROJECT_DATA = new HySID("ProjectData");
    }
}
