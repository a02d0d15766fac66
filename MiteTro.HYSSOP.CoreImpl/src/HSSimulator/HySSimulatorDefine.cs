namespace MiteTro.HYSSOP.CoreImpl.HSSimulator
{
    /// <summary>
    /// Sub-event numbers of the simulator's CMND_SIMULATION_COMMON events that HYSSOP itself
    /// defines (the simulation systems add their own, e.g. McDefine's 3000 range).
    /// </summary>
    public class HySSimulatorDefine
    {
        /// <summary>simulation data (model network files) are being made: progress and answer of a data generator</summary>
        public static readonly long SIMULATION_DATA_CREATE = 1001;
    }
}
