using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.StructInfo
{
    /// <summary>
    /// The structure of a project's model network: the top group (its members and connections)
    /// whose model information holds the group property of the whole network (library
    /// McModelLibraryDefine.SYSTEM_MODEL_FACTORY, kind HYM_MODEL_FIG_UNITY: data fusion timing,
    /// loop permission and the step of the network). The simulator builds the network from it;
    /// the data container keeps it under McDefine.HYM_DATA_STRUCT_INFO.
    /// </summary>
    [Serializable]
    public class McStructInfo : McStructGroupElement
    {
        /// <summary>An empty structure with a new ID and the default structure property (parallel data fusion, no step of its own: the network runs at 60 s).</summary>
        public McStructInfo()
            : base(CreateNewID("S"), McDefine.SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE, new HySObjectKind())
        {
            McFigUnityPropertyInfo csProperty = new McFigUnityPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McModelLibraryDefine.HYM_MODEL_FIG_UNITY);
            SetModelInfo(new McModelInfo(m_csID, csProperty, null));
        }

        /// <summary>Property information of the element the user named csUserElmName (anywhere in the structure), or null.</summary>
        public virtual McPropertyInfoRoot GetPropertyInfo(HySString csUserElmName)
        {
            McStructElement csElement = GetElementByUserName(csUserElmName);
            if (csElement == null || csElement.GetModelInfo() == null)
            {
                return null;
            }
            return csElement.GetModelInfo().GetPropertyInfo();
        }

        /// <summary>
        /// The step recommended for the whole network: the smallest positive model step of all
        /// elements (McModelPropertyInfo), or the network's own step when no element has one.
        /// </summary>
        public virtual HySTime RecommendDeltaTime()
        {
            double dStep = SmallestStep(this, 0.0);
            if (dStep <= 0.0)
            {
                McModelPropertyInfo csOwn = (GetModelInfo() == null) ? null : GetModelInfo().GetPropertyInfo() as McModelPropertyInfo;
                dStep = (csOwn == null || csOwn.GetStepTime() <= 0.0) ? McModelPropertyInfo.DEFAULT_STEP_TIME : csOwn.GetStepTime();
            }
            return new HySTime(dStep);
        }

        /// <summary>The smallest positive step of the members of csGroup and its sub groups (dFound when none is smaller).</summary>
        private static double SmallestStep(McStructGroupElement csGroup, double dFound)
        {
            for (long i = 0; i < csGroup.GetElmCount(); i++)
            {
                McStructElement csElement = csGroup.GetElement(i);
                if (csElement is McStructGroupElement)
                {
                    dFound = SmallestStep((McStructGroupElement)csElement, dFound);
                    continue;
                }
                McModelPropertyInfo csProperty = (csElement.GetModelInfo() == null) ? null : csElement.GetModelInfo().GetPropertyInfo() as McModelPropertyInfo;
                double dStep = (csProperty == null) ? 0.0 : csProperty.GetStepTime();
                if (dStep > 0.0 && (dFound <= 0.0 || dStep < dFound))
                {
                    dFound = dStep;
                }
            }
            return dFound;
        }

        #region generated project files

        /// <summary>root of the structure file (attributes: ID, property and initial file names)</summary>
        public static readonly string xml_STRUCTURE = "StructInfo";
        /// <summary>root of the property file</summary>
        public static readonly string xml_PROPERTY_FILE = "PropertyInfo";
        /// <summary>root of the initial file</summary>
        public static readonly string xml_INITIAL_FILE = "InitialInfo";
        /// <summary>root of the project file (attributes: name, start, goal and step in seconds)</summary>
        public static readonly string xml_PROJECT = "Project";
        /// <summary>element of the structure file (attributes: ID, LibraryID, ModelKind, Name, X, Y, Width, Height)</summary>
        public static readonly string xml_ELEMENT = "Element";
        /// <summary>connection of the structure file (attributes: ID, From, FromPattern, To, ToPattern, LibraryID, TranKind, CellNum)</summary>
        public static readonly string xml_CONNECTION = "Connection";
        /// <summary>attribute of a property or initial node: the element it belongs to</summary>
        public static readonly string xml_ELEMENT_ID = "ElementID";

        /// <summary>property file name written in the structure file</summary>
        protected HySString m_csPropertyXmlFileName = new HySString("");
        /// <summary>initial file name written in the structure file</summary>
        protected HySString m_csInitialXmlFileName = new HySString("");

        /// <summary>
        /// Names of the files of a generated project from its structure file csProjPath
        /// (folder\name.xml): the folder, the name, and the property, initial and project file
        /// names in that folder (name_Property.xml, name_Initial.xml, name_Project.xml).
        /// </summary>
        public virtual void MakeCSFName(HySString csProjPath, ref HySString csProjDir, ref HySString csProjName,
            ref HySString csPrptyName, ref HySString csInitialName, ref HySString csXmlDir)
        {
            string sPath = csProjPath.ToString();
            int iSep = sPath.LastIndexOfAny(new char[] { '\\', '/' });
            string sDir = (iSep < 0) ? "." : sPath.Substring(0, iSep);
            string sName = (iSep < 0) ? sPath : sPath.Substring(iSep + 1);
            int iDot = sName.LastIndexOf('.');
            if (iDot > 0)
            {
                sName = sName.Substring(0, iDot);
            }
            csProjDir = new HySString(sDir);
            csProjName = new HySString(sName);
            csPrptyName = new HySString(sName + "_Property.xml");
            csInitialName = new HySString(sName + "_Initial.xml");
            csXmlDir = new HySString(sName + "_Project.xml");
        }

        /// <summary>Sets the property file name the structure file names.</summary>
        public virtual void SetPropertyXmlFileName(HySString csName)
        {
            m_csPropertyXmlFileName = csName;
        }

        /// <summary>Sets the initial file name the structure file names.</summary>
        public virtual void SetInitialXmlFileName(HySString csName)
        {
            m_csInitialXmlFileName = csName;
        }

        /// <summary>Starts the structure file: its root (structure ID, property and initial file names), under which the elements and connections go.</summary>
        public virtual HySXmlNode WriteStructureHeader(ref HySXmlWriter csWriter)
        {
            HySXmlNode csRoot = csWriter.CreateRoot(xml_STRUCTURE);
            csRoot.SetAttribute(McPropertyInfoBase.xml_ID, m_csID.GetString().ToString());
            csRoot.SetAttribute(xml_PROPERTY_FILE, m_csPropertyXmlFileName.ToString());
            csRoot.SetAttribute(xml_INITIAL_FILE, m_csInitialXmlFileName.ToString());
            return csRoot;
        }

        /// <summary>Starts the property file: its root, under which the system property and the elements' properties (McDefine.xml_COMPONENT) go.</summary>
        public virtual HySXmlNode WritePropertyHeader(ref HySXmlWriter csWriter)
        {
            return csWriter.CreateRoot(xml_PROPERTY_FILE);
        }

        /// <summary>Starts the initial file: its root, under which the elements' initial information (McDefine.xml_COMPONENT) goes.</summary>
        public virtual HySXmlNode WriteInitialHeader(ref HySXmlWriter csWriter)
        {
            return csWriter.CreateRoot(xml_INITIAL_FILE);
        }

        /// <summary>Writes the project file: project name, start and goal time and step (seconds).</summary>
        public virtual void ProjectXML(ref HySXmlWriter csWriter, HySString csProjName, HySTime csFrom, HySTime csUntil, HySTime csStep)
        {
            HySXmlNode csRoot = csWriter.CreateRoot(xml_PROJECT);
            csRoot.SetAttribute("Name", csProjName.ToString());
            csRoot.SetAttribute("StartTime", csFrom.GetTime().ToString("R", System.Globalization.CultureInfo.InvariantCulture));
            csRoot.SetAttribute("GoalTime", csUntil.GetTime().ToString("R", System.Globalization.CultureInfo.InvariantCulture));
            csRoot.SetAttribute("DeltaTime", csStep.GetTime().ToString("R", System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reads a generated project (the structure file csProjPath and the property, initial and
        /// project files beside it) into this structure: each element with the property and
        /// initial information of its library (csFactorySet), read over by its node of the
        /// property and initial files; each connection with the transfer data property of its
        /// kind, its cell number and the sending and receiving patterns of its elements; the
        /// system property into the network's group property, the project's step as its step.
        /// csFrom, csUntil get the project's start and goal. False when a file or an element's
        /// library cannot be read.
        /// </summary>
        public virtual bool ReadGeneratedProject(HySString csProjPath, McModelFactorySet csFactorySet, ref HySTime csFrom, ref HySTime csUntil)
        {
            HySString csDir = null, csName = null, csPrpty = null, csInitial = null, csProject = null;
            MakeCSFName(csProjPath, ref csDir, ref csName, ref csPrpty, ref csInitial, ref csProject);
            HySXmlNode csStrRoot = new HySXmlReader(csProjPath).GetRootNode();
            HySXmlNode csPrptyRoot = new HySXmlReader(csDir.ToString() + "\\" + csPrpty.ToString()).GetRootNode();
            HySXmlNode csInitialRoot = new HySXmlReader(csDir.ToString() + "\\" + csInitial.ToString()).GetRootNode();
            HySXmlNode csProjRoot = new HySXmlReader(csDir.ToString() + "\\" + csProject.ToString()).GetRootNode();
            if (csStrRoot == null || csPrptyRoot == null || csInitialRoot == null || csProjRoot == null || csFactorySet == null)
            {
                return false;
            }
            System.Globalization.CultureInfo csInv = System.Globalization.CultureInfo.InvariantCulture;
            csFrom = new HySTime(Convert.ToDouble(csProjRoot.GetAttribute("StartTime"), csInv));
            csUntil = new HySTime(Convert.ToDouble(csProjRoot.GetAttribute("GoalTime"), csInv));
            McGroupPropertyInfo csGroupProp = GetModelInfo().GetPropertyInfo() as McGroupPropertyInfo;
            HySXmlNodeList csSystem = csPrptyRoot.GetChildNodeListByTagName(McDefine.xml_PROPERTY);
            if (csGroupProp != null && csSystem.GetCount() > 0)
            {
                csGroupProp.XmlIN(csSystem.GetNode(0));
            }
            if (csGroupProp != null)
            {
                csGroupProp.SetStepTime(Convert.ToDouble(csProjRoot.GetAttribute("DeltaTime"), csInv));
            }

            HySXmlNodeList csElements = csStrRoot.GetChildNodeListByTagName(xml_ELEMENT);
            for (long i = 0; i < csElements.GetCount(); i++)
            {
                HySXmlNode csNode = csElements.GetNode(i);
                HySID csLibID = new HySID(csNode.GetAttribute(McPropertyInfoBase.xml_LIBRARY_ID));
                HySObjectKind csKind = new HySObjectKind(csNode.GetAttribute(McDefine.xml_MODELKIND));
                McPropertyInfoRoot csProp = csFactorySet.CreateModelPropertyInfo(csLibID, csKind);
                if (csProp == null)
                {
                    return false;
                }
                McPropertyInfoRoot csInit = csFactorySet.CreateModelInitialInfo(csLibID, csKind);
                string sID = csNode.GetAttribute(McPropertyInfoBase.xml_ID);
                ReadElementNode(csPrptyRoot, sID, csProp);
                ReadElementNode(csInitialRoot, sID, csInit);
                McStructElement csElm = new McStructElement(new HySID(sID), McDefine.SymbolDrawKind.SYMBOL_KIND_ELEMENT, new HySObjectKind());
                csElm.SetElementName(new HySString(csNode.GetAttribute("Name")));
                csElm.SetPosition(Convert.ToInt64(csNode.GetAttribute("X"), csInv), Convert.ToInt64(csNode.GetAttribute("Y"), csInv));
                csElm.SetElementSize(Convert.ToInt64(csNode.GetAttribute("Width"), csInv), Convert.ToInt64(csNode.GetAttribute("Height"), csInv));
                csElm.SetModelInfo(new McModelInfo(new HySID(sID), csProp, csInit));
                AddElement(csElm);
            }

            HySXmlNodeList csConnections = csStrRoot.GetChildNodeListByTagName(xml_CONNECTION);
            for (long i = 0; i < csConnections.GetCount(); i++)
            {
                HySXmlNode csNode = csConnections.GetNode(i);
                McStructElement csFromElm = GetElement(new HySID(csNode.GetAttribute("From")));
                McStructElement csToElm = GetElement(new HySID(csNode.GetAttribute("To")));
                McCellArrayTranInfoPropertyInfo csTranProp = csFactorySet.CreateTranInfoPropertyInfo(
                    new HySID(csNode.GetAttribute(McPropertyInfoBase.xml_LIBRARY_ID)), new HySObjectKind(csNode.GetAttribute("TranKind"))) as McCellArrayTranInfoPropertyInfo;
                if (csFromElm == null || csToElm == null || csTranProp == null)
                {
                    return false;
                }
                McCellModelPropertyInfo csFromProp = csFromElm.GetModelInfo().GetPropertyInfo() as McCellModelPropertyInfo;
                McCellModelPropertyInfo csToProp = csToElm.GetModelInfo().GetPropertyInfo() as McCellModelPropertyInfo;
                if (csFromProp != null)
                {
                    csTranProp.SetSendTranInfoPattern(csFromProp.GetSendPattern(new HySID(csNode.GetAttribute("FromPattern"))));
                }
                if (csToProp != null)
                {
                    csTranProp.SetReceiveTranInfoPattern(csToProp.GetReceivePattern(new HySID(csNode.GetAttribute("ToPattern"))));
                }
                csTranProp.SetDim(Convert.ToInt64(csNode.GetAttribute("CellNum"), csInv));
                McStructConnection csCon = AddInternalConnection(new HySID(csNode.GetAttribute(McPropertyInfoBase.xml_ID)), csFromElm.GetID(), null, csToElm.GetID(), null);
                csCon.SetTranInfoPropertyInfo(csTranProp, null);
            }
            return true;
        }

        /// <summary>Reads the node of element sID (attribute xml_ELEMENT_ID) under the xml_COMPONENT node of csRoot into csInfo, when there is one.</summary>
        private static void ReadElementNode(HySXmlNode csRoot, string sID, McPropertyInfoRoot csInfo)
        {
            McPropertyInfoBase csBase = csInfo as McPropertyInfoBase;
            HySXmlNodeList csComponents = csRoot.GetChildNodeListByTagName(McDefine.xml_COMPONENT);
            if (csBase == null || csComponents.GetCount() == 0)
            {
                return;
            }
            HySXmlNodeList csNodes = csComponents.GetNode(0).GetChildNodeList();
            for (long i = 0; i < csNodes.GetCount(); i++)
            {
                HySXmlNode csNode = csNodes.GetNode(i);
                if (!csNode.IsComment() && csNode.GetAttribute(xml_ELEMENT_ID) == sID)
                {
                    csBase.XmlIN(csNode);
                    return;
                }
            }
        }

        #endregion
    }
}
