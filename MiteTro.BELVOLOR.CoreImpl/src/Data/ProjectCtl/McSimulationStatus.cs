/*
 * Holds a simulation's status on four axes (calculation, model construction, model modification
 * and save) together with a version string. Some setters also reset a related status: marking the
 * model constructed sets it unmodified, and marking it modified sets it unsaved. The version is
 * set to GetNowVersion on construction and again after binary deserialization, through
 * IDeserializationCallback and the virtual PostDeserialize.
 */
namespace MiteTro.BELVOLOR.CoreImpl.Data.ProjectCtl
{
    using MiteTro.HYSSOP.Interface.HSData;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class McSimulationStatus : HySDataRoot, HySVersionManagement, IDeserializationCallback
    {
        private CalculationStatus m_eCalcStatus;
        private ModelConstructionStatus m_eModelConStatus;
        private ModelModificationStatus m_eModelModStatus;
        /// <summary>
        /// Set by this field initializer rather than by the constructor, so a new status starts
        /// unsaved.
        /// </summary>
        private ModelSaveStatus m_eModelSaveStatus = ModelSaveStatus.UNSAVED;
        /// <summary>
        /// Serialized with the object and compared against GetNowVersion by PostDeserialize.
        /// </summary>
        private string m_sDecodedVersion;

        public McSimulationStatus()
        {
            this.m_eCalcStatus = CalculationStatus.INITIAL;
            this.m_eModelConStatus = ModelConstructionStatus.NOT_CONSTRUCTED;
            this.m_eModelModStatus = ModelModificationStatus.UNMODIFIED;
            this.SetNowVersion();
        }

        public string GetDecodedVersion()
        {
            return this.m_sDecodedVersion;
        }

        public CalculationStatus GetCalcStatus()
        {
            return this.m_eCalcStatus;
        }

        public ModelConstructionStatus GetModelConStatus()
        {
            return this.m_eModelConStatus;
        }

        public ModelModificationStatus GetModelModStatus()
        {
            return this.m_eModelModStatus;
        }

        public ModelSaveStatus GetModelSaveStatus()
        {
            return this.m_eModelSaveStatus;
        }

        public string GetNowVersion()
        {
            // A fixed string; changing it makes every stored object differ on deserialization, so
            // each one gets its version overwritten.
            return "1.00";
        }

        public virtual void PostDeserialize()
        {
            // Only the version string is replaced; every other field keeps the value it was
            // deserialized with.
            if (this.GetDecodedVersion() != this.GetNowVersion())
            {
                this.SetNowVersion();
            }
        }

        public void SetCalcStatus(CalculationStatus status)
        {
            this.m_eCalcStatus = status;
        }

        public void SetModelConStatus(ModelConstructionStatus status)
        {
            this.m_eModelConStatus = status;
            // Constructing makes the model unmodified again; NOT_CONSTRUCTED leaves the
            // modification status as it was.
            if (status == ModelConstructionStatus.CONSTRUCTED)
            {
                this.m_eModelModStatus = ModelModificationStatus.UNMODIFIED;
            }
        }

        public void SetModelModStatus(ModelModificationStatus status)
        {
            this.m_eModelModStatus = status;
            // Either modified value marks the model unsaved; UNMODIFIED leaves the save status
            // unchanged.
            if ((ModelModificationStatus.MODIFIED_CONSTRUCTION_NOT_REQUIRED == status) || (ModelModificationStatus.MODIFIED_CONSTRUCTION_REQUIRED == status))
            {
                this.m_eModelSaveStatus = ModelSaveStatus.UNSAVED;
            }
        }

        public void SetModelSaveStatus(ModelSaveStatus status)
        {
            this.m_eModelSaveStatus = status;
        }

        public void SetNowVersion()
        {
            this.m_sDecodedVersion = this.GetNowVersion();
        }

        /// <summary>
        /// The runtime calls this once the whole object graph is deserialized; subclasses hook in
        /// by overriding PostDeserialize.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object csObj)
        {
            this.PostDeserialize();
        }

        public enum CalculationStatus
        {
            INITIAL,
            INTERRUPTED,
            CALCULATING,
            FINISHED,
            FINISHED_STOP
        }

        public enum ModelConstructionStatus
        {
            NOT_CONSTRUCTED,
            CONSTRUCTED
        }

        public enum ModelModificationStatus
        {
            UNMODIFIED,
            MODIFIED_CONSTRUCTION_NOT_REQUIRED,
            MODIFIED_CONSTRUCTION_REQUIRED
        }

        public enum ModelSaveStatus
        {
            UNSAVED,
            SAVED
        }
    }
}
