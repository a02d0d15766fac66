using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.DetailForm
{
    /// <summary>
    /// Property screen of the sample's test CSV output models (1-2-D and 3-D): the generic cell
    /// property screen whose detail form is McDotNetTestOutCSVModelPropertyForm (output file and
    /// output interval OUTTIME_LAG).
    /// </summary>
    public class McDotNetTestOutCSVModelPropertyScreen : McDotNetModelCellPropertyScreenBase
    {
        /// <summary>A new detail form of the output model, bound to this screen.</summary>
        public override McDotNetModelCellPropertyDetailBaseForm CreatePropertyDetailForm()
        {
            McDotNetTestOutCSVModelPropertyForm csWnd = new McDotNetTestOutCSVModelPropertyForm();
            csWnd.SetScreen(this);
            return csWnd;
        }
    }
}
