using System;
using System.Collections.Generic;

namespace MiteTro.BELVOLOR.CoreImpl.Data.LibraryCtl
{
    /// <summary>
    /// The model libraries installed: the DLL file names of the library list (conf\ list of
    /// BELVOLOR_MODEL_LIBRARY_LIST). The library import asks it whether a library is there already.
    /// </summary>
    public class McLibraryInstallInfoData
    {
        /// <summary>DLL file names, in list order</summary>
        protected List<string> m_csLibraryNameList = new List<string>();

        /// <summary>Adds a DLL file name (once).</summary>
        public virtual void AddLibraryName(string sDllName)
        {
            if (!IsInstalled(sDllName))
            {
                m_csLibraryNameList.Add(sDllName);
            }
        }

        /// <summary>The DLL file names.</summary>
        public virtual List<string> GetLibraryNameList()
        {
            return m_csLibraryNameList;
        }

        /// <summary>True when the DLL file name is installed (case is ignored, as in Windows file names).</summary>
        public virtual bool IsInstalled(string sDllName)
        {
            return m_csLibraryNameList.Exists(s => string.Equals(s, sDllName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
