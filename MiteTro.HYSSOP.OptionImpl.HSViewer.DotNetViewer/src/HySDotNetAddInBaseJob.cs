/*
 * Abstract base for add-in viewer jobs. The constructor starts an empty screen table, an empty key
 * list and a screen count of zero. Each lifecycle hook and callback reports success or 0 without
 * doing any work, so subclasses override only what they need.
 */
using System.Collections;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    public abstract class HySDotNetAddInBaseJob : HySDotNetViewerJob
    {
        public HySDotNetAddInBaseJob()
        {
            m_csScreenTbl = new Hashtable();
            m_lScreenNum = 0;
            m_csScreenKeyList = new ArrayList();
            return;
        }

        public virtual HySScreenFactory GetScreenFactory()
        {
            // Returns the factory field held by the base class; nothing in this class assigns it.
            return m_csScreenFactory;
        }

        #region Implementation of the HySViewerJob

        /// <summary>
        /// Viewer
        /// </summary>
        /// <remarks>
        /// Viewer
        /// </remarks>
        /// <returns></returns>
        public override bool ExitOK()
        {
            return true;
        }

        public override bool Initialize()
        {
            return true;
        }

        public override bool Terminate()
        {
            return true;
        }

        public override bool EventCallback(HySSysEvent csEvent)
        {
            return true;
        }

        public override long MenuCallBack(long lCallBackNo,
                                          bool bCheckOnOff)
        {
            return 0;
        }

        public override void SetScreen(HySScreen csScreen)
        {
            // The screen is given this job as its owner before base.SetScreen records the screen.
            csScreen.SetViewerJob(this);
            base.SetScreen(csScreen);
        }

        public virtual void StartTool()
        {
        }

        #endregion
    }
}
