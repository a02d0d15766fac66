/*
 * A partial piece of the calculation-control form's class that only defines message-box titles and
 * message texts, each read once from the view resource class when the class is first used. Keeping
 * them in static readonly fields lets the form's other code share one copy of each string instead
 * of reading the resource at every call.
 */
using System.Windows.Forms;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

using MiteTro.BELVOLOR.Interface;

using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;

using MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase.Properties;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
    // Windows フォームです。
    public partial class McSTGCalCtlForm : HySDotNetForm
    {
        // メッセージボックスにつけるタイトル文字
        private static readonly string MSGBOX_TITLE = BelvolorSTGSystemViewBaseResource.MESSAGE_TITLE_MAKECSV;
        /// <summary>
        /// Second title for message boxes, taken from the task-group title resource, so the form
        /// can show two kinds of dialog with different titles.
        /// </summary>
        private static readonly string MSGBOX_TITLE2 = BelvolorSTGSystemViewBaseResource.MESSAGE_TITLE_TASKGROUP;
        private static readonly string MSG_ERROR_MAKECSV = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_MAKECSV;
        private static readonly string MSG_ERROR_NOT_USE_CHAR = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_NOT_USE_CHAR;
        private static readonly string MSG_ERROR_FILENAME = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_FILENAME;
        /// <summary>
        /// Error texts the form shows when a file-name or text entry is empty, contains characters
        /// it does not accept, or is otherwise invalid.
        /// </summary>
        private static readonly string MSG_ERROR_NON_INPUT = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_NON_INPUT;
        private static readonly string MSG_ERROR_NOT_USE_TEXT = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_NOT_USE_TEXT;
        /// <summary>
        /// Error texts about the calculation term and time entries, plus an information text used
        /// when a project is added.
        /// </summary>
        private static readonly string MSG_ERROR_CAL_TERM = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_CAL_TERM;
        private static readonly string MSG_ERROR_CAL_TIME = BelvolorSTGSystemViewBaseResource.MESSAGE_ERROR_CAL_TIME;
        private static readonly string MSG_INFO_ADD_PROJECT = BelvolorSTGSystemViewBaseResource.MESSAGE_INFO_ADD_PROJECT;
    }
}
