using System;

using MiteTro.BELVOLOR.CoreImpl.Tool;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Ocean.McOceanSampleModels;

namespace MiteTro.BELVOLOR.Ocean.McOceanSampleTest
{
    /// <summary>
    /// Detritus of the test library: the sample detritus (gathers excretion and death, sinks,
    /// is eaten), with its mass balance (change of the total - (received - eaten)) logged each
    /// step under its own name.
    /// </summary>
    public class MzTestDetritus : MzOceanDetritus
    {
        /// <summary>
        /// Sends the captured detritus and the debug values, then logs the mass balance.
        /// </summary>
        protected override void SendData()
        {
            SendPREDATION(m_csDtrtsInf.m_dCapturedMass, 0.1, 0.005);
            SendDEBUG();
            double dCheck = m_csDtrtsInf.d_NowTotalMass - m_csDtrtsInf.d_PreTotalMass - (m_csDtrtsInf.d_TotalIN - m_csDtrtsInf.d_TotalOUT);
            McLog.DebugOut("MzTestDetritus", "SendData", "デトリタス総量チェック:" + dCheck.ToString() + " = "
                + (m_csDtrtsInf.d_NowTotalMass - m_csDtrtsInf.d_PreTotalMass).ToString() + " - "
                + (m_csDtrtsInf.d_TotalIN - m_csDtrtsInf.d_TotalOUT).ToString());
            m_csDtrtsInf.d_PreTotalMass = m_csDtrtsInf.d_NowTotalMass;
        }
    }

    /// <summary>
    /// Calculation info of the test detritus (that of the sample detritus).
    /// </summary>
    [Serializable]
    public class MzTestDetritusCalInfo : MzOceanDetritusCalInfo
    {
        /// <summary>copy</summary>
        public override McCalInfo Clone()
        {
            MzTestDetritusCalInfo csRet = new MzTestDetritusCalInfo();
            csRet.CopyInfo(this);
            return csRet;
        }
    }
}
