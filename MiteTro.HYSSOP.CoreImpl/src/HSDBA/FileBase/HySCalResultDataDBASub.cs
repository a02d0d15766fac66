/*
 * Stores calculation-result data as files under a root folder given at construction, and supplies
 * that folder, the data-file prefix and extension, and the names of the metadata list files to the
 * HySCommonFileDBA base through its overrides. For searches, PrepareQuery adds one
 * HySDBAFieldComparer for each calculation-result field present in the query, and each comparer
 * reads its value from a stock record's key info through GetKeyInfoFieldValue.
 * AdditionalDuplicateCheck rejects a new record whose calculation-result ID and sequence number
 * both match a record already in the metadata list. Two private helpers list the immediate
 * subfolders of the root: one narrows them by data kind and element ID taken from a query, and the
 * other returns all of them.
 */
using System.IO;
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl;


namespace MiteTro.HYSSOP.CoreImpl.HSDBA.FileBase
{
    /// <summary>
    /// 計算結果データストレージ（サブフォルダ）の共通部品
    /// 計算結果DataID指定で共有データを検索
    /// </summary>
    public class HySCalResultDataDBASub : HySCommonFileDBA
    {
        //-------------------------------------------------------------------------------------
        // 定数定義
        //-------------------------------------------------------------------------------------
        private const string m_csMyClassName = "HySCalResultDataDBASub";

        // データストレージ格納先
        private string m_csDBPath;

        //-------------------------------------------------------------------------------------
        // データファイル設定
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// データファイルプレフィックス
        /// </summary>
        public const string DATAFILE_PREFFIX = "CRes_";

        /// <summary>
        /// データファイル拡張子
        /// </summary>
        public const string DATAFILE_EXTENSION = ".dat";

        //-------------------------------------------------------------------------------------
        // メタデータ管理ファイル設定
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// メタデータ保存ファイル名
        /// </summary>
        public const string METADATALIST_FILENAME = @"CalResultData.mng";

        /// <summary>
        /// メタデータ保存（テンポラリ）ファイル名
        /// </summary>
        public const string TMP_METADATALIST_FILENAME = @"TmpCalResultData.mng";

        /// <summary>
        /// メタデータ保存（ダンプ）ファイル名
        /// </summary>
        public const string METADATALIST_DUMP_FILENAME = @"CalResultData.mng.txt";

        //-------------------------------------------------------------------------------------
        // コンストラクタ
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// デフォルトアクセスはできない
        /// </summary>
        private HySCalResultDataDBASub()
        {
            // デフォルトはさせないコンストラクタ
        }

        /// <summary>
        /// データ格納先のみ指定可能
        /// </summary>
        /// <param name="csDBPath">データ格納先</param>
        public HySCalResultDataDBASub(string csDBPath)
        {
            // The path is kept as given, with no check. GetDBBasePath returns it, and both
            // subfolder helpers open it as the directory to scan.
            m_csDBPath = csDBPath;
        }

        //-------------------------------------------------------------------------------------
        // private メソッド
        //-------------------------------------------------------------------------------------
        #region private メソッド
        /// <summary>
        /// データファイル拡張子を返す
        /// </summary>
        /// <returns>データファイル拡張子</returns>
        protected override string GetDataFileExtension()
        {
            // Together with DATAFILE_PREFFIX, this is how this storage tells the base class how
            // its data files are named.
            return DATAFILE_EXTENSION;
        }

        /// <summary>
        /// データファイルプレフィックスを返す
        /// </summary>
        /// <returns>データファイルプレフィックス</returns>
        protected override string GetDataFilePreffix()
        {
            return DATAFILE_PREFFIX;
        }
        /// <summary>
        /// メタデータ保存ファイル名を返す
        /// </summary>
        /// <returns>メタデータ保存ファイル名</returns>
        protected override string GetMetaDataListFileName()
        {
            // The main metadata list file, its temporary file and its text dump each have their
            // own name, returned by these three overrides.
            return METADATALIST_FILENAME;
        }
        /// <summary>
        /// メタデータ保存（テンポラリ）ファイル名
        /// </summary>
        /// <returns>メタデータ保存（テンポラリ）ファイル名</returns>
        protected override string GetTmpMetaDataListFileName()
        {
            return TMP_METADATALIST_FILENAME;
        }

