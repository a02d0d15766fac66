using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.BELVOLOR.Interface;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Cell correspondence of a connection (the cell ID management data of its transfer data): which
    /// cell of the upper model goes to which cell of the lower model. A receiving model reads it
    /// with GetCellIdxInf; with no entry it uses its own default cell.
    /// </summary>
    [Serializable]
    public class McModelCellCorrespondenceInf : HySCellIDManageData, McCellIDMngIF
    {
        /// <summary>One correspondence: a cell of the upper model and the cell of the lower model it feeds.</summary>
        [Serializable]
        public class McCellIdxInf
        {
            /// <summary>Cell index (first dimension) in the upper (sending) model.</summary>
            public long m_lUpperModelCellIndexDim1 = 0;
            /// <summary>Cell index (first dimension) in the lower (receiving) model.</summary>
            public long m_lLowerModelCellIndexDim1 = 0;
        }

        /// <summary>The correspondences of the connection.</summary>
        protected McCellIdxInf[] m_csCellIdxInf = new McCellIdxInf[0];

        /// <summary>The correspondences; lIndexDim gets their number.</summary>
        public virtual McCellIdxInf[] GetCellIdxInf(ref long lIndexDim)
        {
            lIndexDim = m_csCellIdxInf.Length;
            return m_csCellIdxInf;
        }

        /// <summary>Model kind of this table in the XML file (the ModelKind attribute).</summary>
        public static readonly HySObjectKind MODEL_KIND = new HySObjectKind("McModelCellCorrespondenceInf");
        /// <summary>XML tag of one correspondence in the table.</summary>
        public static readonly string xml_CELL = "Cell";
        /// <summary>XML attribute: cell index of the upper model.</summary>
        public static readonly string xml_UPPER_CELL = "UpperCellIndex";
        /// <summary>XML attribute: cell index of the lower model.</summary>
        public static readonly string xml_LOWER_CELL = "LowerCellIndex";

        /// <summary>Folder of the XML file.</summary>
        [NonSerialized]
        protected HySString m_csXmlFileBasePath = new HySString("");

        /// <summary>The model kind this class reads.</summary>
        public virtual HySObjectKind GetModelKind()
        {
            return MODEL_KIND;
        }

        /// <summary>Sets the XML file name.</summary>
        public virtual void SetXmlFileName(HySString csXmlFileName)
        {
            m_csXmlFileName = csXmlFileName;
        }

        /// <summary>Sets the folder of the XML file.</summary>
        public virtual void SetXmlFileBasePath(HySString csXmlFileBasePath)
        {
            m_csXmlFileBasePath = csXmlFileBasePath;
        }

        /// <summary>
        /// Reads the correspondences from the first TranCellManageTable of the file:
        /// &lt;Cell UpperCellIndex="i" LowerCellIndex="j"/&gt; lines. False when the file or table is missing
        /// or an index is not a number (the correspondences are then left as they were).
        /// </summary>
        public virtual bool XmlFileRead()
        {
            if (m_csXmlFileName == null)
            {
                return false;
            }
            HySString csPath = (m_csXmlFileBasePath == null ? new HySString("") : m_csXmlFileBasePath) + m_csXmlFileName;
            try
            {
                HySXmlNode csTable = new HySXmlReader(csPath).GetRootNode()
                    .GetChildNodeListByTagName(McDefine.xml_TRAN_CELL_MANAGE_TABLE).GetNode(0);
                if (csTable == null)
                {
                    return false;
                }
                HySXmlNodeList csCells = csTable.GetChildNodeListByTagName(xml_CELL);
                McCellIdxInf[] csIdxInf = new McCellIdxInf[csCells.GetCount()];
                for (long lLp = 0; lLp < csCells.GetCount(); lLp++)
                {
                    csIdxInf[lLp] = new McCellIdxInf();
                    csIdxInf[lLp].m_lUpperModelCellIndexDim1 = long.Parse(csCells.GetNode(lLp).GetAttribute(xml_UPPER_CELL));
                    csIdxInf[lLp].m_lLowerModelCellIndexDim1 = long.Parse(csCells.GetNode(lLp).GetAttribute(xml_LOWER_CELL));
                }
                m_csCellIdxInf = csIdxInf;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
