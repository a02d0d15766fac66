//============================================================================
//
//    SYSTEM    : H-Strix (Hyssop9 DotNet Viewer)
//    SUBSYSTEM : Hyssop9 DotNetViewer api Class (CPP)
//    FILE NAME : HySEvViewViewerJob.cs
//
//----------------------------------------------------------------------------
//     VERSION     DATE          BY             CHANGE/COMMENT
//   1.0.0         07/06/21                     [HYSSOP_4.0][HySimEv_v3.0]
//============================================================================

using System.Collections;

using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// 
    /// </summary>
    public class HySEvViewViewerJob : HySDotNetViewerJob
    {
        /// <summary>
        /// </summary>
        public HySEvViewViewerJob()
            :base()
        {
            // Starts with an empty screen table, a count of zero and an empty key list. Terminate
            // walks the first m_lScreenNum keys of m_csScreenKeyList and looks each one up in
            // m_csScreenTbl by its string form, so the count and the list must stay in step.
            m_csScreenTbl   = new Hashtable();
            m_lScreenNum    =0;
            m_csScreenKeyList = new ArrayList();
        }

        /// <summary>
        /// </summary>
        /// <param name="lCallBackNo"></param>
        /// <param name="bCheckOnOff"></param>
        /// <returns></returns>
        public override long MenuCallBack(long lCallBackNo, bool bCheckOnOff)
        {
            // Stays 0 for the screen-display command, because the result of CmndShowScreen is not
            // returned.
            long                    rc = (long)0;
            HySID csID = null;

            if (lCallBackNo == HySEvGrphDefine.HYSDOTNETLINEGRAPH_DO_SOMETHING)
            {
                // DoSomething returns 0 in this class, so a subclass override decides the result
                // here.
                rc  = DoSomething();
            }
            else if (lCallBackNo == HySEvGrphDefine.HYSDOTNETLINEGRAPH_DISP_SCREEN)
            {
                // m_lPrmNo is static, so the counter is shared by every job instance and each
                // display request gets a new ID: the first gives HySDotNetLineGraphFormID0, the
                // next HySDotNetLineGraphFormID1.
                csID    = new HySID("HySDotNetLineGraphFormID" + m_lPrmNo.ToString());
                m_lPrmNo++;
                CmndShowScreen((HySObjectKind)HySEvGrphDefine.HYSDOTNETLINEGRAPH_SCREEN, csID);
            }
            else
            {
                // Unrecognised callback numbers report -1.
                rc  = -1;
            }
            
            return    rc;
             
        }

        #region == File Menu ==
        /// <summary>
        /// </summary>
        /// <returns></returns>
        public override bool Initialize()
        {
            // While this flag is set, ExitOK refuses to let the job exit.
            m_bWorkFlg  = true;
            return true;
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        public override bool Terminate()
        {
            HySString h_key = null;
            HySScreen h_screen = null;
            
            // Cleared before the screens are shut down, so ExitOK returns true from here on.
            m_bWorkFlg      = false;

            // Counts from 1 to m_lScreenNum and reads key lCnt-1, so the list is read from index
            // 0. A key missing from the table gives null and is skipped.
            for(long lCnt = 1; lCnt <= m_lScreenNum; lCnt++)
            {
                h_key    = (HySString)(m_csScreenKeyList[(int)(lCnt-1)]);
                h_screen = (HySScreen)(m_csScreenTbl[h_key.ToString()]);
                if(h_screen != null)
                {
                    h_screen.Terminate();
                    h_screen    = null;
                }
            }
            return true;
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        public override bool ExitOK()
        {
            // A job that was never initialised also returns true, since the bool field defaults to
            // false.
            if(m_bWorkFlg == true)
            {
                return false;
            }
            
            return true;
        }
        #endregion
        
        /// <summary>
        /// </summary>
        /// <param name="csEvent"></param>
        /// <returns></returns>
        public override bool EventCallback(HySSysEvent csEvent)
        {
            bool                    bRetVal = true;
            // The event must be a HySEventObject, otherwise the as-cast gives null and the next
            // line throws.
            HySEventObject          csEvObj = csEvent as HySEventObject;

            long                    lEvNo       = csEvObj.GetEventNo();
            long                    lSubEvNo    = csEvObj.GetSubEventNo();//現時点では対応はない。
            HySKind                 csSimKind   = csEvObj.GetToSimKind();
            HySID                   csSupID     = csEvObj.GetSuppID();
            
            // The event data carries the kind of screen to show, and the supplementary ID names
            // it.
            if(lEvNo == HySEventObject.CMND_DISP_SCREEN)
            {
                HySObjectKind       csScreenKind = csEvObj.GetData() as HySObjectKind;

                HySScreen      csScreen = CmndShowScreen(csScreenKind,
                                            csSupID       );

                // Only line-graph screens are placed: the screen's right edge ends 15 pixels
                // inside the viewer's width and its top sits 5 pixels down. With a viewer 800 wide
                // and a screen 300 wide it lands at x = 485.
                if ((csScreen as HySDotNetLineGraphScreen) != null)
                {
                    int iWindowW = 0;
                    int iWindowH = 0;
                    ((HySDotNetViewer)this.m_csViewer).GetViewerSize(ref iWindowW, ref iWindowH);//親windows高さ
                    int iLogicW = 0;
                    int iLogicH = 0;
                    ((HySDotNetLineGraphScreen)csScreen).GetSize(ref iLogicW, ref iLogicH);//高さ
                    ((HySDotNetLineGraphScreen)csScreen).SetPosition(iWindowW - iLogicW - 15, 5);
                    return bRetVal;
                }
            }
            else if(lEvNo == HySEventObject.CMND_RENEW_SCREEN)
            {
                csEvObj.GetData();
                HySScreen    csScreen = GetScreen(csSimKind,(HySIdentifier)csSupID);

                if (csScreen == null)
                {
                    // A renew for a screen that does not exist yet is turned into a display
                    // command and sent through this method again, so the screen gets created. The
                    // caller's event object keeps the changed event number.
                    csEvObj.SetEventNo(HySEventObject.CMND_DISP_SCREEN);
                    this.EventCallback(csEvObj);
                    return bRetVal;
                }

                // Line-graph screens are redrawn in place; other screen kinds fall through and the
                // call still returns true.
                if ((csScreen as HySDotNetLineGraphScreen) != null)
                {
                    ((HySDotNetLineGraphScreen)csScreen).ProgRedraw();
                    return bRetVal;
                }
                
            }
            else
            {
                // Any other event goes to the screen that matches the target kind and ID; if none
                // exists, the event is dropped without error.
                HySScreen      csScreen = GetScreen(csSimKind,(HySIdentifier)csSupID);
                if (csScreen != null)
                {
                    csScreen.EventCallback(csEvent);
                }
            }
            
            // Reports success in every branch.
            return bRetVal;
        
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        public virtual HySScreenFactory GetScreenFactory()
        {
            return m_csScreenFactory;
        }

        #region == Protected ==
        /// <summary>
        /// </summary>
        /// <returns></returns>
        protected virtual long DoSomething()
        {
            // Hook for the DO_SOMETHING menu command; its value becomes MenuCallBack's return
            // code.
            return 0;
        }
        #endregion
        #region == Protected variables ==
        /// <summary>
        /// 
        /// </summary>
        protected bool          m_bWorkFlg;
        
        /// <summary>
        /// 
        /// </summary>
        protected static long          m_lPrmNo;
        #endregion
    } // public class HySEvViewViewerJob : HySDotNetViewerJob
}
