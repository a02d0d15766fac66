using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>Transfer data held as cells.</summary>
    public interface McTranInfoIFCellType
    {
        /// <summary>The receiving side.</summary>
        McReceiveCellDataIF GetReceiveCellData();
        /// <summary>The sending side.</summary>
        McSendCellDataIF GetSendCellData();
        /// <summary>Number of dimensions; the element counts go to the refs.</summary>
        long GetDimension(ref long lDim1, ref long lDim2, ref long lDim3);
        /// <summary>The newest cell array.</summary>
        HySCellArray GetLastCellArrayData();
        /// <summary>Characteristic (labels, units) of the values in a cell.</summary>
        HySDataCharacteristicInCell GetCellDataCharacteristic();
        /// <summary>Sets the characteristic of the values in a cell.</summary>
        void SetCellDataCharacteristic(HySDataCharacteristicInCell csCellChara);
        /// <summary>Sets the cell ID management data (which cells the data are for).</summary>
        void SetCellIDMngData(HySCellIDManageData csCellIDMngData);
        /// <summary>The cell ID management data.</summary>
        HySCellIDManageData GetCellIDMngData();
    }
}
