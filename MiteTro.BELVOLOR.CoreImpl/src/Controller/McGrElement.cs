using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Controller
{
    /// <summary>
    /// An element that holds a group of elements; its calculation model is a group control
    /// (McGrElementCtl, e.g. McSubSystemCtl) that keeps the members and their connections and
    /// calculates them in order.
    /// </summary>
    public class McGrElement : McCmnElement
    {
        public McGrElement()
        {
        }

        public McGrElement(HySIdentifier csID) : base(csID)
        {
        }

        /// <summary>The group control model (null when the model is not one).</summary>
        public virtual McGrElementCtl GetGroupCtl()
        {
            return m_csCalModel as McGrElementCtl;
        }

        /// <summary>Adds csElement as a member (after the members added before); false without a group control model.</summary>
        public virtual bool AddElement(McCmnElement csElement)
        {
            McGrElementCtl csCtl = GetGroupCtl();
            if (csCtl == null || csElement == null)
            {
                return false;
            }
            csCtl.AddElement(csElement);
            return true;
        }

        /// <summary>
        /// Connects member csUpper to member csLower with csTranInfo: a send port on csUpper and a
        /// receive port on csLower. When csUpper is this group, the send port is an inner send port
        /// (the group hands its input on to the member). Returns the connection, or null without a
        /// group control model.
        /// </summary>
        public virtual McConnection AddConnection(HySIdentifier csConnectionID, McCmnElement csUpper, McCmnElement csLower, McTranInfo csTranInfo)
        {
            McGrElementCtl csCtl = GetGroupCtl();
            if (csCtl == null)
            {
                return null;
            }
            McSendPort csSend;
            if (ReferenceEquals(csUpper, this))
            {
                csSend = new McInnerSndPort(csConnectionID);
                csSend.SetElement(this);
            }
            else
            {
                csSend = csUpper.CreateSendPort();
                csSend.SetID(csConnectionID);
                csUpper.AddSendPort(csSend);
            }
            McReceivePort csReceive = csLower.CreateReceivePort();
            csReceive.SetID(csConnectionID);
            csLower.AddReceivePort(csReceive);
            McConnection csConnection = new McConnection(csConnectionID, csSend, csReceive, csTranInfo);
            csCtl.AddConnection(csConnection);
            return csConnection;
        }

        /// <summary>Orders the members so that each comes after the members it receives from (see the group control); the group control's result.</summary>
        public virtual long CheckCalculationOrder()
        {
            McGrElementCtl csCtl = GetGroupCtl();
            if (csCtl == null)
            {
                return McDefine.CALCULATION_IMPOSSIBLE_RETURN;
            }
            return csCtl.CheckCalculationOrder();
        }

        /// <summary>Applies csMdlInfo to this group when csElmID is its ID, else hands it to the members; true when an element took it.</summary>
        internal override bool SetProperty(HySID csElmID, McModelInfo csMdlInfo, ref McStructErrorInfo csErrorInfo)
        {
            McGrElementCtl csCtl = GetGroupCtl();
            if (m_csID.Equals(csElmID))
            {
                if (csCtl == null)
                {
                    ((McStructCheckData)csErrorInfo).AddCheckData(m_csID, new HySObjectKind(""), McDefine.MessageLevel.Error, new HySString("Element have not model"));
                    return true;
                }
                if (csMdlInfo.GetPropertyInfo() != null)
                {
                    csCtl.SetProperty(csMdlInfo.GetPropertyInfo(), ref csErrorInfo);
                }
                if (csMdlInfo.GetInitialInfo() != null)
                {
                    PresetInitializeData(csMdlInfo.GetInitialInfo());
                }
                return true;
            }
            bool bRet = false;
            if (csCtl != null)
            {
                foreach (McElement csMember in csCtl.GetElementList())
                {
                    McCmnElement csCmn = csMember as McCmnElement;
                    if (csCmn != null && csCmn.SetProperty(csElmID, csMdlInfo, ref csErrorInfo))
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }

        /// <summary>Like SetProperty, while the simulation runs.</summary>
        internal override bool SetOnlineProperty(HySID csElmID, McModelInfo csMdlInfo, ref McStructErrorInfo csErrorInfo)
        {
            McGrElementCtl csCtl = GetGroupCtl();
            if (m_csID.Equals(csElmID))
            {
                if (csCtl != null && csMdlInfo.GetPropertyInfo() != null)
                {
                    csCtl.SetOnlineProperty(csMdlInfo.GetPropertyInfo());
                }
                return true;
            }
            bool bRet = false;
            if (csCtl != null)
            {
                foreach (McElement csMember in csCtl.GetElementList())
                {
                    McCmnElement csCmn = csMember as McCmnElement;
                    if (csCmn != null && csCmn.SetOnlineProperty(csElmID, csMdlInfo, ref csErrorInfo))
                    {
                        bRet = true;
                    }
                }
            }
            return bRet;
        }

        /// <summary>A new group record (McGrElementOutData) from the group control.</summary>
        public override McCmnElementOutData CreateOutData()
        {
            return m_csCalModel.CreateOutData();
        }
    }
}
