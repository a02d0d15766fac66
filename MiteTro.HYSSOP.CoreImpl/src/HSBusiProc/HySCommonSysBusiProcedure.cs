using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
    /// <summary>
    /// Common system business procedure (kind HySDefine.COMMON_SYS_BUSIPROCEDURE): answers the
    /// viewer's CMND_SHUTDOWN_SYSTEM with CMND_EXIT_SYSTEM to the viewer, whose system job of the
    /// same kind then ends the program.
    /// </summary>
    public class HySCommonSysBusiProcedure : HySBusiProcedureBase
    {
        /// <inheritdoc/>
        public override bool Initialize()
        {
            return true;
        }

        /// <inheritdoc/>
        public override bool Terminate()
        {
            return true;
        }

        /// <summary>CMND_SHUTDOWN_SYSTEM: sends CMND_EXIT_SYSTEM (same supplementary ID) to the viewer; other events are not handled.</summary>
        protected override bool EventReceived(long lFromObjNo, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, HySDataRoot csSuppData)
        {
            if (lEventNo == HySEventObject.CMND_SHUTDOWN_SYSTEM)
            {
                return SendEvent(HySSysEvent.OBJID_VIEWER, HySEventObject.CMND_EXIT_SYSTEM, 0, csID, null, null);
            }
            return false;
        }
    }
}
