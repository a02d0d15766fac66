using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Viewer
{
    /// <summary>
    /// Base of the property screen factories of the model libraries: a library's factory makes the
    /// property screen of each of its model kinds. Its ID is the library ID (CreateFactoryID).
    /// </summary>
    public abstract class McPropertyScreenFactoryBase : HySFactoryMono
    {
        /// <summary>factory manager of the system, given in Init</summary>
        protected HySFactoryManager m_csFactoryMng;

        /// <summary>Keeps the factory manager of the system.</summary>
        public abstract void Init(HySFactoryMng csFactoryMng);

        /// <summary>ID of the library whose screens this factory makes.</summary>
        public abstract HySID CreateFactoryID();

        /// <summary>A new property screen of the model kind, or null when the factory has none.</summary>
        public abstract McModelPropertyScreen CreatePropertyScreen(HySKind csModelKind);

        /// <summary>ID of the library (the one CreateFactoryID gives).</summary>
        public override HySID GetFactoryID()
        {
            if (m_csFactoryID == null)
            {
                m_csFactoryID = CreateFactoryID();
            }
            return m_csFactoryID;
        }

        /// <summary>Catalogue of the model-generation screens the factory offers (null: none).</summary>
        public virtual HySDataLinkedList GetModelGeneratorScreenList()
        {
            return null;
        }

        /// <summary>A new screen for the generation data kind csModelKind, or null when the factory has none.</summary>
        public virtual McModelDataGeneratorScreen CreateModelDataGeneratorScreen(HySKind csModelKind)
        {
            return null;
        }
    }
}
