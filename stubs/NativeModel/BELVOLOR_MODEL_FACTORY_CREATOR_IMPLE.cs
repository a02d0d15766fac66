using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.Stubs.NativeModel;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>Creator the model library loader (McInitFactoryBase) finds in this library.</summary>
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {
        public McModelFactory CreateFactory()
        {
            return new McNativeExampleModelFactory();
        }
    }
}
