using MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.Stubs.NativeModel
{
    /// <summary>
    /// Example of a model whose calculation is in a native library (64-bit wrapper): the library
    /// (e.g. bin/libnative_model.so) is opened when the model is initialised; the wrapper passes
    /// the times, the convergence question and the step on to it.
    /// </summary>
    public class McNativeExampleModel : Mc64BitWrapperModel
    {
        /// <summary>path of the model library</summary>
        protected string m_sDLLPath;

        /// <summary>A model calculated by the library at sDLLPath.</summary>
        public McNativeExampleModel(string sDLLPath)
        {
            m_sDLLPath = sDLLPath;
        }

        /// <summary>Takes the library path from the property DLL_PATH when it has one.</summary>
        public override bool SetProperty(McCellModelPropertyIF csCellMdlPropertyInfo)
        {
            string sPath = null;
            McPropertyInfo csProperty = csCellMdlPropertyInfo as McPropertyInfo;
            if (csProperty != null && csProperty.GetInfo(McNativeExampleModelFactory.DLL_PATH, ref sPath) && !string.IsNullOrEmpty(sPath))
            {
                m_sDLLPath = McNativeExampleModelFactory.FullPath(sPath);
            }
            return true;
        }

        /// <summary>The model takes no transfer data; any connection is accepted.</summary>
        protected override bool ReceiveConnectionCheck(ref McStructErrorInfo csErrorInf, long lInputDataNum, McReceiveCellDataIF[] csInputCellData)
        {
            return true;
        }

        /// <summary>The model sends no transfer data; any connection is accepted.</summary>
        protected override bool SendConnectionCheck(ref McStructErrorInfo csErrorInf, long lOutputDataNum, McSendCellDataIF[] csOutputCellData)
        {
            return true;
        }

        /// <summary>
        /// Opens the library and gives it the step time set so far; false (logged) when the library
        /// cannot be opened or lacks an export the wrapper needs.
        /// </summary>
        protected override bool Initialize(ref McPropertyInfoRoot csInitialData, long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            m_csDLL = new McModel64BitDLLImportImpl(m_sDLLPath);
            if (!m_csDLL.IsUsable())
            {
                HySLog.LogOut(HySLog.ONLINE, "McNativeExampleModel", "Initialize", "model library not usable: " + m_sDLLPath);
                return false;
            }
            m_csDLL.SetDeltaTime(m_csDltTime.GetTime());
            return true;
        }

        /// <summary>Nothing to do here: the library calculates a step when the wrapper gains the time.</summary>
        protected override long Calculate(long lInputDataNum, ref McReceiveCellDataIF[] csInputCellData)
        {
            return 0;
        }

        /// <summary>Nothing to send.</summary>
        protected override long DataFusion(long lOutputDataNum, ref McSendCellDataIF[] csOutputCellData)
        {
            return 0;
        }
    }
}
