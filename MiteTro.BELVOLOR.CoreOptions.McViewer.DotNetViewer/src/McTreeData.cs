using System;
using System.Collections.Generic;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// A tree of the models the loaded libraries offer (event data of
    /// McDefine.HYM_MODEL_LIBRARY_TREE_DATA): a node has a name and either child nodes (a
    /// library) or the model information of one model kind (a leaf the editor can place).
    /// </summary>
    [Serializable]
    public class McTreeData : HySDataRoot
    {
        /// <summary>shown name</summary>
        protected HySString m_csName;
        /// <summary>model of a leaf (null for a folder)</summary>
        protected McModelInfo m_csModelInfo;
        /// <summary>child nodes</summary>
        protected List<McTreeData> m_csChildList = new List<McTreeData>();

        /// <summary>Node csName holding model csModelInfo (null for a folder).</summary>
        public McTreeData(HySString csName, McModelInfo csModelInfo)
        {
            m_csName = csName;
            m_csModelInfo = csModelInfo;
        }

        /// <summary>
        /// The tree of the models of csFactorySet: one child per library (named by its ID) with a
        /// leaf per model of its catalogue (named by the model name).
        /// </summary>
        public McTreeData(HySString csName, McModelFactorySet csFactorySet)
            : this(csName, (McModelInfo)null)
        {
            HySDataLinkedList csList = csFactorySet.GetCalModelInfoList();
            for (long i = 0; csList != null && i < csList.GetCount(); i++)
            {
                McModelInfo csInfo = csList.GetData(i) as McModelInfo;
                if (csInfo == null) continue;
                string sLibrary = (csInfo.GetLibraryID() == null) ? "" : csInfo.GetLibraryID().ToString();
                McTreeData csLibrary = m_csChildList.Find(csC => csC.GetName().ToString() == sLibrary);
                if (csLibrary == null)
                {
                    csLibrary = new McTreeData(new HySString(sLibrary), (McModelInfo)null);
                    AddChild(csLibrary);
                }
                csLibrary.AddChild(new McTreeData(csInfo.GetModelName() ?? new HySString(csInfo.GetModelKind().ToString()), csInfo));
            }
        }

        /// <summary>Shown name.</summary>
        public virtual HySString GetName() { return m_csName; }

        /// <summary>Model of a leaf (null for a folder).</summary>
        public virtual McModelInfo GetModelInfo() { return m_csModelInfo; }

        /// <summary>Adds a child node.</summary>
        public virtual void AddChild(McTreeData csChild) { m_csChildList.Add(csChild); }

        /// <summary>Number of child nodes.</summary>
        public virtual long GetChildCount() { return m_csChildList.Count; }

        /// <summary>Child lPos, or null out of range.</summary>
        public virtual McTreeData GetChild(long lPos)
        {
            return (lPos >= 0 && lPos < m_csChildList.Count) ? m_csChildList[(int)lPos] : null;
        }
    }
}
