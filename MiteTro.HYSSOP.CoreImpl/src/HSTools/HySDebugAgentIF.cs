namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
    /// <summary>
    /// Debug agent that HySDebugAgent forwards to: it passes the run's environment and monitor data
    /// to a debugging tool outside the program.
    /// </summary>
    public interface HySDebugAgentIF
    {
        /// <summary>Starts the agent (opens its link to the debugging tool).</summary>
        void Startup();

        /// <summary>Ends the agent (stops whatever it still sends).</summary>
        void Terminate();

        /// <summary>Passes on the run's environment information.</summary>
        /// <param name="csEnvironmentInfo">environment information</param>
        void EnvironmentInfoNotify(object csEnvironmentInfo);

        /// <summary>Passes on the latest monitor data.</summary>
        /// <param name="csDataContainer">data container</param>
        void MonitorDataNotify(object csDataContainer);
    }
}
