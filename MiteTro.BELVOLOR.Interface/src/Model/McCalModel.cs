using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Model
{
    /// <summary>
    /// Calculation model of an element: the element drives it through these calls (check,
    /// initialise, calculate, converge, data fusion, times, memory and file I/O).
    /// </summary>
    public interface McCalModel
    {
        /// <summary>Sets the element the model belongs to.</summary>
        void SetElement(McElement csElement);
        /// <summary>ID of the element the model belongs to.</summary>
        HySIdentifier GetID();
        /// <summary>Applies property information; true on success.</summary>
        bool SetProperty(McPropertyInfoRoot csPropertyInfo);
        /// <summary>Applies property information while the simulation runs.</summary>
        bool SetOnlineProperty(McPropertyInfoRoot csPropertyInfo);
        /// <summary>True when the model can calculate with these connections; problems go to csErrorInf.</summary>
        bool IsAbleToCalculate(ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList, ref McStructErrorInfo csErrorInf);
        /// <summary>Initialises the model before a simulation.</summary>
        bool Initialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList);
        /// <summary>Initialises the model while the simulation runs.</summary>
        bool OnlineInitialize(ref McPropertyInfoRoot csInitialData, ref HySDataLinkedList csInputDataList, ref HySDataLinkedList csOutputDataList);
        /// <summary>Calculates one step; 0 on success.</summary>
        long Calculate(ref HySDataLinkedList csInputDataList);
        /// <summary>True when the model has reached its target time.</summary>
        bool IsConverged();
        /// <summary>Hands the results on to the output data; 0 on success.</summary>
        long DataFusion(ref HySDataLinkedList csOutputDataList);
        /// <summary>Pre-calculation before a convergent calculation; 0 on success.</summary>
        long InitialDataFusionForConvergentCalculation(double dErrorVal);
        /// <summary>Called before the simulation starts.</summary>
        bool ReadyCalculation();
        /// <summary>Called when the simulation ends.</summary>
        bool CompleteCalculation();
        /// <summary>Called when the simulation is suspended.</summary>
        bool SuspendCalculation();
        /// <summary>Sets the simulation data container.</summary>
        void SetSimDataContainer(HySSimulationDataContainer csDataContainer);
        /// <summary>Sets the ID of the simulation run.</summary>
        void SetSimulationID(HySIdentifier csSimulationID);
        /// <summary>Advances the simulation time at the end of a step.</summary>
        void GainSimulationTime();
        void SetCalInfo(McCalInfo csCalInfo);
        McCalInfo GetCalInfo();
        void SetSimulationTime(HySTime csCalTime);
        HySTime GetSimulationTime();
        /// <summary>Time the last calculation finished at.</summary>
        HySTime GetCalDoneTime();
        void SetStartTime(HySTime csStartTime);
        void SetTargetTime(HySTime csTgtTime);
        HySTime GetTargetTime();
        /// <summary>Sets the next target time from a calculation time and a step.</summary>
        void SetNextTargetTime(ref HySTime csCalTime, ref HySTime csDltTime);
        void SetDeltaTime(HySTime csDltTime);
        HySTime GetDeltaTime();
        /// <summary>Sets the goal time of the whole simulation.</summary>
        void SetSimuGoalTime(HySTime csTm);
        void SetSolutionType(McDefine.SolutionType elType);
        McDefine.SolutionType GetSolutionType();
        void SetDataFusionTiming(McDefine.DataFusionTiming eDtFusionTiming);
        McDefine.DataFusionTiming GetDataFusionTiming();
        /// <summary>Adjusts the step automatically.</summary>
        void ChangeDeltaTimeAutomatically();
        /// <summary>A new output record for FileOUT.</summary>
        McCmnElementOutData CreateOutData();
        bool FileOUT(HySDataRoot csData);
        bool FileIN(HySDataRoot csData);
        /// <summary>Keeps the current state in memory.</summary>
        void Memorize();
        /// <summary>Restores the state kept by Memorize.</summary>
        void Remember();
    }
}
