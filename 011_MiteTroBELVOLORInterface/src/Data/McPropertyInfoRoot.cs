using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>
    /// Root of the property and initial-value information of models and transfer data (what a
    /// factory creates for a model kind and the element hands to the model).
    /// </summary>
    public interface McPropertyInfoRoot : HySDataRoot
    {
    }
}
