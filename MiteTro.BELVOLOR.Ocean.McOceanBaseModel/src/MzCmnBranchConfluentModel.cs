/*
 * Pools what a cell receives on two groups of links and sends each pool through the other group.
 * The Check methods sort interfaces into two pairs: IN takes receive links with pattern ID
 * F_COMMON_DATA and send links with ID B_COMMON_DATA, and OUT takes the reverse. ReceiveIN and
 * ReceiveOUT sum received rows per layer into m_csOcCmnInf's Rsv tables and derive each receive
 * link's share of quantity 0. Calculate moves IN sums to the OUT send table and OUT sums to the IN
 * send table. SendIN and SendOUT split those over their send links by the same pair's shares.
 * SetProperty must run first to bind m_csOcCmnInf.
 */
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanBaseModel
{
    /// <summary>
    /// 格子セル共通部計算（単体転送）:物性値クラスおよび数学モデル
    /// </summary>
    public class MzCmnBranchConfluentModel : MzOceanModelElement
    {
        /// <summary>
        /// This is a typed view of the inherited m_csCalInfo and is assigned only in SetProperty,
        /// so the receive, send and calculate methods need SetProperty to have run.
        /// </summary>
        protected MzCmnBranchConfluentCalInfo m_csOcCmnInf;    // 演算テーブル　XBB用（Instance　Mgr）
        /// <summary>
        /// IN pair: receive links with pattern F_COMMON_DATA and send links with ID B_COMMON_DATA;
        /// entry l of its ratio tables belongs to receive link l.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csRcvCmnINCnnct = new McPatternRdvSndTranInfoPair();   // パターン情報：接続先受信セル情報のセット
        /// <summary>
        /// OUT pair: receive links with pattern B_COMMON_DATA and send links with ID F_COMMON_DATA.
        /// </summary>
        protected McPatternRdvSndTranInfoPair m_csSndCmnOUTCnnct = new McPatternRdvSndTranInfoPair();   // パターン情報：接続先受信セル情報のセット
        /// <summary>
        /// These scratch lists are filled by the two Check methods and copied into the pairs; the D
        /// lists feed the IN pair and the U lists feed the OUT pair.
        /// </summary>
        private List<McReceiveCellDataIF> csRcvIFListD = new List<McReceiveCellDataIF>();                    // 接続されているセルの受信データIFリスト（受信ifリストがセルごと）
        private List<McSendCellDataIF> csSndIFListD = new List<McSendCellDataIF>();                    // 接続されているセルの送信データIFリスト
        private List<McReceiveCellDataIF> csRcvIFListU = new List<McReceiveCellDataIF>();                    // 接続されているセルの受信データIFリスト（受信ifリストがセルごと）
        private List<McSendCellDataIF> csSndIFListU = new List<McSendCellDataIF>();                    // 接続されているセルの送信データIFリスト

        protected override bool CheckReceiveDataConnection(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            bool bRet = true;

            // Clears all four lists, including the send lists that CheckSendDataConnection only
            // appends to. This check must therefore run before that one, and a repeated check does
            // not pile up links.
            csRcvIFListD.Clear();
            csSndIFListD.Clear();
            csRcvIFListU.Clear();
            csSndIFListU.Clear();

            McPatternRdvSndTranInfoPair csIN = new McPatternRdvSndTranInfoPair();
            // 接続元接続情報パターンの分別
            (m_csRcvCmnINCnnct, csIN) = PrepareRcvSndPattern(MzOceanBaseDefine.COMMON_DATA);

            for (int l = 0; l < lInputDataNum; l++)
            {
                // Receive interfaces are sorted by their pattern ID; links with any other ID are
                // ignored, and the method always returns true.
                if (MzOceanBaseDefine.F_COMMON_DATA.Equals(csInputCellData[l].GetReceiveTranInfoPattern().GetPatternID()))
                {
                    csRcvIFListD.Add(csInputCellData[l]);
                }
                else if (MzOceanBaseDefine.B_COMMON_DATA.Equals(csInputCellData[l].GetReceiveTranInfoPattern().GetPatternID()))
                {
                    csRcvIFListU.Add(csInputCellData[l]);
                }
            }
            return bRet;
        }

        /// <summary>
        /// 格子セルの送信セル直接接続モデルのチェック処理
        /// </summary>
        /// <param name="csErrorInf"></param>
        /// <param name="lOutputDataNum"></param>
        /// <param name="csOutputCellData"></param>
        /// <returns></returns>
        protected override bool CheckSendDataConnection(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            bool bRet = true;

            for (int k = 0; k < lOutputDataNum; k++)
            {
                // Send interfaces are sorted by their own ID, with the mapping opposite to the
                // receive side; other IDs are ignored.
                if (MzOceanBaseDefine.B_COMMON_DATA.Equals(csOutputCellData[k].GetID()))
                {
                    csSndIFListD.Add(csOutputCellData[k]);
                }
                else if (MzOceanBaseDefine.F_COMMON_DATA.Equals(csOutputCellData[k].GetID()))
                {
                    csSndIFListU.Add(csOutputCellData[k]);
                }
            }

            // Both pairs are sized by their receive counts, and send link l later uses the ratio
            // of receive link l, so send links are paired with receive links by position.
            m_csRcvCmnINCnnct.m_RcvInfNum = csRcvIFListD.Count;
            m_csRcvCmnINCnnct.m_csRcvInfArry = csRcvIFListD.ToArray();
            m_csRcvCmnINCnnct.m_dRcvRatioData = new double[m_csRcvCmnINCnnct.m_RcvInfNum][];
            m_csRcvCmnINCnnct.m_csSndInfArry = csSndIFListD.ToArray();
            m_csRcvCmnINCnnct.m_dSendRatioData = new double[m_csRcvCmnINCnnct.m_RcvInfNum][];

            m_csSndCmnOUTCnnct.m_RcvInfNum = csRcvIFListU.Count;
            m_csSndCmnOUTCnnct.m_csRcvInfArry = csRcvIFListU.ToArray();
            m_csSndCmnOUTCnnct.m_dRcvRatioData = new double[m_csSndCmnOUTCnnct.m_RcvInfNum][];
            m_csSndCmnOUTCnnct.m_csSndInfArry = csSndIFListU.ToArray();
            m_csSndCmnOUTCnnct.m_dSendRatioData = new double[m_csSndCmnOUTCnnct.m_RcvInfNum][];

            for (int l = 0; l < m_csRcvCmnINCnnct.m_RcvInfNum; l++)
            {
                // Ratio rows are sized by m_csOcnBacedlInf's layer count, while the step methods
                // index them by m_csOcCmnInf's layer count, so the two counts must agree.
                m_csRcvCmnINCnnct.m_dRcvRatioData[l] = new double[m_csOcnBacedlInf.m_lLayerNumber];
                m_csRcvCmnINCnnct.m_dSendRatioData[l] = new double[m_csOcnBacedlInf.m_lLayerNumber];

                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    m_csRcvCmnINCnnct.m_dRcvRatioData[l][j] = 0.0;
                    // Receive weights start at 0.0 and send shares at 1.0, so until a receive
                    // recomputes them, each send link gets the whole pool.
                    m_csRcvCmnINCnnct.m_dSendRatioData[l][j] = 1.0;
                }
            }
            for (int l = 0; l < m_csSndCmnOUTCnnct.m_RcvInfNum; l++)
            {
                m_csSndCmnOUTCnnct.m_dRcvRatioData[l] = new double[m_csOcnBacedlInf.m_lLayerNumber];
                m_csSndCmnOUTCnnct.m_dSendRatioData[l] = new double[m_csOcnBacedlInf.m_lLayerNumber];

                for (int j = 0; j < m_csOcnBacedlInf.m_lLayerNumber; j++)
                {
                    m_csSndCmnOUTCnnct.m_dRcvRatioData[l][j] = 0.0;
                    m_csSndCmnOUTCnnct.m_dSendRatioData[l][j] = 1.0;
                }
            }

            return bRet;
        }

        /// <summary>
        /// データ受信処理
        /// </summary>
        protected override void ReceiveData()
        {
            ReceiveIN();
            ReceiveOUT();
        }

        /// <summary>
        /// データ送信処理
        /// </summary>
        protected override void SendData()
        {
            SendIN();
            SendOUT();
        }

        /// <summary>
        /// 物理量データ受信処理
        /// </summary>
        protected virtual void ReceiveIN()
        {


            // The sums are zeroed first because the loop below adds every link's rows into them.
            for (int l = 0; l < m_csOcCmnInf.m_lLayerNumber; l++)
            {

                for (int i = 0; i < 8; i++)
                {
                    m_csOcCmnInf.m_SumRsvINdata[l][i] = 0;


                }
            }


            for (int l = 0; l < m_csRcvCmnINCnnct.m_RcvInfNum; l++)
            {
                HySCellData[] receiveData;

                // A null result skips the link for this step, and its weight row keeps the value
                // from the previous step, or 0.0 at first.
                receiveData = m_csRcvCmnINCnnct.m_csRcvInfArry[l].GetInterpolatedCellD1();
                if (receiveData != null)
                {
                    // The quantity count comes from row 0 and is capped at 8, the width of the
                    // summing tables. The received data needs at least one row per layer, since
                    // row j is read as layer j.
                    int len = receiveData[0].m_dData.Length;
                    if (len > 8)    //職員でに合わせる
                    {
                        len = 8;
                    }
                    //職員の送信は層数Maxを８層
                    for (int j = 0; j < m_csOcCmnInf.m_lLayerNumber; j++)
                    {
                        //層は　排出の太さ

                        for (int i = 0; i < len; i++)
                        { 
                            m_csOcCmnInf.m_SumRsvINdata[j][i] += receiveData[j].m_dData[i];

                        }
                        // A link's weight for each layer is quantity 0 of row j.
                        m_csRcvCmnINCnnct.m_dRcvRatioData[l][j] = receiveData[j].m_dData[0];

                    }
                }
            }

            for (int l = 0; l < m_csRcvCmnINCnnct.m_RcvInfNum; l++)
            {
                for (int j = 0; j < m_csOcCmnInf.m_lLayerNumber; j++)
                {// 接続先セルの送出時間に対する自セルの受信時間：日数などは切り捨てたlong
                    // The share of layer j for link l is its quantity 0 over the summed quantity
                    // 0. For example, links carrying 3 and 1 get about 0.75 and 0.25. The 1e-9
                    // keeps an all-zero layer from dividing by zero and gives shares of 0 there.
                    m_csRcvCmnINCnnct.m_dSendRatioData[l][j] =
                        m_csRcvCmnINCnnct.m_dRcvRatioData[l][j] / (m_csOcCmnInf.m_SumRsvINdata[j][0] + 1e-9);

                }
            }

        }

        /// <summary>
        /// 物理量データ送信処理
        /// </summary>
        protected virtual void SendIN()
        {
            HySCellData[] sendData = null;

            for (int l = 0; l < m_csRcvCmnINCnnct.m_RcvInfNum; l++)
            {
                // Send link l receives the IN send table scaled by receive link l's share. A null
                // buffer ends the loop, so later links get nothing this step.
                sendData = m_csRcvCmnINCnnct.m_csSndInfArry[l].PrepareSendCellD1();

                if (sendData == null)
                {
                    break;
                }


                int len = sendData[0].m_dData.Length;
                if (len > 8)    //職員でに合わせる 
                {
                    len = 8;
                }
                //職員の受信は配列の要素が９までマネジャ持っている。展開データ単位だから
                for (int j = 0; j < m_csOcCmnInf.m_lLayerNumber; j++)
                {
                    //排出量区切る
                    //データ分はエラーも含んでいいから配列丸ごと送る

                    for (int i = 0; i < len; i++)
                    {


                        // For example, a share of 0.25 and a pooled value of 8 write 2 into this
                        // link's row; only the first 8 quantities of each row are written.
                        sendData[j].m_dData[i] = m_csRcvCmnINCnnct.m_dSendRatioData[l][j]
                                    *m_csOcCmnInf.m_SumSndINdata[j][i];      //　セル内で固定
                    }

                }
            }
        }
        /// <summary>
        /// 物理量データ受信処理
        /// </summary>
        protected virtual void ReceiveOUT()
        {

            // Mirrors ReceiveIN for the OUT pair: it zeroes the OUT receive sums, adds every
            // non-null link's first 8 quantities per layer, and records each link's quantity 0 as
            // its weight.
            for (int l = 0; l < m_csOcCmnInf.m_lLayerNumber; l++)
            {

                for (int i = 0; i < 8; i++)
                {
                    m_csOcCmnInf.m_SumRsvOUTdata[l][i] = 0;


                }
            }


            for (int l = 0; l < m_csSndCmnOUTCnnct.m_RcvInfNum; l++)
            {
                HySCellData[] receiveData;

                receiveData = m_csSndCmnOUTCnnct.m_csRcvInfArry[l].GetInterpolatedCellD1();
                if (receiveData != null)
                {
                    
                    int len = receiveData[0].m_dData.Length;
                    if (len > 8)    //職員でに合わせる
                    {
                        len = 8;
                    }
                    //職員の送信は層数Maxを８層
                    for (int j = 0; j < m_csOcCmnInf.m_lLayerNumber; j++)
                    {
                        //層は　排出の太さ

                        for (int i = 0; i < len; i++)
                        {
                            // As in ReceiveIN, row j of the received data is layer j.
                            m_csOcCmnInf.m_SumRsvOUTdata[j][i] += receiveData[j].m_dData[i];

                        }
                        m_csSndCmnOUTCnnct.m_dRcvRatioData[l][j] = receiveData[j].m_dData[0];

                    }
                }
            }

            // OUT shares use the same quantity-0 ratio with the same 1e-9 guard.
            for (int l = 0; l < m_csSndCmnOUTCnnct.m_RcvInfNum; l++)
            {
                for (int j = 0; j < m_csOcCmnInf.m_lLayerNumber; j++)
                {// 接続先セルの送出時間に対する自セルの受信時間：日数などは切り捨てたlong
                    m_csSndCmnOUTCnnct.m_dSendRatioData[l][j] =
                        m_csSndCmnOUTCnnct.m_dRcvRatioData[l][j] / (m_csOcCmnInf.m_SumRsvOUTdata[j][0] + 1e-9);

                }
            }

        }

        /// <summary>
        /// 物理量データ送信処理
        /// </summary>
        protected virtual void SendOUT()
        {
            HySCellData[] sendData = null;

            // Mirrors SendIN: each send link gets the OUT send table times the OUT pair's shares,
            // and the loop stops at the first null send buffer.
            for (int l = 0; l < m_csSndCmnOUTCnnct.m_RcvInfNum; l++)
            {
                sendData = m_csSndCmnOUTCnnct.m_csSndInfArry[l].PrepareSendCellD1();

                if (sendData == null)
                {
                    break;
                }


                int len = sendData[0].m_dData.Length;
                if (len > 8)    //職員でに合わせる 
                {
                    len = 8;
                }
                //職員の受信は配列の要素が９までマネジャ持っている。展開データ単位だから
                for (int j = 0; j < m_csOcCmnInf.m_lLayerNumber; j++)
                {
                    //排出量区切る
                    //データ分はエラーも含んでいいから配列丸ごと送る

                    for (int i = 0; i < len; i++)
                    {


                        sendData[j].m_dData[i] = m_csSndCmnOUTCnnct.m_dSendRatioData[l][j]
                                    * m_csOcCmnInf.m_SumSndOUTdata[j][i];
                    }

                }
            }
        }

        /// <summary>
        /// 演算処理実行
        /// </summary>
        /// <param name="lOnlyReceveDataNum"></param>
        /// <param name="csOnlyReceiveCellData"></param>
        /// <param name="lOnlySendDataNum"></param>
        /// <param name="csOnlySelDataCellData"></param>
        /// <param name="lRcvSndDataNum"></param>
        /// <param name="csRcvSndCelDataCellData"></param>
        /// <returns></returns>
        protected override long Calculate(long lOnlyReceveDataNum, ref McReceiveOnlyTranInfo[] csOnlyReceiveCellData,
                long lOnlySendDataNum, ref McSendOnlyTranInfo[] csOnlySelDataCellData,
                long lRcvSndDataNum, ref McRdvSndTranInfoPair[] csRcvSndCelDataCellData)
        {
            // The pools cross over here: what arrived on the IN pair becomes the OUT send table,
            // and what arrived on the OUT pair becomes the IN send table, for all 8 quantities of
            // every layer. Nothing else changes, and 0 is returned.
            for (int l = 0; l < m_csOcCmnInf.m_lLayerNumber; l++)
            {

                for (int i = 0; i < 8; i++)
                {

                    m_csOcCmnInf.m_SumSndOUTdata[l][i] = m_csOcCmnInf.m_SumRsvINdata[l][i] ;
                    m_csOcCmnInf.m_SumSndINdata[l][i] = m_csOcCmnInf.m_SumRsvOUTdata[l][i];


                }
            }
            return 0;

        }

        /// <summary>
        /// 物性値情報のセット処理
        /// </summary>
        /// <param name="csCellMdlPropertyInfo"></param>
        /// <returns></returns>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            base.SetProperty(csCellMdlPropertyInfo);

            // The cast throws InvalidCastException unless m_csCalInfo is a
            // MzCmnBranchConfluentCalInfo; both references then point at the same object, so
            // changes through either one are shared.
            m_csOcCmnInf = (MzCmnBranchConfluentCalInfo)(this.m_csCalInfo);

            return true;
        }
    }
}
