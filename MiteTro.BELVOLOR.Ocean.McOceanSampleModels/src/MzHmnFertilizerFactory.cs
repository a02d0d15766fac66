/*
 * Models a fertilizing actor that builds up amounts of nitrogen, phosphate, silicon and iron over
 * time and sends them to its connected receivers, split evenly among them. SetProperty binds
 * m_HmnFrtInf, which starts null, and reads rates and grain sizes from configuration, so it must
 * run before the other methods. Initialize, on the initial run, seeds each amount as rate times
 * step length in days, and HumanAction adds another step's worth each time it runs. When
 * m_ActionFlg is set, SendData sends the debug snapshot and then SendFertilizer sends the shares
 * and zeroes the amounts.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    /// <summary>
    /// ［施肥（企業）］モデル
    /// </summary>
    public class MzHmnFertilizerFactory : MzCashflowModelElement
    {
        #region ---------- 連携情報 ----------

        /// <summary>
        /// 施肥（人間）量計算
        /// </summary>
        protected MzHmnFertilizerFactoryCalInfo m_HmnFrtInf = null;

        /// <summary>
        /// 施肥量送信連携構造
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndHmnFertilizerCnnct = new McPatternRdvSndTranInfoPair();

        /// <summary>
        /// ダミー連携
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csDmyCnnct = new McPatternRdvSndTranInfoPair();

        #endregion

        #region ---------- 連携先モデルチェック ----------

        /// <summary>
        /// 受信側データ連携接続チェック処理
        /// </summary>
        /// <param name="csErrorInf">エラー情報</param>
        /// <param name="lInputDataNum">入力データ数</param>
        /// <param name="csInputCellData">セル間データリスト</param>
        /// <returns>true:成功 false:失敗</returns>
        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {

            // The base result becomes the return value; the fertilizer send pattern below is
            // prepared whatever that result is, replacing m_csSndHmnFertilizerCnnct on each call.
            bool lRsltFlg = base.CheckReceiveDataConnection(ref csErrorInf, lInputDataNum, csInputCellData);


            // 施肥量
            this.m_csSndHmnFertilizerCnnct = this.PrepareSndPattern(MzOceanBaseDefine.EC_HUMAN_FERTILIZER);

            return (lRsltFlg);
        }

        /// <summary>
        /// 送信側データ連携接続チェック処理
        /// </summary>
        /// <param name="csErrorInf">エラー情報</param>
        /// <param name="lOutputDataNum">出力データ数</param>
        /// <param name="csOutputCellData">セル間データリスト</param>
        /// <returns>true:成功 false:失敗</returns>
        protected override bool CheckSendDataConnection(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            // Adds nothing to the base check; the fertilizer send pattern is set up in the
            // receive-side check instead.
            bool lRsltFlg = base.CheckSendDataConnection(ref csErrorInf, lOutputDataNum, csOutputCellData);

            return (lRsltFlg);
        }

        #endregion

        #region ---------- シミュレーション主要処理 ----------

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="csInitialData">初期化設定情報</param>
        /// <param name="lInputDataNum">入力データ数</param>
        /// <param name="csInputCellData">入力データセル</param>
        /// <returns>true:成功 false:失敗</returns>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            base.Initialize(ref csInitialData, lInputDataNum, ref csInputCellData);

            // シミュレーション開始前の初回のみ
            if (csInitialData is McInitialInfo)
            {
                double _timestep;
                // Dividing by 86400 turns the step into days: a step of 3600 gives 1/24 ≈ 0.0417,
                // so with m_N = 1 the first nitrogen amount is about 0.0417.
                _timestep = this.m_csDltTime.GetTime() / (1.0 * 24 * 60 * 60); //指定されている時間刻みを１日換算にして比率を取得する


                // These assignments overwrite the starting amounts read in SetProperty, so those
                // configured amounts only last when this initial branch does not run.
                m_HmnFrtInf.m_N_Fertilize = m_HmnFrtInf.m_N * _timestep;
                m_HmnFrtInf.m_P_Fertilize = m_HmnFrtInf.m_P * _timestep;
                m_HmnFrtInf.m_IOPMass_Si = m_HmnFrtInf.m_SI * _timestep;
                m_HmnFrtInf.m_IOPMass_Fe = m_HmnFrtInf.m_FE * _timestep;

            }

            return (true);
        }

        /// <summary>
        /// 受信処理
        /// </summary>
        protected override void ReceiveData()
        {
            this.ExpenseReceive();

            this.BuyerReceive();

            this.ReceiveO2Consumption();
        }

        /// <summary>
        /// 送信処理
        /// </summary>
        protected override void SendData()
        {
            this.BuyerSend();

            // The debug snapshot must go before SendFertilizer, because SendFertilizer zeroes the
            // amounts; in the other order the debug output would be all zeros.
            if (this.m_ActionFlg)
            {
                this.SendDEBUG();
                this.SendFertilizer();
            }

            this.OutcomeSend();

            this.SendCO2Emission();

        }


        /// <summary>
        /// Divides each accumulated amount equally among the receivers while both grain sizes go to
        /// every receiver unchanged, then resets the amounts. Example: 4 receivers and 0.2 kg
        /// nitrogen give each receiver 0.05 kg.
        /// </summary>
        protected virtual void SendFertilizer()
        {
            // With no receivers nothing is sent and the amounts are not reset, so they keep
            // building up through HumanAction.
            if (this.m_csSndHmnFertilizerCnnct.m_RcvInfNum <= 0)
            {
                return;
            }

            double _Aveinfnum = 1.0 / this.m_csSndHmnFertilizerCnnct.m_RcvInfNum;

            for (int i = 0; i < this.m_csSndHmnFertilizerCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] csSndInfArry = this.m_csSndHmnFertilizerCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                // A null array stops the loop, so later receivers get nothing for this step.
                if (csSndInfArry == null) break;

                csSndInfArry[0].m_dData[0] = _Aveinfnum * m_HmnFrtInf.m_N_Fertilize;       //混合する窒素の量 kg　NH4＋換算
                csSndInfArry[0].m_dData[1] = _Aveinfnum * m_HmnFrtInf.m_P_Fertilize;       //混合するリン酸の量 kg　PO4式換算
                csSndInfArry[0].m_dData[2] = _Aveinfnum * m_HmnFrtInf.m_IOPMass_Si;     //混合するSiの量 kg
                csSndInfArry[0].m_dData[3] = m_HmnFrtInf.m_Si_Size;     //混合するSiの粒の平均サイズ mg/gDW
                csSndInfArry[0].m_dData[4] = _Aveinfnum * m_HmnFrtInf.m_IOPMass_Fe;     //混合するFeの量 kg
                csSndInfArry[0].m_dData[5] = m_HmnFrtInf.m_Fe_Size;     //混合するFeの粒の平均サイズ mg/gDW

            }

            // Zeroing makes each send carry only what built up since the last send; it runs even
            // when the loop stopped early.
            m_HmnFrtInf.m_N_Fertilize = 0;       
            m_HmnFrtInf.m_P_Fertilize = 0;       
            m_HmnFrtInf.m_IOPMass_Si = 0;     
            m_HmnFrtInf.m_IOPMass_Fe = 0;     
        }

        /// <summary>
        /// Sends the four undivided totals to every debug receiver; receivers whose cell array is
        /// null are skipped and the loop goes on.
        /// </summary>
        protected override  void SendDEBUG()
        {
            for (int i = 0; i < this.m_csDebugSendCnnct.m_RcvInfNum; i++)
            {
                HySCellData[] _csCellDataArry = this.m_csDebugSendCnnct.m_csSndInfArry[i].PrepareSendCellD1();

                if (_csCellDataArry != null)
                {
                    _csCellDataArry[0].m_dData[0] = m_HmnFrtInf.m_N_Fertilize;
                    _csCellDataArry[0].m_dData[1] = m_HmnFrtInf.m_P_Fertilize;
                    _csCellDataArry[0].m_dData[2] = m_HmnFrtInf.m_IOPMass_Si;
                    _csCellDataArry[0].m_dData[3] = m_HmnFrtInf.m_IOPMass_Fe;
                }

            }
        }




        /// <summary>人間作用処理</summary>
        /// <returns>成否情報</returns>
        protected override long HumanAction()
        {

            double _timestep;
            _timestep = this.m_csDltTime.GetTime() / (1.0 * 24 * 60 * 60); //指定されている時間刻みを１日換算にして比率を取得する

            // Each call adds rate times step-in-days to the amount still waiting; with no send in
            // between the total keeps growing, for example m_P = 1 and a one-day step over two
            // calls gives 2.
            m_HmnFrtInf.m_N_Fertilize = m_HmnFrtInf.m_N_Fertilize + (m_HmnFrtInf.m_N * _timestep);
            m_HmnFrtInf.m_P_Fertilize = m_HmnFrtInf.m_P_Fertilize + (m_HmnFrtInf.m_P * _timestep);
            m_HmnFrtInf.m_IOPMass_Si = m_HmnFrtInf.m_IOPMass_Si + (m_HmnFrtInf.m_SI * _timestep);
            m_HmnFrtInf.m_IOPMass_Fe = m_HmnFrtInf.m_IOPMass_Fe + (m_HmnFrtInf.m_FE * _timestep);

            return (0);
        }

        #endregion

        #region ---------- プロパティ／スタティックデリゲート処理 ----------

        /// <summary>
        /// モデル属性設定処理
        /// </summary>
        /// <param name="csCellMdlPropertyInfo">モデル属性情報（共通型）</param>
        /// <returns>true:成功 false:失敗</returns>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            base.SetProperty(csCellMdlPropertyInfo);

            // This cast throws if m_csCalInfo is another type; every other method reads through
            // m_HmnFrtInf, so this binding has to happen first.
            this.m_HmnFrtInf = (MzHmnFertilizerFactoryCalInfo)this.m_csCalInfo;

            // For any other property type the cast yields null, and only the binding above takes
            // place, leaving the field defaults.
            McCellModelPropertyInfo csCorePropertyInfo = csCellMdlPropertyInfo as McCellModelPropertyInfo;

            if (csCorePropertyInfo != null)
            {
                this.SetHumanActionSpanTime(ref csCorePropertyInfo);

                csCorePropertyInfo.GetInfo("m_HmnCO2EmissionDay", ref this.m_HmnFrtInf.m_HmnCO2EmissionDay);
                // The value is read in tonnes and scaled by 1000 to kilograms right after being
                // read.
                this.m_HmnFrtInf.m_HmnCO2EmissionDay *= 1000;         //行動1回に排出するCO2量 tCO2e/回 →kgCO2e/回

                csCorePropertyInfo.GetInfo("m_Si_Size", ref this.m_HmnFrtInf.m_Si_Size);
                csCorePropertyInfo.GetInfo("m_Fe_Size", ref this.m_HmnFrtInf.m_Fe_Size);
                // The starting amounts read here are replaced in Initialize's initial branch,
                // while the rates read below feed both Initialize and HumanAction.
                csCorePropertyInfo.GetInfo("m_IOPMass_Si", ref this.m_HmnFrtInf.m_IOPMass_Si);
                csCorePropertyInfo.GetInfo("m_IOPMass_Fe", ref this.m_HmnFrtInf.m_IOPMass_Fe);
                csCorePropertyInfo.GetInfo("m_N_Fertilize", ref this.m_HmnFrtInf.m_N_Fertilize);
                csCorePropertyInfo.GetInfo("m_P_Fertilize", ref this.m_HmnFrtInf.m_P_Fertilize);
                csCorePropertyInfo.GetInfo("m_SI", ref this.m_HmnFrtInf.m_SI);
                csCorePropertyInfo.GetInfo("m_FE", ref this.m_HmnFrtInf.m_FE);
                csCorePropertyInfo.GetInfo("m_N", ref this.m_HmnFrtInf.m_N);
                csCorePropertyInfo.GetInfo("m_P", ref this.m_HmnFrtInf.m_P);

            }

            return (true);
        }


        #endregion
    }
}
