using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.DetailForm;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>
    /// Hands the sample library's property screen factory (McSampleModelPropertyScreenFactory) to
    /// the property screen loader (McInitScreenFactoryBase).
    /// </summary>
    public class BELVOLOR_SCREEN_FACTORY_CREATOR_IMPLE : PROPERTY_SCREEN_FACTORY_CREATOR
    {
        /// <summary>A new property screen factory of the sample library.</summary>
        public McPropertyScreenFactoryBase CreateFactory()
        {
            return new McSampleModelPropertyScreenFactory();
        }
    }
}
