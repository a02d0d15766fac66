/*
 * Property screen for the CSV input kind, building its detail form when asked.
 */
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface.Viewer;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    public class McDotNetCSVFileINScreen : McDotNetModelCellPropertyScreenBase
    {
        public McDotNetCSVFileINScreen()
        {
        }

        /// <summary>
        /// Each call makes a new form, links it back to this screen and sets it as this screen's
        /// view form before returning it.
        /// </summary>
        public override McDotNetModelCellPropertyDetailBaseForm CreatePropertyDetailForm()
        {
            McDotNetCSVFileINPropertyDetailForm csWnd = new McDotNetCSVFileINPropertyDetailForm();

            csWnd.SetScreen(this);
            this.SetViewForm(csWnd);

            return csWnd;
        }
    }
}
