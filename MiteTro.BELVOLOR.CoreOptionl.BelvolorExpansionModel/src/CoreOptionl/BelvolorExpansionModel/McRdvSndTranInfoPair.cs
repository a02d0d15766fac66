using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel
{
    /// <summary>
    /// 送受信伝達情報ペア
    /// </summary>
    public class McRdvSndTranInfoPair
    {
        //接続パターンID
        public HySID m_PatternID = new HySID("");
        //送受信情報区分
        public McSndRcvTypeKbn m_Kbn = 0;
        //要素ID受信情報インスタンス
        public McReceiveCellDataIF m_csRcvInf = null;
        //要素ID送信情報インスタンス
        public McSendCellDataIF m_csSndInf = null;
        //次元数
        public long m_DimNum = 1;
    }
}
