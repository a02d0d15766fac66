using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>Transfer data held as a time series of records.</summary>
    public interface McTranInfoIFTimeSeriesType
    {
        /// <summary>Sets the project the series belongs to.</summary>
        void SetPrjID(string sPrjID);
        /// <summary>Takes the time step of the sending element for the series.</summary>
        void SetUpperElmTimeStep();
        /// <summary>True when the newest record is later than csTime.</summary>
        bool After(HySTime csTime);
    }
}
