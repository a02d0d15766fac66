using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.FigureUnity
{
    /// <summary>
    /// Factory (DI kind FigureUnity) that holds the model factory set of the program; the
    /// simulator and the model editor find it in the factory manager. The set is made by
    /// McInitFactoryBase when the factory is made.
    /// </summary>
    public class McFigureUnityFactory : HySFactoryMono
    {
        /// <summary>the model factory set</summary>
        protected McModelFactorySet m_csModelFactorySet;

        /// <summary>Factory with the ID McFigureUnityFactory and the factory set of the listed model libraries.</summary>
        public McFigureUnityFactory()
        {
            SetFactoryID(new HySID("McFigureUnityFactory"));
            m_csModelFactorySet = new McInitFactoryBase().CreateModelFactorySet();
        }

        /// <summary>The model factory set.</summary>
        public virtual McModelFactorySet GetModelFactorySet()
        {
            return m_csModelFactorySet;
        }

        /// <summary>
        /// The program's property screen factory set (McPropertyScreenFactorySet.g_McPropertyScreenFactorySet),
        /// made by McInitScreenFactoryBase from the model library list (no factory manager) when there is none yet.
        /// </summary>
        public virtual McPropertyScreenFactorySet GetPropertyScreenFactorySet()
        {
            if (McPropertyScreenFactorySet.g_McPropertyScreenFactorySet == null)
            {
                new McInitScreenFactoryBase().CreatePropertyScreenFactorySet(null);
            }
            return McPropertyScreenFactorySet.g_McPropertyScreenFactorySet;
        }
    }
}
