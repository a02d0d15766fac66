using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB
{
    /// <summary>
    /// The common model generation data library: its ID (the model editor's generation form lists
    /// this library's data screens with every generator) and its ten generation data kinds.
    /// </summary>
    public class McMdlGenCommonScreenDefine
    {
        /// <summary>library ID (model factory and screen factory)</summary>
        public static readonly HySID MODEL_FACTORY_LIB_ID = new HySID("BELVOLOR.MdlGenScreenCommonLIB");

        /// <summary>generation data kind 1</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_1 = new HySObjectKind("MdlGenData01");
        /// <summary>generation data kind 2</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_2 = new HySObjectKind("MdlGenData02");
        /// <summary>generation data kind 3</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_3 = new HySObjectKind("MdlGenData03");
        /// <summary>generation data kind 4</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_4 = new HySObjectKind("MdlGenData04");
        /// <summary>generation data kind 5</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_5 = new HySObjectKind("MdlGenData05");
        /// <summary>generation data kind 6</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_6 = new HySObjectKind("MdlGenData06");
        /// <summary>generation data kind 7</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_7 = new HySObjectKind("MdlGenData07");
        /// <summary>generation data kind 8</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_8 = new HySObjectKind("MdlGenData08");
        /// <summary>generation data kind 9</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_9 = new HySObjectKind("MdlGenData09");
        /// <summary>generation data kind 10</summary>
        public static readonly HySObjectKind MODEL_GENERATOR_DATA_KIND_10 = new HySObjectKind("MdlGenData10");
        /// <summary>name of generation data kind 1</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_1 = new HySString("Generation data 1");
        /// <summary>name of generation data kind 2</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_2 = new HySString("Generation data 2");
        /// <summary>name of generation data kind 3</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_3 = new HySString("Generation data 3");
        /// <summary>name of generation data kind 4</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_4 = new HySString("Generation data 4");
        /// <summary>name of generation data kind 5</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_5 = new HySString("Generation data 5");
        /// <summary>name of generation data kind 6</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_6 = new HySString("Generation data 6");
        /// <summary>name of generation data kind 7</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_7 = new HySString("Generation data 7");
        /// <summary>name of generation data kind 8</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_8 = new HySString("Generation data 8");
        /// <summary>name of generation data kind 9</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_9 = new HySString("Generation data 9");
        /// <summary>name of generation data kind 10</summary>
        public static readonly HySString MODEL_GENERATOR_DATA_NAME_10 = new HySString("Generation data 10");
    }
}
