using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.DetailForm
{
    /// <summary>
    /// Property screen of the sample's test CSV input models (1-D, 2-D and 3-D): the generic cell
    /// property screen whose detail form is McDotNetTestReadCSVModelPropertyForm (input file, array
    /// sizes or series count and output series).
    /// </summary>
    public class McDotNetTestReadCSVModelPropertyScreen : McDotNetModelCellPropertyScreenBase
    {
        /// <summary>A new detail form of the input model, bound to this screen.</summary>
        public override McDotNetModelCellPropertyDetailBaseForm CreatePropertyDetailForm()
        {
            McDotNetTestReadCSVModelPropertyForm csWnd = new McDotNetTestReadCSVModelPropertyForm();
            csWnd.SetScreen(this);
            return csWnd;
        }
    }
}
