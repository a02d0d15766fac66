using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSBusiProc;

namespace MiteTro.BELVOLOR.CoreImpl.BusiProc
{
    /// <summary>Factory (DI kind BusiProcedure) of the BELVOLOR business procedure.</summary>
    public class McBusiProcedureFactory : HySFactoryMono, HySBusiProcedureFactory
    {
        /// <summary>Factory with the ID BELVOLOR.Factory.BusiProcedure.</summary>
        public McBusiProcedureFactory()
        {
            SetFactoryID(new HySID(McDefine.SIMULATOR_KIND.ToString() + ".Factory.BusiProcedure"));
        }

        /// <summary>A new business procedure of kind McDefine.SIMULATOR_KIND.</summary>
        public virtual HySBusiProcedure CreateBusiProcedure()
        {
            McBusiProcedure csBusiProc = new McBusiProcedure();
            csBusiProc.SetSimKind(McDefine.SIMULATOR_KIND);
            return csBusiProc;
        }
    }
}
