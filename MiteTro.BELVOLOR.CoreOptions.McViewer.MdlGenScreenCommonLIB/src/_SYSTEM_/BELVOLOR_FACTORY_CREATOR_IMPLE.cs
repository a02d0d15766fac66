using MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Interface.Viewer;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>Hands the common generation data library's model factory to the model library loader.</summary>
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {
        /// <summary>A new model factory of the library.</summary>
        public McModelFactory CreateFactory()
        {
            return new McMdlGenCommonFactory();
        }
    }

    /// <summary>Hands the common generation data library's screen factory to the property screen loader.</summary>
    public class BELVOLOR_SCREEN_FACTORY_CREATOR_IMPLE : PROPERTY_SCREEN_FACTORY_CREATOR
    {
        /// <summary>A new screen factory of the library.</summary>
        public virtual McPropertyScreenFactoryBase CreateFactory()
        {
            return new McMdlGenCommonScreenFactory();
        }
    }
}
