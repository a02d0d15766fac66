namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>Screen kinds of the model editor's tools.</summary>
    public partial class HySDefine
    {
        /// <summary>simulation data generator (data of CMND_DISP_SCREEN)</summary>
        public static readonly HySObjectKind SIMULATION_DATA_GENERATOR = new HySObjectKind("SimulationDataGenerator");
        /// <summary>wrapper model information editor (data of CMND_DISP_SCREEN)</summary>
        public static readonly HySObjectKind WRAPPER_MODELINFO_EDIT = new HySObjectKind("WrapperModelInfoEdit");
    }
}
