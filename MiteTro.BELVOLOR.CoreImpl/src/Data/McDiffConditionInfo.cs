namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Conditions of a difference (step) calculation of a model.
    /// </summary>
    public class McDiffConditionInfo
    {
    }
}
