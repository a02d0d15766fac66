using System;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemBase
{
    /// <summary>
    /// Base of the feedback data of a project: what an STG system takes back from a run. The
    /// business procedure puts one (McSTGSysBusiProcedureBase.CreateFeedbackData) into each
    /// project's data container under McSTGSysDefine.DATA_KEY_FEEDBACK_DATA, where the models can
    /// write to it, and hands it to the derived system when the project is initialised and when it
    /// completes. A system derives its own with the data it needs.
    /// </summary>
    [Serializable]
    public class McSTGSysFeedbackDataBase : HySDataRoot, HySRoot
    {
    }
}
