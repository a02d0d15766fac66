using MiteTro.HYSSOP.Interface.HSController;

namespace MiteTro.HYSSOP.Interface.HSSimulator
{
    /// <summary>Factory (DI kind Simulator) of a simulator.</summary>
    public interface HySSimulatorFactory : HySFactory
    {
        /// <summary>A new simulator of the factory's kind.</summary>
        HySSimulator CreateSimulator();
    }
}
