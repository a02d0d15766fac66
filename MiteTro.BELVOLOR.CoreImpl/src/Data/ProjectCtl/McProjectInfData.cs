using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl
{
    /// <summary>
    /// Information of one project, kept in its simulation data container under
    /// McDefine.HYM_DATA_PROJECT_INFO and saved with it in the project file
    /// (data home\group\project.cmprj).
    /// </summary>
    [Serializable]
    public class McProjectInfData : HySDataRoot, McProjectInfDataIF
    {
        /// <summary>Kind of the project period, a search condition of the project search.</summary>
        public enum ModelPeriodType
        {
            /// <summary>under development (the current period)</summary>
            DEVELOP_NOW,
            /// <summary>no period given</summary>
            NOTHING
        }

        /// <summary>project ID</summary>
        protected HySID m_csProjectID;
        /// <summary>kind of the simulator that runs the project</summary>
        protected HySObjectKind m_csSimulatorKind;
        /// <summary>project name (the file name of the project)</summary>
        protected HySString m_csProjectName;
        /// <summary>project name shown on screens</summary>
        protected HySString m_csDispProjectName;
        /// <summary>project group name (its folder under the data home)</summary>
        protected HySString m_csProjectGroupName;
        /// <summary>manager name</summary>
        protected HySString m_csAdminName;
        /// <summary>model type</summary>
        protected HySString m_csModelType;
        /// <summary>model target</summary>
        protected HySString m_csModelTarget;
        /// <summary>model calculation type</summary>
        protected HySString m_csModelCalcType;
        /// <summary>model subject</summary>
        protected HySString m_csModelSubject;
        /// <summary>model situation (case)</summary>
        protected HySString m_csModelSituation;
        /// <summary>simulation start time</summary>
        protected HySTime m_csStartSimuTime;
        /// <summary>simulation end time</summary>
        protected HySTime m_csEndSimuTime;
        /// <summary>time at which a suspended run stopped</summary>
        protected HySTime m_csSuspendTime;
        /// <summary>comment</summary>
        protected HySString m_csComment;
        /// <summary>date the project was made</summary>
        protected HySTime m_csCreateDate;
        /// <summary>date the project was registered in the DB</summary>
        protected HySTime m_csRegistDate;
        /// <summary>date the project was last updated</summary>
        protected HySTime m_csUpdateDate;

        /// <summary>Project of ID csProjectID run by the simulator of kind csSimulatorKind.</summary>
        public McProjectInfData(HySID csProjectID, HySObjectKind csSimulatorKind)
        {
            m_csProjectID = csProjectID;
            m_csSimulatorKind = csSimulatorKind;
        }

        /// <summary>project ID</summary>
        public HySID GetProjectID() { return m_csProjectID; }
        /// <summary>kind of the simulator that runs the project</summary>
        public HySObjectKind GetSimulatorKind() { return m_csSimulatorKind; }

        /// <summary>project name</summary>
        public HySString GetProjectName() { return m_csProjectName; }
        /// <summary>sets the project name</summary>
        public void SetProjectName(HySString csName) { m_csProjectName = csName; }

        /// <summary>project name shown on screens (the project name when none is set)</summary>
        public HySString GetDispProjectName() { return (m_csDispProjectName == null) ? m_csProjectName : m_csDispProjectName; }
        /// <summary>sets the project name shown on screens</summary>
        public void SetDispProjectName(HySString csName) { m_csDispProjectName = csName; }

        /// <summary>project group name</summary>
        public HySString GetProjectGroupName() { return m_csProjectGroupName; }
        /// <summary>sets the project group name</summary>
        public void SetProjectGroupName(HySString csName) { m_csProjectGroupName = csName; }

        /// <summary>manager name</summary>
        public HySString GetAdminName() { return m_csAdminName; }
        /// <summary>sets the manager name</summary>
        public void SetAdminName(HySString csName) { m_csAdminName = csName; }

        /// <summary>model type</summary>
        public HySString GetModelType() { return m_csModelType; }
        /// <summary>sets the model type</summary>
        public void SetModelType(HySString csValue) { m_csModelType = csValue; }

        /// <summary>model target</summary>
        public HySString GetModelTarget() { return m_csModelTarget; }
        /// <summary>sets the model target</summary>
        public void SetModelTarget(HySString csValue) { m_csModelTarget = csValue; }

        /// <summary>model calculation type</summary>
        public HySString GetModelCalcType() { return m_csModelCalcType; }
        /// <summary>sets the model calculation type</summary>
        public void SetModelCalcType(HySString csValue) { m_csModelCalcType = csValue; }

        /// <summary>model subject</summary>
        public HySString GetModelSubject() { return m_csModelSubject; }
        /// <summary>sets the model subject</summary>
        public void SetModelSubject(HySString csValue) { m_csModelSubject = csValue; }

        /// <summary>model situation</summary>
        public HySString GetModelSituation() { return m_csModelSituation; }
        /// <summary>sets the model situation</summary>
        public void SetModelSituation(HySString csValue) { m_csModelSituation = csValue; }

        /// <summary>simulation start time</summary>
        public HySTime GetStartSimuTime() { return m_csStartSimuTime; }
        /// <summary>sets the simulation start time</summary>
        public void SetStartSimuTime(HySTime csTime) { m_csStartSimuTime = csTime; }

        /// <summary>simulation end time</summary>
        public HySTime GetEndSimuTime() { return m_csEndSimuTime; }
        /// <summary>sets the simulation end time</summary>
        public void SetEndSimuTime(HySTime csTime) { m_csEndSimuTime = csTime; }

        /// <summary>time at which a suspended run stopped</summary>
        public HySTime GetSuspendTime() { return m_csSuspendTime; }
        /// <summary>sets the suspend time</summary>
        public void SetSuspendTime(HySTime csTime) { m_csSuspendTime = csTime; }

        /// <summary>comment</summary>
        public HySString GetComment() { return m_csComment; }
        /// <summary>sets the comment</summary>
        public void SetComment(HySString csComment) { m_csComment = csComment; }

        /// <summary>date the project was made</summary>
        public HySTime GetCreateDate() { return m_csCreateDate; }
        /// <summary>sets the date the project was made</summary>
        public void SetCreateDate(HySTime csTime) { m_csCreateDate = csTime; }

        /// <summary>date the project was registered in the DB</summary>
        public HySTime GetRegistDate() { return m_csRegistDate; }
        /// <summary>sets the registration date</summary>
        public void SetRegistDate(HySTime csTime) { m_csRegistDate = csTime; }

        /// <summary>date the project was last updated</summary>
        public HySTime GetUpdateDate() { return m_csUpdateDate; }
        /// <summary>sets the update date</summary>
        public void SetUpdateDate(HySTime csTime) { m_csUpdateDate = csTime; }
    }
}
