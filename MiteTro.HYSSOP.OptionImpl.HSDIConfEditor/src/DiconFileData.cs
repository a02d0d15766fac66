using System.Collections;

namespace MiteTro.HYSSOP.OptionImpl.HSDIConfEditor
{
    /// <summary>
    /// Entries of a DI config file being edited, by key package_class_dll, in the order added.
    /// </summary>
    public class DiconFileData
    {
        /// <summary>keys in the order added</summary>
        private ArrayList m_csKeyList = new ArrayList();
        /// <summary>key -> kind</summary>
        private Hashtable m_csKind = new Hashtable();
        /// <summary>key -> package (namespace)</summary>
        private Hashtable m_csPackageName = new Hashtable();
        /// <summary>key -> class name</summary>
        private Hashtable m_csClassName = new Hashtable();
        /// <summary>key -> dll file name</summary>
        private Hashtable m_csDllName = new Hashtable();

        /// <summary>
        /// Adds an entry; a key already held keeps its place and takes the new values.
        /// </summary>
        public void AddConfigData(string csKey, string csKind, string csPackage, string csClass, string csDll)
        {
            if (m_csKeyList.Contains(csKey) == false)
            {
                m_csKeyList.Add(csKey);
            }
            m_csKind[csKey] = csKind;
            m_csPackageName[csKey] = csPackage;
            m_csClassName[csKey] = csClass;
            m_csDllName[csKey] = csDll;
        }

        /// <summary>Removes the entry of the key.</summary>
        public void RemoveConfigData(string csKey)
        {
            m_csKeyList.Remove(csKey);
            m_csKind.Remove(csKey);
            m_csPackageName.Remove(csKey);
            m_csClassName.Remove(csKey);
            m_csDllName.Remove(csKey);
        }

        /// <summary>Removes every entry.</summary>
        public void Clear()
        {
            m_csKeyList.Clear();
            m_csKind.Clear();
            m_csPackageName.Clear();
            m_csClassName.Clear();
            m_csDllName.Clear();
        }

        /// <summary>Number of entries.</summary>
        public long Count
        {
            get { return m_csKeyList.Count; }
        }

        /// <summary>Key of the entry at the index.</summary>
        public string GetKeyName(long lIndex)
        {
            return (string)m_csKeyList[(int)lIndex];
        }

        /// <summary>Kind of the key (null when the key is not held).</summary>
        public string GetFactoryKind(string csKey)
        {
            return (string)m_csKind[csKey];
        }

        /// <summary>Package of the key (null when the key is not held).</summary>
        public string GetFactoryPackage(string csKey)
        {
            return (string)m_csPackageName[csKey];
        }

        /// <summary>Class name of the key (null when the key is not held).</summary>
        public string GetFactoryClass(string csKey)
        {
            return (string)m_csClassName[csKey];
        }

        /// <summary>Dll file name of the key (null when the key is not held).</summary>
        public string GetFactoryDll(string csKey)
        {
            return (string)m_csDllName[csKey];
        }
    }
}
