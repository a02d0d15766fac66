using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel
{
    /// <summary>
    /// 送信専用伝達情報
    /// </summary>
    public class McSendOnlyTranInfo
    {
        //接続パターンID
        public HySID m_PatternID = new HySID("");
        //要素ID送信情報インスタンス
        public McSendCellDataIF m_csSndInf = null;
        //次元数
        public long m_DimNum = 1;
    }
}
