using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.Examples.STGSample
{
    /// <summary>
    /// The example STG system's business procedure: runs its group of projects synchronously
    /// (every project initialised, then every project started, one round from the management
    /// data's start to its goal, or a round every interval) with what McSTGSysBusiProcedureBase
    /// does, and logs each project's and the group's completion.
    /// </summary>
    public class McSTGSampleBusiProcedure : McSTGSysBusiProcedureBase
    {
        /// <summary>The group starts with the empty management data the base made (synchronous).</summary>
        protected override bool StartBusiProc(HySEventObject csHySEvent)
        {
            HySLog.LogOut(HySLog.TRIAL_RUN, "McSTGSampleBusiProcedure", "StartBusiProc", "STG group ready (" + m_csSTGMngData.GetSTGCalMode() + ")");
            return true;
        }

        /// <summary>A round could not start (a project is not built yet, or still runs): logged, the round is skipped.</summary>
        protected override bool CannotCalStart(HySTime csSetTime)
        {
            HySLog.LogOut(HySLog.ONLINE, "McSTGSampleBusiProcedure", "CannotCalStart",
                "the round of " + HySCalendar.ToString(csSetTime, HySCalendar.FORMAT.lSW_YEAR) + " is skipped: not every project is ready");
            return true;
        }

        /// <summary>Asynchronous rounds are not used by the example (it keeps the synchronous mode): logged.</summary>
        protected override void CalculationTimerOut()
        {
            HySLog.LogOut(HySLog.ONLINE, "McSTGSampleBusiProcedure", "CalculationTimerOut", "the example runs its projects synchronously only");
        }

        /// <summary>A model rebuilt while the group starts is run as it is.</summary>
        protected override bool NoticeModelConstruction(HySID csPrjID, HySSimulationDataContainer csDtCnt)
        {
            return true;
        }

        /// <summary>A project was initialised: logged with its period.</summary>
        protected override bool NoticeCalInitialize(HySID csPrjID, McSTGSysFeedbackDataBase csFeedBackData, HySSimulationDataContainer csDtCnt)
        {
            HySLog.LogOut(HySLog.TRIAL_RUN, "McSTGSampleBusiProcedure", "NoticeCalInitialize", csPrjID + ": "
                + HySCalendar.ToString(csDtCnt.GetStartTime(), HySCalendar.FORMAT.lSW_YEAR) + " - " + HySCalendar.ToString(csDtCnt.GetGoalTime(), HySCalendar.FORMAT.lSW_YEAR));
            return true;
        }

        /// <summary>A project completed its run: logged.</summary>
        protected override bool NoticeCalComplete(HySID csPrjID, McSTGSysFeedbackDataBase csFeedBackData, HySSimulationDataContainer csDtCnt)
        {
            HySLog.LogOut(HySLog.TRIAL_RUN, "McSTGSampleBusiProcedure", "NoticeCalComplete", csPrjID + " completed");
            return true;
        }

        /// <summary>Every project completed the round: logged.</summary>
        protected override bool NoticeSTGCalComplete()
        {
            HySLog.LogOut(HySLog.TRIAL_RUN, "McSTGSampleBusiProcedure", "NoticeSTGCalComplete", "STG group " + m_csSTGMngData.GetSTGName() + " completed");
            return true;
        }

        /// <summary>Shows the manual named by TGC_OPERATION_MANUAL_FILENAME in home\help; false when it is not set or not there.</summary>
        protected override bool DispSysHelp()
        {
            HySString csName = HySEnvInf.GetEnvInf("TGC_OPERATION_MANUAL_FILENAME");
            if (csName == null)
            {
                return false;
            }
            return ShowManual(new HySString(HySEnvInf.GetHomeDirectory().ToString() + "\\help\\" + csName.ToString()));
        }
    }
}
