using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSBusiProc;

namespace MiteTro.Examples.STGSample
{
    /// <summary>Factory (DI kind BusiProcedure) of the example STG business procedure.</summary>
    public class McSTGSampleBusiProcedureFactory : HySFactoryMono, HySBusiProcedureFactory
    {
        /// <summary>Factory with the ID STGSample.Factory.BusiProcedure.</summary>
        public McSTGSampleBusiProcedureFactory()
        {
            SetFactoryID(new HySID(McSTGSampleDefine.STG_SAMPLE_KIND.ToString() + ".Factory.BusiProcedure"));
        }

        /// <summary>A new business procedure of kind STGSample.</summary>
        public virtual HySBusiProcedure CreateBusiProcedure()
        {
            McSTGSampleBusiProcedure csBusiProc = new McSTGSampleBusiProcedure();
            csBusiProc.SetSimKind(McSTGSampleDefine.STG_SAMPLE_KIND);
            return csBusiProc;
        }
    }
}
