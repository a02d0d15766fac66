using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSBusiProc;

namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
    /// <summary>Factory of the common system business procedure (DI kind BusiProcedure).</summary>
    public class HySCommonSysBusiProcedureFactory : HySFactoryMono, HySBusiProcedureFactory
    {
        /// <summary>Factory with the ID CommonSysBusiProcedure.Factory.BusiProcedure.</summary>
        public HySCommonSysBusiProcedureFactory()
        {
            SetFactoryID(new HySID(HySDefine.COMMON_SYS_BUSIPROCEDURE.ToString() + ".Factory.BusiProcedure"));
        }

        /// <summary>A new system business procedure of kind COMMON_SYS_BUSIPROCEDURE.</summary>
        public virtual HySBusiProcedure CreateBusiProcedure()
        {
            HySCommonSysBusiProcedure csBusiProc = new HySCommonSysBusiProcedure();
            csBusiProc.SetSimKind(HySDefine.COMMON_SYS_BUSIPROCEDURE);
            return csBusiProc;
        }
    }

    /// <summary>Factory of the common display business procedure (DI kind BusiProcedure).</summary>
    public class HySCommonDispBusiProcedureFactory : HySFactoryMono, HySBusiProcedureFactory
    {
        /// <summary>Factory with the ID CommonDispBusiProcedure.Factory.BusiProcedure.</summary>
        public HySCommonDispBusiProcedureFactory()
        {
            SetFactoryID(new HySID(HySDefine.COMMON_DISP_BUSIPROCEDURE.ToString() + ".Factory.BusiProcedure"));
        }

        /// <summary>A new display business procedure of kind COMMON_DISP_BUSIPROCEDURE.</summary>
        public virtual HySBusiProcedure CreateBusiProcedure()
        {
            HySCommonDispBusiProcedure csBusiProc = new HySCommonDispBusiProcedure();
            csBusiProc.SetSimKind(HySDefine.COMMON_DISP_BUSIPROCEDURE);
            return csBusiProc;
        }
    }
}
