using System.Collections;
using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{

    /// <summary>
    /// 工場クラス、及び対象classのファイル名の情報を扱うクラスです。
    /// </summary>
    public class HySConfigData : HySRoot
    {

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public HySConfigData()
        {
            m_csKeyList = new ArrayList();
            m_csKind = new Hashtable();
            m_csDllName = new Hashtable();
            m_csPackageName = new Hashtable();
            m_csClassName = new Hashtable();
        }

        /// <summary>
        /// コンフィグ情報を追加します。
        /// </summary>
        /// <param name="csKey">キー情報</param>
        /// <param name="csKind">工場種別</param>
        /// <param name="csPackage">パッケージ名</param>
        /// <param name="csClass">クラス名</param>
        /// <param name="csDll">dll名</param>
        public void AddConfigData(string csKey, string csKind, string csPackage, string csClass, string csDll)
        {
            // A repeated key is added to the list again and its values overwritten, so Count
            // includes duplicates and every index for that key returns the latest values.
            m_csKeyList.Add(csKey);
            m_csKind[csKey] = csKind;
            m_csDllName[csKey] = csDll;
            m_csPackageName[csKey] = csPackage;
            m_csClassName[csKey] = csClass;
        }

        /// <summary>
        /// 工場種別を返す
        /// </summary>
        /// <param name="csKey">キー</param>
        public string GetFactoryKind(string csKey)
        {
            return (string)m_csKind[csKey];
        }

        /// <summary>
        /// 工場のdll名を返す
        /// </summary>
        /// <param name="csKey">キー</param>
        public string GetFactoryDll(string csKey)
        {
            return (string)m_csDllName[csKey];
        }

        /// <summary>
        /// 工場クラスのクラス名を返す
        /// </summary>
        /// <param name="csKey">キー</param>
        public string GetFactoryClass(string csKey)
        {
            return (string)m_csClassName[csKey];
        }

        /// <summary>
        /// 工場クラスのパッケージ名を返す
        /// </summary>
        /// <param name="csKey">キー</param>
        public string GetFactoryPackage(string csKey)
        {
            return (string)m_csPackageName[csKey];
        }

        /// <summary>
        /// 工場種別を返す
        /// </summary>
        /// <param name="lIndex">インデックス</param>
        /// <returns>種別</returns>
        public string GetFactoryKind(long lIndex)
        {
            // The index reads follow the order in which rows were added; a key never added returns
            // null from the key-based reads.
            return (string)m_csKind[m_csKeyList[(int)lIndex]];
        }

        /// <summary>
        /// 工場のdll名を取得する
        /// </summary>
        /// <param name="lIndex">インデックス</param>
        /// <returns>dll名</returns>
        public string GetFactoryDll(long lIndex)
        {
            return (string)m_csDllName[m_csKeyList[(int)lIndex]];
        }

        /// <summary>
        /// 工場のクラス名を取得する
        /// </summary>
        /// <param name="lIndex">インデックス</param>
        /// <returns>クラス名</returns>
        public string GetFactoryClass(long lIndex)
        {
            return (string)m_csClassName[m_csKeyList[(int)lIndex]];
        }

        /// <summary>
        /// パッケージ名を取得する
        /// </summary>
        /// <param name="lIndex">インデックス</param>
        /// <returns>パッケージ名</returns>
        public string GetFactoryPackage(long lIndex)
        {
            return (string)m_csPackageName[m_csKeyList[(int)lIndex]];
        }

        /// <summary>
        /// 情報の数を返す
        /// </summary>
        public long Count
        {
            get
            {
                return m_csKeyList.Count;
            }
        }

        /// <summary>
        /// キー名を返す
        /// </summary>
        /// <param name="lIndex">インデックス</param>
        public string GetKeyName(long lIndex)
        {
            return (string)m_csKeyList[(int)lIndex];
        }

        /// <summary>
        /// キー
        /// </summary>
        private IList m_csKeyList;

        /// <summary>
        /// 工場クラスの種別情報
        /// </summary>
        private Hashtable m_csKind;

        /// <summary>
        /// 工場dll名
        /// </summary>
        private Hashtable m_csDllName;

        /// <summary>
        /// パッケージ名情報
        /// </summary>
        private Hashtable m_csPackageName;

        /// <summary>
        /// クラス名
        /// </summary>
        private Hashtable m_csClassName;
    }
}
