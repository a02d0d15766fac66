using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanSampleTest;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>
    /// Creator of the ocean test library's model factory (found by the library loader in each
    /// model library DLL).
    /// </summary>
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {
        /// <summary>
        /// A new test ocean factory.
        /// </summary>
        public McModelFactory CreateFactory()
        {
            return new MzTestOceanSmplFactory();
        }
    }
}
