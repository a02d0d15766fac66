using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>Constants the model editor's screens share.</summary>
    public class McDotNetCommonDef
    {
        /// <summary>library ID of the common model generation data screens (offered with every network generator)</summary>
        public static readonly HySID COMMON_MODEL_GEN_MANULAL_SCREEN_FACTORY_LIB_ID = new HySID("BELVOLOR.MdlGenScreenCommonLIB");
    }
}
