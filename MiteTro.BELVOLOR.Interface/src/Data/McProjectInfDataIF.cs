using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// Project information kept in the simulation data container under
    /// McDefine.HYM_DATA_PROJECT_INFO, as the models read it.
    /// </summary>
    public interface McProjectInfDataIF
    {
        /// <summary>Name of the project group (its folder under the data home).</summary>
        HySString GetProjectGroupName();
    }
}
