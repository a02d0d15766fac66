/*
 * Property screen for the CSV merge output kind; its only work is building a
 * McDotNetCSVFileOUTMergePropertyDetailForm and wiring it to this screen.
 */
using System.Windows.Forms;
using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    public class McDotNetCSVFileOUTMergeScreen : McDotNetModelCellPropertyScreenBase
    {
        public McDotNetCSVFileOUTMergeScreen()
        {
        }

        /// <summary>
        /// Every call creates a new form, so after a second call the view form set here is the
        /// newer one.
        /// </summary>
        public override McDotNetModelCellPropertyDetailBaseForm CreatePropertyDetailForm()
        {
            McDotNetCSVFileOUTMergePropertyDetailForm csWnd = new McDotNetCSVFileOUTMergePropertyDetailForm();

            csWnd.SetScreen(this);
            this.SetViewForm(csWnd);

            return csWnd;
        }
    }
}
