using System;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Cell ID data of the system models (registered by McSystemModelFactory): the cell
    /// correspondence table of McModelCellCorrespondenceInf under a kind of its own.
    /// </summary>
    [Serializable]
    public class McCellIDMngData : McModelCellCorrespondenceInf
    {
        /// <summary>kind of this cell ID data</summary>
        public static readonly HySObjectKind CELL_ID_MNG_KIND = new HySObjectKind("McCellIDMngData");

        public override HySObjectKind GetModelKind()
        {
            return CELL_ID_MNG_KIND;
        }
    }
}
