using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Property information of a model group: the step (McModelPropertyInfo), when its members
    /// hand data on (data fusion timing, PARALLEL until set) and whether connection loops among the
    /// members are allowed (false until set).
    /// </summary>
    [Serializable]
    public class McGroupPropertyInfo : McModelPropertyInfo
    {
        /// <summary>data fusion timing of the group</summary>
        protected McDefine.DataFusionTiming m_eDataFusionTiming = McDefine.DataFusionTiming.PARALLEL;
        /// <summary>true when loops among the members are allowed</summary>
        protected bool m_bLoopPermission = false;

        public McGroupPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
        }

        public override McPropertyInfoRoot Clone()
        {
            McGroupPropertyInfo csRet = new McGroupPropertyInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        protected override void CopyInf(McPropertyInfoRoot csOrgObj)
        {
            base.CopyInf(csOrgObj);
            McGroupPropertyInfo csOrg = csOrgObj as McGroupPropertyInfo;
            if (csOrg != null)
            {
                m_eDataFusionTiming = csOrg.m_eDataFusionTiming;
                m_bLoopPermission = csOrg.m_bLoopPermission;
                m_bDisband = csOrg.m_bDisband;
            }
        }

        public virtual void SetDataFusionTiming(McDefine.DataFusionTiming eTiming)
        {
            m_eDataFusionTiming = eTiming;
        }

        public virtual McDefine.DataFusionTiming GetDataFusionTiming()
        {
            return m_eDataFusionTiming;
        }

        public virtual void SetLoopPermission(bool bPermission)
        {
            m_bLoopPermission = bPermission;
        }

        public virtual bool GetLoopPermission()
        {
            return m_bLoopPermission;
        }
    
        /// <summary>Whether the user may disband the group.</summary>
        protected bool m_bDisband = true;

        /// <summary>Allows (true) or forbids (false) disbanding the group.</summary>
        public virtual void SetDisband(bool bDisband)
        {
            m_bDisband = bDisband;
        }

        /// <summary>True when the group may be disbanded.</summary>
        public virtual bool CanDisband()
        {
            return m_bDisband;
        }
}
}
