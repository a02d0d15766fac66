using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// Two-way transfer data between two elements: a downstream transfer data (upper element to
    /// lower element) and an upstream one (back the other way).
    /// </summary>
    public interface McMutualTranInfo : McTranInfo
    {
        /// <summary>Sets the downstream and upstream transfer data.</summary>
        void SetTranInfo(McTranInfo csDownstreamTranInfo, McTranInfo csUpstreamTranInfo);
        /// <summary>The downstream and upstream transfer data.</summary>
        (McTranInfo csDownstreamTranInfo, McTranInfo csUpstreamTranInfo) GetTranInfo();
        /// <summary>The half that element csElmID sends on (null when it is at neither end).</summary>
        McTranInfo GetSendTranInfo(HySIdentifier csElmID);
        /// <summary>The half that element csElmID receives from (null when it is at neither end).</summary>
        McTranInfo GetReceiveTranInfo(HySIdentifier csElmID);
    }
}
