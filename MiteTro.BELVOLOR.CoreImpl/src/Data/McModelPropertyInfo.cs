using System;
using MiteTro.BELVOLOR.CoreImpl.Properties;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Property information of a calculation model: named values (McPropertyInfo) that start with
    /// the calculation step in seconds (key STEP_TIME_KEY, 60 until set); RemoveStepTime drops it
    /// for models that have no step of their own.
    /// </summary>
    [Serializable]
    public class McModelPropertyInfo : McPropertyInfo, McModelPropertyIF
    {
        /// <summary>key of the calculation step (seconds)</summary>
        public static readonly string STEP_TIME_KEY = "STEP_TIME";
        /// <summary>step a new property starts with (seconds)</summary>
        public static readonly double DEFAULT_STEP_TIME = 60.0;

        public McModelPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
            AddInfoType(STEP_TIME_KEY, BelvolorImplResources.MODELCTL_PROPERTY_INFO_TIME_STEP, McDefine.ValKind.DOUBLE);
            SetInfo(STEP_TIME_KEY, DEFAULT_STEP_TIME);
        }

        public override McPropertyInfoRoot Clone()
        {
            McModelPropertyInfo csRet = new McModelPropertyInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        /// <summary>Sets the calculation step (seconds).</summary>
        public virtual void SetStepTime(double dStepTime)
        {
            SetInfo(STEP_TIME_KEY, dStepTime);
        }

        /// <summary>The calculation step in seconds (0 when removed).</summary>
        public virtual double GetStepTime()
        {
            double dStep = 0;
            GetInfo(STEP_TIME_KEY, ref dStep);
            return dStep;
        }

        /// <summary>Drops the step entry (the model has no step of its own).</summary>
        public virtual void RemoveStepTime()
        {
            RemoveInfo(STEP_TIME_KEY);
        }
    }
}
