/*
 * Holds metadata entries keyed by ID in a dictionary, with lookup, add, replace through the
 * indexer and removal. The list can be enumerated either as entries or as IDs. After binary
 * deserialization, OnDeserialization calls PostDeserialize, which passes the call to every entry
 * and then brings the list's own version stamp up to date.
 */
using System;
using System.Collections.Generic;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase
{
    [Serializable]
    public class HySStockMetaDataList
       : HySDataRoot, HySVersionManagement , System.Runtime.Serialization.IDeserializationCallback
       , IEnumerable<HySStockMetaData>, IEnumerable<HySID>
    {
        protected Dictionary<HySID, HySStockMetaData> m_csMetaDataTable;

        private string m_sDecodedVersion;

        private const string m_csMyClassName = "HySStockMetaDataList";

        public HySStockMetaDataList()
        {
            m_csMetaDataTable = new Dictionary<HySID, HySStockMetaData>();

            SetNowVersion();
        }

        public bool Contains(HySID csID)
        {

            return m_csMetaDataTable.ContainsKey(csID);
        }

        /// <summary>
        /// Dictionary.Add throws when the ID is already present; use the indexer setter to replace
        /// an existing entry instead.
        /// </summary>
        public void AddData(HySID csID, HySStockMetaData csStockMetaData)
        {
            m_csMetaDataTable.Add(csID, csStockMetaData);
        }

        /// <summary>
        /// An ID that is not present throws KeyNotFoundException; call Contains first when absence
        /// is possible.
        /// </summary>
        public HySStockMetaData GetData(HySID csID)
        {
            return m_csMetaDataTable[csID];
        }

        public int GetCount()
        {
            return m_csMetaDataTable.Count;
        }

        public HySStockMetaData this[HySID csID]
        {
            get
            {
                return m_csMetaDataTable[csID];
            }
            set
            {
                m_csMetaDataTable[csID] = value;
            }
        }

        /// <summary>
        /// Returns true whether or not the ID existed; a missing ID is only logged, so callers
        /// cannot tell the two cases apart from the result.
        /// </summary>
        public bool RemoveData(HySID csID)
        {
            if (m_csMetaDataTable.ContainsKey(csID))
            {
                m_csMetaDataTable.Remove(csID);
            }
            else
            {
                HySDBALog.WriteOnline(m_csMyClassName, "RemoveData", "ID not exists", "ID", csID);
            }

            return true;
        }

        public string GetDecodedVersion()
        {            return m_sDecodedVersion;        }
        public string GetNowVersion()
        {            return "1.00";        }
        public void SetNowVersion()        {            m_sDecodedVersion = GetNowVersion();        }

        public virtual void PostDeserialize()
        {
            // Only the values are changed here, not the dictionary itself, so iterating over Keys
            // while calling into each entry does not invalidate the enumerator.
            foreach (HySID csID in m_csMetaDataTable.Keys)
            {
                m_csMetaDataTable[csID].PostDeserialize();
            }

            if (GetDecodedVersion() != GetNowVersion())
            {
                SetNowVersion();
            }
        }
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object csObj)
        {
            PostDeserialize();
        }

        /// <summary>
        /// A plain foreach over the list binds to this public method and yields metadata entries.
        /// </summary>
        public IEnumerator<HySStockMetaData> GetEnumerator()
        {
            return m_csMetaDataTable.Values.GetEnumerator();
        }

        /// <summary>
        /// The non-generic enumerator walks the dictionary itself, so it yields key/value pairs
        /// rather than entries or IDs.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_csMetaDataTable.GetEnumerator();
        }

        /// <summary>
        /// Reached only through an IEnumerable&lt;HySID&gt; reference; yields the IDs.
        /// </summary>
        IEnumerator<HySID> IEnumerable<HySID>.GetEnumerator()
        {
            return m_csMetaDataTable.Keys.GetEnumerator();
        }
    }
    }
