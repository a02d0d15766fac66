/*
 * Routes each creation request to the one registered factory whose factory ID equals the given
 * library ID, and merges the catalogues of all factories. The factories sit in a list kept in the
 * order they were added, and it holds at most one factory per ID. Every Create method and
 * GetModelGeneratorNeedDataList first finds the factory, then passes the same arguments on to it.
 * They return null when no factory matches or the library ID is null, so callers must handle null.
 * Building a set stores it in the static field, so the set built most recently is the one that
 * field reaches.
 */
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Model
{
    /// <summary>
    /// The model factories of the system and of the loaded model libraries. Each request names a
    /// library ID and goes to the factory of that ID (null when there is none); the catalogues are
    /// those of all factories in the order they were added. The set made last is the one the
    /// program uses (g_McModelFactorySet).
    /// </summary>
    public class McModelFactorySet
    {
        /// <summary>the factory set of the program</summary>
        public static McModelFactorySet g_McModelFactorySet;

        /// <summary>factories in the order added</summary>
        protected List<McModelFactory> m_csFactoryList = new List<McModelFactory>();

        public McModelFactorySet()
        {
            // Every constructor call overwrites the static field, so a second set built later
            // replaces the first for all code that reads g_McModelFactorySet.
            g_McModelFactorySet = this;
        }

        /// <summary>Adds a factory (one of the same library ID is replaced).</summary>
        public virtual void AddModelFactory(McModelFactory csFactory)
        {
            HySID csID = csFactory.CreateFactoryID();
            // Removing before adding keeps the IDs unique, but a replaced factory moves to the
            // end. With A, B and C added, adding A2 with A's ID gives B, C, A2, and the merged
            // catalogues follow that order. csFactory must not be null, because its ID is read
            // first.
            m_csFactoryList.RemoveAll(csF => csF.CreateFactoryID().Equals(csID));
            m_csFactoryList.Add(csFactory);
        }

        /// <summary>The factory of library csLibraryID, or null.</summary>
        public virtual McModelFactory GetModelFactory(HySID csLibraryID)
        {
            // A null library ID gives null directly, so Equals is never called on null.
            if (csLibraryID == null)
            {
                return null;
            }
            // Find returns the first match, or null when none matches. Because AddModelFactory
            // keeps IDs unique, at most one factory can match. The factory ID is asked for again
            // on each lookup rather than stored.
            return m_csFactoryList.Find(csF => csLibraryID.Equals(csF.CreateFactoryID()));
        }

        /// <summary>Number of factories.</summary>
        public virtual long GetModelFactoryNum()
        {
            return m_csFactoryList.Count;
        }

        public virtual McCalModel CreateCalModel(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            // This null-check-and-pass-on pattern repeats through GetModelGeneratorNeedDataList.
            // The library ID is also passed to the factory, so one factory can tell its own
            // libraries apart.
            return (csF == null) ? null : csF.CreateCalModel(csLibraryID, csModelKind, csModelID);
        }

        public virtual McCalInfo CreateCalInfo(HySID csLibraryID, HySObjectKind csCalInfoKind, HySID csCalInfoID)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.CreateCalInfo(csLibraryID, csCalInfoKind, csCalInfoID);
        }

        public virtual McPropertyInfoRoot CreateModelPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.CreateModelPropertyInfo(csLibraryID, csModelKind);
        }

        public virtual McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.CreateModelInitialInfo(csLibraryID, csModelKind);
        }

        public virtual McTranInfo CreateTransData(HySID csLibraryID, HySObjectKind csTransDataKind, McPropertyInfoRoot csPropertyInfo, HySID csTransDataID)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.CreateTransData(csLibraryID, csTransDataKind, csPropertyInfo, csTransDataID);
        }

        public virtual McPropertyInfoRoot CreateTranInfoPropertyInfo(HySID csLibraryID, HySObjectKind csTransDataKind)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.CreateTranInfoPropertyInfo(csLibraryID, csTransDataKind);
        }

        public virtual McPropertyInfoRoot CreateTranInfoInitialInfo(HySID csLibraryID, HySObjectKind csTransDataKind)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.CreateTranInfoInitialInfo(csLibraryID, csTransDataKind);
        }

        public virtual McModelNetworkGenerator CreateModelNetworkGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.CreateModelNetworkGenerator(csLibraryID, csModelKind, csModelID);
        }

        public virtual McModelParameterGenerator CreateModelParameterGenerator(HySID csLibraryID, HySObjectKind csModelKind, HySID csModelID)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.CreateModelParameterGenerator(csLibraryID, csModelKind, csModelID);
        }

        public virtual HySDataLinkedList GetModelGeneratorNeedDataList(HySID csLibraryID, HySObjectKind csModelKind)
        {
            McModelFactory csF = GetModelFactory(csLibraryID);
            return (csF == null) ? null : csF.GetModelGeneratorNeedDataList(csLibraryID, csModelKind);
        }

        /// <summary>The model catalogues of all factories in one list.</summary>
        public virtual HySDataLinkedList GetCalModelInfoList()
        {
            return Collect(csF => csF.GetCalModelInfoList());
        }

        /// <summary>The network generator catalogues of all factories in one list.</summary>
        public virtual HySDataLinkedList GetModelNetworkGeneratorList()
        {
            return Collect(csF => csF.GetModelNetworkGeneratorList());
        }

        /// <summary>
        /// Builds a new list on each call, so changing the result leaves the factories' own
        /// catalogues untouched.
        /// </summary>
        private HySDataLinkedList Collect(System.Func<McModelFactory, HySDataLinkedList> csGet)
        {
            HySDataLinkedList csRet = new HySDataLinkedList();
            foreach (McModelFactory csF in m_csFactoryList)
            {
                HySDataLinkedList csList = csGet(csF);
                // A factory that returns no catalogue adds nothing and does not stop the others.
                // With no factories at all, the result is an empty list, never null.
                if (csList == null)
                {
                    continue;
                }
                // Entries are appended one by one in each factory's own order. Equal entries from
                // two factories are not merged, so duplicates stay.
                for (long i = 0; i < csList.GetCount(); i++)
                {
                    csRet.AddLast(csList.GetData(i));
                }
            }
            return csRet;
        }
    }
}
