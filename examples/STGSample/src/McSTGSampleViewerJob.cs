using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;
using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.Examples.STGSample
{
    /// <summary>
    /// The example STG system's viewer job (kind STGSample): the STG menu numbers of McSTGSysDefine
    /// (open, save, save as, start, stop, reset, help) as McSTGSysDotNetViewerJobBase handles them,
    /// and MENU_SHOW_STG_SCREEN, which brings the control screen back to the front.
    /// </summary>
    public class McSTGSampleViewerJob : McSTGSysDotNetViewerJobBase
    {
        /// <summary>MENU_SHOW_STG_SCREEN shows the control screen (normal size, active); other numbers go to the base.</summary>
        public override long MenuCallBack(long lCallBackNo, bool bCheckOnOff)
        {
            if (lCallBackNo == McSTGSampleDefine.MENU_SHOW_STG_SCREEN)
            {
                HySDotNetScreen csScreen = GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) as HySDotNetScreen;
                if (csScreen != null)
                {
                    csScreen.ShowScreen();
                    csScreen.NormalizeScreen();
                    csScreen.ActivateForm();
                }
                return 0;
            }
            // the STG commands need the control screen (it opens when the business procedure has made the group's data)
            if (lCallBackNo >= McSTGSysDefine.EVNO_OPEN_STG && lCallBackNo <= McSTGSysDefine.EVNO_CMND_STG_CAL_RESET
                && GetScreen(GetSimKind(), McSTGSysDefine.STG_CAL_CTL_SCREEN_ID) == null)
            {
                return -1;
            }
            return base.MenuCallBack(lCallBackNo, bCheckOnOff);
        }
    }
}
