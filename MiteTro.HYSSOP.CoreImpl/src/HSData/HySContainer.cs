using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>A container of data by key, with its own identifier (events carry it as sub data).</summary>
    public interface HySContainer : HySDataRoot
    {
        /// <summary>Identifier of the container.</summary>
        HySID GetID();

        /// <summary>The data kept under csKey, or null.</summary>
        HySDataRoot GetData(HySString csKey);
    }
}
