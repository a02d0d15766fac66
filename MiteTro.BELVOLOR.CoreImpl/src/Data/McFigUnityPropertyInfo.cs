using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Property of the whole structure (the figure unity): data fusion timing and loop permission as
    /// for a group, and a calculation step that is unset (null) until the user gives one.
    /// </summary>
    [Serializable]
    public class McFigUnityPropertyInfo : McGroupPropertyInfo
    {
        public McFigUnityPropertyInfo(HySID csLibraryID, HySObjectKind csModelKind)
            : base(csLibraryID, csModelKind)
        {
            RemoveStepTime();
        }

        public override McPropertyInfoRoot Clone()
        {
            McFigUnityPropertyInfo csRet = new McFigUnityPropertyInfo(m_csLibraryID, m_csModelKind);
            csRet.CopyInf(this);
            return csRet;
        }

        /// <summary>Sets the calculation step of the structure.</summary>
        public virtual void SetTimeStep(HySTime csTimeStep)
        {
            SetStepTime(csTimeStep.GetTime());
        }

        /// <summary>The calculation step of the structure, null while none is set.</summary>
        public virtual HySTime GetTimeStep()
        {
            double dStep = 0.0;
            if (!GetInfo(STEP_TIME_KEY, ref dStep))
            {
                return null;
            }
            return new HySTime(dStep);
        }
    }
}
