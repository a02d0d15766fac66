namespace MiteTro.BELVOLOR.Interface.Controller
{
    /// <summary>
    /// Controller of the model generation: makes a model network (its structure, property,
    /// initial and project files) from a generation request with a network generator of the
    /// model libraries.
    /// </summary>
    public interface McModelGenerateControllerIF
    {
    }
}
