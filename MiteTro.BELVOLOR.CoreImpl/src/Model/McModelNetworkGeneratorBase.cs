using System.Globalization;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    /// <summary>
    /// Base of the network generators of the model libraries. A generator writes its network into
    /// the structure file with AddElement and AddConnection (the form McStructInfo reads back);
    /// each element added is kept in the element list (McElementTagInf), from which the
    /// generation controller has the elements' property and initial data made. A break request
    /// (BreakCreation) is seen through IsBreak.
    /// </summary>
    public abstract class McModelNetworkGeneratorBase : McModelNetworkGenerator
    {
        /// <summary>
        /// An element of the generated network: its ID, library and model kind.
        /// </summary>
        public class McElementTagInf : HySDataRoot
        {
            /// <summary>element ID</summary>
            protected HySID m_csElementID;
            /// <summary>library ID of the model</summary>
            protected HySID m_csLibID;
            /// <summary>model kind</summary>
            protected HySObjectKind m_csMdlKind;

            /// <summary>Element csElementID of model kind csMdlKind of library csLibID.</summary>
            public McElementTagInf(HySID csElementID, HySID csLibID, HySObjectKind csMdlKind)
            {
                m_csElementID = csElementID;
                m_csLibID = csLibID;
                m_csMdlKind = csMdlKind;
            }

            /// <summary>Element ID.</summary>
            public virtual HySID GetElmenetID()
            {
                return m_csElementID;
            }

            /// <summary>Library ID of the model.</summary>
            public virtual HySID GetLibID()
            {
                return m_csLibID;
            }

            /// <summary>Model kind.</summary>
            public virtual HySObjectKind GetMdlKind()
            {
                return m_csMdlKind;
            }
        }

        /// <summary>elements of the generated network (McElementTagInf)</summary>
        protected HySDataLinkedList m_csElementList = new HySDataLinkedList();
        /// <summary>true after a break request</summary>
        protected bool m_bBreakFlg;

        /// <summary>Clears an earlier break request.</summary>
        public virtual void ResetBreakCreation()
        {
            m_bBreakFlg = false;
        }

        /// <summary>Asks the running generation to stop (seen through IsBreak).</summary>
        public virtual void BreakCreation()
        {
            m_bBreakFlg = true;
        }

        /// <summary>True after a break request.</summary>
        protected virtual bool IsBreak()
        {
            return m_bBreakFlg;
        }

        /// <summary>True when the request can be generated: a McModelDataGenerationInfo naming a structure file.</summary>
        public virtual bool CheckBefoModelGeneration(ref McModelDataGenerationInfoIF csGenIf)
        {
            McModelDataGenerationInfo csInfo = csGenIf as McModelDataGenerationInfo;
            return csInfo != null && csInfo.GetProjectName() != null && csInfo.GetProjectName().ToString() != "";
        }

        /// <summary>Writes the network under csNode (with AddElement, AddConnection); false on failure or break.</summary>
        public abstract bool CreateModelNetworkData(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter);

        /// <summary>The system property of the network (a McDefine.xml_PROPERTY node); none (null) unless a generator writes one.</summary>
        public virtual HySXmlNode CreateSystemPorperty(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter)
        {
            return null;
        }

        /// <summary>The elements of the generated network (McElementTagInf).</summary>
        public virtual HySDataLinkedList GetElementList()
        {
            return m_csElementList;
        }

        /// <summary>A parameter generator of the generator's own for element csElementID; none (null) unless a generator has one.</summary>
        public virtual McModelParameterGenerator CreateExternalModelParameterGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csElementID)
        {
            return null;
        }

        /// <summary>
        /// Writes an element of model kind csMdlKind of library csLibID, named csName, at (lX, lY)
        /// with size lWidth x lHeight (as drawn on the canvas) under csNode and keeps it in the
        /// element list; its new ID.
        /// </summary>
        protected virtual HySID AddElement(HySXmlNode csNode, HySXmlWriter csWriter, HySID csLibID, HySObjectKind csMdlKind, string sName, long lX, long lY, long lWidth, long lHeight)
        {
            HySID csID = McStructGroupElement.CreateNewID("E");
            HySXmlNode csElm = csWriter.CreateElement(McStructInfo.xml_ELEMENT);
            csElm.SetAttribute(McPropertyInfoBase.xml_ID, csID.GetString().ToString());
            csElm.SetAttribute(McPropertyInfoBase.xml_LIBRARY_ID, csLibID.GetString().ToString());
            csElm.SetAttribute(McDefine.xml_MODELKIND, csMdlKind.GetString().ToString());
            csElm.SetAttribute("Name", sName);
            csElm.SetAttribute("X", lX.ToString(CultureInfo.InvariantCulture));
            csElm.SetAttribute("Y", lY.ToString(CultureInfo.InvariantCulture));
            csElm.SetAttribute("Width", lWidth.ToString(CultureInfo.InvariantCulture));
            csElm.SetAttribute("Height", lHeight.ToString(CultureInfo.InvariantCulture));
            csNode.AppendChild(csElm);
            m_csElementList.AddLast(new McElementTagInf(csID, csLibID, csMdlKind));
            return csID;
        }

        /// <summary>
        /// Writes a connection from send pattern csFromPattern of element csFrom to receive pattern
        /// csToPattern of element csTo under csNode: transfer data kind csTranKind of library
        /// csTranLibID with lCellNum cells.
        /// </summary>
        protected virtual void AddConnection(HySXmlNode csNode, HySXmlWriter csWriter, HySID csFrom, HySID csFromPattern, HySID csTo, HySID csToPattern,
            HySID csTranLibID, HySObjectKind csTranKind, long lCellNum)
        {
            HySXmlNode csCon = csWriter.CreateElement(McStructInfo.xml_CONNECTION);
            csCon.SetAttribute(McPropertyInfoBase.xml_ID, McStructGroupElement.CreateNewID("C").GetString().ToString());
            csCon.SetAttribute("From", csFrom.GetString().ToString());
            csCon.SetAttribute("FromPattern", csFromPattern.GetString().ToString());
            csCon.SetAttribute("To", csTo.GetString().ToString());
            csCon.SetAttribute("ToPattern", csToPattern.GetString().ToString());
            csCon.SetAttribute(McPropertyInfoBase.xml_LIBRARY_ID, csTranLibID.GetString().ToString());
            csCon.SetAttribute("TranKind", csTranKind.GetString().ToString());
            csCon.SetAttribute("CellNum", lCellNum.ToString(CultureInfo.InvariantCulture));
            csNode.AppendChild(csCon);
        }
    }
}
