/*
 * Abstract base for per-simulation business procedures: subclasses supply Initialize, Terminate
 * and EventReceived, and the base handles event traffic with the controller. Incoming events
 * arrive at EventCallback, which unpacks a HySEventObject into its number, sub-number, ID and data
 * parts and passes them to EventReceived. Outgoing events go from SendEvent, which builds a
 * HySEventObject, through PutEvent, which stamps the sender and both simulation kinds before
 * handing the event to the controller. SetController and SetSimKind must be called before events
 * are sent or kinds are compared.
 */
using MiteTro.HYSSOP.Interface.HSBusiProc;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using System;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.Properties;

namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
    /// <summary>
    /// ビジネスプロシージャの実装クラスです。
    /// </summary>
	/// <remarks>
	/// ビジネスプロシージャの実装クラスとして、本クラスを継承して
	/// シミュレーションごとにビジネスプロシージャを作成します。
	/// </remarks>
    public abstract class HySBusiProcedureBase : HySBusiProcedure
    {
        //============================================================================
        // フィールドオブジェクト
        //============================================================================
        /// <summary>
        /// シミュレーション種別
        /// </summary>
        protected HySKind m_csSimKindID;

        /// <summary>
        /// コントローラ
        /// </summary>
        protected HySControllerRoot m_csController;

        /// <summary>
        /// 工場管理クラス
        /// </summary>
        protected HySFactoryManager m_csFactoryMng;

        //============================================================================
        // メソッド
        //============================================================================
        /// <summary>
        /// ビジネスプロシージャを初期化を行います。
        /// </summary>
        /// <returns>正常時にTRUEを戻します。</returns>
        /// <remarks>
        /// <PRE>メモ：
        /// シミュレーションの初期化要求を行った際に呼ばれます。
        /// </PRE>
        /// </remarks>
        public abstract bool Initialize();

        /// <summary>
        /// ビジネスプロシージャの後始末を行います。
        /// </summary>
        /// <returns>常にTRUEを戻します。</returns>
        public abstract bool Terminate();

        /// <summary>
        /// 引数で指定したイベントのレシーブ時に呼ばれます。
        /// </summary>
        /// <param name="lFromObjNo">発送元のオブジェクト番号</param>
        /// <param name="lEventNo">イベント番号</param>
        /// <param name="lSubEventNo">サブイベント番号</param>
        /// <param name="csID">固有ID</param>
        /// <param name="csMainData">メインデータ</param>
        /// <param name="csSuppData">サブデータ</param>
        /// <returns>処理が行われた場合はTRUE、それ以外はFALSE</returns>
        protected abstract bool EventReceived(long lFromObjNo, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, HySDataRoot csSuppData);

        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        public HySBusiProcedureBase() : base()
        {
        }

        /// <summary>
        /// 対象のシミュレーションの種別を設定します。
        /// </summary>
        /// <param name="csSimKindID">シミュレーションの種別</param>
        public virtual void SetSimKind(HySKind csSimKindID)
        {
            // The kind stored here is stamped on every event sent through PutEvent as both the
            // source and the destination kind.
            this.m_csSimKindID = csSimKindID;
        }

        /// <summary>
        /// 対象のシミュレーションの種別を取得します。
        /// </summary>
        /// <returns>シミュレーションの種別</returns>
        public virtual HySKind GetSimKind()
        {
            return this.m_csSimKindID;
        }

        /// <summary>
        /// 自分のシミュレーション種別が一致するかを返します。
        /// </summary>
        /// <param name="csSimKindID">シミュレーションの種別</param>
        /// <returns>一致する場合にTRUE</returns>
        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            // Calls Equals on the stored kind, so SetSimKind must have set a non-null kind first
            // or this throws NullReferenceException.
            return this.m_csSimKindID.Equals(csSimKindID);
        }

        /// <summary>
        /// ビジネスプロシージャにコントローラの設定を行います。
        /// </summary>
        ///<param name="csCtl">コントローラ</param>
        public virtual void SetController(HySControllerRoot csCtl)
        {
            // PutEvent forwards through this controller, so it must be set before any event is
            // sent.
            this.m_csController = csCtl;
        }

        /// <summary>
        /// コントローラから引数のビジネスプロシージャイベントがコールバックされると呼ばれます。
        /// </summary>
        /// <param name="csEvent">ビジネスプロシージャのイベント</param>
        /// <returns>処理に成功するとTRUEを戻します。</returns>
        public virtual bool EventCallback(HySSysEvent csEvent)
        {
            bool result = false;

            // Events that are not HySEventObject instances are not unpacked, and the method
            // returns false without calling EventReceived.
            if (csEvent is HySEventObject csEventObj)
            {
                csEventObj.GetToSimKind();

                // The sender number comes from the base event interface; the remaining fields come
                // from the concrete HySEventObject.
                long lFromObjNo = csEvent.From();
                long lEventNo = csEventObj.GetEventNo();
                long lSubEventNo = csEventObj.GetSubEventNo();
                HySID csID = csEventObj.GetSuppID();
                HySDataRoot csMainData = csEventObj.GetData();
                HySDataRoot csSuppData = csEventObj.GetSubData();

                // The subclass result becomes the callback result, so true means the subclass
                // handled the event.
                result = EventReceived(lFromObjNo, lEventNo, lSubEventNo, csID, csMainData, csSuppData);
            }
            return result;
        }

        /// <summary>
        /// イベント情報を送信します。
        /// </summary>
        /// <param name="lToObjNo">宛先のオブジェクト番号</param>
        /// <param name="lEventNo">イベント番号</param>
        /// <param name="lSubEventNo">サブイベント番号</param>
        /// <param name="csID">固有ID</param>
        /// <param name="csMainData">データ</param>
        /// <param name="csSuppData">サブデータ</param>
        /// <returns>処理に成功するとTRUEを戻します。</returns>
        protected virtual bool SendEvent(long lToObjNo, long lEventNo, long lSubEventNo, HySID csID, HySDataRoot csMainData, HySDataRoot csSuppData)
        {
            // Destination, event number and sub-event number are fixed at construction; the ID and
            // both data payloads are attached afterwards.
            HySEventObject csEvent = new HySEventObject(lToObjNo, lEventNo, lSubEventNo);

            csEvent.SetSuppID(csID);
            csEvent.SetData(csMainData);
            csEvent.SetSubData(csSuppData);

            // Going through PutEvent rather than straight to the controller is what stamps the
            // sender and simulation kinds.
            return PutEvent(csEvent);
        }

        /// <summary>
        /// ビジネスプロシージャが引数で指定したイベントを他のプロシージャまたはビジネスプロシージャに
        /// ディスパッチするときに呼ばれます。
        /// <p>
        /// コントローラのPutEventの代わりに実装しています。
        /// 本メソッド呼び出し時に、イベント情報の送信元が自動登録される他に
        /// プロシージャがビジネスプロシージャに送信するということで、送信先の
        /// シミュレーション種別に自分のシミュレーション種別が指定されます。
        /// </p>
        /// </summary>
        /// <param name="csEvent">ビジネスプロシージャのイベント</param>
        /// <returns>処理に成功するとTRUEを戻します。</returns>
        public virtual bool PutEvent(HySSysEvent csEvent)
        {
            // Overwrites any sender already on the event, so every event leaving here is marked as
            // coming from the business procedure.
            csEvent.SetFrom(HySSysEvent.OBJID_BUSIPROCEDURE);

            ((HySEventObject)csEvent).SetFromSimKind(GetSimKind());
            ((HySEventObject)csEvent).SetToSimKind(GetSimKind());

            // A false result from the controller is logged and then returned unchanged to the
            // caller.
            bool result = m_csController.PutEvent(csEvent);

            if (!result)
            {
                HySLog.LogOut(HySLog.ONLINE, "GflwBusiProcedure.PutEvent", HysMsgResources.STATEMENT_SEND_FAILURE);
            }
            return result;
        }

        /// <summary>
        /// Exitメッセージを受取ったときに呼ばれます。
        /// </summary>
        /// <returns>常にTRUEが戻ります。</returns>
        public virtual bool ExitOK()
        {
            // No cleanup is done on exit; the procedure reports that it may exit.
            return true;
        }

        /// <summary>
        /// 工場管理クラスを設定する
        /// </summary>
        /// <param name="csFactoryMng">工場管理クラス</param>
        public virtual void SetFactoryMng(HySFactoryMng csFactoryMng)
        {
            // The as cast leaves m_csFactoryMng null, instead of throwing, when the argument is
            // not a HySFactoryManager.
            m_csFactoryMng = csFactoryMng as HySFactoryManager;
        }
    }
}
