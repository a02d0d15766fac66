using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>Calculation state of the data merge model: the merge keeps nothing between steps.</summary>
    [Serializable]
    public class McDataMergeModelCalInfo : McCalInfo
    {
        public override McCalInfo Clone()
        {
            McDataMergeModelCalInfo csRet = new McDataMergeModelCalInfo();
            csRet.SetID(GetID());
            return csRet;
        }

        /// <summary>True when csOrgInfo is a merge state (there is nothing to copy).</summary>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            return csOrgInfo is McDataMergeModelCalInfo;
        }
    }

    /// <summary>Initial information of the data merge model (it has no initial values).</summary>
    [Serializable]
    public class McDataMergeInitialInfo : McInitialInfo
    {
        public McDataMergeInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McDataMergeInitialInfo csRet = new McDataMergeInitialInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }
    }
}
