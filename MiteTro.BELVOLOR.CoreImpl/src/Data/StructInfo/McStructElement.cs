using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.StructInfo
{
    /// <summary>
    /// An element of a model network structure (what the model editor draws and the simulator
    /// builds an element from): its ID, drawing kind and sub kind, the name the user gave it, the
    /// model information (library, model kind, property and initial information), its ports and
    /// where it is drawn (position, size, rotation).
    /// </summary>
    [Serializable]
    public class McStructElement : HySDataRoot
    {
        /// <summary>element ID (unique in the whole structure)</summary>
        protected HySID m_csID;
        /// <summary>drawing kind</summary>
        protected McDefine.SymbolDrawKind m_eSymbolDrawKind;
        /// <summary>drawing sub kind (e.g. McDefine.HYM_DRAW_SUB_KIND_DATA_MERGE)</summary>
        protected HySObjectKind m_csDrawSubKind;
        /// <summary>name the user gave the element</summary>
        protected HySString m_csElementName = new HySString("");
        /// <summary>model of the element (null until a model is set)</summary>
        protected McModelInfo m_csModelInfo;
        /// <summary>ports in the order added</summary>
        protected List<McStructPort> m_csPortList = new List<McStructPort>();

        /// <summary>Element csID of drawing kind eKind and sub kind csDrawSubKind.</summary>
        public McStructElement(HySID csID, McDefine.SymbolDrawKind eKind, HySObjectKind csDrawSubKind)
        {
            m_csID = csID;
            m_eSymbolDrawKind = eKind;
            m_csDrawSubKind = csDrawSubKind;
        }

        /// <summary>Element ID.</summary>
        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>Drawing kind.</summary>
        public virtual McDefine.SymbolDrawKind GetSymbolDrawKind()
        {
            return m_eSymbolDrawKind;
        }

        /// <summary>Drawing sub kind.</summary>
        public virtual HySObjectKind GetDrawSubKind()
        {
            return m_csDrawSubKind;
        }

        /// <summary>Sets the name the user gives the element.</summary>
        public virtual void SetElementName(HySString csName)
        {
            m_csElementName = csName;
            if (m_csModelInfo != null)
            {
                m_csModelInfo.SetUserName(csName);
            }
        }

        /// <summary>Name the user gave the element.</summary>
        public virtual HySString GetElementName()
        {
            return m_csElementName;
        }

        /// <summary>Sets the model of the element; its element ID and user name become this element's.</summary>
        public virtual void SetModelInfo(McModelInfo csModelInfo)
        {
            m_csModelInfo = csModelInfo;
            if (csModelInfo != null)
            {
                csModelInfo.SetElementID(m_csID);
                csModelInfo.SetUserName(m_csElementName);
            }
        }

        /// <summary>Model of the element (null until set).</summary>
        public virtual McModelInfo GetModelInfo()
        {
            return m_csModelInfo;
        }

        /// <summary>
        /// Adds a port of kind eKind; csPortID is its ID unless it is null, empty or already used on
        /// the element, then a new ID is made. Returns the port.
        /// </summary>
        public virtual McStructPort AddPort(McDefine.SymbolDrawKind eKind, HySIdentifier csPortID)
        {
            HySID csID;
            if (csPortID == null || csPortID.GetString().ToString() == "" || GetPort(csPortID) != null)
            {
                csID = McStructGroupElement.CreateNewID("P");
            }
            else
            {
                csID = new HySID(csPortID.GetString());
            }
            McStructPort csPort = new McStructPort(csID, eKind, m_csID);
            m_csPortList.Add(csPort);
            return csPort;
        }

        /// <summary>Number of ports.</summary>
        public virtual long GetPortCount()
        {
            return m_csPortList.Count;
        }

        /// <summary>Port lPos (in the order added), or null out of range.</summary>
        public virtual McStructPort GetPort(long lPos)
        {
            if (lPos < 0 || lPos >= m_csPortList.Count)
            {
                return null;
            }
            return m_csPortList[(int)lPos];
        }

        /// <summary>Port csPortID, or null.</summary>
        public virtual McStructPort GetPort(HySIdentifier csPortID)
        {
            return m_csPortList.Find(csP => csP.Equal(csPortID));
        }

        /// <summary>Adds csPort as it is (undo and redo of the editor put back ports they took away).</summary>
        public virtual void AddPortUsedByUndoRedoOnly(McStructPort csPort)
        {
            m_csPortList.Add(csPort);
        }

        /// <summary>drawing position (centre; 0, 0 until set)</summary>
        protected long m_lX, m_lY;
        /// <summary>drawing size (0, 0 until set)</summary>
        protected long m_lWidth, m_lHeight;
        /// <summary>drawing rotation in degrees</summary>
        protected double m_dRotate = McDefine.HYM_DRAW_ANGLE_0;

        /// <summary>Sets the drawing position (centre).</summary>
        public virtual void SetPosition(long lX, long lY)
        {
            m_lX = lX;
            m_lY = lY;
        }

        /// <summary>The drawing position (centre; 0, 0 until set).</summary>
        public virtual void GetPosition(ref long lX, ref long lY)
        {
            lX = m_lX;
            lY = m_lY;
        }

        /// <summary>Sets the drawing size.</summary>
        public virtual void SetElementSize(long lWidth, long lHeight)
        {
            m_lWidth = lWidth;
            m_lHeight = lHeight;
        }

        /// <summary>The drawing size (0, 0 until set).</summary>
        public virtual void GetElementSize(ref long lWidth, ref long lHeight)
        {
            lWidth = m_lWidth;
            lHeight = m_lHeight;
        }

        /// <summary>Sets the drawing rotation in degrees.</summary>
        public virtual void SetRotate(double dRotate)
        {
            m_dRotate = dRotate;
        }

        /// <summary>The drawing rotation in degrees.</summary>
        public virtual double GetRotate()
        {
            return m_dRotate;
        }

        /// <summary>Removes port csPortID; false when there is none.</summary>
        public virtual bool DelPort(HySIdentifier csPortID)
        {
            return m_csPortList.RemoveAll(csP => csP.Equal(csPortID)) > 0;
        }
    }
}
