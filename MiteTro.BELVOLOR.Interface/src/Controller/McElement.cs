using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Controller
{
    /// <summary>
    /// An element of a model network as its calculation model, its transfer data and the group
    /// that contains it see it. The elements themselves (McCmnElement and the classes derived from
    /// it) are in the core part.
    /// </summary>
    public interface McElement
    {
        /// <summary>ID of the element.</summary>
        HySIdentifier GetID();
        /// <summary>ID of the project the element belongs to.</summary>
        string GetOwnerProjectID();
        /// <summary>Data fusion timing of the element.</summary>
        McDefine.DataFusionTiming GetDataFusionTiming();
        /// <summary>The calculation model of the element.</summary>
        McCalModel GetCalModel();
        /// <summary>Sets the time the element calculates up to.</summary>
        void SetTargetTime(HySTime csTgtTime);
        /// <summary>Sets the target time to csCalTime + csDltTime.</summary>
        void SetNextTargetTime(ref HySTime csCalTime, ref HySTime csDltTime);
        /// <summary>True when the element has reached its target time.</summary>
        bool IsConverged();
        /// <summary>Calculates one step; 0 on success.</summary>
        long Calculate();
        /// <summary>Advances the simulation time by one step.</summary>
        void GainSimulationTime();
        /// <summary>Hands the results on to the send data; 0 on success.</summary>
        long DataFusion();
        /// <summary>A new record for FileOUT.</summary>
        McCmnElementOutData CreateOutData();
        /// <summary>Writes the element's state into csData.</summary>
        bool FileOUT(HySDataRoot csData);
        /// <summary>Reads the element's state from csData.</summary>
        bool FileIN(HySDataRoot csData);
    }
}
