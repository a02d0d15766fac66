using System.Globalization;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Data.StructInfo;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.Examples.ModelGenerator
{
    /// <summary>
    /// The example network generator: a chain of N transfer-data samples of the developer sample
    /// library (024, McDebugTest.McTestTranInfo), element i sending its 1-D pattern to element i+1
    /// (3 cells). N is the request's setting ELEMENT_NUM (default 3, at least 2). Each element's
    /// property and initial data are the library's defaults (McChainParameterGenerator).
    /// </summary>
    public class McChainNetworkGenerator : McModelNetworkGeneratorBase
    {
        /// <summary>send pattern of the sample</summary>
        public static readonly HySID SEND_PATTERN = new HySID("D1_CELL_SERIAL_Out");
        /// <summary>receive pattern of the sample</summary>
        public static readonly HySID RECEIVE_PATTERN = new HySID("D1_CELL_SERIAL_IN");

        /// <summary>The base check, and a setting ELEMENT_NUM (when given) that is a whole number of at least 2.</summary>
        public override bool CheckBefoModelGeneration(ref McModelDataGenerationInfoIF csGenIf)
        {
            return base.CheckBefoModelGeneration(ref csGenIf) && GetElementNum(csGenIf) >= 2;
        }

        /// <summary>Writes the chain: N elements left to right and a connection between each two neighbours.</summary>
        public override bool CreateModelNetworkData(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter)
        {
            long lNum = GetElementNum(csGenIf);
            HySID csPrev = null;
            for (long i = 0; i < lNum; i++)
            {
                if (IsBreak())
                {
                    return false;
                }
                HySID csID = AddElement(csNode, csWriter, McModelSampleDefine.SAMPLE_MODEL_LIB, McModelSampleDefine.TEST_TRANINFO_KIND,
                    "sample" + (i + 1).ToString(CultureInfo.InvariantCulture), 80 + 150 * i, 120, 40, 20);
                if (csPrev != null)
                {
                    AddConnection(csNode, csWriter, csPrev, SEND_PATTERN, csID, RECEIVE_PATTERN,
                        McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McTranInfoDefine.D1_CELL_SERIAL, 3);
                }
                csPrev = csID;
            }
            return true;
        }

        /// <summary>Each element's property and initial data: the library defaults.</summary>
        public override McModelParameterGenerator CreateExternalModelParameterGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csElementID)
        {
            return new McChainParameterGenerator(csLibraryID, csModelKind, csElementID);
        }

        /// <summary>The setting ELEMENT_NUM of the request (3 when not set, 0 when not a whole number).</summary>
        protected static long GetElementNum(McModelDataGenerationInfoIF csGenIf)
        {
            McModelDataGenerationInfo csInfo = csGenIf as McModelDataGenerationInfo;
            HySString csValue = new HySString("3");
            if (csInfo != null)
            {
                csInfo.GetInfo(new HySString(McChainGeneratorFactory.ELEMENT_NUM.GetString().ToString()), ref csValue);
            }
            long lNum;
            return long.TryParse(csValue.ToString().Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out lNum) ? lNum : 0;
        }
    }

    /// <summary>
    /// Property and initial data of one element of the chain: the defaults of its library (the
    /// program's model factory set), written with the element's ID (McStructInfo.xml_ELEMENT_ID).
    /// </summary>
    public class McChainParameterGenerator : McModelParameterGenerator
    {
        /// <summary>library ID of the element's model</summary>
        protected HySID m_csLibraryID;
        /// <summary>model kind of the element</summary>
        protected HySObjectKind m_csModelKind;
        /// <summary>element ID</summary>
        protected HySID m_csElementID;

        /// <summary>Generator for element csElementID of model kind csModelKind of library csLibraryID.</summary>
        public McChainParameterGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csElementID)
        {
            m_csLibraryID = csLibraryID;
            m_csModelKind = csModelKind;
            m_csElementID = csElementID;
        }

        /// <summary>Writes the library's default property under csNode; false when the library has none.</summary>
        public virtual bool CreateModelPropertyData(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter)
        {
            return Write(McModelFactorySet.g_McModelFactorySet.CreateModelPropertyInfo(m_csLibraryID, m_csModelKind), csNode, csWriter);
        }

        /// <summary>Writes the library's default initial information under csNode; false when the library has none.</summary>
        public virtual bool CreateInitialData(ref McModelDataGenerationInfoIF csGenIf, ref HySXmlNode csNode, ref HySXmlWriter csWriter)
        {
            return Write(McModelFactorySet.g_McModelFactorySet.CreateModelInitialInfo(m_csLibraryID, m_csModelKind), csNode, csWriter);
        }

        /// <summary>Appends csInfo's node, marked with the element ID, to csNode.</summary>
        protected virtual bool Write(McPropertyInfoRoot csInfo, HySXmlNode csNode, HySXmlWriter csWriter)
        {
            McPropertyInfoBase csBase = csInfo as McPropertyInfoBase;
            if (csBase == null)
            {
                return false;
            }
            HySXmlNode csOut = csBase.XmlOUT(ref csWriter);
            csOut.SetAttribute(McStructInfo.xml_ELEMENT_ID, m_csElementID.GetString().ToString());
            csNode.AppendChild(csOut);
            return true;
        }
    }
}
