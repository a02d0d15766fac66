using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSBusiProc
{
    /// <summary>
    /// Business procedure: the controller hands it the events sent to OBJID_BUSIPROCEDURE whose
    /// target simulation kind is its own (or is not set).
    /// </summary>
    public interface HySBusiProcedure : HySSysUnit
    {
        /// <summary>Prepares the procedure; false stops the system start.</summary>
        bool Initialize();

        /// <summary>Ends the procedure.</summary>
        bool Terminate();

        /// <summary>Simulation kind the procedure serves.</summary>
        HySKind GetSimKind();

        /// <summary>Sets the simulation kind the procedure serves.</summary>
        void SetSimKind(HySKind csSimKindID);

        /// <summary>True when csSimKindID is the procedure's kind.</summary>
        bool EqualSimKind(HySKind csSimKindID);

        /// <summary>Sets the controller the procedure sends through.</summary>
        void SetController(HySControllerRoot csCtl);

        /// <summary>Sets the factory manager.</summary>
        void SetFactoryMng(HySFactoryMng csFactoryMng);

        /// <summary>Called by the controller with an event for this procedure.</summary>
        bool EventCallback(HySSysEvent csEvent);

        /// <summary>True when the procedure may end.</summary>
        bool ExitOK();
    }
}
