using System.Collections.Generic;
using System.Drawing;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using static MiteTro.BELVOLOR.Interface.McDefine;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>Connection checks, port and group member layout, selection and drawing settings of the graphics manager.</summary>
    public partial class McGraphicsManager
    {
        /// <summary>gap between the members' frame and the relay ports drawn inside an opened group</summary>
        private const long RELAY_PORT_MARGIN = 40;

        /// <summary>Elements of the level being edited (the possessed group's members, else the top level).</summary>
        private List<McGraphicsElement> CurrentElementList()
        {
            return (m_csPossessionElm == null) ? m_csElmList : ((McGraphicsGroupElement)m_csPossessionElm).GetGroupElementList();
        }

        /// <summary>
        /// Finds the ends of a new line from csFromID to csToID at the level being edited. An end
        /// that names an element gets a new send (from) or receive (to) port; an end that names a
        /// relay port of a member group, or of the possessed group (IN as the start, OUT as the
        /// end), is used as it is. False when an end is missing, both ends are on the same element,
        /// or a relay port is used the wrong way round; then no port is made.
        /// </summary>
        private bool ConnectionElementCheck(HySIdentifier csFromID, HySIdentifier csToID,
            ref McGraphicsElement csFromPort, ref McGraphicsElement csToPort, ref McGraphicsElement csFromElement, ref McGraphicsElement csToElement)
        {
            McGraphicsElement csFromRelay = null, csToRelay = null;
            csFromElement = FindEnd(csFromID, ref csFromRelay);
            csToElement = FindEnd(csToID, ref csToRelay);
            if (csFromElement == null || csToElement == null || ReferenceEquals(csFromElement, csToElement))
            {
                return false;
            }
            bool bFromInner = ReferenceEquals(csFromElement, m_csPossessionElm);
            bool bToInner = ReferenceEquals(csToElement, m_csPossessionElm);
            if (csFromRelay != null && csFromRelay.GetSymbolDrawKind() != (bFromInner ? SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN : SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT))
            {
                return false;
            }
            if (csToRelay != null && csToRelay.GetSymbolDrawKind() != (bToInner ? SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT : SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN))
            {
                return false;
            }
            csFromPort = csFromRelay ?? AddPort(SymbolDrawKind.HYM_SEND, csFromElement);
            csToPort = csToRelay ?? AddPort(SymbolDrawKind.HYM_RECEIVE, csToElement);
            return csFromPort != null && csToPort != null;
        }

        /// <summary>The element csID names at the level being edited (csRelay null), or the group whose relay port csID names (csRelay that port); null when none.</summary>
        private McGraphicsElement FindEnd(HySIdentifier csID, ref McGraphicsElement csRelay)
        {
            csRelay = null;
            foreach (McGraphicsElement csElement in CurrentElementList())
            {
                if (csElement.Equal(csID))
                {
                    return csElement;
                }
                McGraphicsElement csPort = csElement.GetPort(csID);
                if (csPort != null && csPort is McGraphicsTransElement)
                {
                    csRelay = csPort;
                    return csElement;
                }
            }
            if (m_csPossessionElm != null && m_csPossessionElm.GetPort(csID) is McGraphicsTransElement)
            {
                csRelay = m_csPossessionElm.GetPort(csID);
                return m_csPossessionElm;
            }
            return null;
        }

        /// <summary>
        /// Places the two ports of a new line: each port keeps the pair of port IDs of its line, a
        /// send port goes on the right side and a receive port on the left side of its element
        /// (relay ports keep their place), then the ports of each element are laid out again.
        /// </summary>
        private void SetPortPosition(McGraphicsElement csFromElement, McGraphicsElement csFromPort, McGraphicsElement csToElement, McGraphicsElement csToPort)
        {
            csFromPort.SetPortID(csFromPort.GetID(), csToPort.GetID());
            csToPort.SetPortID(csFromPort.GetID(), csToPort.GetID());
            if (!(csFromPort is McGraphicsTransElement))
            {
                csFromPort.SetRotate(HYM_DRAW_ANGLE_90);
                ReSetPortPosition(csFromElement, csFromPort);
            }
            if (!(csToPort is McGraphicsTransElement))
            {
                csToPort.SetRotate(HYM_DRAW_ANGLE_270);
                ReSetPortPosition(csToElement, csToPort);
            }
        }

        /// <summary>
        /// Lays out the relay ports of a group inside it: IN ports on a column left of the members'
        /// frame, OUT ports right of it, spread evenly over its height; then the group's ports on
        /// its own symbol are laid out again. A group without members puts them around (0, 0).
        /// </summary>
        private void ReSetGroupMemberPosition(McGraphicsGroupElement csGroupElement)
        {
            Point csLeftTop = new Point();
            Point csRightBottom = new Point();
            csGroupElement.GetDispRect(ref csLeftTop, ref csRightBottom);
            List<McGraphicsTransElement> csInList = new List<McGraphicsTransElement>();
            List<McGraphicsTransElement> csOutList = new List<McGraphicsTransElement>();
            for (long i = 0; i < csGroupElement.GetPortCount(); i++)
            {
                McGraphicsTransElement csPort = csGroupElement.GetPort(i) as McGraphicsTransElement;
                if (csPort == null) continue;
                if (csPort.GetSymbolDrawKind() == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT) csOutList.Add(csPort);
                else csInList.Add(csPort);
            }
            long lTop = csLeftTop.Y, lHeight = csRightBottom.Y - csLeftTop.Y;
            for (int i = 0; i < csInList.Count; i++)
            {
                csInList[i].SetInnerPosition(csLeftTop.X - RELAY_PORT_MARGIN, lTop + lHeight * (i + 1) / (csInList.Count + 1));
            }
            for (int i = 0; i < csOutList.Count; i++)
            {
                csOutList[i].SetInnerPosition(csRightBottom.X + RELAY_PORT_MARGIN, lTop + lHeight * (i + 1) / (csOutList.Count + 1));
            }
            if (csGroupElement.GetPortCount() > 0)
            {
                ReSetPortPosition(csGroupElement);
            }
        }

        /// <summary>Lays out the group again after its relay port csPort was added or connected.</summary>
        private void ReSetGroupMemberPosition(McGraphicsGroupElement csGroupElement, McGraphicsElement csPort)
        {
            ReSetGroupMemberPosition(csGroupElement);
        }

        /// <summary>
        /// Moves the members of a group that is being disbanded by the group's move since grouping
        /// (their frame's top-left back at the group's place less half its size). The lists are
        /// replaced by the moved IDs with their places before and after (for undo).
        /// </summary>
        private void ReSetElementPosition(McGraphicsGroupElement csGroupElement, ref List<HySIdentifier> csMoveElmIDList,
            ref List<Point> csBeforePointList, ref List<Point> csAfterPointList)
        {
            csMoveElmIDList = new List<HySIdentifier>();
            csBeforePointList = new List<Point>();
            csAfterPointList = new List<Point>();
            Point csLeftTop = new Point();
            Point csRightBottom = new Point();
            if (csGroupElement.GetDispRect(ref csLeftTop, ref csRightBottom) != 0)
            {
                return;
            }
            long lGX = 0, lGY = 0, lGW = 0, lGH = 0;
            csGroupElement.GetPosition(ref lGX, ref lGY);
            csGroupElement.GetElementSize(ref lGW, ref lGH);
            long lDX = lGX - lGW / 2 - csLeftTop.X;
            long lDY = lGY - lGH / 2 - csLeftTop.Y;
            for (long i = 0; i < csGroupElement.GetElmCount(); i++)
            {
                McGraphicsElement csElement = csGroupElement.GetElement(i);
                long lX = 0, lY = 0;
                csElement.GetPosition(ref lX, ref lY);
                csMoveElmIDList.Add(csElement.GetID());
                csBeforePointList.Add(new Point((int)lX, (int)lY));
                csElement.SetPosition(lX + lDX, lY + lDY);
                csAfterPointList.Add(new Point((int)(lX + lDX), (int)(lY + lDY)));
                for (long j = 0; j < csElement.GetPortCount(); j++)
                {
                    McGraphicsElement csPort = csElement.GetPort(j);
                    long lPX = 0, lPY = 0;
                    csPort.GetPosition(ref lPX, ref lPY);
                    csPort.SetPosition(lPX + lDX, lPY + lDY);
                }
            }
        }

        /// <summary>Empties the selection.</summary>
        public void ClearSelectionList()
        {
            m_csSelectionList.Clear();
        }

        /// <summary>Takes the item of ID csID out of the selection.</summary>
        public void DelSelectionList(HySString csID)
        {
            m_csSelectionList.RemoveAll(csElm => csElm.GetID().GetString().ToString() == csID.ToString());
        }

        /// <summary>Sets the drawing settings.</summary>
        public void SetCustomInfo(McCustomInfo csCustomInfo)
        {
            m_csCustomInfo = csCustomInfo;
        }

        /// <summary>Drawing settings.</summary>
        public McCustomInfo GetCustomInfo()
        {
            return m_csCustomInfo;
        }

        /// <summary>Shows full IDs (true) or short ones.</summary>
        public void SetIDMode(bool bIDMode)
        {
            m_bIDMode = bIDMode;
        }

        /// <summary>Display scale (100 = 100 %).</summary>
        public long GetDispScale()
        {
            return m_lDispScale;
        }
    }
}
