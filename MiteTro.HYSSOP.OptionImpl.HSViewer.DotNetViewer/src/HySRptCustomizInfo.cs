using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Free display texts of a report (group, chart code, item name and chart name per field
    /// number). Nothing sets them yet, so each text is empty and the report tables fall back to
    /// the built-in names of the data kinds.
    /// </summary>
    [Serializable]
    public class HySRptCustomizInfo : HySDataRoot
    {
        /// <summary>The display texts of field iItemNo (empty when none is set).</summary>
        public virtual void GetScaleCommonData(int iItemNo, ref string sDispGroup, ref string sChartCode, ref string sItemName, ref string sChartName)
        {
            sDispGroup = "";
            sChartCode = "";
            sItemName = "";
            sChartName = "";
        }
    }
}
