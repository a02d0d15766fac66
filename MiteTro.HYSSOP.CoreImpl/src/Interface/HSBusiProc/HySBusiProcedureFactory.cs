using MiteTro.HYSSOP.Interface.HSController;

namespace MiteTro.HYSSOP.Interface.HSBusiProc
{
    /// <summary>Factory (DI kind BusiProcedure) of a business procedure, which it gives its simulation kind.</summary>
    public interface HySBusiProcedureFactory : HySFactory
    {
        /// <summary>A new business procedure of the factory's kind.</summary>
        HySBusiProcedure CreateBusiProcedure();
    }
}
