namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper
{
    /// <summary>
    /// Exports of a 32-bit model library, called by Mc32BitWrapperModel. The library must be built
    /// for the process's word size; another one is refused when opened (logged).
    /// </summary>
    public class McModel32BitDLLImportImpl : McModelDLLImportImpl
    {
        /// <summary>Opens the library and binds its exports.</summary>
        /// <param name="sDLLPath">path of the model library</param>
        public McModel32BitDLLImportImpl(string sDLLPath) : base(sDLLPath)
        {
        }
    }
}
