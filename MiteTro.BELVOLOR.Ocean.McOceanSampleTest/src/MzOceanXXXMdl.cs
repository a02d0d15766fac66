/*
 * A sample ocean model element that fits into the base ocean model's lifecycle by overriding its
 * hooks. SetProperty binds the typed calculation info into m_NktnInf. Calculate reads its layer
 * count from m_NktnInf, so SetProperty has to run before Calculate. Initialize and the receive
 * check pass straight to the base class, ReceiveData does nothing, and SendData only forwards to
 * the overridable SendDEBUG hook.
 */
using BelvolorModelIF = MiteTro.BELVOLOR.Interface.Model;
using BelvolorDataIF = MiteTro.BELVOLOR.Interface.Data;

using BelvolorData = MiteTro.BELVOLOR.CoreImpl.Data;
using BelvolorModel = MiteTro.BELVOLOR.CoreImpl.Model;

using BelvolorBase = MiteTro.BELVOLOR.CoreImpl;
using BelvolorOptionl = MiteTro.BELVOLOR.CoreOptionl;

using HyssopBase = MiteTro.HYSSOP.CoreImpl;
using HyssopData = MiteTro.HYSSOP.CoreImpl.HSData;

using BelvolorExpModel = MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;

using MzOceanCoreIF = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.ICoreOceanComponent;
using McOceanBaseDef = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanBaseDefine;
using MzPropertyInfoRoot = MiteTro.BELVOLOR.Interface.Data.McPropertyInfoRoot;
using MzDiffConditionInfo = MiteTro.BELVOLOR.CoreImpl.Data.McDiffConditionInfo;
using McOceanDirDefine = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanDirDefine;

using MzOceanModelElement = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanModelElement;
using MzOceanInitialInfo = MiteTro.BELVOLOR.Ocean.McOceanSampleModels.MzOceanInitialInfo;
using MzOceanCalInfo = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanModelElementCalInfo;
using MzOceanDefine = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanBaseDefine;
using MzOceanUtility = MiteTro.BELVOLOR.Ocean.McOceanBaseModel.MzOceanUtility;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{
    /// <summary> 海洋・栄養塩モデルのサンプル </summary>
    public class MzOceanXXXMdl : MzOceanModelElement
    {

        /// <summary>
        /// A typed view of the base m_csCalInfo, assigned in SetProperty. It stays null until then,
        /// so calling Calculate first throws a NullReferenceException.
        /// </summary>
        private MzOceanXXXMdlCalInfo m_NktnInf;

        #region 入力受信確認処理
        /// <summary>
        /// Adds no restriction of its own, so the base class alone decides whether the incoming
        /// cell data connection is accepted.
        /// </summary>
        protected override bool CheckReceiveDataConnection(
             ref BelvolorDataIF.McStructErrorInfo csErrorInf
            , long lInputDataNum, BelvolorDataIF.McReceiveCellDataIF[] csInputCellData)
        {
            // ここで受信時の制限などを行うこともできる
            return base.CheckReceiveDataConnection(
            ref csErrorInf, lInputDataNum, csInputCellData);
        }
        #endregion

        #region DEBUG時データ送信用処理
        /// <summary>
        /// An empty virtual hook called from SendData, so a subclass can emit debug output on every
        /// send without overriding SendData.
        /// </summary>
        protected virtual void SendDEBUG()
        {
        }
        #endregion

        #region 初期化
        protected override bool Initialize(ref MzPropertyInfoRoot csInitialData, long lInputDataNum, ref BelvolorDataIF.McReceiveCellDataIF[] csInputCellData)
        {
            // The base result is returned unchanged, so initialization fails exactly when the base
            // initialization fails.
            bool Result = base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);

            // The as cast yields null instead of throwing when the initial data is some other
            // property type.
            MzOceanInitialInfo InitInf = csInitialData as MzOceanInitialInfo;

            return Result;
        }
        #endregion

        #region 情報受信処理
        protected override void ReceiveData()
        {
        }
        #endregion

        #region 情報送信処理
        protected override void SendData()
        {
            SendDEBUG();
        }
        #endregion

        #region 計算
        protected override long Calculate(
            long lOnlyReceveDataNum
            , ref BelvolorExpModel.McReceiveOnlyTranInfo [] csOnlyReceiveCellData
            , long lOnlySendDataNum
            , ref BelvolorExpModel.McSendOnlyTranInfo []   csOnlySelDataCellData
            , long lRcvSndDataNum
            , ref BelvolorExpModel.McRdvSndTranInfoPair [] csRcvSndCelDataCellData)
        {
            // h is the depth of the top of the current layer; it starts at 0 and grows by each
            // layer's length. With layer lengths 10 and 20, Temperature is sampled at 5 and then
            // at 20.
            double y, h;
            h = 0.0;
            // The layer count comes from the calculation info while the lengths come from
            // m_csOcnBacedlInf, so m_dLayerLength must hold at least m_lLayerNumber entries.
            for (int i = 0; i < m_NktnInf.m_lLayerNumber; i++)
            {
                // Shifts and scales the temperature linearly: a temperature of 0 gives 0.5, -23
                // gives 0 and 23 gives 1.
                y = (Temperature(h + m_csOcnBacedlInf.m_dLayerLength[i] / 2) + 23.0) / 46.0;
                h += m_csOcnBacedlInf.m_dLayerLength[i];
            }
            return 0;
        }
        #endregion

        #region プロパティ設定
        /// <summary>
        /// The cast runs before base.SetProperty and throws InvalidCastException when the
        /// calculation info is not a MzOceanXXXMdlCalInfo.
        /// </summary>
        public override bool SetProperty(BelvolorDataIF.McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            // ここで計算情報のパラメータ初期値を設定しても良い
            m_NktnInf = (MzOceanXXXMdlCalInfo)m_csCalInfo;
            // The base return value is ignored, and the method returns true whenever no exception
            // occurs.
            base.SetProperty(csCellMdlPropertyInfo);

            // ここで計算情報のパラメータ初期値を設定しても良い

            return true;
        }
        #endregion
    }
}
