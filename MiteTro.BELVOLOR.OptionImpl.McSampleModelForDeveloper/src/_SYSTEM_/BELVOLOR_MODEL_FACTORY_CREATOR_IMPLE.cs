using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>
    /// Hands the sample library's model factory (McSampleModelFactory) to the model library loader.
    /// </summary>
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {
        /// <summary>A new model factory of the sample library.</summary>
        public McModelFactory CreateFactory()
        {
            return new McSampleModelFactory();
        }
    }
}
