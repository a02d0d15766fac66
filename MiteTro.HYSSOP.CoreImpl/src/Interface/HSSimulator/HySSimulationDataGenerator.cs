using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSSimulator
{
    /// <summary>
    /// Maker of simulation data (the files of a model network) from a generation request that a
    /// simulation data generator screen sends.
    /// </summary>
    public interface HySSimulationDataGenerator
    {
        /// <summary>Makes the data the event's data asks for; the answer is put in the event's sub data. False on failure.</summary>
        bool CreateSimulationInfo(ref HySSysEvent csEvent);

        /// <summary>Asks a running CreateSimulationInfo to stop at its next check.</summary>
        bool BreakCreation(ref HySSysEvent csEvent);
    }
}
