/*
 * Property screen for the CSV output kind, handing out a McDotNetCSVFileOUTPropertyDetailForm
 * linked to itself.
 */
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    public class McDotNetCSVFileOUTScreen : McDotNetModelCellPropertyScreenBase
    {
        public McDotNetCSVFileOUTScreen()
        {
        }

        /// <summary>
        /// The form learns its screen through SetScreen, and the screen learns its form through
        /// SetViewForm.
        /// </summary>
        public override McDotNetModelCellPropertyDetailBaseForm CreatePropertyDetailForm()
        {
            McDotNetCSVFileOUTPropertyDetailForm csWnd = new McDotNetCSVFileOUTPropertyDetailForm();

            csWnd.SetScreen(this);
            this.SetViewForm(csWnd);

            return csWnd;
        }
    }
}
