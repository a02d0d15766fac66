/*
 * Abstract base for factories that make add-in viewer jobs. Subclasses supply the simulator kind
 * and a bare job, and CreateViewerJob(csID) stamps that kind onto the job.
 */
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;


namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    public abstract class HySDotNetAddInBaseJobFactory : HySFactoryMono,
                                               HySViewerJobFactory
    {
        #region Implementation HySViewerJobFactory I/F 

        public abstract HySKind GetSimKind();

        public abstract bool EqualSimKind(HySKind csSimKindID);

        public abstract HySViewerJob CreateViewerJob();

        public virtual void SetFactoryID(HySKind csObjBusiKind)
        {
            // The ID is the kind's text plus ".Factory.ViewerJob"; for example, a kind that prints
            // as Sample gives Sample.Factory.ViewerJob.
            SetFactoryID(new HySID(csObjBusiKind.ToString() + ".Factory.ViewerJob"));
        }

        public virtual HySViewerJob CreateViewerJob(HySIdentifier csID)
        {
            // csID is not used, so every job this factory makes gets the same kind from
            // GetSimKind.
            var csViewJob = CreateViewerJob();
            csViewJob.SetSimKind(GetSimKind());
            return csViewJob;
        }

        public virtual HySUserToolInfoData CreateToolInf()
        {
            // By default there is no tool information.
            return null;
        }
        #endregion

    }
}
