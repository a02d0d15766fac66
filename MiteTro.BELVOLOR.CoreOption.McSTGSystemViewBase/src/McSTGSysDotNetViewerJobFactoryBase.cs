/*
 * Builds viewer jobs: each CreateViewerJob call returns a new McSTGSysDotNetViewerJobBase carrying
 * this factory's simulation kind.
 */
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
    public class McSTGSysDotNetViewerJobFactoryBase : McDotNetViewerJobFactory
    {
        public override HySViewerJob CreateViewerJob(HySIdentifier csID)
        {
            // Creates a new job on every call, so callers never share a job instance.
            HySViewerJob job = new McSTGSysDotNetViewerJobBase();
            job.SetSimKind(GetSimKind());
            return job;
        }
    }
}
