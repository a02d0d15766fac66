using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.Examples.STGSample
{
    /// <summary>Factory (DI kind ViewerJob) of the example's viewer job, kind STGSample: the STG menu items of that kind go to it.</summary>
    public class McSTGSampleViewerJobFactory : McSTGSysDotNetViewerJobFactoryBase
    {
        /// <summary>Factory with the ID STGSample.Factory.ViewerJob.</summary>
        public McSTGSampleViewerJobFactory()
        {
            SetFactoryID(new HySID(McSTGSampleDefine.STG_SAMPLE_KIND.ToString() + ".Factory.ViewerJob"));
        }

        /// <summary>The kind of the jobs made: STGSample.</summary>
        public override HySKind GetSimKind()
        {
            return McSTGSampleDefine.STG_SAMPLE_KIND;
        }

        /// <summary>A new example viewer job of kind STGSample.</summary>
        public override HySViewerJob CreateViewerJob(HySIdentifier csID)
        {
            HySViewerJob csJob = new McSTGSampleViewerJob();
            csJob.SetSimKind(GetSimKind());
            return csJob;
        }
    }
}
