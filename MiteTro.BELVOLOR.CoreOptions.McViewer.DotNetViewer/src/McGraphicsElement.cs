using System;
using System.Collections.Generic;
using System.Drawing;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using static MiteTro.BELVOLOR.Interface.McDefine;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// A drawn item of the network canvas: an element, a port or (McGraphicsLineElement) a
    /// connection line. It carries the structure object it stands for (McStructElement, McStructPort
    /// or McStructConnection); its ID, name, position, size and rotation are those of that object
    /// once it is set, so the structure keeps what the drawing shows.
    /// </summary>
    [Serializable]
    public class McGraphicsElement : McGraphicsRoot
    {
        /// <summary>length an ID is cut to when IDs are shown short</summary>
        protected const int USER_MAKE_ID_SHORT_LENGTH = 8;

        /// <summary>item ID (a new one until a structure object is set)</summary>
        protected HySIdentifier m_csID;
        /// <summary>drawing kind</summary>
        protected SymbolDrawKind m_eSymbolDrawKind;
        /// <summary>drawing sub kind</summary>
        protected HySObjectKind m_csDrawSubKind;
        /// <summary>name (used while no structure object is set)</summary>
        protected HySString m_csElementName = new HySString("");
        /// <summary>centre position (used while no structure object is set)</summary>
        protected long m_lX, m_lY;
        /// <summary>size (used while no structure object is set)</summary>
        protected long m_lWidth, m_lHeight;
        /// <summary>rotation in degrees (used while no structure object is set)</summary>
        protected double m_dRotate = HYM_DRAW_ANGLE_0;
        /// <summary>pair of port IDs of the connection this port stands for (see SetPortID)</summary>
        protected HySIdentifier m_csPortID1 = new HySID(""), m_csPortID2 = new HySID("");

        /// <summary>ports of an element, or the two end ports of a line</summary>
        protected List<McGraphicsElement> m_csPortList = new List<McGraphicsElement>();
        /// <summary>element or group the item belongs to (null at top level)</summary>
        protected McGraphicsElement m_csParentElm;
        /// <summary>structure element shown (elements and groups)</summary>
        protected McStructElement m_csViewerElm;
        /// <summary>structure port shown (ports)</summary>
        protected McStructPort m_csViewerPort;
        /// <summary>structure connection shown (lines)</summary>
        protected McStructConnection m_csViewerConnect;
        /// <summary>symbol drawer of the kind</summary>
        [NonSerialized]
        protected McSymbolDraw m_csDrawObject;
        /// <summary>image drawn instead of the symbol (a group's picture), or null</summary>
        [NonSerialized]
        protected Image m_csGrImage;

        /// <summary>Item of drawing kind eKind and sub kind csDrawSubKind with a new ID and the default size of its symbol.</summary>
        public McGraphicsElement(SymbolDrawKind eKind, HySObjectKind csDrawSubKind)
        {
            m_csID = new HySID(Guid.NewGuid().ToString("N"));
            m_eSymbolDrawKind = eKind;
            m_csDrawSubKind = csDrawSubKind ?? new HySObjectKind();
            m_csDrawObject = CreateSymbolDraw(eKind, m_csDrawSubKind);
            if (m_csDrawObject != null)
            {
                m_lWidth = m_csDrawObject.DefaultWidth;
                m_lHeight = m_csDrawObject.DefaultHeight;
                m_csElementName = m_csDrawObject.DefaultName;
            }
        }

        /// <summary>The symbol drawer of a drawing kind: ports send/receive, relay ports trans, data merge junction, else free (the model's icon, or a box).</summary>
        protected static McSymbolDraw CreateSymbolDraw(SymbolDrawKind eKind, HySObjectKind csDrawSubKind)
        {
            switch (eKind)
            {
                case SymbolDrawKind.HYM_LINE:
                    return new McLineSymbolDraw();
                case SymbolDrawKind.HYM_SEND:
                    return new McSendSymbolDraw();
                case SymbolDrawKind.HYM_RECEIVE:
                    return new McReceiveSymbolDraw();
                case SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_IN:
                case SymbolDrawKind.GENERAL_SYMBOL_RELAY_CONNECT_OUT:
                    return new McTransSymbolDraw();
            }
            if (csDrawSubKind != null && csDrawSubKind.Equals(HYM_DRAW_SUB_KIND_DATA_MERGE))
            {
                return new McJunctionSymbolDraw();
            }
            return new McFreeSymbolDraw();
        }

        /// <summary>Symbol drawer of the item (made again after deserialisation).</summary>
        protected McSymbolDraw GetSymbolDraw()
        {
            if (m_csDrawObject == null)
            {
                m_csDrawObject = CreateSymbolDraw(m_eSymbolDrawKind, m_csDrawSubKind);
            }
            return m_csDrawObject;
        }

        /// <summary>Item ID.</summary>
        public virtual HySIdentifier GetID() { return m_csID; }

        /// <summary>Sets the item ID (undo/redo gives a remade item its old ID).</summary>
        public virtual void SetID(HySIdentifier csID) { m_csID = csID; }

        /// <summary>True when the item has ID csID.</summary>
        public virtual bool Equal(HySIdentifier csID) { return csID != null && m_csID.Equals(csID); }

        /// <summary>Drawing kind.</summary>
        public virtual SymbolDrawKind GetSymbolDrawKind() { return m_eSymbolDrawKind; }

        /// <summary>Drawing sub kind.</summary>
        public virtual HySObjectKind GetDrawSubKind() { return m_csDrawSubKind; }

        /// <summary>Sets the structure element shown: the item takes its ID; its position, size, rotation and name go to the element when the element has none yet, else are read from it.</summary>
        public virtual void SetViewerElm(McStructElement csViewerElm)
        {
            m_csViewerElm = csViewerElm;
            if (csViewerElm == null) return;
            m_csID = csViewerElm.GetID();
            long lW = 0, lH = 0;
            csViewerElm.GetElementSize(ref lW, ref lH);
            if (lW == 0 && lH == 0)
            {
                csViewerElm.SetElementSize(m_lWidth, m_lHeight);
                csViewerElm.SetPosition(m_lX, m_lY);
                csViewerElm.SetRotate(m_dRotate);
                if (csViewerElm.GetElementName() == null || csViewerElm.GetElementName().ToString() == "")
                {
                    csViewerElm.SetElementName(m_csElementName);
                }
            }
        }

        /// <summary>Structure element shown (null for ports and lines).</summary>
        public virtual McStructElement GetViewerElm() { return m_csViewerElm; }

        /// <summary>Sets the structure port shown: the item takes its ID; position and rotation as in SetViewerElm.</summary>
        public virtual void SetViewerPort(McStructPort csViewerPort)
        {
            m_csViewerPort = csViewerPort;
            if (csViewerPort == null) return;
            m_csID = csViewerPort.GetID();
            long lX = 0, lY = 0;
            csViewerPort.GetPosition(ref lX, ref lY);
            if (lX == 0 && lY == 0)
            {
                csViewerPort.SetPosition(m_lX, m_lY);
                csViewerPort.SetRotate(m_dRotate);
            }
        }

        /// <summary>Structure port shown (null for elements and lines).</summary>
        public virtual McStructPort GetViewerPort() { return m_csViewerPort; }

        /// <summary>Sets the structure connection shown; the line takes its ID.</summary>
        public virtual void SetViewerConnect(McStructConnection csViewerConnect)
        {
            m_csViewerConnect = csViewerConnect;
            if (csViewerConnect != null) m_csID = csViewerConnect.GetID();
        }

        /// <summary>Structure connection shown (null for elements and ports).</summary>
        public virtual McStructConnection GetViewerConnect() { return m_csViewerConnect; }

        /// <summary>
        /// Model of the element; for a line, a model info holding the transfer data property and
        /// initial information of its connection; for an item with no model (yet), a model info
        /// with an empty library ID.
        /// </summary>
        public virtual McModelInfo GetModelInfo()
        {
            if (m_csViewerElm != null && m_csViewerElm.GetModelInfo() != null) return m_csViewerElm.GetModelInfo();
            if (m_csViewerConnect != null)
            {
                if (m_csViewerConnect.GetTranInfoPropertyInfo() != null)
                {
                    return new McModelInfo(new HySID(m_csID.GetString()), m_csViewerConnect.GetTranInfoPropertyInfo(), m_csViewerConnect.GetTranInfoInitialInfo());
                }
                // no transfer data chosen yet: no library
                McModelInfo csInfo = new McModelInfo(new HySID(""), new HySObjectKind(), new HySObjectKind(), new HySString(""));
                csInfo.SetElementID(new HySID(m_csID.GetString()));
                csInfo.SetInitialInfo(m_csViewerConnect.GetTranInfoInitialInfo());
                return csInfo;
            }
            McModelInfo csNone = new McModelInfo(new HySID(""), new HySObjectKind(), new HySObjectKind(), new HySString(""));
            csNone.SetElementID(new HySID(m_csID.GetString()));
            return csNone;
        }

        /// <summary>Sets the name (of the structure element or connection too).</summary>
        public virtual void SetElementName(HySString csName)
        {
            m_csElementName = csName;
            if (m_csViewerElm != null) m_csViewerElm.SetElementName(csName);
            if (m_csViewerConnect != null) m_csViewerConnect.SetConnectionName(csName);
        }

        /// <summary>Name (that of the structure element or connection when set).</summary>
        public virtual HySString GetElementName()
        {
            if (m_csViewerElm != null) return m_csViewerElm.GetElementName();
            if (m_csViewerConnect != null) return m_csViewerConnect.GetConnectionName();
            return m_csElementName;
        }

        /// <summary>Sets the centre position (model coordinates, scale 100).</summary>
        public virtual void SetPosition(long lX, long lY)
        {
            m_lX = lX; m_lY = lY;
            if (m_csViewerElm != null) m_csViewerElm.SetPosition(lX, lY);
            if (m_csViewerPort != null) m_csViewerPort.SetPosition(lX, lY);
        }

        /// <summary>Centre position.</summary>
        public virtual void GetPosition(ref long lX, ref long lY)
        {
            if (m_csViewerElm != null) { m_csViewerElm.GetPosition(ref lX, ref lY); return; }
            if (m_csViewerPort != null) { m_csViewerPort.GetPosition(ref lX, ref lY); return; }
            lX = m_lX; lY = m_lY;
        }

        /// <summary>Sets the size.</summary>
        public virtual void SetElementSize(long lWidth, long lHeight)
        {
            m_lWidth = lWidth; m_lHeight = lHeight;
            if (m_csViewerElm != null) m_csViewerElm.SetElementSize(lWidth, lHeight);
        }

        /// <summary>Size.</summary>
        public virtual void GetElementSize(ref long lWidth, ref long lHeight)
        {
            if (m_csViewerElm != null)
            {
                m_csViewerElm.GetElementSize(ref lWidth, ref lHeight);
                if (lWidth != 0 || lHeight != 0) return;
            }
            lWidth = m_lWidth; lHeight = m_lHeight;
        }

        /// <summary>Sets the rotation (degrees, McDefine.HYM_DRAW_ANGLE_*).</summary>
        public virtual void SetRotate(double dRotate)
        {
            m_dRotate = dRotate;
            if (m_csViewerElm != null) m_csViewerElm.SetRotate(dRotate);
            if (m_csViewerPort != null) m_csViewerPort.SetRotate(dRotate);
        }

        /// <summary>Rotation in degrees.</summary>
        public virtual double GetRotate()
        {
            if (m_csViewerElm != null) return m_csViewerElm.GetRotate();
            if (m_csViewerPort != null) return m_csViewerPort.GetRotate();
            return m_dRotate;
        }

        /// <summary>Sets the element or group the item belongs to.</summary>
        public virtual void SetParentElm(McGraphicsElement csParent) { m_csParentElm = csParent; }

        /// <summary>Element or group the item belongs to (null at top level).</summary>
        public virtual McGraphicsElement GetParentElm() { return m_csParentElm; }

        /// <summary>Adds a port; it gets this item as its parent. -1 for null, else 0.</summary>
        public virtual long AddPort(McGraphicsElement csPort)
        {
            if (csPort == null) return -1;
            csPort.SetParentElm(this);
            m_csPortList.Add(csPort);
            return 0;
        }

        /// <summary>Number of ports.</summary>
        public virtual long GetPortCount() { return m_csPortList.Count; }

        /// <summary>Port lPos, or null out of range.</summary>
        public virtual McGraphicsElement GetPort(long lPos)
        {
            return (lPos >= 0 && lPos < m_csPortList.Count) ? m_csPortList[(int)lPos] : null;
        }

        /// <summary>Port csPortID, or null.</summary>
        public virtual McGraphicsElement GetPort(HySIdentifier csPortID)
        {
            return m_csPortList.Find(csP => csP.Equal(csPortID));
        }

        /// <summary>Removes port lPos; returns it, or null out of range.</summary>
        public virtual McGraphicsElement DelPort(long lPos)
        {
            McGraphicsElement csPort = GetPort(lPos);
            if (csPort != null) m_csPortList.RemoveAt((int)lPos);
            return csPort;
        }

        /// <summary>Removes port csPortID; returns it, or null when there is none.</summary>
        public virtual McGraphicsElement DelPort(HySIdentifier csPortID)
        {
            McGraphicsElement csPort = GetPort(csPortID);
            if (csPort != null) m_csPortList.Remove(csPort);
            return csPort;
        }

        /// <summary>
        /// The two port IDs: for a line, the send and receive port IDs of its connection (those of
        /// its start and end ports while it has no connection; empty when missing); for a port,
        /// the pair set by SetPortID.
        /// </summary>
        public virtual void GetPortID(ref HySIdentifier csPortID1, ref HySIdentifier csPortID2)
        {
            if (m_eSymbolDrawKind == SymbolDrawKind.HYM_LINE && m_csViewerConnect != null)
            {
                m_csViewerConnect.GetConnectionPort(ref csPortID1, ref csPortID2);
                return;
            }
            if (m_eSymbolDrawKind == SymbolDrawKind.HYM_LINE)
            {
                csPortID1 = (m_csPortList.Count > 0) ? m_csPortList[0].GetID() : new HySID("");
                csPortID2 = (m_csPortList.Count > 1) ? m_csPortList[1].GetID() : new HySID("");
                return;
            }
            csPortID1 = m_csPortID1;
            csPortID2 = m_csPortID2;
        }

        /// <summary>Sets the pair of port IDs of the connection a port stands for.</summary>
        public virtual void SetPortID(HySIdentifier csPortID1, HySIdentifier csPortID2)
        {
            m_csPortID1 = csPortID1;
            m_csPortID2 = csPortID2;
        }

        /// <summary>Sets the image drawn instead of the symbol.</summary>
        public virtual void SetGrImage(Image csImage) { m_csGrImage = csImage; }

        /// <summary>Search: this item, then its ports.</summary>
        public virtual McGraphicsElement SearchElement(HySIdentifier csElementID)
        {
            if (Equal(csElementID)) return this;
            return GetPort(csElementID);
        }

        /// <summary>The view rectangle (scaled, rotation applied to the size).</summary>
        protected virtual Rectangle GetViewRect(long lDispScale)
        {
            long lX = 0, lY = 0, lW = 0, lH = 0;
            GetPosition(ref lX, ref lY);
            GetElementSize(ref lW, ref lH);
            if (GetRotate() == HYM_DRAW_ANGLE_90 || GetRotate() == HYM_DRAW_ANGLE_270 || GetRotate() == HYM_DRAW_ANGLE_M90)
            {
                long lT = lW; lW = lH; lH = lT;
            }
            long lVX = 0, lVY = 0;
            McViewTransFormer.ViewTrans(lDispScale, lX, lY, ref lVX, ref lVY);
            long lVW = lW * lDispScale / 100, lVH = lH * lDispScale / 100;
            return new Rectangle((int)(lVX - lVW / 2), (int)(lVY - lVH / 2), (int)lVW, (int)lVH);
        }

        /// <summary>True when the item's model-coordinate box meets the area iX, iY, iWidth x iHeight.</summary>
        public virtual bool DrawCheck(int iX, int iY, int iWidth, int iHeight)
        {
            Rectangle csRect = GetViewRect(100);
            return csRect.IntersectsWith(new Rectangle(iX, iY, iWidth, iHeight)) || (iWidth <= 0 && iHeight <= 0);
        }

        /// <summary>True when the whole view box lies inside the drag rectangle.</summary>
        public virtual bool SelectedRangeCheck(int iFromX, int iFromY, int iToX, int iToY, long lDispScale)
        {
            Rectangle csRange = Rectangle.FromLTRB(Math.Min(iFromX, iToX), Math.Min(iFromY, iToY), Math.Max(iFromX, iToX), Math.Max(iFromY, iToY));
            return csRange.Contains(GetViewRect(lDispScale));
        }

        /// <summary>True when the view point lies in the item's view box.</summary>
        public virtual bool ElementPositionCheck(int iX, int iY, long lDispScale)
        {
            return GetViewRect(lDispScale).Contains(iX, iY);
        }

        /// <summary>True when the view point lies on the bottom-right resize grip (lGripSize pixels square).</summary>
        public virtual bool ElementResizePointCheck(int iX, int iY, long lDispScale, int lGripSize)
        {
            Rectangle csRect = GetViewRect(lDispScale);
            Rectangle csGrip = new Rectangle(csRect.Right - lGripSize / 2, csRect.Bottom - lGripSize / 2, lGripSize, lGripSize);
            return csGrip.Contains(iX, iY);
        }

        /// <summary>Draws the symbol (or the image) when it meets the area; iImageX/Y shift view coordinates into the bitmap.</summary>
        public virtual void DrawObject(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight)
        {
            if (!DrawCheck(iX, iY, iWidth, iHeight)) return;
            Rectangle csRect = GetViewRect(lDispScale);
            csRect.Offset(-iImageX, -iImageY);
            bool bLibrary = GetModelInfo() != null && GetModelInfo().GetLibraryID() != null && GetModelInfo().GetLibraryID().ToString() != "";
            if (m_csGrImage != null)
            {
                csGraphics.DrawImage(m_csGrImage, csRect);
                return;
            }
            using (Brush csBrush = new SolidBrush(ColorTranslator.FromWin32(csCustomInfo.GetDrawingColor(m_eSymbolDrawKind, m_csDrawSubKind, bLibrary, false))))
            {
                long lW = 0, lH = 0;
                GetElementSize(ref lW, ref lH);
                string sIcon = (GetModelInfo() == null) ? null : GetModelInfo().GetIconName();
                McSymbolDraw csDraw = GetSymbolDraw();
                bool bNoIcon = string.IsNullOrEmpty(sIcon) || !System.IO.File.Exists(sIcon);
                if (csDraw is McJunctionSymbolDraw && bNoIcon)
                {
                    // a data merge without an icon: its circle only
                    csGraphics.FillEllipse(csBrush, csRect);
                    csGraphics.DrawEllipse(Pens.Black, csRect);
                    return;
                }
                if (csDraw is McFreeSymbolDraw && bNoIcon)
                {
                    // a user element without an icon, or a group: a framed box
                    csGraphics.FillRectangle(csBrush, csRect);
                    csGraphics.DrawRectangle(Pens.Black, csRect);
                    if (this is McGraphicsGroupElement)
                    {
                        csGraphics.DrawRectangle(Pens.Black, Rectangle.Inflate(csRect, -3, -3));
                    }
                    return;
                }
                csDraw.DrawObject(csGraphics, csRect.X + csRect.Width / 2, csRect.Y + csRect.Height / 2,
                    (int)(lW * lDispScale / 100), (int)(lH * lDispScale / 100), GetRotate(), csBrush, new HySString(sIcon ?? ""));
            }
        }

        /// <summary>Draws the ID under the item (cut to USER_MAKE_ID_SHORT_LENGTH characters unless bIDMode).</summary>
        public virtual void DrawObjectID(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight, bool bIDMode)
        {
            string sID = GetID().GetString().ToString();
            if (!bIDMode && sID.Length > USER_MAKE_ID_SHORT_LENGTH) sID = sID.Substring(0, USER_MAKE_ID_SHORT_LENGTH);
            DrawLabel(csGraphics, csCustomInfo.GetIDDrawingColor(), lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, sID);
        }

        /// <summary>Draws the name under the item.</summary>
        public virtual void DrawObjectName(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight)
        {
            HySString csName = GetElementName();
            DrawLabel(csGraphics, csCustomInfo.GetNameDrawingColor(), lDispScale, iImageX, iImageY, iX, iY, iWidth, iHeight, csName == null ? "" : csName.ToString());
        }

        /// <summary>Draws sText centred under the view box in colour iColor (Win32 colour).</summary>
        protected void DrawLabel(Graphics csGraphics, int iColor, long lDispScale, int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight, string sText)
        {
            if (!DrawCheck(iX, iY, iWidth, iHeight) || sText == "") return;
            Rectangle csRect = GetViewRect(lDispScale);
            csRect.Offset(-iImageX, -iImageY);
            using (Font csFont = new Font(FontFamily.GenericSansSerif, 8.0f))
            using (Brush csBrush = new SolidBrush(ColorTranslator.FromWin32(iColor)))
            {
                SizeF csSize = csGraphics.MeasureString(sText, csFont);
                csGraphics.DrawString(sText, csFont, csBrush, csRect.X + csRect.Width / 2 - csSize.Width / 2, csRect.Bottom + 2);
            }
        }

        /// <summary>Draws the selection frame and the resize grip.</summary>
        public virtual void SelectDraw(Graphics csGraphics, McCustomInfo csCustomInfo, long lDispScale,
            int iImageX, int iImageY, int iX, int iY, int iWidth, int iHeight)
        {
            if (!DrawCheck(iX, iY, iWidth, iHeight)) return;
            Rectangle csRect = GetViewRect(lDispScale);
            csRect.Offset(-iImageX, -iImageY);
            bool bLibrary = GetModelInfo() != null && GetModelInfo().GetLibraryID() != null && GetModelInfo().GetLibraryID().ToString() != "";
            using (Pen csPen = new Pen(ColorTranslator.FromWin32(csCustomInfo.GetSelectDrawingColor(bLibrary))))
            {
                csPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                csGraphics.DrawRectangle(csPen, csRect);
                int iGrip = csCustomInfo.GetResizePointSize();
                csGraphics.FillRectangle(Brushes.Black, csRect.Right - iGrip / 2, csRect.Bottom - iGrip / 2, iGrip, iGrip);
            }
        }

        /// <summary>
        /// A copy of the item for the undo/redo history: same kind, ID, name, geometry, structure
        /// objects and port pair; ports are copied and get the copy as parent. csCopyElement, when
        /// given, is filled instead of a new item.
        /// </summary>
        public virtual McGraphicsElement CopyInfUsedByUndoRedoOnly(McGraphicsElement csCopyElement)
        {
            if (csCopyElement == null) csCopyElement = new McGraphicsElement(m_eSymbolDrawKind, m_csDrawSubKind);
            csCopyElement.m_csID = m_csID;
            csCopyElement.m_csElementName = m_csElementName;
            csCopyElement.m_lX = m_lX; csCopyElement.m_lY = m_lY;
            csCopyElement.m_lWidth = m_lWidth; csCopyElement.m_lHeight = m_lHeight;
            csCopyElement.m_dRotate = m_dRotate;
            csCopyElement.m_csPortID1 = m_csPortID1; csCopyElement.m_csPortID2 = m_csPortID2;
            csCopyElement.m_csViewerElm = m_csViewerElm;
            csCopyElement.m_csViewerPort = m_csViewerPort;
            csCopyElement.m_csViewerConnect = m_csViewerConnect;
            csCopyElement.m_csParentElm = m_csParentElm;
            csCopyElement.m_csGrImage = m_csGrImage;
            if (m_eSymbolDrawKind == SymbolDrawKind.HYM_LINE)
            {
                csCopyElement.m_csPortList.AddRange(m_csPortList);
            }
            else
            {
                foreach (McGraphicsElement csPort in m_csPortList)
                {
                    McGraphicsElement csPortCopy = csPort.CopyInfUsedByUndoRedoOnly(null);
                    csPortCopy.m_csParentElm = csCopyElement;
                    csCopyElement.m_csPortList.Add(csPortCopy);
                }
            }
            return csCopyElement;
        }
    }
}
