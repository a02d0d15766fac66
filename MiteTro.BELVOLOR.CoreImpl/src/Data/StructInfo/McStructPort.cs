using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.StructInfo
{
    /// <summary>
    /// A port of a structure element: where a connection starts (McDefine.SymbolDrawKind.HYM_SEND)
    /// or ends (HYM_RECEIVE) on the element.
    /// </summary>
    [Serializable]
    public class McStructPort : HySDataRoot
    {
        /// <summary>port ID</summary>
        protected HySID m_csID;
        /// <summary>drawing kind (HYM_SEND, HYM_RECEIVE ...)</summary>
        protected McDefine.SymbolDrawKind m_eSymbolDrawKind;
        /// <summary>ID of the element the port belongs to</summary>
        protected HySID m_csElementID;

        /// <summary>Port csID of kind eKind on element csElementID.</summary>
        public McStructPort(HySID csID, McDefine.SymbolDrawKind eKind, HySID csElementID)
        {
            m_csID = csID;
            m_eSymbolDrawKind = eKind;
            m_csElementID = csElementID;
        }

        /// <summary>Port ID.</summary>
        public virtual HySIdentifier GetID()
        {
            return m_csID;
        }

        /// <summary>Sets the port ID.</summary>
        public virtual void SetPortID(HySIdentifier csID)
        {
            m_csID = new HySID(csID.GetString());
        }

        /// <summary>True when the port has ID csID.</summary>
        public virtual bool Equal(HySIdentifier csID)
        {
            return csID != null && m_csID.Equals(csID);
        }

        /// <summary>Drawing kind of the port.</summary>
        public virtual McDefine.SymbolDrawKind GetSymbolDrawKind()
        {
            return m_eSymbolDrawKind;
        }

        /// <summary>ID of the element the port belongs to.</summary>
        public virtual HySIdentifier GetElementID()
        {
            return m_csElementID;
        }

        /// <summary>Sets the ID of the element the port belongs to.</summary>
        public virtual void SetElementID(HySIdentifier csElementID)
        {
            m_csElementID = new HySID(csElementID.GetString());
        }

        /// <summary>drawing position (centre; 0, 0 until set)</summary>
        protected long m_lX, m_lY;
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
    }
}
