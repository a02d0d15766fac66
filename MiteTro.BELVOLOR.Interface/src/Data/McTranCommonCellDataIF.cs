using MiteTro.BELVOLOR.Interface.Controller;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>Information shared by every transfer data kind: its receive and send sides.</summary>
    public interface McTranCommonCellDataIF
    {
        /// <summary>The receiving side.</summary>
        McReceiveCellDataIF GetReceiveCellData();
        /// <summary>The sending side.</summary>
        McSendCellDataIF GetSendCellData();
        /// <summary>Sets the element that sends the data.</summary>
        void SetUpperElement(McElement csElement);
        /// <summary>Sets the element that receives the data.</summary>
        void SetLowerElement(McElement csElement);
        /// <summary>A copy of this information.</summary>
        McTranCommonCellDataIF Clone();
    }
}
