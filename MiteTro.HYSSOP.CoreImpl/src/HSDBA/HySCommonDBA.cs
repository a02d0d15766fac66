using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSDBA
{
    /// <summary>
    /// Data base access: stored data (HySStockData) by ID or query; register, update, delete.
    /// Each method returns false on failure.
    /// </summary>
    public abstract class HySCommonDBA
    {
        /// <summary>Gets the record of csID.</summary>
        public abstract bool GetData(HySIdentifier csID, out HySStockData csStockData);

        /// <summary>Gets the records of csIDs (fails when one is missing).</summary>
        public abstract bool GetDataList(HySIdentifier[] csIDs, out HySStockDataList csStockDataList);

        /// <summary>Gets the records matching the query.</summary>
        public abstract bool SearchList(HySQueryCtlData csQueryCtlData, out HySStockDataList csStockDataList);

        /// <summary>Registers a new record.</summary>
        public abstract bool RegisterNew(HySStockData csStockData);

        /// <summary>Registers new records.</summary>
        public abstract bool RegisterNew(HySStockDataList csStockDataList);

        /// <summary>Replaces the stored record of the same ID.</summary>
        public abstract bool Update(HySStockData csStockData);

        /// <summary>Deletes the records matching the query.</summary>
        public abstract bool Delete(HySQueryCtlData csQueryCtlData);

        /// <summary>Deletes the records of csIDs.</summary>
        public abstract bool Delete(HySIdentifier[] csIDs);

        /// <summary>Deletes the record of csID.</summary>
        public abstract bool Delete(HySIdentifier csID);

        /// <summary>Changes some fields of the records matching the query.</summary>
        public abstract bool UpdatePartial(HySQueryCtlData csQueryCtlData, HySDataHashTable csModifyData);
    }
}
