/*
 * Holds one flow-meter sample as three plain get/set properties: a time or date text (empty by
 * default), the time or date as a float, and the flow value, each stored in its own field without
 * checks.
 */
namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>流量計項目</summary>
    public class HySEvViewFlowMeterItem
    {
        /// <summary>時間/日付文字列</summary>
        private string m_sTimeOrDay = "";
        /// <summary>時間/日付文字列プロパティ</summary>
        public string sTimeOrDay
        {
            set { m_sTimeOrDay = value; }
            get { return m_sTimeOrDay; }
        }


        /// <summary>時間/日付</summary>
        private float m_TimeOrDay;
        /// <summary>時間プロパティ</summary>
        public float TimeOrDay
        {
            set { m_TimeOrDay = value; }
            get { return m_TimeOrDay; }
        }

        /// <summary>流量計</summary>
        private float m_FlowMeter;
        /// <summary>流量計プロパティ</summary>
        public float FlowMeter
        {
            set { m_FlowMeter = value; }
            get { return m_FlowMeter; }
        }
    }
}
