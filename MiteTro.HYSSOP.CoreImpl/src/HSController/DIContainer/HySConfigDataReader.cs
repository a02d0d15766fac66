using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{
    /// <summary>Reader of a DI config file (CSV or XML, by DICON_FILETYPE).</summary>
    public abstract class HySConfigDataReader : HySRoot
    {
        /// <summary>Reads the factories listed in the file.</summary>
        public abstract HySConfigData ConfigDataLoad();
    }
}
