using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// A model as a library offers it (catalogue entry: library, division, classification, kind,
    /// name, model type, summary, version, creator, icon, display mode, attached screen) and, for
    /// an element of a network, the element ID with its property and initial information.
    /// </summary>
    [Serializable]
    public class McModelInfo : HySDataRoot
    {
        protected HySID m_csLibraryID;
        protected HySObjectKind m_csDivision;
        protected HySObjectKind m_csClassification;
        protected HySObjectKind m_csModelKind;
        protected HySString m_csModelName;
        /// <summary>model type (McDefine.MODEL_TYPE_GROUP for groups; null for plain models)</summary>
        protected HySObjectKind m_csModelType;
        protected string m_sSummary;
        protected string m_sVersion;
        protected string m_sCreator;
        protected string m_sIconName;
        /// <summary>manual of the model (a file path)</summary>
        protected string m_sManualFileName;
        /// <summary>shown in the part library (true until set)</summary>
        protected bool m_bLibraryDispMode = true;
        /// <summary>true when the model has a screen of its own (graph monitors)</summary>
        protected bool m_bAttachedScreen = false;
        /// <summary>ID of the element (network use)</summary>
        protected HySID m_csElementID;
        protected McPropertyInfoRoot m_csPropertyInfo;
        protected McPropertyInfoRoot m_csInitialInfo;

        /// <summary>Catalogue entry of a plain model.</summary>
        public McModelInfo(HySID csLibraryID, HySObjectKind csClassification, HySObjectKind csModelKind, HySString csModelName)
        {
            m_csLibraryID = csLibraryID;
            m_csClassification = csClassification;
            m_csModelKind = csModelKind;
            m_csModelName = csModelName;
        }

        /// <summary>Catalogue entry with a model type (McDefine.MODEL_TYPE_GROUP).</summary>
        public McModelInfo(HySID csLibraryID, HySObjectKind csClassification, HySObjectKind csModelKind, HySString csModelName, HySObjectKind csModelType)
            : this(csLibraryID, csClassification, csModelKind, csModelName)
        {
            m_csModelType = csModelType;
        }

        /// <summary>Catalogue entry with a division (input, output ...).</summary>
        public McModelInfo(HySID csLibraryID, HySObjectKind csDivision, HySObjectKind csClassification, HySObjectKind csModelKind, HySString csModelName)
            : this(csLibraryID, csClassification, csModelKind, csModelName)
        {
            m_csDivision = csDivision;
        }

        /// <summary>Network element csElementID with its property and initial information.</summary>
        public McModelInfo(HySID csElementID, McPropertyInfoRoot csPropertyInfo, McPropertyInfoRoot csInitialInfo)
        {
            m_csElementID = csElementID;
            m_csPropertyInfo = csPropertyInfo;
            m_csInitialInfo = csInitialInfo;
            if (csPropertyInfo != null)
            {
                m_csLibraryID = csPropertyInfo.GetFactoryID();
                m_csModelKind = csPropertyInfo.GetModelKind() as HySObjectKind;
            }
        }

        public virtual HySID GetLibraryID() { return m_csLibraryID; }
        public virtual HySObjectKind GetDivision() { return m_csDivision; }
        public virtual HySObjectKind GetClassification() { return m_csClassification; }
        public virtual HySObjectKind GetModelKind() { return m_csModelKind; }
        public virtual HySString GetModelName() { return m_csModelName; }
        public virtual HySObjectKind GetModelType() { return m_csModelType; }
        public virtual void SetSummaryInf(string sSummary) { m_sSummary = sSummary; }
        public virtual string GetSummaryInf() { return m_sSummary; }
        public virtual void SetVersionInf(string sVersion) { m_sVersion = sVersion; }
        public virtual string GetVersionInf() { return m_sVersion; }
        public virtual void SetCreatorInf(string sCreator) { m_sCreator = sCreator; }
        public virtual string GetCreatorInf() { return m_sCreator; }
        public virtual void SetIconName(string sIconName) { m_sIconName = sIconName; }
        public virtual string GetIconName() { return m_sIconName; }
        public virtual void SetManualFileName(string sManualFileName) { m_sManualFileName = sManualFileName; }
        public virtual void SetLibraryDispMode(bool bDisp) { m_bLibraryDispMode = bDisp; }
        public virtual bool GetLibraryDispMode() { return m_bLibraryDispMode; }
        public virtual void SetAttachedScreenKind(bool bAttached) { m_bAttachedScreen = bAttached; }
        public virtual bool GetAttachedScreenKind() { return m_bAttachedScreen; }
        public virtual void SetElementID(HySID csElementID) { m_csElementID = csElementID; }
        public virtual HySID GetElementID() { return m_csElementID; }
        public virtual void SetPropertyInfo(McPropertyInfoRoot csInfo) { m_csPropertyInfo = csInfo; }
        public virtual McPropertyInfoRoot GetPropertyInfo() { return m_csPropertyInfo; }
        public virtual void SetInitialInfo(McPropertyInfoRoot csInfo) { m_csInitialInfo = csInfo; }
        public virtual McPropertyInfoRoot GetInitialInfo() { return m_csInitialInfo; }
    
        /// <summary>Name the user gave the element or connection (null when none).</summary>
        protected HySString m_csUserName;

        /// <summary>Sets the name the user gave the element or connection.</summary>
        public virtual void SetUserName(HySString csUserName) { m_csUserName = csUserName; }

        /// <summary>Name the user gave the element or connection (null when none).</summary>
        public virtual HySString GetUserName() { return m_csUserName; }
}
}
