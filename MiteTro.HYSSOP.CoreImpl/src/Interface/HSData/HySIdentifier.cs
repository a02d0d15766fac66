using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.Interface.HSData
{
    /// <summary>Identifier of an object (element, port, project ...); equal identifiers have equal strings.</summary>
    public interface HySIdentifier : HySDataRoot
    {
        /// <summary>The string of the identifier.</summary>
        HySString GetString();
    }
}
