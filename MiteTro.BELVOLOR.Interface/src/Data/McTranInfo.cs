using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// Transfer data: what flows on one connection from an upper element to a lower one.
    /// </summary>
    public interface McTranInfo : HySDataRoot
    {
        /// <summary>True when csTranInfo is of the same kind and shape.</summary>
        bool SameKind(McTranInfo csTranInfo);
        /// <summary>Clears the data held.</summary>
        void ResetData();
        /// <summary>A copy of this transfer data.</summary>
        McTranInfo Clone();
        /// <summary>Copies the information of csOrgInfo into this one.</summary>
        bool CopyInfo(McTranInfo csOrgInfo);
        /// <summary>Copies the last data of csOrgInfo into this one.</summary>
        bool LastDataCopy(McTranInfo csOrgInfo);
        /// <summary>Keeps the data continuous across a relay port.</summary>
        void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran);
        /// <summary>Applies property information.</summary>
        void SetProperty(McPropertyInfoRoot csPropertyInfo);
        /// <summary>Applies property information while the simulation runs.</summary>
        void SetOnlineProperty(McPropertyInfoRoot csPropertyInfo);
        /// <summary>Receive and send sides of this transfer data.</summary>
        McTranCommonCellDataIF GetCommonInf();
        /// <summary>ID of the connection.</summary>
        HySID GetConnectionID();
        /// <summary>Name of the connection.</summary>
        HySString GetConnectionName();
        /// <summary>ID of the sending element.</summary>
        HySID GetUpperElementID();
        /// <summary>ID of the receiving element.</summary>
        HySID GetLowerElementID();
        /// <summary>The sending element.</summary>
        McElement GetUpperElement();
        /// <summary>The receiving element.</summary>
        McElement GetLowerElement();
        /// <summary>Kind of this transfer data (see McTranInfoDefine).</summary>
        HySObjectKind GetTranInfoKind();
        /// <summary>Time of the newest data.</summary>
        HySTime GetLastTime();
    }
}
