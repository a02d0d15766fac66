using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Maker of cell ID management data (the cell correspondence of a connection). Each kind of
    /// such data is registered once with a sample object; CreateCellIDManageData then makes a new
    /// object of the kind named (the simple class name, as a cell management table names it in
    /// its model kind attribute).
    /// </summary>
    public static class McCellIDMngrFactory
    {
        /// <summary>the registered kinds: class name to class</summary>
        private static readonly Dictionary<string, Type> m_csKindList = new Dictionary<string, Type>();

        /// <summary>Registers the kind of csData (a kind registered again keeps one entry).</summary>
        public static void SetCellIDManageData(HySCellIDManageData csData)
        {
            if (csData == null)
            {
                return;
            }
            lock (m_csKindList)
            {
                m_csKindList[csData.GetType().Name] = csData.GetType();
            }
        }

        /// <summary>A new cell ID management data of the kind named, null when no such kind is registered.</summary>
        public static HySCellIDManageData CreateCellIDManageData(HySObjectKind csKind)
        {
            Type csType = null;
            lock (m_csKindList)
            {
                if (csKind == null || !m_csKindList.TryGetValue(csKind.ToString(), out csType))
                {
                    return null;
                }
            }
            return (HySCellIDManageData)Activator.CreateInstance(csType);
        }
    }

    /// <summary>
    /// Cell ID management data of a connection in its plain form: the cell ID XML file that maps
    /// the cell indexes to cell IDs (see HySCellIDManageData).
    /// </summary>
    [Serializable]
    public class McCellIDMngData : HySCellIDManageData
    {
    }
}
