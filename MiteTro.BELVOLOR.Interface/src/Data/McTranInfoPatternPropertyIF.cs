using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>A send or receive pattern of a model (the kind of flow a connection carries).</summary>
    public interface McTranInfoPatternPropertyIF
    {
        /// <summary>ID of the pattern.</summary>
        HySID GetPatternID();
        /// <summary>Characteristic (kinds, units) of the values in a cell of the pattern.</summary>
        HySDataCharacteristicInCell GetCellDataCharacteristic();
    }
}
