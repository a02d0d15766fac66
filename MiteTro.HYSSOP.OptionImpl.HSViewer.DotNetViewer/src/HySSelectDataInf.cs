using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>Values chosen from a .d2gis 2-D mesh file: the file and the item numbers (value indexes in a cell).</summary>
    [Serializable]
    public class HySSelectDataInf : HySDataRoot
    {
        protected string m_sFileName;
        protected long[] m_lSelectItemNo;

        /// <summary>Items lSelectItemNo of file sFileName.</summary>
        public HySSelectDataInf(string sFileName, long[] lSelectItemNo)
        {
            m_sFileName = sFileName;
            m_lSelectItemNo = lSelectItemNo;
        }

        /// <summary>the .d2gis file</summary>
        public string GetFileName()
        {
            return m_sFileName;
        }

        /// <summary>the chosen item numbers</summary>
        public long[] GetSelectDataItemNo()
        {
            return m_lSelectItemNo;
        }
    }
}
