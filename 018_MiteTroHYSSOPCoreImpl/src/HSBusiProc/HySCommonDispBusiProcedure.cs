using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
    /// <summary>
    /// Common display business procedure (kind HySDefine.COMMON_DISP_BUSIPROCEDURE): passes the
    /// screen commands sent to it (CMND_DISP_SCREEN, CMND_CLOSE_SCREEN) on to the viewer, whose
    /// display job of the same kind makes the screen named in the data through its screen factory
    /// and answers NOTICE_DISPLY_OK or NOTICE_DISPLY_NG.
    /// </summary>
    public class HySCommonDispBusiProcedure : HySBusiProcedureBase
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

        /// <summary>
        /// A screen command goes on to the viewer as the same event (sub-event, supplementary ID,
        /// data, sub data and response information kept); other events go to EventReceived.
        /// </summary>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            long lEventNo = csEvent.GetEventNo();
            if (lEventNo == HySEventObject.CMND_DISP_SCREEN || lEventNo == HySEventObject.CMND_CLOSE_SCREEN)
            {
                csEvent.SetTo(HySSysEvent.OBJID_VIEWER);
                return PutEvent(csEvent);
            }
            return base.EventCallback(csEvent);
        }

        /// <summary>The display answers (NOTICE_DISPLY_OK/NG) need nothing more; other events are not handled.</summary>
        protected override bool EventReceived(long lFromObjNo, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, HySDataRoot csSuppData)
        {
            return lEventNo == HySEventObject.NOTICE_DISPLY_OK || lEventNo == HySEventObject.NOTICE_DISPLY_NG;
        }
    }
}
