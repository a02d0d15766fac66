/*
 * Carries two lists for a model creation screen, the model generators and the model generator
 * screens, each stored in one hash table under its own fixed key. Setting a list first removes any
 * earlier entry under that key, so the key holds only the latest list. The getters return null
 * when nothing usable is stored, and Clear empties the table. After deserialization the serializer
 * calls OnDeserialization, which runs PostDeserialize to bring the decoded version up to the
 * current one.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.Interface;

using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{

	/// <summary>
	/// モデル作成ＧＵＩで扱う情報の連絡用データクラス
	/// </summary>
	/// <remarks>
	/// このクラスはMarshalByRefObjectを継承し、
	/// かつXMLシリアル化を利用してデータの直列化を行っています。
	/// このため、データクラスのメンバ変数に本クラス派生物があると
	/// 復元（リモート（他アプリケーションドメイン）生成）されるときに
	/// コンストラクタを呼び出さなくなってしまいます。
	/// 本フレームワークでは、コンストラクタも必要なコードがあるため、
	/// 上記対策として一旦本クラスのコンストラクタを呼びます。
	///	</remarks>
	[global::System.Serializable]
	public class McMdlDtGenScreenReqInfo
		:	McMdlDtGenScreenReqInfoIF,
			HySDataRoot,
			HySVersionManagement,
			System.Runtime.Serialization.IDeserializationCallback
	{
		/// <summary> バージョン情報管理用インターフェース_デシリアル時バージョン情報格納先 </summary>
		private string m_sDecodedVersion;

		/// <summary>
		/// インスタンス生成。
		/// </summary>
		public McMdlDtGenScreenReqInfo()
		{
            //バージョン初期化
            this.SetNowVersion();
		}



        /// <summary>
        /// モデル生成器一覧を設定する。
        /// </summary>
        /// <param name="csMdlGenList">モデル生成器一覧（Value=モデル生成器。）</param>
        public virtual void SetModelGeneratorList(HySDataLinkedList csMdlGenList)
        {
            // The existing entry is removed before adding, so repeated calls replace the list
            // rather than add a second entry under the same key.
            if (this.m_csDataTable.GetObject(MdlGenListKey) != null)
            {
                m_csDataTable.DeleteData(MdlGenListKey);
            }
            m_csDataTable.AddObject(MdlGenListKey, csMdlGenList);
        }

        /// <summary>
        /// 設定されたモデル生成器一覧を取得する。
        /// </summary>
        /// <returns>設定されたモデル生成器一覧（Value=モデル生成器。）</returns>
        public virtual HySDataLinkedList GetModelGeneratorList()
        {
            // The as-cast returns null both when nothing is stored and when the stored object is
            // not a HySDataLinkedList.
            return this.m_csDataTable.GetObject(MdlGenListKey) as HySDataLinkedList;
        }



        /// <summary>
        /// モデル生成器画面一覧を設定する。
        /// </summary>
        /// <param name="csMdlGenScreenList">モデル生成器画面一覧（Value=モデル生成器画面。）</param>
        public virtual void SetModelGeneratorScreenList(HySDataLinkedList csMdlGenScreenList)
        {
            if (this.m_csDataTable.GetObject(MdlGenScreenListKey) != null)
            {
                m_csDataTable.DeleteData(MdlGenScreenListKey);
            }
            m_csDataTable.AddObject(MdlGenScreenListKey, csMdlGenScreenList);
        }

        /// <summary>
        /// 設定されたモデル生成器画面一覧を取得する。
        /// </summary>
        /// <returns>設定されたモデル生成器画面一覧（Value=モデル生成器画面。）</returns>
        public virtual HySDataLinkedList GetModelGeneratorScreenList()
        {
            return this.m_csDataTable.GetObject(MdlGenScreenListKey) as HySDataLinkedList;
        }



		/// <summary>
        /// 情報クリア。
        /// </summary>
		public virtual void Clear()
        {
            // Removes both lists in one call.
            this.m_csDataTable.ClearAllObject();
        }


        #region メンバ変数宣言(protected)

        /// <summary> 保持するデータ情報 </summary>
        protected HySDataHashTable m_csDataTable = new HySDataHashTable();

        #endregion



		#region メンバ定数宣言(private)

        /// <summary> モデル生成器一覧。設定インスタンス用。 </summary>
        private static HySString MdlGenListKey = new HySString("MdlGenList");
        /// <summary> モデル生成器画面一覧。設定インスタンス用。 </summary>
        private static HySString MdlGenScreenListKey = new HySString("MdlGenScreenList");

		#endregion


        #region メンバ仮想宣言(Public)

        /// <summary>
        ///  デコードされたバージョン情報を取得
        /// </summary>
        /// <returns>デコードされたバージョン情報</returns>
        public string GetDecodedVersion()
        {
            return this.m_sDecodedVersion;
        }

        /// <summary>
        ///  正しいバージョン情報を取得
        /// </summary>
        /// <returns>正しいバージョン情報</returns>
        public string GetNowVersion()
        {
            return "1.00";
        }

        /// <summary>
        /// バージョン情報を最新化する
        /// </summary>
        public void SetNowVersion()
        {
            this.m_sDecodedVersion = GetNowVersion();
        }

        /// <summary>
        /// デシリアル後処理
        /// </summary>
        public virtual void PostDeserialize()
        {
            //-----旧バージョンチェック-----
            if (GetDecodedVersion() != GetNowVersion())
            {
                SetNowVersion();
            }
        }

        /// <summary>
        /// デシリアル後用コールバック
        /// </summary>
        /// <remarks>シリアライザから自動的にコールされる</remarks>
        /// <param name="csObj">使われていません</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object csObj)
        {
            // Runs the version check once the object is restored, since deserialization does not
            // run the constructor that calls SetNowVersion.
            this.PostDeserialize();
        }

        #endregion
	}
}
