using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemBase
{
    /// <summary>
    /// Control information of one project of an STG group (or of the whole group): its project
    /// group and file, its calculation status (what its simulator reported), its control status
    /// (what the group control saw) and its progress in percent. The states are numbered in the
    /// order a project goes through them.
    /// </summary>
    [Serializable]
    public class McSTGSysCtlInfo : HySDataRoot, HySRoot
    {
        /// <summary>no state (no command given)</summary>
        public static readonly long DEFAULT_STATE = 0;
        /// <summary>no simulator made yet</summary>
        public static readonly long BEFOR_CREATE = 1;
        /// <summary>the simulator is made</summary>
        public static readonly long MODEL_EXIST_STATE = 2;
        /// <summary>the model is built</summary>
        public static readonly long MODEL_CONSTRUCTION_STATE = 3;
        /// <summary>initialised</summary>
        public static readonly long INITIAL_STATE = 4;
        /// <summary>calculating</summary>
        public static readonly long CALCULATION_STATE = 5;
        /// <summary>paused</summary>
        public static readonly long PAUSE_STATE = 6;
        /// <summary>stopped</summary>
        public static readonly long STOP_STATE = 7;
        /// <summary>completed</summary>
        public static readonly long END_STATE = 8;

        /// <summary>project group (its folder under the data home)</summary>
        protected HySString m_csProjectGrName = new HySString("");
        /// <summary>project file (in the project group's folder)</summary>
        protected HySString m_csProjectFileName = new HySString("");
        /// <summary>calculation status</summary>
        protected long m_lCalStatus = BEFOR_CREATE;
        /// <summary>control status</summary>
        protected long m_lCtlStatus = BEFOR_CREATE;
        /// <summary>progress (percent)</summary>
        protected long m_lCalProgress = 0;

        /// <summary>Control information of the whole group (no project).</summary>
        public McSTGSysCtlInfo()
        {
        }

        /// <summary>Control information of the project in file csProjectFileName of project group csProjectGrName.</summary>
        public McSTGSysCtlInfo(HySString csProjectGrName, HySString csProjectFileName)
        {
            m_csProjectGrName = csProjectGrName;
            m_csProjectFileName = csProjectFileName;
        }

        public virtual HySString GetProjectGrName()
        {
            return m_csProjectGrName;
        }

        public virtual HySString GetProjectFileName()
        {
            return m_csProjectFileName;
        }

        public virtual long GetCalStatus()
        {
            return m_lCalStatus;
        }

        public virtual void SetCalStatus(long lStatus)
        {
            m_lCalStatus = lStatus;
        }

        public virtual long GetCtlStatus()
        {
            return m_lCtlStatus;
        }

        public virtual void SetCtlStatus(long lStatus)
        {
            m_lCtlStatus = lStatus;
        }

        public virtual long GetCalProgress()
        {
            return m_lCalProgress;
        }

        public virtual void SetCalProgress(long lProgress)
        {
            m_lCalProgress = lProgress;
        }
    }
}
