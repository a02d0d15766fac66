using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// Initial values of an ocean model (layer masses and the like, as McInitialInfo entries).
    /// </summary>
    public class MzOceanInitialInfo : McInitialInfo
    {
        /// <summary>Initial info of the library and model kind</summary>
        public MzOceanInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }
    }
}
