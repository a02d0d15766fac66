namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper
{
    /// <summary>
    /// Exports of a 64-bit model library, called by Mc64BitWrapperModel. The library must be built
    /// for the process's word size; another one is refused when opened (logged).
    /// </summary>
    public class McModel64BitDLLImportImpl : McModelDLLImportImpl
    {
        /// <summary>Opens the library and binds its exports.</summary>
        /// <param name="sDLLPath">path of the model library</param>
        public McModel64BitDLLImportImpl(string sDLLPath) : base(sDLLPath)
        {
        }
    }
}
