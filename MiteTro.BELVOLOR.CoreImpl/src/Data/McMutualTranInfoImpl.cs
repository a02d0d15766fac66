/*
 * Pairs a downstream and an upstream McTranInfo for one connection between two elements, and tells
 * each element which half it sends and which half it receives. SetTranInfo fills both halves. Most
 * of the lookup, reset, property, copy and clone methods then pass the call on to the halves
 * without null checks, so SetTranInfo must come first. Connection ID, name and element references
 * are read from a separate McTranInfoCommon that this object owns, not from the halves. A version
 * string is stamped at construction and replaced after deserialization if it differs.
 */
using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.BELVOLOR.Interface.Data;
using static MiteTro.BELVOLOR.Interface.McTranInfoDefine;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// 相互作用情報実装
    /// 上下流にある要素間で相互作用する情報を保持する。
    /// </summary>
    [Serializable]
    public class McMutualTranInfoImpl : McMutualTranInfo, HySVersionManagement, IDeserializationCallback
    {
        /// <summary>
        /// Half that GetSendTranInfo returns to the element this half records as upper, and that
        /// GetReceiveTranInfo returns to the element it records as lower.
        /// </summary>
        protected McTranInfo        m_csDownStreamTranInfo  = null;        //下流必要情報格納庫
        /// <summary>
        /// Half that GetSendTranInfo returns to the element this half records as lower, and that
        /// GetReceiveTranInfo returns to the element it records as upper.
        /// </summary>
        protected McTranInfo        m_csUpStreamTranInfo    = null;        //上流必要情報格納庫
        /// <summary>
        /// Version text set by SetNowVersion and compared in PostDeserialize.
        /// </summary>
        private string              m_sDecodedVersion;
        /// <summary>
        /// Connection-level data owned by this pair and copied by Clone and CopyInfo; all the
        /// connection ID, name and element getters read from here.
        /// </summary>
        protected McTranInfoCommon  m_csCommonInfo          = new McTranInfoCommon();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public McMutualTranInfoImpl()
        {
            //バージョンをセット
            SetNowVersion();
            return;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="csPropertyInfo">情報作成に必要な情報</param>
        public McMutualTranInfoImpl(McPropertyInfoRoot csPropertyInfo)
        {
            SetNowVersion();
            return;
        }

        /// <summary>
        /// Stores the two references as given, with no cloning and no null check, so the caller and
        /// this pair share the same half objects.
        /// </summary>
        public virtual void SetTranInfo(McTranInfo csDownstreamTranInfo, McTranInfo csUpstreamTranInfo)
        {
            m_csDownStreamTranInfo = csDownstreamTranInfo;
            m_csUpStreamTranInfo = csUpstreamTranInfo;
        }

        /// <summary>
        /// Returns the stored references themselves, so changes made through them show up in this
        /// pair.
        /// </summary>
        public virtual (McTranInfo csDownstreamTranInfo, McTranInfo csUpstreamTranInfo) GetTranInfo()
        {
            return (m_csDownStreamTranInfo, m_csUpStreamTranInfo);
        }

        public virtual void SetOnlineProperty(McPropertyInfoRoot csPropertyInfo)
        { }

        /// <summary>
        /// Checks the downstream half's upper element first, then the upstream half's lower
        /// element. Example: if the downstream half records A as upper and the upstream half
        /// records B as lower, A gets the downstream half and B gets the upstream half. An ID
        /// matching neither gives null.
        /// </summary>
        public virtual McTranInfo GetSendTranInfo(HySIdentifier csElmID)
        {
            McTranInfo csRetInfo = null;
            if(csElmID.Equals(m_csDownStreamTranInfo.GetUpperElementID()))
            {
                csRetInfo = m_csDownStreamTranInfo;
            }
            else if(csElmID.Equals(m_csUpStreamTranInfo.GetLowerElementID()))
            {
                csRetInfo = m_csUpStreamTranInfo;
            }
            return csRetInfo;
        }

        /// <summary>
        /// Mirror of GetSendTranInfo: the upstream half goes to its upper element, the downstream
        /// half to its lower element, and any other ID gives null.
        /// </summary>
        public virtual McTranInfo GetReceiveTranInfo(HySIdentifier csElmID)
        {
            McTranInfo csRetInfo = null;
            if (csElmID.Equals(m_csUpStreamTranInfo.GetUpperElementID()))
            {
                csRetInfo = m_csUpStreamTranInfo;
            }
            else if (csElmID.Equals(m_csDownStreamTranInfo.GetLowerElementID()))
            {
                csRetInfo = m_csDownStreamTranInfo;
            }
            return csRetInfo;
        }


        /// <summary>
        /// Only the upstream half is compared, so the kind of the downstream half plays no part in
        /// the result.
        /// </summary>
        public virtual bool SameKind(McTranInfo csTranInfo)
        {
            return m_csUpStreamTranInfo.SameKind(csTranInfo);
        }

        /// <summary>
        /// Both halves are reset; the common info is left as it is.
        /// </summary>
        public virtual void ResetData()
        {
            m_csDownStreamTranInfo.ResetData();
            m_csUpStreamTranInfo.ResetData();
        }

        /// <summary>
        /// クローンの作成
        /// </summary>
        /// <returns>クローン情報</returns>
        public virtual McTranInfo Clone()
        {
            // The object initializer may set these protected fields because the clone is the same
            // class. Each half is cloned through its own Clone, so the clone shares no half with
            // this object.
            McMutualTranInfoImpl csClone = new McMutualTranInfoImpl()
            {
                m_csDownStreamTranInfo = m_csDownStreamTranInfo.Clone(),
                m_csUpStreamTranInfo = m_csUpStreamTranInfo.Clone()
            };
            // The new instance already made its own McTranInfoCommon, so the source's common data
            // is copied into it rather than replacing the reference.
            csClone.m_csCommonInfo.CopyInfo(m_csCommonInfo);
            return csClone;
        }

        /// <summary>
        /// 対象情報を自身へコピー
        /// </summary>
        /// <param name="csOrgInfo">コピー対象情報</param>
        /// <returns>コピー成功/失敗</returns>
        public virtual bool CopyInfo(McTranInfo csOrgInfo)
        {
            bool        bRet = false;

            McMutualTranInfoImpl    csTranInfo          = csOrgInfo as McMutualTranInfoImpl;
            if (csTranInfo != null)
            {
                // Both halves must match the source halves in kind; if either does not, no half is
                // copied and false is returned.
                if (m_csUpStreamTranInfo.SameKind(csTranInfo.m_csUpStreamTranInfo) &&
                    m_csDownStreamTranInfo.SameKind(csTranInfo.m_csDownStreamTranInfo))
                {
                    bRet = true;
                    // Both half copies run even when the first fails; either failure leaves the
                    // result false.
                    if (!m_csDownStreamTranInfo.CopyInfo(csTranInfo.m_csDownStreamTranInfo))
                    {
                        bRet = false;
                    }
                    if (!m_csUpStreamTranInfo.CopyInfo(csTranInfo.m_csUpStreamTranInfo))
                    {
                        bRet = false;
                    }
                }
                // Common info is copied whenever the source is a McMutualTranInfoImpl, even when
                // the kinds of the halves differed and false is returned.
                m_csCommonInfo.CopyInfo(csTranInfo.m_csCommonInfo);
            }
            return bRet;
        }

        /// <summary>
        /// 対象の直近データ情報を自身へコピー
        /// </summary>
        /// <param name="csOrgInfo">コピー対象情報</param>
        /// <returns>コピー成功/失敗</returns>
        public virtual bool LastDataCopy(McTranInfo csOrgInfo)
        {
            bool        bRet = false;

            McMutualTranInfoImpl    csTranInfo          = csOrgInfo as McMutualTranInfoImpl;
            if (csTranInfo != null)
            {
                if (m_csUpStreamTranInfo.SameKind(csTranInfo.m_csUpStreamTranInfo) &&
                    m_csDownStreamTranInfo.SameKind(csTranInfo.m_csDownStreamTranInfo))
                {
                    // The result stays true only if both half copies report success.
                    bRet = true;
                    if (!m_csDownStreamTranInfo.LastDataCopy(csTranInfo.m_csDownStreamTranInfo))
                    {
                        bRet = false;
                    }
                    if (!csTranInfo.m_csUpStreamTranInfo.LastDataCopy(m_csUpStreamTranInfo))
                    {
                        bRet = false;
                    }
                }
            }
            return bRet;

        }

        /// <summary>
        /// リレー要素をはさみ送信、受信元情報を連続化する
        /// </summary>
        /// <param name="csOrgTran">送信情報</param>
        public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran)
        {
            McMutualTranInfoImpl    csTranInfo          = csOrgTran as McMutualTranInfoImpl;
            // The downstream step runs on the source's downstream half with this object's half as
            // argument, while the upstream step below runs on this object's half. Each step is
            // skipped when either side's half is null.
            if(m_csDownStreamTranInfo != null && csTranInfo.m_csDownStreamTranInfo != null)
            {
                csTranInfo.m_csDownStreamTranInfo.MakeRelayPortDataTransContinuity(m_csDownStreamTranInfo);
            }
            if (m_csUpStreamTranInfo != null && csTranInfo.m_csUpStreamTranInfo != null)
            {
                m_csUpStreamTranInfo.MakeRelayPortDataTransContinuity(csTranInfo.m_csUpStreamTranInfo);
            }
        }

        /// <summary>
        /// 初期設定情報を設定
        /// </summary>
        /// <param name="csPropertyInfo">初期設定情報</param>
        public virtual void SetProperty(McPropertyInfoRoot csPropertyInfo)
        {
            // The same property info is passed to both halves, so each half picks out what fits
            // its own type.
            m_csDownStreamTranInfo.SetProperty(csPropertyInfo);
            m_csUpStreamTranInfo.SetProperty(csPropertyInfo);
        }

        /// <summary>
        /// 共有情報を取得
        /// </summary>
        /// <returns>共有情報</returns>
        public virtual McTranCommonCellDataIF GetCommonInf()
        {
            // Returns the owned instance itself, not a copy.
            return m_csCommonInfo;
        }

        /// <summary>
        /// 接続IDを取得
        /// </summary>
        /// <returns>接続ID</returns>
        public virtual HySID GetConnectionID()
        {
            return m_csCommonInfo.GetConnectionID();
        }

        /// <summary>
        /// 接続名を取得
        /// </summary>
        /// <returns>接続名</returns>
        public virtual HySString GetConnectionName()
        {
            return m_csCommonInfo.GetConnectionName();
        }

        /// <summary>
        /// 上流要素を取得
        /// </summary>
        /// <returns>上流要素ID</returns>
        public virtual HySID GetUpperElementID()
        {
            return m_csCommonInfo.GetUpperElementID();
        }

        /// <summary>
        /// 下流要素を取得
        /// </summary>
        /// <returns>下流要素ID</returns>
        public virtual HySID GetLowerElementID()
        {
            return m_csCommonInfo.GetLowerElementID();
        }

        /// <summary>
        /// 上流要素を取得
        /// </summary>
        /// <returns>上流要素</returns>
        public virtual MiteTro.BELVOLOR.Interface.Controller.McElement GetUpperElement()
        {
            return m_csCommonInfo.GetUpperElement();
        }

        /// <summary>
        /// 下流要素を取得
        /// </summary>
        /// <returns>下流要素</returns>
        public virtual MiteTro.BELVOLOR.Interface.Controller.McElement GetLowerElement()
        {
            return m_csCommonInfo.GetLowerElement();
        }

        /// <summary>
        /// 種類を取得
        /// </summary>
        /// <returns>種類</returns>
        public virtual HySObjectKind GetTranInfoKind()
        {
            // A fixed kind constant, whatever the two halves hold.
            return MUTUAL_D1_TRAN_SERIAL;
        }


        /// <summary>
        /// 情報更新時間を取得する。
        /// </summary>
        /// <returns>情報更新時間</returns>
        public HySTime GetLastTime()
        {
            // Time comes from the downstream half when set, else from the upstream half. When
            // neither is set, a clone of HySTime.DEFAULT_TIME is returned, so callers never get
            // the shared default object.
            if (m_csDownStreamTranInfo != null)
            {
                return m_csDownStreamTranInfo.GetLastTime();
            }
            else if (m_csUpStreamTranInfo != null)
            {
                return m_csUpStreamTranInfo.GetLastTime();
            }
            else
            {
                return HySTime.DEFAULT_TIME.Clone();
            }
        }
        #region "HySVersionManagement 関数"

        /// <summary>
        /// 復号化されたバージョン取得
        /// </summary>
        /// <returns>復号化されたバージョン</returns>
        public string GetDecodedVersion()
        {
            return  this.m_sDecodedVersion;
        }

        /// <summary>
        /// 現在のバージョンを取得
        /// </summary>
        /// <returns>バージョン</returns>
        public string GetNowVersion()
        {
            return  "1.00";
        }

        /// <summary>
        /// 現在のバージョンをセット
        /// </summary>
        public void SetNowVersion()
        {
            // Called from both constructors and from PostDeserialize, so a live instance always
            // carries the current version text.
            this.m_sDecodedVersion  = this.GetNowVersion();
        }

        /// <summary>
        /// serializeオブジェクト生成後の処理
        /// </summary>
        public virtual void PostDeserialize()
        {
            //バージョンの照合
            if (this.GetDecodedVersion() == this.GetNowVersion()) { return; }

            // A stored version that differs is simply overwritten with the current one; no fields
            // are converted here.
            this.SetNowVersion();
        }

        #region "HySDataCommon Members (Ver3.00)"
        /// <summary>逆シリアライズ完了時に呼ばれるイベント</summary>
        void IDeserializationCallback.OnDeserialization(object csObj)
        {
            // Runs once the whole deserialized object graph is complete and routes into the
            // virtual PostDeserialize, so subclass overrides also run.
            this.PostDeserialize();
        }


        #endregion "HySDataCommon Members (Ver3.00)"

        #endregion "HySVersionManagement 関数"

    }
}
