namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Query field names of calculation results: the key info entries the result output writes.</summary>
    public class HySCalResultDataQueryFieldNames
    {
        /// <summary>project name</summary>
        public static readonly HySString PROJECT_NAME = new HySString("PROJECT_NAME");
        /// <summary>manager name</summary>
        public static readonly HySString MANAGER_NAME = new HySString("MANAGER_NAME");
        /// <summary>model type</summary>
        public static readonly HySString MODEL_TYPE = new HySString("MODEL_TYPE");
        /// <summary>model target</summary>
        public static readonly HySString MODEL_TARGET = new HySString("MODEL_TARGET");
        /// <summary>model calculation type</summary>
        public static readonly HySString MODEL_CALC_TYPE = new HySString("MODEL_CALC_TYPE");
        /// <summary>model subject</summary>
        public static readonly HySString MODEL_SUBJECT = new HySString("MODEL_SUBJECT");
        /// <summary>model situation (case)</summary>
        public static readonly HySString MODEL_SITUATION = new HySString("MODEL_SITUATION");
        /// <summary>calculation execution date</summary>
        public static readonly HySString CALC_EXEC_DATE = new HySString("CALC_EXEC_DATE");
        /// <summary>element ID</summary>
        public static readonly HySString ELEMENT_ID = new HySString("ELEMENT_ID");
        /// <summary>element name</summary>
        public static readonly HySString ELEMENT_NAME = new HySString("ELEMENT_NAME");
        /// <summary>data type (kind of the stored data)</summary>
        public static readonly HySString DATA_TYPE = new HySString("DATA_TYPE");
        /// <summary>data size, dimension 1</summary>
        public static readonly HySString DATA_DIM1 = new HySString("DATA_DIM1");
        /// <summary>data size, dimension 2</summary>
        public static readonly HySString DATA_DIM2 = new HySString("DATA_DIM2");
        /// <summary>data size, dimension 3</summary>
        public static readonly HySString DATA_DIM3 = new HySString("DATA_DIM3");
        /// <summary>sequence number of the result chunk within its lot</summary>
        public static readonly HySString CALC_RESULT_SEQNO = new HySString("CALC_RESULT_SEQNO");
    }
}
