using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel
{
    /// <summary>
    /// パターン送受信伝達情報ペア
    /// </summary>
    public class McPatternRdvSndTranInfoPair
    {
        //接続パターンID
        public HySID m_PatternID = new HySID("");
        //送受信情報区分
        public McSndRcvTypeKbn m_Kbn = 0;
        //要素ID受信情報インスタンス
        public long m_RcvInfNum = 0;
        //要素ID受信情報インスタンス配列
        public McReceiveCellDataIF[] m_csRcvInfArry = null;
        //受信比率情報
        public double[][] m_dRcvRatioData = null;
        //要素ID送信情報インスタンス配列
        public McSendCellDataIF[] m_csSndInfArry = null;
        //送信比率情報
        public double[][] m_dSendRatioData = null;
        //次元数
        public long m_DimNum = 1;

    }
}
