using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface.Model;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>Hands the standard model library's factory to the library loader.</summary>
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {
        /// <summary>A new BelvolorStandardModelFactory.</summary>
        public McModelFactory CreateFactory()
        {
            return new BelvolorStandardModelFactory();
        }
    }
}
