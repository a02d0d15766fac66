namespace MiteTro.BELVOLOR.Interface.Data
{
    /// <summary>The information the model generation screen is opened with (the network generators and the generation data screens).</summary>
    public interface McMdlDtGenScreenReqInfoIF
    {
    }
}
