using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.Interface.HSData
{
    /// <summary>One record of a time series: data stamped with a simulation time.</summary>
    public interface HySTimeRecordIF : HySDataRoot
    {
        /// <summary>True when the record time is later than csTime.</summary>
        bool After(HySTime csTime);
        /// <summary>True when the record time is earlier than csTime.</summary>
        bool Before(HySTime csTime);
        /// <summary>True when the record time equals csTime.</summary>
        bool EqualTime(HySTime csTime);
        /// <summary>Time of the record.</summary>
        HySTime GetLastTime();
        /// <summary>Copies csTime into the record time.</summary>
        void SetTime(HySTime csTime);
    }
}
