using MiteTro.BELVOLOR.CoreImpl.Simulator;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSSimulator;

namespace MiteTro.Examples.STGSample
{
    /// <summary>
    /// Factory (DI kind Simulator) of the example's simulator: the BELVOLOR simulator with the kind
    /// STGSample, so it takes the example business procedure's commands and its projects stay apart
    /// from the model editor's.
    /// </summary>
    public class McSTGSampleSimulatorFactory : McSimulatorFactory
    {
        /// <summary>Factory with the ID STGSample.Factory.Simulator.</summary>
        public McSTGSampleSimulatorFactory()
        {
            SetFactoryID(new HySID(McSTGSampleDefine.STG_SAMPLE_KIND.ToString() + ".Factory.Simulator"));
        }

        /// <summary>A new simulator of kind STGSample.</summary>
        public override HySSimulator CreateSimulator()
        {
            McSimulator csSimulator = new McSimulator();
            csSimulator.SetSimKind(McSTGSampleDefine.STG_SAMPLE_KIND);
            return csSimulator;
        }
    }
}
