using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// Factory of the model editor's viewer job (kind McDefine.SIMULATOR_KIND), listed in the DI
    /// config; the viewer makes the job from it and routes the menu items of that kind to it.
    /// </summary>
    public class McDotNetViewerJobFactory : HySFactoryMono, HySViewerJobFactory
    {
        /// <summary>ID of the factory</summary>
        public static readonly HySID FACTORY_ID = new HySID("McDotNetViewerJobFactory");

        /// <summary>A new factory.</summary>
        public McDotNetViewerJobFactory()
        {
            SetFactoryID(FACTORY_ID);
        }

        /// <summary>The kind of the jobs made: McDefine.SIMULATOR_KIND.</summary>
        public virtual HySKind GetSimKind()
        {
            return McDefine.SIMULATOR_KIND;
        }

        /// <summary>True when csSimKindID is the kind of the jobs made.</summary>
        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            return GetSimKind().Equals(csSimKindID);
        }

        /// <summary>A new model editor job of the factory's kind.</summary>
        public virtual HySViewerJob CreateViewerJob(HySIdentifier csID)
        {
            HySViewerJob csJob = new McDotNetViewerJob();
            csJob.SetSimKind(GetSimKind());
            return csJob;
        }
    }
}
