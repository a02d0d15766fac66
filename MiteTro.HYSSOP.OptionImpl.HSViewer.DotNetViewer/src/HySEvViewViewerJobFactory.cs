//============================================================================
//
//    SYSTEM    : H-Strix (Hyssop9 DotNet Viewer)
//    SUBSYSTEM : Hyssop9 DotNetViewer api Class (CPP)
//    FILE NAME : HySEvViewViewerJobFactory.cs
//
//----------------------------------------------------------------------------
//     VERSION     DATE          BY             CHANGE/COMMENT
//   1.0.0         07/06/21                     [HYSSOP_4.0][HySimEv_v3.0]
//============================================================================

using System;

using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// </summary>
    public class HySEvViewViewerJobFactory : HySFactoryMono, HySViewerJobFactory
    {
        /// <summary>
        /// </summary>
        public HySEvViewViewerJobFactory()
            :base()
        {
            // Registers this factory under the line-graph viewer-job factory ID.
            base.SetFactoryID(HySEvGrphDefine.HYSDOTNETLINEGRAPH_FACTORY_ID_VIEWRJOB);
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        public virtual HySKind GetSimKind()
        {
            return HySEvGrphDefine.HYSDOTNETLINEGRAPH_BUSINESS_KIND;
        }

        /// <summary>
        /// </summary>
        /// <param name="csSimKindID"></param>
        /// <returns></returns>
        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            return HySEvGrphDefine.HYSDOTNETLINEGRAPH_BUSINESS_KIND.Equals(csSimKindID);
        }

        /// <summary>
        /// </summary>
        /// <param name="csID"></param>
        /// <returns></returns>
        public virtual HySViewerJob CreateViewerJob(HySIdentifier csID)
        {
            HySEvViewViewerJob csViewerJob
                    = new HySEvViewViewerJob();
            
            // The job is tagged with the factory's business kind. The csID argument is not used.
            csViewerJob.SetSimKind(this.GetSimKind());

            return csViewerJob;
        }
    } // public class HySEvViewViewerJobFactory : HySFactoryMono, HySViewerJobFactory
}
