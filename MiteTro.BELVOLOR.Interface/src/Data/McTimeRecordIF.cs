using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>A time-stamped transfer record that can take over the latest data of another one.</summary>
    public interface McTimeRecordIF : HySTimeRecordIF
    {
        /// <summary>Copies the data of csOrgInfo when it is newer; true when something was copied.</summary>
        bool LatestDataCopy(McTimeRecordIF csOrgInfo);
    }
}
