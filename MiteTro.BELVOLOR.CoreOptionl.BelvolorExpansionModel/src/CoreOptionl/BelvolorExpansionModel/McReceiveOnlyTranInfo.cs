using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel
{
    /// <summary>
    /// 受信専用伝達情報
    /// </summary>
    public class McReceiveOnlyTranInfo
    {
        //接続パターンID
        public HySID m_PatternID = new HySID("");
        //要素ID受信情報インスタンス
        public McReceiveCellDataIF m_csRcvInf = null;
        //次元数
        public long m_DimNum = 1;
    }
}
