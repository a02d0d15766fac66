namespace MiteTro.BELVOLOR.Interface.Viewer
{
    /// <summary>
    /// Detail form of a cell model's property screen (the model's own settings, shown inside the
    /// generic cell property form).
    /// </summary>
    public interface McModelCellPropertyDetailFormIF
    {
        /// <summary>Shows the property in the form's controls.</summary>
        void EditParameter();
    }
}
