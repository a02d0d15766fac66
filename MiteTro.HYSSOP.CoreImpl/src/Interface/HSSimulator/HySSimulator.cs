using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSSimulator
{
    /// <summary>
    /// Simulator: the controller hands it the events sent to OBJID_SIMULATOR whose target
    /// simulation kind is its own (or is not set).
    /// </summary>
    public interface HySSimulator : HySRoot
    {
        /// <summary>Prepares the simulator; false stops the system start.</summary>
        bool Initialize();

        /// <summary>Ends the simulator.</summary>
        bool Terminate();

        /// <summary>True when csSimKindID is the simulator's kind.</summary>
        bool EqualSimKind(HySKind csSimKindID);

        /// <summary>Sets the controller the simulator sends through.</summary>
        void SetController(HySControllerRoot csCtl);

        /// <summary>Sets the factory manager.</summary>
        void SetFactoryMng(HySFactoryMng csFactoryMng);

        /// <summary>Called by the controller with an event for this simulator.</summary>
        bool EventCallback(HySSysEvent csEvent);
    }
}
