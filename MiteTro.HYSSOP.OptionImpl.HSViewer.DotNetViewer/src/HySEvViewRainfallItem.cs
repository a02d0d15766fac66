/*
 * Holds one rainfall sample as three plain get/set properties: a time or date text (empty by
 * default), its float position on the x axis, and the rainfall amount that HySEvViewRainfall plots
 * as a bar height.
 */
namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>雨量情報項目</summary>
    public class HySEvViewRainfallItem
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
        /// <summary>時間/日付プロパティ</summary>
        public float TimeOrDay
        {
            set { m_TimeOrDay = value; }
            get { return m_TimeOrDay; }
        }

        /// <summary>雨量</summary>
        private float m_Rainfall;
        /// <summary>雨量プロパティ</summary>
        public float Rainfall
        {
            set { m_Rainfall = value; }
            get { return m_Rainfall; }
        }

    }
}
