using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.OptionImpl.McSampleModelForDeveloper.DetailForm
{
    /// <summary>
    /// Property screen factory of the developer sample library (McModelSampleDefine.SAMPLE_MODEL_LIB):
    /// the test CSV input and output models get their own screens; the library's other kinds get
    /// none (the model editor then shows its generic screen).
    /// </summary>
    public class McSampleModelPropertyScreenFactory : McPropertyScreenFactoryBase
    {
        /// <summary>Keeps the factory manager of the system.</summary>
        public override void Init(HySFactoryMng csFactoryMng)
        {
            m_csFactoryMng = csFactoryMng as HySFactoryManager;
        }

        /// <summary>ID of the sample library.</summary>
        public override HySID CreateFactoryID()
        {
            return McModelSampleDefine.SAMPLE_MODEL_LIB;
        }

        /// <summary>A new property screen of the model kind, or null when the kind has no screen of its own.</summary>
        public override McModelPropertyScreen CreatePropertyScreen(HySKind csModelKind)
        {
            McModelPropertyScreen csScreen = null;
            if (csModelKind.Equals(McModelSampleDefine.TEST_FILE_OUT_KIND) ||
                csModelKind.Equals(McModelSampleDefine.TEST_D3CSV_FILE_OUT_KIND))
            {
                csScreen = new McDotNetTestOutCSVModelPropertyScreen();
            }
            else if (csModelKind.Equals(McModelSampleDefine.TEST_FILE_IN_KIND) ||
                     csModelKind.Equals(McModelSampleDefine.TEST_2DCSV_FILE_IN_KIND) ||
                     csModelKind.Equals(McModelSampleDefine.TEST_D3CSV_FILE_IN_KIND))
            {
                csScreen = new McDotNetTestReadCSVModelPropertyScreen();
            }
            return csScreen;
        }
    }
}
