using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;

namespace MiteTro.HYSSOP.Interface.HSLibraryMng
{
    /// <summary>
    /// Library manager: does the data base jobs of CMND_DB_COMMON events (the sub-event number
    /// says which) and answers through the controller.
    /// </summary>
    public interface HySLibraryMng
    {
        /// <summary>Sets the controller the answers are put to.</summary>
        void SetController(HySControllerRoot csController);

        /// <summary>Does the job of the event's sub-event number; false when it failed or is not handled.</summary>
        bool ArbJob(HySEventObject csEvent);
    }
}
