namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Query field names common to every stored data (HySStockData).</summary>
    public class HySQueryFieldNames
    {
        /// <summary>data ID</summary>
        public static readonly HySString ID = new HySString("ID");
        /// <summary>data kind</summary>
        public static readonly HySString DATA_KIND = new HySString("DATA_KIND");
        /// <summary>simulator kind</summary>
        public static readonly HySString SIM_KIND = new HySString("SIM_KIND");
        /// <summary>simulator (project) ID</summary>
        public static readonly HySString SIM_ID = new HySString("SIM_ID");
        /// <summary>point ID</summary>
        public static readonly HySString POINT_ID = new HySString("POINT_ID");
        /// <summary>save name</summary>
        public static readonly HySString SAVE_NAME = new HySString("SAVE_NAME");
        /// <summary>preserved period</summary>
        public static readonly HySString PRESERVED_PERIOD = new HySString("PRESERVED_PERIOD");
        /// <summary>calculation lot ID (a key info entry)</summary>
        public static readonly HySString LOT_ID = new HySString("LOT_ID");
        /// <summary>time the preserved period was last set</summary>
        public static readonly HySString PRESERVED_PERIOD_MODIFY_TIME = new HySString("PRESERVED_PERIOD_MODIFY_TIME");
    }
}
