using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Base of the model factories of the model libraries. A library implements the kind-based
    /// creators; the McModelFactory calls are passed on to them. A model library makes no
    /// transfer data of its own (those come from the system model factory), so the transfer data
    /// calls return null unless a library overrides them.
    /// </summary>
    public abstract class McBasicModelFactoryBase : McModelFactory
    {
        /// <summary>catalogue of the model kinds, filled by the library in GetCalModelInfoList</summary>
        protected HySDataLinkedList m_csCalModelInforList = new HySDataLinkedList();

        /// <summary>library ID, taken from CreateFactoryID on first use</summary>
        private HySID m_csFactoryID;

        /// <summary>ID of the library.</summary>
        public abstract HySID CreateFactoryID();
        /// <summary>A new model of the kind, or null.</summary>
        public abstract McCalModel CreateCalModel(HySObjectKind csModelKind);
        /// <summary>A new calculation state of the kind, or null.</summary>
        public abstract McCalInfo CreateCalInfo(HySObjectKind csModelKind);
        /// <summary>Property information of the model kind, or null (also when csLibraryID is not this library).</summary>
        public abstract McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind);
        /// <summary>Initial information of the model kind, or null (also when csLibraryID is not this library).</summary>
        public abstract McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind);
        /// <summary>Catalogue of the model kinds of the library.</summary>
        public abstract HySDataLinkedList GetCalModelInfoList();

        /// <summary>ID of the library (the one CreateFactoryID gives).</summary>
        public HySID GetFactoryID()
        {
            if (m_csFactoryID == null)
            {
                m_csFactoryID = CreateFactoryID();
            }
            return m_csFactoryID;
        }

        /// <summary>True when csLibraryID is the ID of this library.</summary>
        public bool EqualFactory(HySID csLibraryID)
        {
            if (csLibraryID == null)
            {
                return false;
            }
            return csLibraryID.Equals(GetFactoryID());
        }

        /// <summary>CreateCalModel(csModelKind).</summary>
        public virtual McCalModel CreateCalModel(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            return CreateCalModel(csModelKind);
        }

        /// <summary>CreateCalInfo(csCalInfoKind), given the ID csCalInfoID when there is one.</summary>
        public virtual McCalInfo CreateCalInfo(HySID csLibraryID, HySObjectKind csCalInfoKind, HySID csCalInfoID)
        {
            McCalInfo csCalInfo = CreateCalInfo(csCalInfoKind);
            if (csCalInfo != null && csCalInfoID != null)
            {
                csCalInfo.SetID(csCalInfoID);
            }
            return csCalInfo;
        }

        /// <summary>CreateModelProperty(csLibraryID, csModelKind).</summary>
        public virtual McPropertyInfoRoot CreateModelPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            return CreateModelProperty(csLibraryID, csModelKind);
        }

        public virtual McTranInfo CreateTransData(HySID csLibraryID, HySObjectKind csTransDataKind, McPropertyInfoRoot csPropertyInfo, HySID csTransDataID)
        {
            return null;
        }

        public virtual McPropertyInfoRoot CreateTranInfoPropertyInfo(HySID csLibraryID, HySObjectKind csTransDataKind)
        {
            return null;
        }

        public virtual McPropertyInfoRoot CreateTranInfoInitialInfo(HySID csLibraryID, HySObjectKind csTransDataKind)
        {
            return null;
        }

        /// <summary>Network generators of the library; none unless the library overrides this.</summary>
        public virtual HySDataLinkedList GetModelNetworkGeneratorList()
        {
            return null;
        }

        public virtual McModelNetworkGenerator CreateModelNetworkGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            return null;
        }

        public virtual McModelParameterGenerator CreateModelParameterGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            return null;
        }

        public virtual HySDataLinkedList GetModelGeneratorNeedDataList(HySID csLibraryID, HySObjectKind csModelKind)
        {
            return null;
        }

        /// <summary>False unless the library overrides this: its generation data are optional.</summary>
        public virtual bool IsEssentialModelGenerationData()
        {
            return false;
        }

        /// <summary>Release note of the library; none unless the library overrides this.</summary>
        public virtual HySDataRoot GetReleaseNote()
        {
            return null;
        }
    }
}
