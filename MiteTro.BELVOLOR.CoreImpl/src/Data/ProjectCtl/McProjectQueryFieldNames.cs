using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl
{
    /// <summary>Query field names of the project data base: the conditions of the project search.</summary>
    public class McProjectQueryFieldNames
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
        /// <summary>project period (simulation start to end, a McRange)</summary>
        public static readonly HySString MODEL_PERIOD = new HySString("MODEL_PERIOD");
        /// <summary>kind of the project period (McProjectInfData.ModelPeriodType)</summary>
        public static readonly HySString MODEL_PERIOD_TYPE = new HySString("MODEL_PERIOD_TYPE");
        /// <summary>registration date</summary>
        public static readonly HySString REGISTRATION_DATE = new HySString("REGISTRATION_DATE");
        /// <summary>update date</summary>
        public static readonly HySString UPDATE_DATE = new HySString("UPDATE_DATE");
        /// <summary>threshold condition 1</summary>
        public static readonly HySString THRESHOLD_CONDITION1 = new HySString("THRESHOLD_CONDITION1");
        /// <summary>threshold condition 2</summary>
        public static readonly HySString THRESHOLD_CONDITION2 = new HySString("THRESHOLD_CONDITION2");
        /// <summary>threshold condition 3</summary>
        public static readonly HySString THRESHOLD_CONDITION3 = new HySString("THRESHOLD_CONDITION3");
        /// <summary>threshold condition 4</summary>
        public static readonly HySString THRESHOLD_CONDITION4 = new HySString("THRESHOLD_CONDITION4");
        /// <summary>threshold condition 5</summary>
        public static readonly HySString THRESHOLD_CONDITION5 = new HySString("THRESHOLD_CONDITION5");
        /// <summary>condition 1</summary>
        public static readonly HySString CONDITION1 = new HySString("CONDITION1");
        /// <summary>condition 2</summary>
        public static readonly HySString CONDITION2 = new HySString("CONDITION2");
        /// <summary>condition 3</summary>
        public static readonly HySString CONDITION3 = new HySString("CONDITION3");
        /// <summary>condition 4</summary>
        public static readonly HySString CONDITION4 = new HySString("CONDITION4");
        /// <summary>condition 5</summary>
        public static readonly HySString CONDITION5 = new HySString("CONDITION5");
    }
}
