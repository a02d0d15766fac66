using MiteTro.HYSSOP.Interface.HSController;

namespace MiteTro.HYSSOP._SYSTEM_
{
    /// <summary>
    /// Hands out the viewer job factory of an add-in tool DLL. Each tool DLL declares a
    /// MiteTro.HYSSOP._SYSTEM_.HYSSOP_USRVIEWERJOB_FACTORY_CREATOR_IMPLE with a constructor without
    /// arguments; the tool import makes it by reflection to read the tool's name.
    /// </summary>
    public interface HYSSOP_USRVIEWERJOB_FACTORY_CREATOR
    {
        /// <summary>A new viewer job factory of the tool.</summary>
        HySFactory CreateFactory();
    }
}
