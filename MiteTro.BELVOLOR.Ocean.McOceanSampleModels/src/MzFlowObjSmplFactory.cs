/*
 * Builds flow transfer patterns for the ocean sample models by passing the work to the base
 * factory, then records a cell-model property object for the sample model library.
 */
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleModels
{
    public class MzFlowObjSmplFactory : MzFlowObjBaseFactory
    {
        private static McCellModelPropertyInfo csRtnCellPrptyDt;

        /// <summary>
        /// 分類に応じたCreateInfoを出力する
        /// </summary>
        /// <param name="objID"></param>
        /// <param name="csModelKind"></param>
        /// <param name="sName"></param>
        /// <returns></returns>
        public static McTranInfoPattern CreateFlow(HySID objID, HySObjectKind csModelKind, string sName = "")
        {
            McTranInfoPattern csTranPattern = MzFlowObjBaseFactory.CreateFlow(objID, csModelKind, sName);

            // This runs on every call and overwrites the shared static field, so only the most
            // recent model kind is kept, whatever its HySID.
            csRtnCellPrptyDt = new McCellModelPropertyInfo(MzOceanSmplDefine.OCEANBASE_SAMPLE_MODEL_LIB, csModelKind);

            return csTranPattern;
        }
    }
}
