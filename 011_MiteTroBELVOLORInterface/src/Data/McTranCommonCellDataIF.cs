namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>Information shared by every transfer data kind: its receive and send sides.</summary>
    public interface McTranCommonCellDataIF
    {
        /// <summary>The receiving side.</summary>
        McReceiveCellDataIF GetReceiveCellData();
        /// <summary>The sending side.</summary>
        McSendCellDataIF GetSendCellData();
    }
}
