using System;
using System.Drawing;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using static MiteTro.BELVOLOR.Interface.McDefine;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// A relay port of a group. Outside the group it sits on the group's frame (the position);
    /// when the group is opened it is drawn at its inner position, where the group's external IN/OUT
    /// lines start or end. It also keeps the pair of relay-side port IDs it joins (the trans IDs).
    /// </summary>
    [Serializable]
    public class McGraphicsTransElement : McGraphicsElement
    {
        /// <summary>inner position (used while no structure port is set)</summary>
        protected long m_lInnerX, m_lInnerY;
        /// <summary>pair of port IDs of the line inside the group (see GetTransID)</summary>
        protected HySIdentifier m_csTransID1 = new HySID(""), m_csTransID2 = new HySID("");

        /// <summary>Relay port of kind eKind.</summary>
        public McGraphicsTransElement(SymbolDrawKind eKind)
            : base(eKind, new HySObjectKind())
        {
        }

        /// <summary>Sets the structure port; the inner position goes to it when it has none, else is read from it.</summary>
        public override void SetViewerPort(McStructPort csViewerPort)
        {
            base.SetViewerPort(csViewerPort);
            McStructTransPort csTrans = csViewerPort as McStructTransPort;
            if (csTrans != null)
            {
                long lX = 0, lY = 0;
                csTrans.GetInnerPosition(ref lX, ref lY);
                if (lX == 0 && lY == 0) csTrans.SetInnerPosition(m_lInnerX, m_lInnerY);
                HySIdentifier csFromPortID = null, csToPortID = null;
                csTrans.GetRelayPortPair(ref csFromPortID, ref csToPortID);
                SetPortID(csFromPortID, csToPortID);
            }
        }

        /// <summary>Sets the inner position (inside the opened group).</summary>
        public virtual void SetInnerPosition(long lX, long lY)
        {
            m_lInnerX = lX; m_lInnerY = lY;
            McStructTransPort csTrans = m_csViewerPort as McStructTransPort;
            if (csTrans != null) csTrans.SetInnerPosition(lX, lY);
        }

        /// <summary>Inner position.</summary>
        public virtual void GetInnerPosition(ref long lX, ref long lY)
        {
            McStructTransPort csTrans = m_csViewerPort as McStructTransPort;
            if (csTrans != null) { csTrans.GetInnerPosition(ref lX, ref lY); return; }
            lX = m_lInnerX; lY = m_lInnerY;
        }

        /// <summary>Sets the pair of relay port IDs.</summary>
        public virtual void SetTransID(HySIdentifier csID1, HySIdentifier csID2)
        {
            m_csTransID1 = csID1; m_csTransID2 = csID2;
        }

        /// <summary>
        /// The send and receive port IDs of the line inside the group at this relay port (the
        /// group's external IN or OUT connection); the pair set by SetTransID when the group has
        /// no such connection.
        /// </summary>
        public virtual void GetTransID(ref HySIdentifier csID1, ref HySIdentifier csID2)
        {
            csID1 = m_csTransID1; csID2 = m_csTransID2;
            McStructGroupElement csGroup = (m_csParentElm == null) ? null : m_csParentElm.GetViewerElm() as McStructGroupElement;
            if (csGroup == null) return;
            for (long i = 0; i < csGroup.GetConnectionCount(); i++)
            {
                HySIdentifier csFrom = null, csTo = null, csFromPort = null, csToPort = null;
                csGroup.GetConnection(i).GetConnectionElement(ref csFrom, ref csTo);
                csGroup.GetConnection(i).GetConnectionPort(ref csFromPort, ref csToPort);
                if ((csFrom.Equals(csGroup.GetID()) && csFromPort.Equals(m_csID)) || (csTo.Equals(csGroup.GetID()) && csToPort.Equals(m_csID)))
                {
                    csID1 = csFromPort; csID2 = csToPort;
                    return;
                }
            }
        }

        /// <summary>Sets the pair of port IDs of the line outside the group at this relay port (kept by the structure port too).</summary>
        public override void SetPortID(HySIdentifier csPortID1, HySIdentifier csPortID2)
        {
            base.SetPortID(csPortID1, csPortID2);
            McStructTransPort csTrans = m_csViewerPort as McStructTransPort;
            if (csTrans != null) csTrans.SetRelayPortPair(csPortID1, csPortID2);
        }

        /// <summary>True for a port where connections enter the group.</summary>
        protected bool IsInPort()
        {
            return m_eSymbolDrawKind == SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN;
        }

        /// <summary>View rectangle at the inner (bInner) or outer position.</summary>
        protected Rectangle GetViewRect(long lDispScale, bool bInner)
        {
            Rectangle csRect = GetViewRect(lDispScale);
            if (bInner)
            {
                long lX = 0, lY = 0, lVX = 0, lVY = 0;
                GetInnerPosition(ref lX, ref lY);
                McViewTransFormer.ViewTrans(lDispScale, lX, lY, ref lVX, ref lVY);
                csRect.Location = new Point((int)lVX - csRect.Width / 2, (int)lVY - csRect.Height / 2);
            }
            return csRect;
        }

        /// <summary>True when view point iX, iY lies on the port drawn at its inner position.</summary>
        public virtual bool InnerPositionCheck(int iX, int iY, long lDispScale)
        {
            return GetViewRect(lDispScale, true).Contains(iX, iY);
        }

        /// <summary>True when the port at the inner (bInner) or outer position meets the area.</summary>
        public virtual bool DrawCheck(int iX, int iY, int iWidth, int iHeight, bool bInner)
        {
            return GetViewRect(100, bInner).IntersectsWith(new Rectangle(iX, iY, iWidth, iHeight)) || (iWidth <= 0 && iHeight <= 0);
        }

        /// <summary>Draws the relay port at its inner (bInner) or outer position.</summary>
        public virtual void DrawObject(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight, bool bInner)
        {
            if (!DrawCheck(iX, iY, iWidth, iHeight, bInner)) return;
            Rectangle csRect = GetViewRect(lDispScale, bInner);
            csRect.Offset(-iImageX, -iImageY);
            using (Brush csBrush = new SolidBrush(ColorTranslator.FromWin32(csCustomInfo.GetDrawingColor(m_eSymbolDrawKind, m_csDrawSubKind, false, false))))
            {
                McSymbolDraw csDraw = GetSymbolDraw();
                if (csDraw is McTransSymbolDraw)
                {
                    ((McTransSymbolDraw)csDraw).DrawObject(csGraphics, csRect.X + csRect.Width / 2, csRect.Y + csRect.Height / 2, csRect.Width, csRect.Height, GetRotate(), csBrush, IsInPort(), bInner);
                }
                else
                {
                    csDraw.DrawObject(csGraphics, csRect.X + csRect.Width / 2, csRect.Y + csRect.Height / 2, csRect.Width, csRect.Height, GetRotate(), csBrush, new HySString(""));
                }
            }
        }

        /// <summary>Draws the relay port at its outer position.</summary>
        public override void DrawObject(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight)
        {
            DrawObject(csGraphics, csCustomInfo, lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, false);
        }

        /// <summary>Draws the ID at the inner (bInner) or outer position.</summary>
        public virtual void DrawObjectID(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight, bool bIDMode, bool bInner)
        {
            Rectangle csRect = GetViewRect(lDispScale, bInner);
            string sID = GetID().GetString().ToString();
            if (!bIDMode && sID.Length > USER_MAKE_ID_SHORT_LENGTH) sID = sID.Substring(0, USER_MAKE_ID_SHORT_LENGTH);
            DrawText(csGraphics, csCustomInfo.GetIDDrawingColor(), csRect, iImageX, iImageY, sID);
        }

        /// <summary>Draws the name at the inner (bInner) or outer position.</summary>
        public virtual void DrawObjectName(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight, bool bInner)
        {
            HySString csName = GetElementName();
            DrawText(csGraphics, csCustomInfo.GetNameDrawingColor(), GetViewRect(lDispScale, bInner), iImageX, iImageY, csName == null ? "" : csName.ToString());
        }

        /// <summary>Draws the selection frame at the inner (bInner) or outer position.</summary>
        public virtual void SelectDraw(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight, bool bInner)
        {
            Rectangle csRect = GetViewRect(lDispScale, bInner);
            csRect.Offset(-iImageX, -iImageY);
            using (Pen csPen = new Pen(ColorTranslator.FromWin32(csCustomInfo.GetSelectDrawingColor(false))))
            {
                csGraphics.DrawRectangle(csPen, csRect);
            }
        }

        /// <summary>Draws sText under csRect.</summary>
        private static void DrawText(Graphics csGraphics, int iColor, Rectangle csRect, int iImageX, int iImageY, string sText)
        {
            if (sText == "") return;
            csRect.Offset(-iImageX, -iImageY);
            using (Font csFont = new Font(FontFamily.GenericSansSerif, 7.0f))
            using (Brush csBrush = new SolidBrush(ColorTranslator.FromWin32(iColor)))
            {
                csGraphics.DrawString(sText, csFont, csBrush, csRect.X, csRect.Bottom + 1);
            }
        }

        /// <summary>Copy for the undo/redo history, with the inner position and trans IDs.</summary>
        public override McGraphicsElement CopyInfUsedByUndoRedoOnly(McGraphicsElement csCopyElement)
        {
            if (csCopyElement == null) csCopyElement = new McGraphicsTransElement(m_eSymbolDrawKind);
            base.CopyInfUsedByUndoRedoOnly(csCopyElement);
            McGraphicsTransElement csCopy = (McGraphicsTransElement)csCopyElement;
            csCopy.m_lInnerX = m_lInnerX; csCopy.m_lInnerY = m_lInnerY;
            csCopy.m_csTransID1 = m_csTransID1; csCopy.m_csTransID2 = m_csTransID2;
            return csCopy;
        }
    }
}