        /// <summary>
        /// メタデータ保存（ダンプ）ファイル名を返す
        /// </summary>
        /// <returns>メタデータ保存（ダンプ）ファイル名</returns>
        protected override string GetMetaDataListDumpFileName()
        {
            return METADATALIST_DUMP_FILENAME;
        }


        /// <summary>
        /// データベースパスを返す
        /// </summary>
        /// <returns>データベースパス</returns>
        protected override string GetDBBasePath()
        {
            // The same value the constructor stored, so the base class and the subfolder helpers
            // work from one root.
            return m_csDBPath;
        }


        /// <summary>
        /// 抽出条件を指定して絞り込む前に必要な処理を実行します。
        /// </summary>
        /// <param name="csQueryCtlData">抽出条件</param>
        /// <param name="csComparerList">比較器リスト</param>
        protected override void PrepareQuery(HySQueryCtlData csQueryCtlData, ref List<HySDBAFieldComparer> csComparerList)
        {
            // The base class adds its own comparers first, and the calculation-result comparers
            // below are appended after them in the same list.
            base.PrepareQuery(csQueryCtlData, ref csComparerList);

            // This variable is reused by every test below: each test assigns the entry and adds a
            // comparer only when the query holds that field. For example, a query with just
            // PROJECT_NAME and DATA_TYPE ends with the base comparers plus two more.
            HySQueryEntryData csQueryEntryData = null;
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.PROJECT_NAME)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        // The anonymous delegate captures only the constant field name, not
                        // csQueryEntryData. Reassigning that variable for later fields therefore
                        // does not change comparers already built. The value is read from each
                        // stock record when the comparer runs.
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.PROJECT_NAME, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.MANAGER_NAME)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.MANAGER_NAME, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.MODEL_TYPE)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.MODEL_TYPE, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.MODEL_TARGET)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.MODEL_TARGET, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.MODEL_CALC_TYPE, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.MODEL_SUBJECT)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.MODEL_SUBJECT, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.MODEL_SITUATION)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.MODEL_SITUATION, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.CALC_EXEC_DATE)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.CALC_EXEC_DATE, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.ELEMENT_ID)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.ELEMENT_ID, csStockData);
                    })));
            }
            // This field is looked up with the key from HySCalResultMetaKeyDefines, the same key
            // AdditionalDuplicateCheck reads from stored key info, not with a name from
            // HySCalResultDataQueryFieldNames.
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultMetaKeyDefines.CALC_RESULT_ID)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultMetaKeyDefines.CALC_RESULT_ID, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.ELEMENT_NAME)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.ELEMENT_NAME, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.DATA_TYPE)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.DATA_TYPE, csStockData);
                    })));
            }

            // DATA_DIM1 through DATA_DIM3 follow the same pattern, each adding a comparer only
            // when the query names it.
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.DATA_DIM1)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.DATA_DIM1, csStockData);
                    })));
            }

            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.DATA_DIM2)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.DATA_DIM2, csStockData);
                    })));
            }
            if ((csQueryEntryData = csQueryCtlData.GetQueryEntryData(HySCalResultDataQueryFieldNames.DATA_DIM3)) != null)
            {
                csComparerList.Add(new HySDBAFieldComparer(csQueryEntryData,
                    new HySDBAFieldComparer.GetFieldValue(
                    delegate(HySStockData csStockData)
                    {
                        return GetKeyInfoFieldValue(HySCalResultDataQueryFieldNames.DATA_DIM3, csStockData);
                    })));
            }
        }

        /// <summary>
        /// 追加のデュプリケートチェックを行う
        /// </summary>
        /// <param name="csMetaDataList">メタデータリスト</param>
        /// <param name="csStockData">チェック対象のデータ</param>
        /// <returns>成功⇒true、失敗(重複)⇒false</returns>
        protected override bool  AdditionalDuplicateCheck(HySStockMetaDataList csMetaDataList, HySStockData csStockData)
        {
            // 計算結果 ＋ シーケンス番号で重複チェック
            long lKeyInfoLength = 0;
            // lKeyInfoLength is passed by ref here and again for every stored record in the loop,
            // so it only ever holds the length from the most recent call.
            var csKeyInfo = csStockData.GetKeyInfo(ref lKeyInfoLength);
            var csCalcResultId = (HySID)csKeyInfo.GetObject(HySCalResultMetaKeyDefines.CALC_RESULT_ID);
            var csSeqNoLong = (HySLong)csKeyInfo.GetObject(HySCalResultMetaKeyDefines.CALC_RESULT_SEQNO);

            // 指定されたシーケンス番号が空の場合はチェックしない(書き込みできない)
            if (csSeqNoLong == null)
            {
                // A record without a sequence number passes this check even when a record with the
                // same calculation-result ID is already stored.
                return true;
            }

            // Every metadata entry is scanned one by one, so the cost of the check grows with the
            // number of stored records.
            foreach (HySStockMetaData csMetaData in csMetaDataList)
            {
                var csStoredKeyInfo = csMetaData.GetStockData().GetKeyInfo(ref lKeyInfoLength);
                var csStoredCalcResultId = (HySID)csStoredKeyInfo.GetObject(HySCalResultMetaKeyDefines.CALC_RESULT_ID);
                var csStoredSeqNo = (HySLong)csStoredKeyInfo.GetObject(HySCalResultMetaKeyDefines.CALC_RESULT_SEQNO);

                // The sequence number is compared only for stored records whose calculation-result
                // ID equals the new one.
                if (csStoredCalcResultId.Equals((HySIdentifier)csCalcResultId))
                {
                    // A stored record without a sequence number never counts as a duplicate. For
                    // example, a new record with ID X and sequence 3 is rejected by a stored
                    // record with ID X and sequence 3, but not by one with ID X and sequence 4,
                    // nor by one with ID X and no sequence.
                    if (csStoredSeqNo != null && csStoredSeqNo.m_lValue == csSeqNoLong.m_lValue)
                    {
                        HySDBALog.WriteOnline(m_csMyClassName, "AdditionalDuplicateCheck", "data duplicate", new object[] {
                         "calc-result-id", csCalcResultId,
                         "seq-no", csSeqNoLong,
                            });
                        // The first match is logged with the ID and sequence number and ends the
                        // scan, so later entries are not examined.
                        return false;
                    }
                }
            }

            // Reached only when no stored record has both the same ID and the same sequence
            // number.
            return true;
        }

        /// <summary>
        /// 元となる計算結果の情報から、現在管理中の計算結果一覧から該当するフィールド情報を取得
        /// </summary>
        /// <param name="csFieldName">フィールド名</param>
        /// <param name="csStockData">元計算結果</param>
        private static HySDataRoot GetKeyInfoFieldValue(HySString csFieldName, HySStockData csStockData)
        {
            long lKeyInfoLength = 0;
            var csKeyInfo = csStockData.GetKeyInfo(ref lKeyInfoLength);
            // When the key info is empty, the method returns null without using the indexer, and
            // the comparer receives null as the field value.
            if (lKeyInfoLength > 0)
            {
                return csKeyInfo[csFieldName];
            }

            return null;
        }

        /// <summary>
        /// 抽出条件から直下のサブフォルダ一覧を取得する
        /// </summary>
        /// <param name="csQuery">抽出条件</param>
        /// <param name="csSubFolderPaths">抽出条件に紐づくサブフォルダ一覧の出力先</param>
        /// <returns>成功⇒true、失敗⇒false</returns>
        private bool GetSubFolderListFromQuery(HySQueryCtlData csQuery, out string[] csSubFolderPaths)
        {
            // The out array is set to null before any exit, so a caller that gets false also gets
            // null.
            csSubFolderPaths = null;
            List<string> objectKindList = new List<string>();
            List<string> elementIdList = new List<string>();

            // クエリ条件を作成
            HySQueryEntryData csQueryEntryData = csQuery.GetQueryEntryData(HySQueryFieldNames.DATA_KIND);
            // For the data kind, EQUALS gives one value and IN gives an array. NOT adds nothing,
            // so that field does not narrow the folder search. Any other compare mode is logged
            // and the method fails.
            if (csQueryEntryData != null)
            {
                var csCompMode = csQueryEntryData.GetCompareMode();
                if (csCompMode == HySQueryCompareMode.EQUALS)
                {
                    // The enum's ToString result is used as the kind part of the folder ID
                    // pattern.
                    objectKindList.Add(((HySObjectKind)csQueryEntryData.GetValueToCompare()).ToString());
                }
                else if (csCompMode == HySQueryCompareMode.IN)
                {
                    foreach (HySObjectKind eObjKind in (HySObjectKind[])csQueryEntryData.GetValueToCompare())
                    {
                        objectKindList.Add(eObjKind.ToString());
                    }
                }
                else if (csCompMode != HySQueryCompareMode.NOT)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "GetSubFolderListFromQuery", "unsupported query", new object[] {
                        "FieldName", csQueryEntryData.GetFieldName(),
                        "CompareMode", csQueryEntryData.GetCompareMode(),
                        });
                    return false;
                }
            }

            csQueryEntryData = csQuery.GetQueryEntryData(HySCalResultDataQueryFieldNames.ELEMENT_ID);
            if (csQueryEntryData != null)
            {
                var csCompMode = csQueryEntryData.GetCompareMode();
                if (csCompMode == HySQueryCompareMode.EQUALS)
                {
                    // The element ID is handled the same way as the data kind, with IDs turned
                    // into strings for the pattern.
                    elementIdList.Add(((HySID)csQueryEntryData.GetValueToCompare()).ToString());
                }
                else if (csCompMode == HySQueryCompareMode.IN)
                {
                    foreach (HySID csElementId in (HySID[])csQueryEntryData.GetValueToCompare())
                    {
                        elementIdList.Add(csElementId.ToString());
                    }
                }
                else if (csCompMode != HySQueryCompareMode.NOT)
                {
                    HySDBALog.WriteOnline(m_csMyClassName, "GetSubFolderListFromQuery", "unsupported query", new object[] {
                        "FieldName", csQueryEntryData.GetFieldName(),
                        "CompareMode", csQueryEntryData.GetCompareMode(),
                        });
                    return false;
                }
            }

            // An empty string fills in for a field that gave no values, so the nested loops below
            // still run at least once. For example, two data kinds and no element ID give 2 × 1 =
            // 2 patterns.
            if (objectKindList.Count == 0)
            {
                objectKindList.Add(string.Empty);
            }
            if (elementIdList.Count == 0)
            {
                elementIdList.Add(string.Empty);
            }

            // 指定されたワイルドカード条件でサブフォルダを取得
            DirectoryInfo csDirInfo = new DirectoryInfo(m_csDBPath);
            // Used as a set: a folder matched by more than one kind and element pattern is
            // recorded only once.
            Dictionary<string, string> idList = new Dictionary<string, string>();
            foreach (string objKind in objectKindList)
            {
                foreach (string eltId in elementIdList)
                {
                    // The kind and the element ID are passed in this order as the parts of the ID
                    // from which the wildcard pattern is built.
                    var folderIdPattern = HySFileRecordIDUtility.CreateIDWildCardPattern(new string[] { objKind, eltId });
                    // Only top-level folders are searched, and only their names, not full paths,
                    // are stored.
                    foreach (DirectoryInfo dirName in csDirInfo.GetDirectories(folderIdPattern, SearchOption.TopDirectoryOnly))
                    {
                        var strName = dirName.Name;
                        if (!idList.ContainsKey(strName))
                        {
                            idList.Add(strName, strName);
                        }
                    }
                }
            }

            // The unique names are copied into the output array in the order the dictionary's keys
            // enumerate.
            csSubFolderPaths = new string[idList.Count];
            int i = 0;
            foreach (var idName in idList.Keys)
            {
                csSubFolderPaths[i++] = idName;
            }

            // Success does not mean any folder matched: with no matching folders, the caller gets
            // an empty array and true.
            return true;
        }

        /// <summary>
        /// 管理下にあるサブフォルダパスを取得する
        /// </summary>
        /// <returns>サブフォルダパス</returns>
        private string[] GetAllSubFolderPath()
        {
            // Lists every immediate subfolder of the root with no filter and returns only the
            // folder names. DirectoryInfo.GetDirectories throws if the root folder does not exist.
            List<string> subFolderList = new List<string>();
            DirectoryInfo csDirInfo = new DirectoryInfo(m_csDBPath);
            foreach (DirectoryInfo dirName in csDirInfo.GetDirectories("*", SearchOption.TopDirectoryOnly))
            {
                subFolderList.Add(dirName.Name);
            }
            return subFolderList.ToArray();
        }
        #endregion
    }
}
