using MiteTro.BELVOLOR.Interface;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSSimulator;

namespace MiteTro.BELVOLOR.CoreImpl.Simulator
{
    /// <summary>Factory (DI kind Simulator) of the BELVOLOR simulator.</summary>
    public class McSimulatorFactory : HySFactoryMono, HySSimulatorFactory
    {
        /// <summary>Factory with the ID BELVOLOR.Factory.Simulator.</summary>
        public McSimulatorFactory()
        {
            SetFactoryID(new HySID(McDefine.SIMULATOR_KIND.ToString() + ".Factory.Simulator"));
        }

        /// <summary>A new simulator of kind McDefine.SIMULATOR_KIND.</summary>
        public virtual HySSimulator CreateSimulator()
        {
            McSimulator csSimulator = new McSimulator();
            csSimulator.SetSimKind(McDefine.SIMULATOR_KIND);
            return csSimulator;
        }
    }
}
