using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    /// <summary>
    /// The property screen factories of the model libraries, one per library ID; the latest made
    /// set is the one the program uses (g_McPropertyScreenFactorySet).
    /// </summary>
    public class McPropertyScreenFactorySet
    {
        /// <summary>the set the program uses</summary>
        public static McPropertyScreenFactorySet g_McPropertyScreenFactorySet;

        /// <summary>the factories, in the order they were added</summary>
        protected LinkedList<HySFactory> m_csScreenFactoryList = new LinkedList<HySFactory>();

        /// <summary>An empty set, the program's from now on.</summary>
        public McPropertyScreenFactorySet()
        {
            g_McPropertyScreenFactorySet = this;
        }

        /// <summary>Adds a factory; one with the same library ID already in the set is replaced.</summary>
        public virtual void AddScreenFactory(McPropertyScreenFactoryBase csFactory)
        {
            McPropertyScreenFactoryBase csOld = GetScreenFactory(csFactory.GetFactoryID());
            if (csOld != null)
            {
                m_csScreenFactoryList.Remove(csOld);
            }
            m_csScreenFactoryList.AddLast(csFactory);
        }

        /// <summary>The factory of library csLibraryID, or null.</summary>
        public virtual McPropertyScreenFactoryBase GetScreenFactory(HySID csLibraryID)
        {
            if (csLibraryID == null)
            {
                return null;
            }
            foreach (HySFactory csFactory in m_csScreenFactoryList)
            {
                if (csLibraryID.Equals(csFactory.GetFactoryID()))
                {
                    return csFactory as McPropertyScreenFactoryBase;
                }
            }
            return null;
        }

        /// <summary>The factories of the set.</summary>
        public virtual LinkedList<HySFactory> GetScreenFactoryList()
        {
            return m_csScreenFactoryList;
        }

        /// <summary>A new property screen of model kind csModelKind of library csLibraryID, or null when the library has no screen for it.</summary>
        public virtual McModelPropertyScreen CreatePropertyScreen(HySID csLibraryID, HySKind csModelKind)
        {
            McPropertyScreenFactoryBase csFactory = GetScreenFactory(csLibraryID);
            return (csFactory == null) ? null : csFactory.CreatePropertyScreen(csModelKind);
        }
    }
}
