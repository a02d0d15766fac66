/*
 * Spreads calculation result records over subfolders, one per data kind and element ID, each
 * served by a HySCalResultDataDBASub that is made anew for every call. Writes (RegisterNew,
 * Update) take the subfolder from the record itself through GetSubFolderName. Reads and deletes by
 * ID first find the holding subfolder with a metadata-only ID query over every existing subfolder
 * (FindSubFolder). Queries, deletes and partial updates by query run on every existing subfolder
 * in listing order and stop at the first failure. The subfolder list is read from disk on each
 * call, so no state is kept between calls.
 */
using System.Collections.Generic;
using System.IO;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase
{
    /// <summary>
    /// Calculation result data base: under DB_PATH in the DB directory (MCDBA_HOME_PATH, else
    /// home), one subfolder per data kind and element ID ("&lt;kind&gt;_&lt;element ID&gt;"), each a
    /// HySCalResultDataDBASub. Queries and deletes go to every subfolder.
    /// </summary>
    public class HySCalResultDataDBA : HySCommonDBA
    {
        /// <summary>folder of the data base, appended to the DB directory</summary>
        public const string DB_PATH = @"\CalResultData";

        private const string m_csMyClassName = "HySCalResultDataDBA";

        /// <summary>
        /// The ID is first looked up across the subfolders; when no subfolder holds it, csStockData
        /// stays null and the failure is logged here.
        /// </summary>
        public override bool GetData(HySIdentifier csID, out HySStockData csStockData)
        {
            csStockData = null;
            string sSubFolder;
            if (!FindSubFolder(csID, out sSubFolder))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "GetData", "data not exists", "ID", csID);
                return false;
            }
            return CreateSubDBA(sSubFolder).GetData(csID, out csStockData);
        }

        /// <summary>
        /// All or nothing: one missing ID sets the list to null and returns false, while an empty
        /// array gives an empty list and true. Each ID scans the subfolders again, so the cost
        /// grows with the number of IDs times the number of subfolders.
        /// </summary>
        public override bool GetDataList(HySIdentifier[] csIDs, out HySStockDataList csStockDataList)
        {
            csStockDataList = new HySStockDataList();
            foreach (HySIdentifier csID in csIDs)
            {
                HySStockData csStockData;
                if (!GetData(csID, out csStockData))
                {
                    csStockDataList = null;
                    return false;
                }
                csStockDataList.AddLast(csStockData);
            }
            return true;
        }

        /// <summary>
        /// Results are joined subfolder by subfolder in the order GetDirectories lists them. When
        /// there are no subfolders, the result is an empty list and true.
        /// </summary>
        public override bool SearchList(HySQueryCtlData csQueryCtlData, out HySStockDataList csStockDataList)
        {
            csStockDataList = new HySStockDataList();
            foreach (string sSubFolder in GetSubFolders())
            {
                HySStockDataList csSubList;
                if (!CreateSubDBA(sSubFolder).SearchList(csQueryCtlData, out csSubList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "SearchList", "SearchList() error", "SubFolder", sSubFolder);
                    csStockDataList = null;
                    return false;
                }
                // The sub list is walked by its cursor: reset to the first item, then GetCount
                // items are read, moving on after each one.
                csSubList.SetCursorFirst();
                for (long lCnt = 0; lCnt < csSubList.GetCount(); lCnt++)
                {
                    csStockDataList.AddLast(csSubList.GetCursorData());
                    csSubList.MoveCursorNext();
                }
            }
            return true;
        }

        /// <summary>
        /// A single record is wrapped in a list so that it takes the same grouping path as a batch.
        /// </summary>
        public override bool RegisterNew(HySStockData csStockData)
        {
            HySStockDataList csList = new HySStockDataList();
            csList.AddLast(csStockData);
            return RegisterNew(csList);
        }

        /// <summary>Registers each subfolder's records together; stops at the first refused subfolder.</summary>
        public override bool RegisterNew(HySStockDataList csStockDataList)
        {
            // csOrder keeps the order in which subfolders are first met, which the dictionary
            // alone does not give. For records in folders A, B, A, folder A gets two records, then
            // folder B gets one.
            Dictionary<string, HySStockDataList> csGroups = new Dictionary<string, HySStockDataList>();
            List<string> csOrder = new List<string>();
            csStockDataList.SetCursorFirst();
            for (long lCnt = 0; lCnt < csStockDataList.GetCount(); lCnt++)
            {
                HySStockData csStockData = (HySStockData)csStockDataList.GetCursorData();
                // The cursor moves right after reading, so the next pass of the loop reads the
                // next record.
                csStockDataList.MoveCursorNext();
                string sSubFolder = GetSubFolderName(csStockData);
                if (!csGroups.ContainsKey(sSubFolder))
                {
                    csGroups[sSubFolder] = new HySStockDataList();
                    csOrder.Add(sSubFolder);
                }
                csGroups[sSubFolder].AddLast(csStockData);
            }
            foreach (string sSubFolder in csOrder)
            {
                // Groups registered before a refusal are not undone here.
                if (!CreateSubDBA(sSubFolder).RegisterNew(csGroups[sSubFolder]))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "RegisterNew", "RegisterNew() error", "SubFolder", sSubFolder);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The subfolder is worked out from the record, not found by lookup. A record whose kind or
        /// element ID differs from the stored one is sent to another subfolder's data base.
        /// </summary>
        public override bool Update(HySStockData csStockData)
        {
            return CreateSubDBA(GetSubFolderName(csStockData)).Update(csStockData);
        }

        /// <summary>
        /// Each subfolder gets the same query, because a match may be in any of them.
        /// </summary>
        public override bool Delete(HySQueryCtlData csQueryCtlData)
        {
            foreach (string sSubFolder in GetSubFolders())
            {
                if (!CreateSubDBA(sSubFolder).Delete(csQueryCtlData))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Delete", "Delete() error", "SubFolder", sSubFolder);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// IDs deleted before the first missing one stay deleted.
        /// </summary>
        public override bool Delete(HySIdentifier[] csIDs)
        {
            foreach (HySIdentifier csID in csIDs)
            {
                if (!Delete(csID))
                {
                    return false;
                }
            }
            return true;
        }

        public override bool Delete(HySIdentifier csID)
        {
            string sSubFolder;
            if (!FindSubFolder(csID, out sSubFolder))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "Delete", "data not exists", "ID", csID);
                return false;
            }
            return CreateSubDBA(sSubFolder).Delete(csID);
        }

        /// <summary>
        /// The same modification is applied in every subfolder, in listing order, until one returns
        /// false.
        /// </summary>
        public override bool UpdatePartial(HySQueryCtlData csQueryCtlData, HySDataHashTable csModifyData)
        {
            foreach (string sSubFolder in GetSubFolders())
            {
                if (!CreateSubDBA(sSubFolder).UpdatePartial(csQueryCtlData, csModifyData))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>The data base of one subfolder.</summary>
        private HySCalResultDataDBASub CreateSubDBA(string sSubFolder)
        {
            // The sub data base gets a path relative to the DB directory: DB_PATH, a backslash,
            // then the subfolder name.
            return new HySCalResultDataDBASub(DB_PATH + "\\" + sSubFolder);
        }

        /// <summary>Subfolder of a record: its data kind and element ID, path separators made '_'.</summary>
        private string GetSubFolderName(HySStockData csStockData)
        {
            // When the key info has no element ID, or the record has no data kind, that part of
            // the name becomes an empty string.
            long lCount = 0;
            HySDataRoot csElementID = csStockData.GetKeyInfo(ref lCount).GetObject(HySCalResultDataQueryFieldNames.ELEMENT_ID);
            string sKind = (csStockData.GetDataKind() == null) ? "" : csStockData.GetDataKind().ToString();
            string sElementID = (csElementID == null) ? "" : csElementID.ToString();
            // a data kind such as "Scalar_m3/s_FlowRate" holds a path separator
            return HySFileRecordIDUtility.CreateID(new string[] { sKind, sElementID }).Replace('/', '_').Replace('\\', '_');
        }

        /// <summary>The existing subfolders.</summary>
        private string[] GetSubFolders()
        {
            // Subfolders that RegisterNew creates are seen on the next call. A missing data base
            // folder gives an empty array, so queries return empty and ID lookups fail.
            DirectoryInfo csDirInfo = new DirectoryInfo(HySEnvInf.GetDBDirectory().ToString() + DB_PATH);
            if (!csDirInfo.Exists)
            {
                return new string[0];
            }
            List<string> csNames = new List<string>();
            foreach (DirectoryInfo csDir in csDirInfo.GetDirectories())
            {
                csNames.Add(csDir.Name);
            }
            return csNames.ToArray();
        }

        /// <summary>Finds the subfolder holding the record of csID.</summary>
        private bool FindSubFolder(HySIdentifier csID, out string sSubFolder)
        {
            // Only metadata is asked for, because the query only needs to show that the ID exists.
            // The first subfolder with any hit is taken.
            HySQueryCtlData csQuery = new HySQueryCtlData();
            csQuery.SetIsMetaDataOnly(true);
            csQuery.SetQueryEntryData(new HySQueryEntryData(HySQueryFieldNames.ID, typeof(HySID), HySQueryCompareMode.EQUALS, csID));
            foreach (string sName in GetSubFolders())
            {
                HySStockDataList csFound;
                if (CreateSubDBA(sName).SearchList(csQuery, out csFound) && csFound.GetCount() > 0)
                {
                    sSubFolder = sName;
                    return true;
                }
            }
            // Null with false when no subfolder holds the ID.
            sSubFolder = null;
            return false;
        }
    }
}
