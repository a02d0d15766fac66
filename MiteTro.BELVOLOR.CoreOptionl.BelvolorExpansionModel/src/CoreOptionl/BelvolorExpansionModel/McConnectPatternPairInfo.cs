using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using System.Collections.Generic;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel
{
    /// <summary>
    /// 接続パターンペア情報
    /// </summary>
    public class McConnectPatternPairInfo
    {
        //接続パターンID
        public HySID m_PatternID = new HySID("");
        //要素ID送受信情報インスタンスリスト
        public List<(McReceiveCellDataIF m_csRcv, McSendCellDataIF m_csSnd, long m_lDataDim, McSndRcvTypeKbn m_Kbn)> m_RcvSndPairList
            = new List<(McReceiveCellDataIF m_csRcv, McSendCellDataIF m_csSnd, long m_lDataDim, McSndRcvTypeKbn m_Kbn)>();
    }
}
