using System;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data.StructInfo
{
    /// <summary>
    /// The structure of a project's model network: the top group (its members and connections)
    /// whose model information holds the group property of the whole network (library
    /// McModelLibraryDefine.SYSTEM_MODEL_FACTORY, kind HYM_MODEL_FIG_UNITY: data fusion timing,
    /// loop permission and the step of the network). The simulator builds the network from it;
    /// the data container keeps it under McDefine.HYM_DATA_STRUCT_INFO.
    /// </summary>
    [Serializable]
    public class McStructInfo : McStructGroupElement
    {
        /// <summary>An empty structure with a new ID and the default group property (parallel data fusion, 60 s step).</summary>
        public McStructInfo()
            : base(CreateNewID("S"), McDefine.SymbolDrawKind.GENERAL_SYMBOL_NAMATIVE, new HySObjectKind())
        {
            McGroupPropertyInfo csProperty = new McGroupPropertyInfo(McModelLibraryDefine.SYSTEM_MODEL_FACTORY, McModelLibraryDefine.HYM_MODEL_FIG_UNITY);
            SetModelInfo(new McModelInfo(m_csID, csProperty, null));
        }

        /// <summary>Property information of the element the user named csUserElmName (anywhere in the structure), or null.</summary>
        public virtual McPropertyInfoRoot GetPropertyInfo(HySString csUserElmName)
        {
            McStructElement csElement = GetElementByUserName(csUserElmName);
            if (csElement == null || csElement.GetModelInfo() == null)
            {
                return null;
            }
            return csElement.GetModelInfo().GetPropertyInfo();
        }

        /// <summary>
        /// The step recommended for the whole network: the smallest positive model step of all
        /// elements (McModelPropertyInfo), or the network's own step when no element has one.
        /// </summary>
        public virtual HySTime RecommendDeltaTime()
        {
            double dStep = SmallestStep(this, 0.0);
            if (dStep <= 0.0)
            {
                McModelPropertyInfo csOwn = (GetModelInfo() == null) ? null : GetModelInfo().GetPropertyInfo() as McModelPropertyInfo;
                dStep = (csOwn == null) ? McModelPropertyInfo.DEFAULT_STEP_TIME : csOwn.GetStepTime();
            }
            return new HySTime(dStep);
        }

        /// <summary>The smallest positive step of the members of csGroup and its sub groups (dFound when none is smaller).</summary>
        private static double SmallestStep(McStructGroupElement csGroup, double dFound)
        {
            for (long i = 0; i < csGroup.GetElmCount(); i++)
            {
                McStructElement csElement = csGroup.GetElement(i);
                if (csElement is McStructGroupElement)
                {
                    dFound = SmallestStep((McStructGroupElement)csElement, dFound);
                    continue;
                }
                McModelPropertyInfo csProperty = (csElement.GetModelInfo() == null) ? null : csElement.GetModelInfo().GetPropertyInfo() as McModelPropertyInfo;
                double dStep = (csProperty == null) ? 0.0 : csProperty.GetStepTime();
                if (dStep > 0.0 && (dFound <= 0.0 || dStep < dFound))
                {
                    dFound = dStep;
                }
            }
            return dFound;
        }
    }
}
