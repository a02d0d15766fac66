using System.Resources;

namespace MiteTro.HYSSOP.CoreImpl.HSTools.Msg
{
    /// <summary>
    /// Shared message texts (titles, questions, warnings) by key, from HysMessage.resx.
    /// </summary>
    public class HysMessage
    {
        private static ResourceManager m_csResourceMan;

        /// <summary>
        /// Text of the key in the current UI culture (null when there is none).
        /// </summary>
        /// <param name="sKey">message key, e.g. HYS_MSG_TITLE_MITETRO</param>
        public static string GetString(string sKey)
        {
            if (m_csResourceMan == null)
            {
                m_csResourceMan = new ResourceManager("MiteTro.HYSSOP.CoreImpl.HSTools.Msg.HysMessage", typeof(HysMessage).Assembly);
            }
            return m_csResourceMan.GetString(sKey);
        }
    }
}
