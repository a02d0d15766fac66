using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>Initial values of a model or transfer data (named values, see McPropertyInfo); the element hands them to the model's Initialize.</summary>
    [Serializable]
    public class McInitialInfo : McPropertyInfo
    {
        public McInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McInitialInfo csRet = new McInitialInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }
    }

    /// <summary>Initial values of a calculation model.</summary>
    [Serializable]
    public class McModelInitialInfo : McInitialInfo
    {
        public McModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McModelInitialInfo csRet = new McModelInitialInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }
    }

    /// <summary>Initial values of a model group (the group itself has none; its members have their own).</summary>
    [Serializable]
    public class McGroupInitialInfo : McInitialInfo
    {
        public McGroupInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McGroupInitialInfo csRet = new McGroupInitialInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }
    }
}
