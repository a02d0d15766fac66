using System;
using System.Collections.Generic;

namespace MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl
{
    /// <summary>
    /// One model (library model kind) used by a project, as the project property display lists it:
    /// where it comes from, how many elements use it and the files it reads.
    /// </summary>
    [Serializable]
    public class McProjectModelInfo
    {
        /// <summary>model name</summary>
        public string m_sModelName = "";
        /// <summary>file name of the model library DLL</summary>
        public string m_sDLLName = "";
        /// <summary>ID of the model factory (library ID)</summary>
        public string m_sFactoryID = "";
        /// <summary>number of elements of the project that use the model</summary>
        public long m_lUsedNumber;
        /// <summary>namespace of the model</summary>
        public string m_sNameSpace = "";
        /// <summary>creator of the model</summary>
        public string m_csCreator = "";
        /// <summary>summary of the model</summary>
        public string m_csSummary = "";
        /// <summary>files the model reads</summary>
        public List<string> m_csReadFileList = new List<string>();
    }
}
