/*
 * Picks the property screen that edits a given model kind, for the library whose ID
 * CreateFactoryID returns. CreatePropertyScreen tests the kind against four kinds in turn and
 * builds a new screen for the first one that matches.
 */
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using System;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
    public class BelvolorStandardModelPropertyScreenFactory : McPropertyScreenFactoryBase
    {
        /// <summary>
        /// The cast throws InvalidCastException if the manager passed in is not a
        /// HySFactoryManager.
        /// </summary>
        public override void Init(HySFactoryMng csFactoryMng)
        {
            m_csFactoryMng = (HySFactoryManager)csFactoryMng;
        }

        public override HySID CreateFactoryID()
        {
            return BelvolorStandardModelDefine.BELVOLOR_STANDARD_MODEL_LIB;
        }

        /// <summary>
        /// A new screen is built on every call and none is reused.
        /// </summary>
        public override McModelPropertyScreen CreatePropertyScreen(HySKind csModelKind)
        {
            McModelPropertyScreen csScreenElement = null;

            if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_IN_KIND))
            {
                csScreenElement = new McDotNetCSVFileINScreen();
            }
            else if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_KIND))
            {
                csScreenElement = new McDotNetCSVFileOUTScreen();
            }
            else if (csModelKind.Equals(BelvolorStandardModelDefine.GIS_2DMESH_FILE_OUT_KIND))
            {
                csScreenElement = new McDotNetGISFileOUTScreen();
            }
            else if (csModelKind.Equals(BelvolorStandardModelDefine.CSV_FILE_OUT_MERGE_KIND))
            {
                csScreenElement = new McDotNetCSVFileOUTMergeScreen();
            }

            // Stays null for any kind other than the four tested above.
            return csScreenElement;
        }
    }
}
