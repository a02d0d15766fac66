using System;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>List of stored data (HySStockData), as the data base hands them in and out.</summary>
    [Serializable]
    public class HySStockDataList : HySDataLinkedList
    {
    }
}
