using System;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.MdlGenScreenCommonLIB
{
    /// <summary>
    /// A generation data a generator needs: library, data kind (the model kind of the information)
    /// and its name; the generation form lists one setting per entry.
    /// </summary>
    [Serializable]
    public class McMdlGenNeedData : McModelInfo
    {
        /// <summary>Data kind csDataKind named csName of library csLibraryID.</summary>
        public McMdlGenNeedData(HySID csLibraryID, HySObjectKind csDataKind, HySString csName)
            : base(csLibraryID, new HySObjectKind(""), csDataKind, csName)
        {
        }
    }
}
