using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// A model generation request: the network generator (its library ID and kind), the project
    /// file to make (its structure file path) and the settings of the generation data (a value
    /// per key, such as the file of a needed data kind).
    /// </summary>
    [Serializable]
    public class McModelDataGenerationInfo : McModelDataGenerationInfoIF, HySDataRoot
    {
        /// <summary>library ID of the network generator</summary>
        protected HySID m_csLibraryID;
        /// <summary>kind of the network generator</summary>
        protected HySObjectKind m_csGeneratorKind;
        /// <summary>structure file of the project to make (its folder and name give the other files)</summary>
        protected HySString m_csProjectName = new HySString("");
        /// <summary>settings of the generation data (key: HySString, value: HySString)</summary>
        protected HySDataHashTable m_csInfoTable = new HySDataHashTable();

        /// <summary>Sets the network generator (library ID and kind).</summary>
        public virtual void SetGenerator(HySID csLibraryID, HySObjectKind csGeneratorKind)
        {
            m_csLibraryID = csLibraryID;
            m_csGeneratorKind = csGeneratorKind;
        }

        /// <summary>Library ID of the network generator.</summary>
        public virtual HySID GetLibraryID()
        {
            return m_csLibraryID;
        }

        /// <summary>Kind of the network generator.</summary>
        public virtual HySObjectKind GetGeneratorKind()
        {
            return m_csGeneratorKind;
        }

        /// <summary>Sets the structure file of the project to make.</summary>
        public virtual void SetProjectName(HySString csProjectName)
        {
            m_csProjectName = csProjectName;
        }

        /// <summary>Structure file of the project to make.</summary>
        public virtual HySString GetProjectName()
        {
            return m_csProjectName;
        }

        /// <summary>Sets the value of setting sKey (replacing an earlier one).</summary>
        public virtual void SetInfo(string sKey, string sValue)
        {
            HySString csKey = new HySString(sKey);
            if (m_csInfoTable.GetObject(csKey) != null)
            {
                m_csInfoTable.DeleteData(csKey);
            }
            m_csInfoTable.AddObject(csKey, new HySString(sValue));
        }

        /// <summary>The value of setting csKey in csValue; false (csValue unchanged) when it is not set.</summary>
        public virtual bool GetInfo(HySString csKey, ref HySString csValue)
        {
            HySString csFound = m_csInfoTable.GetObject(csKey) as HySString;
            if (csFound == null)
            {
                return false;
            }
            csValue = csFound;
            return true;
        }

        /// <summary>Forgets the generator, the project file and the settings.</summary>
        public virtual void Clear()
        {
            m_csLibraryID = null;
            m_csGeneratorKind = null;
            m_csProjectName = new HySString("");
            m_csInfoTable.ClearAllObject();
        }
    }
}
