using System;
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
    /// <summary>
    /// Makes the cell ID management data of a model kind. Each implementation is registered once
    /// (SetCellIDManageData) and a new instance of it is made for its kind.
    /// </summary>
    public class McCellIDMngrFactory
    {
        /// <summary>Registered implementations, one per model kind.</summary>
        protected static List<McCellIDMngIF> m_csCellIDMngList = new List<McCellIDMngIF>();

        /// <summary>
        /// Registers an implementation; one already registered for the same model kind is replaced.
        /// </summary>
        public static void SetCellIDManageData(McCellIDMngIF csCellIDMng)
        {
            if (csCellIDMng == null)
            {
                return;
            }
            lock (m_csCellIDMngList)
            {
                for (int iLp = 0; iLp < m_csCellIDMngList.Count; iLp++)
                {
                    if (m_csCellIDMngList[iLp].GetModelKind().Equals(csCellIDMng.GetModelKind()))
                    {
                        m_csCellIDMngList[iLp] = csCellIDMng;
                        return;
                    }
                }
                m_csCellIDMngList.Add(csCellIDMng);
            }
        }

        /// <summary>
        /// A new, empty instance of the implementation registered for csModelKind; null when none is.
        /// </summary>
        public static McCellIDMngIF CreateCellIDManageData(HySObjectKind csModelKind)
        {
            if (csModelKind == null)
            {
                return null;
            }
            lock (m_csCellIDMngList)
            {
                foreach (McCellIDMngIF csCellIDMng in m_csCellIDMngList)
                {
                    if (csCellIDMng.GetModelKind().Equals(csModelKind))
                    {
                        return (McCellIDMngIF)Activator.CreateInstance(csCellIDMng.GetType());
                    }
                }
            }
            return null;
        }
    }
}
