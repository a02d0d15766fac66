/*
 * Stores stock data records as files: each record is serialized to its own data file under a DB
 * directory, and a single metadata list file maps each ID to that record's summary entry and to
 * the data file's path relative to that directory. Derived classes supply the directory, the
 * file-name prefix and extension, and the list, temporary-list and dump file names, and may add
 * search fields, sub-folder placement, extra duplicate checks and partial updates. Each public
 * operation locks the metadata list file (read-only for reads, modify for writes), reads the list,
 * and unlocks in a finally block. Writers change the list in memory, save it to the temporary file
 * and swap it over the main one, and only then delete superseded data files, sweep unreferenced
 * ones and rewrite the readable dump.
 */
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase
{
    /// <summary>
    /// ファイル制御DBA共通の処理を担うクラス
    /// </summary>
    public abstract class HySCommonFileDBA : HySCommonDBA
    {
        #region 名称
        /// <summary>データファイルパス</summary>
        private string m_csMetaDataListFilePath;
        /// <summary>一時データファイルパス</summary>
        private string m_csTmpMetaDataListFilePath;
        /// <summary>DB配下ベースパス</summary>
        private string m_csDBBasePath;
        /// <summary>登録データ本体ファイル接頭辞</summary>
        private string m_csDataFilePreffix;
        /// <summary>登録データ本体ファイル拡張子</summary>
        private string m_csDataFileExtension;
        /// <summary>DB管理用ファイル名</summary>
        private string m_csMetaDataListFileName;
        /// <summary>一時DB管理用ファイル名</summary>
        private string m_csTmpMetaDataListFileName;
        /// <summary>DBダンプファイル名</summary>
        private string m_csMetaDataListDumpFileName;
        #endregion
        /// <summary>
        /// 登録データ本体ファイル配置先ベースパス取得
        /// </summary>
        /// <returns>登録データ本体ファイル配置先ベースパス</returns>
        /// <remarks>先頭および末尾に空白文字、ディレクトリセパレータは付与しないこと</remarks>
        protected abstract string GetDBBasePath();
        /// <summary>
        /// 登録データ本体ファイルファイル名接頭辞取得
        /// </summary>
        /// <returns>登録データ本体ファイルファイル名接頭辞</returns>
        protected abstract string GetDataFilePreffix();
        /// <summary>
        /// 登録データ本体ファイル拡張子取得
        /// </summary>
        /// <returns>登録データ本体ファイル拡張子</returns>
        protected abstract string GetDataFileExtension();
        /// <summary>
        /// DB管理用ファイル名取得
        /// </summary>
        /// <returns>DB管理用ファイル名</returns>
        protected abstract string GetMetaDataListFileName();
        /// <summary>
        /// 一時DB管理用ファイル名取得
        /// </summary>
        /// <returns>一時DB管理用ファイル名</returns>
        protected abstract string GetTmpMetaDataListFileName();
        /// <summary>
        /// ダンプファイル名取得
        /// </summary>
        /// <returns>ダンプファイル名</returns>
        protected abstract string GetMetaDataListDumpFileName();
        /// <summary>データファイルパス</summary>
        private string MetaDataListFilePath
        {
            // Built from the DB path and the list file name on first read and never cleared, so a
            // later change to the environment's DB directory does not move the list for this
            // instance.
            get
            {
                // A null cache means the path is not built yet; it is rebuilt until a non-null
                // value results.
                if (m_csMetaDataListFilePath == null)
                {
                    m_csMetaDataListFilePath = CreateMetaDataListFilePath(MetaDataListFileName);
                }
                return m_csMetaDataListFilePath;
            }
        }
        /// <summary>一時データファイルパス</summary>
        private string TmpMetaDataListFilePath
        {
            get
            {
                if (m_csTmpMetaDataListFilePath == null)
                {
                    // Built the same way as the main list path, so the temporary list sits in the
                    // same directory and the swap in UpdateMetaDataListFile stays within one
                    // directory.
                    m_csTmpMetaDataListFilePath = CreateMetaDataListFilePath(TmpMetaDataListFileName);
                }
                return m_csTmpMetaDataListFilePath;
            }
        }
        /// <summary>DB配下ベースパス</summary>
        private string DBBasePath
        {
            // Each abstract getter runs on first use, not in the base constructor, so a derived
            // class can compute the value from its own fields, which a call from the base
            // constructor would see before the derived constructor body has set them; a getter
            // that returns null is called again on every access.
            get
            {
                if (m_csDBBasePath == null)
                {
                    m_csDBBasePath = GetDBBasePath();
                }
                return m_csDBBasePath;
            }
        }
        /// <summary>登録データ本体ファイル接頭辞</summary>
        private string DataFilePreffix
        {
            get
            {
                if (m_csDataFilePreffix == null)
                {
                    // The prefix and extension name every new data file and, joined around '*',
                    // form the pattern CleanUp sweeps, so every file under the DB path matching
                    // that pattern is treated as a data file that is kept only if the list names
                    // it.
                    m_csDataFilePreffix = GetDataFilePreffix();
                }
                return m_csDataFilePreffix;
            }
        }
        /// <summary>登録データ本体ファイル拡張子</summary>
        private string DataFileExtension
        {
            get
            {
                if (m_csDataFileExtension == null)
                {
                    m_csDataFileExtension = GetDataFileExtension();
                }
                return m_csDataFileExtension;
            }
        }
        /// <summary>DB管理用ファイル名</summary>
        private string MetaDataListFileName
        {
            get
            {
                if (m_csMetaDataListFileName == null)
                {
                    // The list file name must differ from the temporary name, because the new list
                    // is written to the temporary file and then moved or replaced over this one.
                    m_csMetaDataListFileName = GetMetaDataListFileName();
                }
                return m_csMetaDataListFileName;
            }
        }
        /// <summary>一時DB管理用ファイル名</summary>
        private string TmpMetaDataListFileName
        {
            get
            {
                if (m_csTmpMetaDataListFileName == null)
                {
                    m_csTmpMetaDataListFileName = GetTmpMetaDataListFileName();
                }
                return m_csTmpMetaDataListFileName;
            }
        }
        /// <summary>DBダンプファイル名</summary>
        private string MetaDataListDumpFileName
        {
            get
            {
                if (m_csMetaDataListDumpFileName == null)
                {
                    // Used only by DumpMetaDataListFile to place the readable copy beside the list
                    // file.
                    m_csMetaDataListDumpFileName = GetMetaDataListDumpFileName();
                }
                return m_csMetaDataListDumpFileName;
            }
        }
        /// <summary>クラス名</summary>
        private string m_csMyClassName = "HySCommonFileDBA";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HySCommonFileDBA() : base()
        {
            // The log tag includes the runtime type, so a derived class named Foo logs as
            // HySCommonFileDBA(Foo); GetType already returns the derived type while the base
            // constructor runs.
            m_csMyClassName = string.Format("HySCommonFileDBA({0})", GetType().Name);
        }
        #region データベース操作
        /// <summary>
        /// データベースから登録データの実体を１エントリ取得
        /// </summary>
        /// <param name="csID">登録データ識別子</param>
        /// <param name="csStockData">登録データ実体出力先</param>
        /// <returns>true..取得成功, false..取得失敗</returns>
        public override bool GetData(HySIdentifier csID, out HySStockData csStockData)
        {
            // The cast throws InvalidCastException if csID is not a HySID; wrapping one ID in an
            // array reuses the batch reader.
            HySID[] csIDs = { (HySID)csID };
            HySStockDataList csDataList;
            if (GetDataCommon(csIDs, out csDataList))
            {
                // GetDataCommon returns true only after every requested ID was read, so the list
                // holds exactly one record here.
                csStockData = (HySStockData)csDataList.GetFirstData();
                return true;
            }
            HySDBALog.WriteOnline(m_csMyClassName, "GetData", "GetDataCommon() error"); 
            // On failure the caller gets null rather than a partially read result.
            csStockData = null;
            return false;
        }

        /// <summary>
        /// データベースから登録データの実体を一括取得
        /// </summary>
        /// <param name="csIDs">登録データ識別子配列</param>
        /// <param name="csStockDataList">登録データ実体格納リスト出力先</param>
        /// <returns>true..取得成功, false..取得失敗</returns>
        /// <remarks>取得対象が１件でも見つからない場合はエラーとする</remarks>
        public override bool GetDataList(HySIdentifier[] csIDs, out HySStockDataList csStockDataList)
        {
            // All-or-nothing: a missing ID, a lock failure or an unreadable data file fails the
            // whole batch, and the partly filled list is replaced by null.
            if (!GetDataCommon(csIDs, out csStockDataList))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "GetData", "GetDataCommon() error"); 
                csStockDataList = null;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 登録データ本体を検索
        /// </summary>
        /// <param name="csQueryCtlData">検索条件</param>
        /// <param name="csStockDataList">検索結果出力先</param>
        /// <returns>true..検索成功, false..検索失敗</returns>
        public override bool SearchList(HySQueryCtlData csQueryCtlData, out HySStockDataList csStockDataList)
        {
            // Assigned first so the out value is defined on the lock-failure return; only the
            // success paths below assign a list.
            csStockDataList = null;
            HySDBALockFile csLock = new HySDBALockFile();
            // The lock is taken before the list is read and held until the finally block, covering
            // both the list read and any data file reads made inside SearchData.
            if (!csLock.Lock(MetaDataListFilePath, HySDBALockFile.LockMode.FOR_READONLY))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "SearchList", "HySDBALockFile.Lock() error");
                return false;
            }
            try
            {
                HySStockMetaDataList csMetaDataList = ReadMetaDataListFile();
                if (csMetaDataList == null)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "SearchList", "ReadMetaDataListFile() return null");
                    return false;
                }
                // An empty DB, including one with no list file, which ReadMetaDataListFile reports
                // as an empty list, gives an empty result and success without calling SearchData.
                if (csMetaDataList.GetCount() == 0)
                {
                    csStockDataList = new HySStockDataList();
                    return true;
                }
                //1件毎に実体を読み出す場合がある（メタデータのみでは比較対象とならないフィールドの指定がある場合など）ので、
                //その場合、ロック取得のオーバヘッドがかさむ。
                //大量のデータを取得するケースではないと考えその点は目をつむる。
                if (!SearchData(csMetaDataList, csQueryCtlData, out csStockDataList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "SearchList", "SearchData() error");
                    return false;
                }
                return true;
            }
            finally
            {
                // Runs on every return path, including the early false returns and any exception
                // from reading or searching.
                csLock.UnLock();
            }
        }

        /// <summary>
        /// 登録データを新規登録
        /// </summary>
        /// <param name="csStockData"></param>
        /// <returns>true..登録成功, false..登録失敗</returns>
        public override bool RegisterNew(HySStockData csStockData)
        {
            // One record goes through the batch path, so it gets the same duplicate checks,
            // timestamps, file naming and list swap as a batch.
            HySStockDataList csDataList = new HySStockDataList();
            csDataList.AddFirst(csStockData);
            if (!RegisterNewList(csDataList))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "RegisterNew(HySStockData)", "RegisterNewList() error");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 登録データを新規一括登録
        /// </summary>
        /// <param name="csStockDataList"></param>
        /// <returns>true..登録成功, false..登録失敗</returns>
        public override bool RegisterNew(HySStockDataList csStockDataList)
        {
            // An empty list is not special-cased: RegisterNewList still locks, rewrites the list
            // through the temporary file, sweeps and redumps.
            if(!RegisterNewList(csStockDataList))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "RegisterNew(HySStockDataList)", "RegisterNewList() error");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 登録データを更新
        /// </summary>
        /// <param name="csStockData"></param>
        /// <returns>true..更新成功, false..更新失敗</returns>
        public override bool Update(HySStockData csStockData)
        {
            // The whole record is replaced: the new content goes to a freshly named data file, and
            // the old file is removed only after the new list is in place.
            HySDBALockFile csLock = new HySDBALockFile();
            if (!csLock.Lock(MetaDataListFilePath, HySDBALockFile.LockMode.FOR_MODIFY))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "Update", "HySDBALockFile.Lock() error");
                return false;
            }
            try
            {
                HySStockMetaDataList csMetaDataList = ReadMetaDataListFile();
                if (csMetaDataList == null)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Update", "ReadMetaDataListFile() return null");
                    return false;
                }
                HySID csID = csStockData.GetID();
                // Update never inserts; an unknown ID fails before any file is written.
                if (!csMetaDataList.Contains(csID))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Update", "data not exists", "ID", csID);
                    return false;
                }
                // The old entry is kept so its data file can be located and deleted after the
                // swap.
                HySStockMetaData csMyMetaData = csMetaDataList.GetData(csID);
                // The sub-folder is computed from the new content, so an update may move the
                // record into a different sub-folder.
                string csSubFolderPath = GetSubFolderPath(csStockData);
                string csDataFilePath;
                if (!CreateDataFilePath(csSubFolderPath, out csDataFilePath))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Update", "CreateDataFilePath() error");
                    return false;
                }
                if (!SaveFile(csDataFilePath, csStockData))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Update", "SaveFile(Data File) error", "DataFilePath", csDataFilePath);
                    return false;
                }
                // The stored physical name is relative to the DB path; with the base
                // GetSubFolderPath returning an empty string, Path.Combine yields just the file
                // name.
                HySString csPhysicalName = new HySString(Path.Combine(csSubFolderPath, Path.GetFileName(csDataFilePath)));
                HySStockMetaData csNewMetaData = new HySStockMetaData(csStockData, csPhysicalName);
                // Only the in-memory list changes here; the list file on disk is untouched until
                // UpdateMetaDataListFile succeeds.
                csMetaDataList[csID] = csNewMetaData;
                // Writing the temporary file first means a write failure leaves the current list
                // file as it was.
                if (!SaveFile(TmpMetaDataListFilePath, csMetaDataList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Update", "SaveFile(Meta File) error", "TmpMetaDataListFilePath", TmpMetaDataListFilePath);
                    return false;
                }
                // If the swap fails, the new data file and temporary list are removed, so the old
                // list and the old data file remain the current state.
                if (!UpdateMetaDataListFile())
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Update", "UpdateMetaDataListFile() error");
                    DeleteFile(TmpMetaDataListFilePath);
                    DeleteFile(csDataFilePath);
                    return false;
                }
                //古いデータ本体ファイルは削除する
                string csOldDataFilePath = Path.Combine(GetDBPath(), csMyMetaData.GetPhysicalName().ToString());
                // Deleted only after the swap, so at no step of this method does the list on disk
                // name a removed file.
                DeleteFile(csOldDataFilePath);
                // CleanUp also deletes any other unreferenced data file, which covers an old file
                // the previous line failed to remove, since DeleteFile's result is ignored.
                CleanUp(csMetaDataList);
                DumpMetaDataListFile(csMetaDataList);
                return true;
            }
            finally
            {
                csLock.UnLock();
            }
        }

        /// <summary>
        /// 条件に合致する登録データを削除
        /// </summary>
        /// <param name="csQueryCtlData"></param>
        /// <returns>true..削除成功, false..削除失敗</returns>
        public override bool Delete(HySQueryCtlData csQueryCtlData)
        {
            // An empty query yields no comparers, and SearchData counts a record that passes zero
            // comparers as a match, so without this check every record would be deleted.
            if (csQueryCtlData.GetCount() == 0)
            {
                HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "QueryCtlData has no entry");
                return false;
            }
            HySDBALockFile csLock = new HySDBALockFile();
            if (!csLock.Lock(MetaDataListFilePath, HySDBALockFile.LockMode.FOR_MODIFY))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "HySDBALockFile.Lock() error");
                return false;
            }
            try
            {
                HySStockMetaDataList csMetaDataList = ReadMetaDataListFile();
                if (csMetaDataList == null)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "ReadMetaDataListFile() return null");
                    return false;
                }
                // Deleting from an empty DB succeeds with nothing written.
                if (csMetaDataList.GetCount() == 0)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "DB is empty");
                    return true;
                }
                HySStockDataList csStockDataList = new HySStockDataList();
                // Matching uses a copy of the query marked metadata-only, so SearchData compares
                // against the list's entries without opening any data file; only the matched IDs
                // are needed.
                HySQueryCtlData csMetaQueryCtlData = new HySQueryCtlData(csQueryCtlData);
                csMetaQueryCtlData.SetIsMetaDataOnly(true);
                if (!SearchData(csMetaDataList, csMetaQueryCtlData, out csStockDataList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "SearchData() error");
                    return false;
                }
                // Zero matches counts as success and leaves every file untouched.
                long lLineCount = csStockDataList.GetCount();
                if (lLineCount == 0)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "no data deleted");
                    return true;
                }
                // Only list entries are removed here; the matched data files are deleted
                // afterwards by CleanUp because the list no longer names them.
                csStockDataList.SetCursorFirst();
                for (long lLineCount2 = 0L; lLineCount2 < lLineCount; lLineCount2++)
                {
                    HySStockData csStockData = (HySStockData)csStockDataList.GetCursorData();
                    // A failed removal returns before anything is saved, so the list on disk is
                    // unchanged.
                    if (!csMetaDataList.RemoveData(csStockData.GetID()))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "HySStockMetaData.RemoveData() error", "ID", csStockData.GetID());
                        return false;
                    }
                    csStockDataList.MoveCursorNext();
                }
                if (!SaveFile(TmpMetaDataListFilePath, csMetaDataList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "SaveFile(Tmp Meta) error", "TmpMetaDataListFilePath", TmpMetaDataListFilePath);
                    return false;
                }
                // On swap failure only the temporary file is removed; no data file has been
                // touched yet, so the previous state stands.
                if (!UpdateMetaDataListFile())
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "Delete(HySQueryCtlData)", "UpdateMetaDataListFile() error");
                    DeleteFile(TmpMetaDataListFilePath);
                    return false;
                }
                // CleanUp deletes the removed records' data files and, if the list became empty,
                // the list file itself; DumpMetaDataListFile then deletes the dump for an empty
                // list.
                CleanUp(csMetaDataList);
                DumpMetaDataListFile(csMetaDataList);
                return true;
            }
            finally
            {
                csLock.UnLock();
            }
        }
        /// <summary>
        /// データベースから登録データの実体を一括削除
        /// </summary>
        /// <param name="csIDs">登録データ識別子配列</param>
        /// <returns>true..削除成功, false..削除失敗</returns>
        public override bool Delete(HySIdentifier[] csIDs)
        {
            // Every ID must be in the list; the first one that cannot be removed fails the whole
            // call.
            return DeleteCommon(csIDs);
        }

        /// <summary>
        /// データベースから登録データの実体を削除
        /// </summary>
        /// <param name="csID">登録データ識別子</param>
        /// <returns>true..削除成功, false..削除失敗</returns>
        public override bool Delete(HySIdentifier csID)
        {
            // The cast throws InvalidCastException for an identifier that is not a HySID.
            HySID[] csIDs = { (HySID)csID };
            return DeleteCommon(csIDs);
        }

        /// <summary>
        /// 登録データの一部フィールドを更新
        /// </summary>
        /// <param name="csQueryCtlData">検索条件</param>
        /// <param name="csModifyData">更新データ</param>
        /// <returns>true..更新成功, false..更新失敗</returns>
        public override bool UpdatePartial(HySQueryCtlData csQueryCtlData, HySDataHashTable csModifyData)
        {
            // The base check always returns false, so partial update works only in a derived class
            // that overrides this check and ApplyUpdatePartialParameter.
            if (!CheckUpdatePartialParameter(csModifyData))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "UpdatePartial", "CheckUpdatePartialParameter() error");
                return false;
            }
            HySDBALockFile lockFile = new HySDBALockFile();
            if (!lockFile.Lock(MetaDataListFilePath, HySDBALockFile.LockMode.FOR_MODIFY))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "UpdatePartial", "HySDBALockFile.Lock() error");
                return false;
            }
            try
            {
                HySStockMetaDataList csMetaDataList = ReadMetaDataListFile();
                if (csMetaDataList == null)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "UpdatePartial", "ReadMetaDataListFile() return null");
                    return false;
                }
                // An empty DB has nothing to modify and reports success.
                if (csMetaDataList.GetCount() == 0)
                {
                    return true;
                }
                // Unlike Delete, the caller's query is used as given, so unless it is
                // metadata-only each match is read from its data file and the full record is what
                // gets modified and rewritten.
                if (!SearchData(csMetaDataList, csQueryCtlData, out HySStockDataList csStockDataList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "UpdatePartial", "SearchData() error");
                    return false;
                }
                // Old entries are kept to delete superseded data files after the swap; new paths
                // are kept to remove them if the swap fails.
                List<HySStockMetaData> csMyMetaDataList = new List<HySStockMetaData>();  //今回更新対象データ
                List<string> csNewDataFilePathList = new List<string>();                 //更新後新規データファイルパス
                long lLineCount = csStockDataList.GetCount();
                csStockDataList.SetCursorFirst();
                for (long lLineCount2 = 0L; lLineCount2 < lLineCount; lLineCount2++)
                {
                    HySStockData csStockData = (HySStockData)csStockDataList.GetCursorData();
                    csStockDataList.MoveCursorNext();
                    HySID csID = csStockData.GetID();
                    // Fetched before the entry is replaced below, so it still names the old data
                    // file.
                    HySStockMetaData csMyMetaData = csMetaDataList.GetData(csID);
                    csMyMetaDataList.Add(csMyMetaData);
                    // The override edits csStockData in place; the edited record is then written
                    // to a fresh data file just as Update does.
                    ApplyUpdatePartialParameter(csStockData, csModifyData);
                    string csSubFolderPath = GetSubFolderPath(csStockData);
                    string csNewDataFilePath;
                    if (!CreateDataFilePath(csSubFolderPath, out csNewDataFilePath))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "UpdatePartial", "CreateDataFilePath() error");
                        return false;
                    }
                    if (!SaveFile(csNewDataFilePath, csStockData))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "UpdatePartial", "SaveFile(Data File) error", "DataFilePath", csNewDataFilePath);
                        return false;
                    }
                    csNewDataFilePathList.Add(csNewDataFilePath);
                    HySString csPhysicalName = new HySString(Path.Combine(csSubFolderPath, Path.GetFileName(csNewDataFilePath)));
                    HySStockMetaData csNewMetaData = new HySStockMetaData(csStockData, csPhysicalName);
                    // Entries are replaced in csMetaDataList while the loop walks the separate
                    // search result list, not the metadata list itself.
                    csMetaDataList[csID] = csNewMetaData;
                }
                if (!SaveFile(TmpMetaDataListFilePath, csMetaDataList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "UpdatePartial", "SaveFile(Meta File) error", "TmpMetaDataListFilePath", TmpMetaDataListFilePath);
                    return false;
                }
                // On swap failure the temporary list and every data file written by this call are
                // removed, leaving the old list and files in effect.
                if (!UpdateMetaDataListFile())
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "UpdatePartial", "UpdateMetaDataListFile() error");
                    DeleteFile(TmpMetaDataListFilePath);
                    foreach (string csFilename in csNewDataFilePathList)
                    {
                        DeleteFile(csFilename);
                    }
                    return false;
                }
                // Old data files are removed only after the new list is in place.
                foreach (HySStockMetaData csOldMetaData in csMyMetaDataList)  //古いデータ本体ファイルは削除する
                {
                    string csOldDataFilePath = Path.Combine(GetDBPath(), csOldMetaData.GetPhysicalName().ToString());
                    DeleteFile(csOldDataFilePath);
                }
                CleanUp(csMetaDataList);
                DumpMetaDataListFile(csMetaDataList);
                return true;
            }
            finally
            {
                lockFile.UnLock();
            }
        }
        #endregion
        #region 派生クラスでオーバライドするメソッド
        /// <summary>
        /// 検索条件生成(派生クラスで拡張する場合はオーバライドする)
        /// </summary>
        /// <param name="csQueryCtlData">検索条件</param>
        /// <param name="csComparerList">比較器格納先</param>
        protected virtual void PrepareQuery(HySQueryCtlData csQueryCtlData, ref List<HySDBAFieldComparer> csComparerList)
        {
            // Each query field that is present adds one comparer pairing its query entry with a
            // delegate that reads the same field from a record; SearchData requires all comparers
            // to pass, so the conditions combine with AND, and absent fields add nothing.
            HySQueryEntryData csQueryEntryData;
            // An override can append comparers for further fields to the same list.
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.ID)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        return csStockData.GetID();
                    }));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.DATA_KIND)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        return csStockData.GetDataKind();
                    }));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.SIM_KIND)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        return csStockData.GetSimKind();
                    }));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.SIM_ID)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        return csStockData.GetSimID();
                    }));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.POINT_ID)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        return csStockData.GetPointID();
                    }));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.SAVE_NAME)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        return csStockData.GetSaveName();
                    }));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.PRESERVED_PERIOD)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        return csStockData.GetPeservedPeriod();
                    }));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.LOT_ID)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        // The lot ID is read from the record's key-info hash table; a record with
                        // no keys, or whose value is not a HySID, yields null for the comparer to
                        // evaluate.
                        long lKeyCount = 0;
                        HySDataHashTable csKeyInfo = csStockData.GetKeyInfo(ref lKeyCount);
                        if (lKeyCount > 0)
                        {
                            object csObject = csKeyInfo.GetObject(HySQueryFieldNames.LOT_ID);
                            if (csObject is HySID csLotID)
                            {
                                return csLotID;
                            }
                        }
                        return null;
                    }));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySQueryFieldNames.PRESERVED_PERIOD_MODIFY_TIME)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(
                    csQueryEntryData,
                    delegate (HySStockData csStockData)
                    {
                        return csStockData.GetPreservedPeriodModifyTime();
                    }));
            }
        }

        /// <summary>
        /// サブフォルダパスを返却
        /// </summary>
        /// <param name="csStockData">登録データ</param>
        /// <returns>サブフォルダパス(DBベースパスからの相対パス)</returns>
        protected virtual string GetSubFolderPath(HySStockData csStockData)
        {
            // An empty sub-folder places data files directly in the DB path, and the stored
            // physical name is then the bare file name.
            return string.Empty;
        }

        /// <summary>
        /// 識別子以外の一意キーの登録をチェックする
        /// </summary>
        /// <param name="csMetaDataList">いままでのDB登録データ格納リスト</param>
        /// <param name="csStockData">入力登録データ</param>
        /// <returns>true..登録OK, false..登録NG</returns>
        protected virtual bool AdditionalDuplicateCheck(HySStockMetaDataList csMetaDataList, HySStockData csStockData)
        {
            // Called once per incoming record against the stored list, before any file is written;
            // returning false rejects the whole batch.
            return true;
        }

        /// <summary>
        /// UpdatePartial時のパラメータチェック
        /// </summary>
        /// <param name="csModifyData">更新情報</param>
        /// <returns>true..パラメータOK, false..パラメータNG</returns>
        protected virtual bool CheckUpdatePartialParameter(HySDataHashTable csModifyData)
        {
            // Logs and rejects every request; UpdatePartial works only where a derived class
            // overrides this.
            HySDBALog.WriteOnline(m_csMyClassName, "CheckUpdatePartialParameter", "UpdatePartial() not supported");
            return false;
        }

        /// <summary>
        /// 登録データ更新情報の差し替え
        /// </summary>
        /// <param name="csStockData">登録データ</param>
        /// <param name="csModifyData">更新情報</param>
        protected virtual void ApplyUpdatePartialParameter(HySStockData csStockData, HySDataHashTable csModifyData)
        {
        }
        #endregion
        #region 共通処理
        /// <summary>
        /// システム現在時刻を取得
        /// </summary>
        /// <returns>システム現在時刻(時分秒は切り捨て)</returns>
        protected HySTime GetToday()
        {
            // The result is whole seconds from the parsed epoch to the start of today on the local
            // clock; both are midnights, so it is a multiple of 86400, e.g. 19,000 days gives
            // 19000 × 86400 = 1,641,600,000.
            DateTime csEpoch = DateTime.Parse("1/1/1970 0:0:0");
            return new HySTime((long)(DateTime.Today - csEpoch).TotalSeconds);
        }
        /// <summary>
        /// 登録データ検索
        /// </summary>
        /// <param name="csMetaDataList">メタデータ管理リスト</param>
        /// <param name="csQueryCtlData">検索条件</param>
        /// <param name="csStockDataList">登録データ格納リスト格納先</param>
        /// <returns>true..検索成功, false..検索失敗</returns>
        private bool SearchData(HySStockMetaDataList csMetaDataList, HySQueryCtlData csQueryCtlData, out HySStockDataList csStockDataList)
        {
            // Every list entry is tested; with no comparers every entry matches.
            csStockDataList = new HySStockDataList();
            List<HySDBAFieldComparer> csComparerList = new List<HySDBAFieldComparer>();
            PrepareQuery(csQueryCtlData, ref csComparerList);
            foreach (HySStockMetaData csMetaData in csMetaDataList)
            {
                // Comparisons run against the record held in the metadata entry, so only fields
                // kept there can match; the data file is opened only for entries that have already
                // matched.
                HySStockData csStockData = csMetaData.GetStockData();
                bool isIdentical = true;
                foreach (HySDBAFieldComparer csComparer in csComparerList)
                {
                    // The first failing comparer ends the test for this entry.
                    if (!csComparer.Evaluate(csStockData))
                    {
                        isIdentical = false;
                        break;
                    }
                }
                if (isIdentical)
                {
                    // When the query is not metadata-only, the result entry is replaced by the
                    // full record read from its data file under a read-only lock.
                    if (!(csQueryCtlData.GetIsMetaDataOnly()))
                    {
                        string csFilePath = Path.Combine(GetDBPath().ToString(), csMetaData.GetPhysicalName().ToString());
                        HySDBALockFile csLock = new HySDBALockFile();
                        if (!csLock.Lock(csFilePath, HySDBALockFile.LockMode.FOR_READONLY))
                        {
                            // A lock failure on any one data file fails the whole search.
                            return false;
                        }
                        try
                        {
                            // A data file that cannot be opened yields null, and then the
                            // whole search fails as it does for a lock failure.
                            csStockData = ReadStockDataFile(new HySString(csFilePath));
                            if (csStockData == null)
                            {
                                return false;
                            }
                        }
                        finally
                        {
                            csLock.UnLock();
                        }
                    }
                    // Results keep the order in which the metadata list is enumerated.
                    csStockDataList.AddLast(csStockData);
                }
            }
            return true;
        }

        /// <summary>
        /// メタデータ管理ファイルを読み込み
        /// </summary>
        /// <returns>メタデータ管理ファイル</returns>
        private HySStockMetaDataList ReadMetaDataListFile()
        {
            // A missing list file means an empty DB: either nothing was ever registered or CleanUp
            // removed the file when the last record went.
            if(!File.Exists(MetaDataListFilePath))
            {
                return new HySStockMetaDataList();
            }
            HySFile csFile = new HySFile(MetaDataListFilePath);
            // Open failure returns null, which every caller treats as an error, unlike the empty
            // list returned for a missing file.
            if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0)
            {
                HySDBALog.WriteOnline(m_csMyClassName, "ReadMetaDataListFile", "ファイルオープン失敗: " + MetaDataListFilePath);
                return null;
            }
            // The list is deserialized in one read; content of another type throws
            // InvalidCastException, which propagates while the caller's finally still releases its
            // lock.
            HySStockMetaDataList csMetaDataList = (HySStockMetaDataList)csFile.DataRead();
            csFile.Close();
            return csMetaDataList;
        }

        /// <summary>
        /// 登録データ本体ファイルを読み込み
        /// </summary>
        /// <param name="csFilePath"></param>
        /// <returns></returns>
        private HySStockData ReadStockDataFile(HySString csFilePath)
        {
            HySFile csFile = new HySFile(csFilePath);
            if (csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR) != 0)
            {
                HySDBALog.WriteOnline(m_csMyClassName, "ReadStockDataFile", "ファイルオープン失敗: " + csFilePath.ToString());
                return null;
            }
            // The cast throws InvalidCastException if the file holds something other than a
            // HySStockData.
            HySStockData csStockData = (HySStockData)csFile.DataRead();
            csFile.Close();
            return csStockData;
        }
        /// <summary>
        /// メタデータ管理ファイルフルパス生成
        /// </summary>
        /// <param name="csFilename"></param>
        /// <returns>メタデータ管理ファイルフルパス</returns>
        private string CreateMetaDataListFilePath(string csFilename)
        {
            // Both list files and the dump sit directly in the DB path, never in a sub-folder.
            return Path.Combine(GetDBPath(), csFilename);
        }
        /// <summary>
        /// 登録データ本体ファイルフルパス生成
        /// </summary>
        /// <param name="csSubFolderPath">サブフォルダパス</param>
        /// <param name="csFilePath">生成した登録データ本体ファイルフルパス</param>
        /// <returns>生成できた場合はtrue、リトライしても生成できなかい場合はfalse</returns>
        private bool CreateDataFilePath(string csSubFolderPath, out string csFilePath)
        {
            csFilePath = null;
            // Up to ten random names are tried; a candidate is accepted when the sub-folder does
            // not exist yet or no file of that name is in it; the file itself is only checked, not
            // created.
            string csFullSubFolderPath = Path.Combine(GetDBPath(), csSubFolderPath);
            bool isNewFileCreateOK = false;
            for (int count = 10; count > 0; count--)
            {
                // Path.GetRandomFileName gives an 8.3 random name such as abcdefgh.ijk, so with
                // prefix D and extension .dat a candidate is Dabcdefgh.ijk.dat.
                string csFilename = string.Format("{0}{1}{2}", DataFilePreffix, Path.GetRandomFileName(), DataFileExtension);
                string csCandidateFilePath = Path.Combine(csFullSubFolderPath, csFilename);
                if (!Directory.Exists(csFullSubFolderPath) || !File.Exists(csCandidateFilePath))
                {
                    isNewFileCreateOK = true;
                    csFilePath = csCandidateFilePath;
                    break;
                }
            }
            // After ten collisions in a row the method returns false with a null path, and the
            // caller logs its own error too.
            if (!isNewFileCreateOK)
            {
                HySDBALog.WriteOnline(m_csMyClassName, "CreateDataFilePath", "登録データ本体ファイルパス作成失敗");
            }
            return isNewFileCreateOK;
        }
        
        /// <summary>
        /// DB配下ベースパスを返却
        /// </summary>
        /// <returns>DB配下ベースパス</returns>
        private string GetDBPath()
        {
            // Plain string concatenation with no separator added: a DB directory X:\db\ plus base
            // path stock gives X:\db\stock, so any separator the join needs must come from the DB
            // directory value; the path is rebuilt on every call.
            return HySEnvInf.GetDBDirectory().ToString() + DBBasePath;
        }
        /// <summary>
        /// ファイルへ書き込み
        /// </summary>
        /// <param name="csFilePath"></param>
        /// <param name="csData"></param>
        /// <returns></returns>
        private bool SaveFile(string csFilePath, HySDataRoot csData)
        {
            HySFile csFile = new HySFile(csFilePath);            
            {
                // An open failure returns false; only DataWrite is inside the try, so an exception
                // thrown by Open itself reaches the caller, whose finally still releases its lock.
                if (csFile.Open(HySFile.OPEN_MODE.CREATE_NEW, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.MK_DIR) != 0)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "SaveFile", "HySFile.Open() error", "FilePath",  csFilePath);
                    return false;
                }
                try
                {
                    if (!csFile.DataWrite(csData))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "SaveFile", "HySFile.DataWrite() error", "FilePath", csFilePath);
                        return false;
                    }
                }
                catch(Exception e)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "SaveFile", "HySFile.DataWrite() exception", "FilePath", csFilePath, "exception", e);
                    return false;
                }
                finally
                {
                    // Close runs on success, on a write that returns false, and after an
                    // exception.
                    csFile.Close();
                }

            }
            return true;
        }
        /// <summary>
        /// ファイルを削除
        /// </summary>
        /// <param name="csFilename"></param>
        /// <returns>削除成功した場合はtrue、できなかった場合はfalse</returns>
        private bool DeleteFile(string csFilename)
        {
            // Failures are logged and turned into false; every caller in this class ignores the
            // result, so a failed delete only leaves a file behind.
            try
            {
                HySDBAFileIOWrapper.FileDelete(csFilename.ToString());
            }
            catch(Exception e)
            {
                HySDBALog.WriteOnline(m_csMyClassName, "DeleteFile", "HySDBAFileIOWrapper.FileDelete() exception", "Filename", csFilename, "exception", e);
                return false;
            }
            return true;
        }
        /// <summary>
        /// メタデータ管理ファイルの更新
        /// </summary>
        /// <returns></returns>
        private bool UpdateMetaDataListFile()
        {
            try
            {
                // Replace when a list already exists; move when it does not, as on the first
                // registration or after CleanUp removed the list of an empty DB.
                if(File.Exists(MetaDataListFilePath))
                {
                    HySDBAFileIOWrapper.FileReplace(TmpMetaDataListFilePath, MetaDataListFilePath, null);
                }
                else
                {
                    HySDBAFileIOWrapper.FileMove(TmpMetaDataListFilePath, MetaDataListFilePath);
                }
            }
            catch(Exception e)
            {
                // Any exception from either call is logged and reported as false so the caller can
                // remove the files it just wrote.
                HySDBALog.WriteOnline(m_csMyClassName, "UpdateMetaDataListFile", "HySDBAFileIOWrapper.FileReplace()/FileMove() exception", "path-from", TmpMetaDataListFilePath, "path-to",
                    MetaDataListFilePath, "exception", e);
                return false;
            }
            return true;
        }
        /// <summary>
        /// メタデータ管理ファイルのダンプ
        /// </summary>
        /// <param name="csMetaDataList"></param>
        private void DumpMetaDataListFile(HySStockMetaDataList csMetaDataList)
        {
            // The dump is a readable copy rewritten after each successful change; this class never
            // reads it back.
            string csDumpFilePath = Path.Combine(GetDBPath(), MetaDataListDumpFileName);
            try
            {
                // For an empty DB the dump is deleted rather than left as a header-only file.
                if (csMetaDataList.GetCount() == 0)
                {
                    if (File.Exists(csDumpFilePath))
                    {
                        DeleteFile(csDumpFilePath);
                    }
                }
                else
                {
                    // Opened with append set to false, so each dump replaces the previous one.
                    using (StreamWriter csWriter = new StreamWriter(csDumpFilePath, false, Encoding.GetEncoding(932))) //日本語3文字が化けるのを見たので暫定的にシフトJISを明示
                    {
                        csWriter.WriteLine("ユニークID, 登録データ本体ファイル名, その他付加情報");
                        foreach (HySStockMetaData csMetaData in csMetaDataList)
                        {
                            csWriter.WriteLine(CreateDumpLine(csMetaData).ToString());
                        }
                        csWriter.Close();
                    }
                }
            }
            catch (Exception e)
            {
                HySDBALog.WriteOnline(m_csMyClassName, "DumpMetaDataListFile", "warning: exception occured", "DumpFilePath", csDumpFilePath, "exception", e);
            }
            // falseを返却してエラーとするほど重要なファイルではないのでreturn値はvoidとする
        }
        /// <summary>
        /// ダンプファイル向けの１件分の文字列生成
        /// </summary>
        /// <param name="csRecord">メタデータ</param>
        /// <returns>ダンプファイル向けの１件分の文字列</returns>
        private HySString CreateDumpLine(HySStockMetaData csRecord)
        {
            // Builds "ID, physical name, {key=value,...}"; e.g. an ID that prints as A1, file
            // Dx.dat and keys b = HySLong 5 and a = HySString x give "A1, Dx.dat, {a=x,b=5}".
            HySStockData csStockData = csRecord.GetStockData();
            StringBuilder csBuilder = new StringBuilder();
            csBuilder.Append(csStockData.GetID().ToString());
            csBuilder.Append(", ");
            csBuilder.Append(csRecord.GetPhysicalName().ToString());
            csBuilder.Append(", {");
            long lKeyCount = 0L;
            HySDataHashTable csKeyInfo = csStockData.GetKeyInfo(ref lKeyCount);

            // Key names are collected into a SortedList so the dump lists them sorted by name with
            // the default string comparer.
            SortedList<string, HySString> csKeyList = new SortedList<string, HySString>();
            if (lKeyCount > 0L)
            {
                HySDataLinkedList csAllKeyList = csKeyInfo.GetKeyList();
                csAllKeyList.SetCursorFirst();
                for (long lKeyIndex = 0L; lKeyIndex < lKeyCount; lKeyIndex++)
                {
                    HySString csKeyName = (HySString)csAllKeyList.GetCursorData();
                    csAllKeyList.MoveCursorNext();
                    csKeyList.Add(csKeyName.ToString(), csKeyName);
                }
            }

            List<string> csParts = new List<string>();
            foreach (var kv in csKeyList)
            {
                HySString csKeyName = kv.Value;
                // Each value is formatted by its type: times through the calendar formatter, longs
                // from their stored value, other non-null objects through ToString.
                HySDataRoot csItem = csKeyInfo.GetObject(csKeyName);
                string csValue = null;
                if (csItem is HySString csHySString)
                {
                    csValue = csHySString.ToString();
                }
                else if (csItem is HySID csHySID)
                {
                    csValue = csHySID.ToString();
                }
                else if (csItem is HySObjectKind csHySObjectKind)
                {
                    csValue = csHySObjectKind.ToString();
                }
                else if (csItem is HySTime csHySTime)
                {
                    csValue = HySCalendar.ToString(csHySTime, HySCalendar.FORMAT.lSW_YEAR);
                }
                else if (csItem is HySLong csHySLong)
                {
                    csValue = csHySLong.m_lValue.ToString();
                }
                else if (csItem != null)
                {
                    csValue = csItem.ToString();
                }
                // Keys whose value is null are left out of the braces entirely.
                if (csValue != null)
                {
                    csParts.Add(string.Format("{0}={1}", csKeyName.ToString(), csValue));
                }
            }
            // Pairs are joined with a bare comma, unlike the comma and space between the leading
            // columns.
            csBuilder.Append(string.Join(",", csParts.ToArray()));
            csBuilder.Append("}");
            return new HySString(csBuilder.ToString());
        }
        /// <summary>
        /// データベース制御ファイルルートディレクトリをクリーンアップする
        /// </summary>
        /// <param name="csMetaDataList"></param>
        private void CleanUp(HySStockMetaDataList csMetaDataList)
        {
            try
            {
                // When the list is empty its file is deleted, so the next read finds no file and
                // returns an empty list.
                if (csMetaDataList.GetCount() == 0 && File.Exists(MetaDataListFilePath))  //メタデータ管理ファイル削除
                {
                    DeleteFile(MetaDataListFilePath);
                }
                string csFilePath = GetDBPath();
                // The set of relative physical names still referenced; only the keys are used, and
                // every value is null.
                Hashtable csHastTable = new Hashtable();
                foreach(HySStockMetaData csMetaData in csMetaDataList)
                {
                    csHastTable[csMetaData.GetPhysicalName().ToString()] = null;
                }
                string pattern = string.Format("{0}*{1}", DataFilePreffix, DataFileExtension);
                // Every sub-folder is searched for files matching prefix*extension, and any match
                // the list does not name is deleted, including files left by earlier failed
                // writes.
                foreach (string csFile in Directory.GetFiles(GetDBPath(), pattern, SearchOption.AllDirectories))
                {
                    // Stripping the DB path and one leading separator turns X:\db\stock\sub\Dx.dat
                    // into sub\Dx.dat, the same form Path.Combine(subFolder, fileName) produced
                    // when the entry was stored.
                    string csRelativeFilePath = csFile.Replace(csFilePath, "");
                    if (csRelativeFilePath.StartsWith(Path.DirectorySeparatorChar.ToString()))
                    {
                        csRelativeFilePath = csRelativeFilePath.Remove(0, 1);
                    }
                    //使われていなければ削除（再利用する気用制御はしなくてよい）
                    if (!csHastTable.Contains(csRelativeFilePath))
                    {
                        DeleteFile(csFile);
                    }
                }
            }
            catch(Exception e)
            {
                // Sweep problems are only logged; the change it follows is already committed.
                HySDBALog.WriteOnline(m_csMyClassName, "CleanUp", "warning: exception occured", "exception", e);
            }
        }

        /// <summary>
        /// 複数の登録データを取得
        /// </summary>
        /// <param name="csIDs"></param>
        /// <returns></returns>
        private bool GetDataCommon(HySIdentifier[] csIDs, out HySStockDataList csStockDataList)
        {
            // The output list is created before any check; the public callers discard it when
            // false is returned.
            csStockDataList = new HySStockDataList();
            HySDBALockFile csLock = new HySDBALockFile();
            // The read-only lock on the list is held across all data file reads, while each data
            // file also gets its own read-only lock, taken and released inside the loop.
            if (!csLock.Lock(MetaDataListFilePath.ToString(), HySDBALockFile.LockMode.FOR_READONLY))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "GetDataCommon", "HySDBALockFile.Lock() error");
                return false;
            }
            try
            {
                HySStockMetaDataList csMetaDataList = ReadMetaDataListFile();
                if (csMetaDataList == null)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "GetDataCommon", "ReadMetaDataListFile() error");
                    return false;
                }
                // foreach casts each ID to HySID; results come back in the order of csIDs, and the
                // first missing ID, lock failure or unreadable file stops the loop.
                foreach (HySID csID in csIDs)
                {
                    if (!csMetaDataList.Contains(csID))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "GetDataCommon", "data not exists", "ID", csID);
                        return false;
                    }
                    HySStockMetaData csMyMetaData = csMetaDataList.GetData(csID);
                    // Physical names are relative, so the full path is rebuilt from the current DB
                    // path for each ID.
                    string csFilePath = Path.Combine(GetDBPath().ToString(), csMyMetaData.GetPhysicalName().ToString());
                    HySDBALockFile csDataFileLock = new HySDBALockFile();
                    if (!csDataFileLock.Lock(csFilePath, HySDBALockFile.LockMode.FOR_READONLY))
                    {
                        return false;
                    }
                    try
                    {
                        HySStockData csStockData = ReadStockDataFile(new HySString(csFilePath));
                        if (csStockData == null)
                        {
                            return false;
                        }
                        csStockDataList.AddLast(csStockData);
                    }
                    finally
                    {
                        csDataFileLock.UnLock();
                    }
                }
                return true;
            }
            finally
            {
                csLock.UnLock();
            }
        }
        /// <summary>
        /// 登録データ一括新規登録
        /// </summary>
        /// <param name="csStockDataList"></param>
        /// <returns></returns>
        private bool RegisterNewList(HySStockDataList csStockDataList)
        {
            // The modify lock covers validation, every data file write and the list swap.
            HySDBALockFile csLock = new HySDBALockFile();
            if (!csLock.Lock(MetaDataListFilePath, HySDBALockFile.LockMode.FOR_MODIFY))
            {
                HySDBALog.WriteOnline(m_csMyClassName, "RegisterNewList", "HySDBALockFile.Lock() error");
                return false;
            }
            try
            {
                HySStockMetaDataList csMetaDataList = ReadMetaDataListFile();
                if (csMetaDataList == null)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "RegisterNewList", "ReadMetaDataListFile() error");
                    return false;
                }
                // The first pass checks every record against the stored list before any file is
                // written, so a duplicate anywhere rejects the batch with nothing changed on disk.
                csStockDataList.SetCursorFirst();
                long lLineCount = csStockDataList.GetCount();
                for (long lLineCount2 = 0L; lLineCount2 < lLineCount; lLineCount2++)
                {
                    HySStockData csStockData = (HySStockData)csStockDataList.GetCursorData();
                    HySID csID = csStockData.GetID();
                    if (csMetaDataList.Contains(csID))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "RegisterNewList", "data already exists", "ID", csID);
                        return false;
                    }
                    if (!AdditionalDuplicateCheck(csMetaDataList, csStockData))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "RegisterNewList", "AdditionalDuplicateCheck() error");
                        return false;
                    }
                    csStockDataList.MoveCursorNext();
                }
                csStockDataList.SetCursorFirst();
                // Computed once, so every record in the batch gets the same register and
                // preserved-period modify time, the midnight that starts today.
                HySTime csThisDayTime = GetToday();
                for (long lLineCount2 = 0L; lLineCount2 < lLineCount; lLineCount2++)
                {
                    HySStockData csStockData = (HySStockData)csStockDataList.GetCursorData();
                    string csSubFolderPath = GetSubFolderPath(csStockData);
                    // Times are set before the data file is written, so both the file and the
                    // metadata entry carry them.
                    csStockData.SetRegisertTime(csThisDayTime);
                    csStockData.SetPreservedPeriodModifyTime(csThisDayTime);
                    if (!CreateDataFilePath(csSubFolderPath, out string csDataFilePath))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "RegisterNewList", "CreateDataFilePath() error");
                        return false;
                    }
                    // A failure mid-batch returns with earlier data files on disk but not in the
                    // list; CleanUp deletes them after the next successful change.
                    if (!SaveFile(csDataFilePath, csStockData))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "RegisterNewList", "SaveFile() error", "DataFilePath", csDataFilePath);
                        return false;
                    }
                    HySID csID = csStockData.GetID();
                    HySString csPhysicalName = new HySString(Path.Combine(csSubFolderPath, Path.GetFileName(csDataFilePath)));
                    HySStockMetaData csMyMetaData = new HySStockMetaData(csStockData, csPhysicalName);
                    // Entries are added only to the in-memory list; the stored list changes at the
                    // swap below.
                    csMetaDataList.AddData(csID, csMyMetaData);
                    csStockDataList.MoveCursorNext();
                }
                if (!SaveFile(TmpMetaDataListFilePath, csMetaDataList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "RegisterNewList", "SaveFile() error", "TmpMetaDataListFilePath", TmpMetaDataListFilePath);
                    return false;
                }
                if (!UpdateMetaDataListFile())
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "RegisterNewList", "UpdateMetaDataListFile() error");
                    DeleteFile(TmpMetaDataListFilePath);
                    return false;
                }
                // CleanUp runs after the swap, so the files it keeps are exactly those named by
                // the new list.
                CleanUp(csMetaDataList);
                DumpMetaDataListFile(csMetaDataList);
                return true;
            }
            finally
            {
                csLock.UnLock();
            }
        }
        /// <summary>
        /// 複数登録データを削除
        /// </summary>
        /// <param name="csIDs"></param>
        /// <returns></returns>
        private bool DeleteCommon(HySIdentifier[] csIDs)
        {
            // Deleting by ID removes list entries only; the data files go away in CleanUp once no
            // entry names them.
            HySDBALockFile csLock = new HySDBALockFile();
            bool ret = csLock.Lock(MetaDataListFilePath.ToString(), HySDBALockFile.LockMode.FOR_MODIFY);
            if (!ret)
            {
                return false;
            }
            try
            {
                HySStockMetaDataList csMetaDataList = ReadMetaDataListFile();
                if (csMetaDataList == null)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "DeleteCommon", "ReadMetaDataListFile() error");
                    return false;
                }
                // Every ID must be present; the first one RemoveData rejects fails the call before
                // anything is saved.
                foreach (HySID csID in csIDs)
                {
                    if (!csMetaDataList.RemoveData(csID))
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "DeleteCommon", "HySStockMetaDataList.RemoveData() error", "ID", csID);
                        return false;
                    }
                }
                if (!SaveFile(TmpMetaDataListFilePath, csMetaDataList))
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "DeleteCommon", "SaveFile() error", "TmpMetaDataListFilePath", TmpMetaDataListFilePath);
                    return false;
                }
                if (!UpdateMetaDataListFile())
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "DeleteCommon", "UpdateMetaDataListFile() error");
                    // On swap failure only the temporary file is removed, and the old list with
                    // all its data files remains in force.
                    DeleteFile(TmpMetaDataListFilePath);
                    return false;
                }
                CleanUp(csMetaDataList);
                DumpMetaDataListFile(csMetaDataList);
                return true;
            }
            finally
            {
                csLock.UnLock();
            }
        }
        #endregion
    }
}
