using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>What an add-in tool's viewer job factory tells about the tool (its name).</summary>
    public class HySUserToolInfoData
    {
        /// <summary>tool name</summary>
        protected HySString m_csToolName;

        /// <summary>Information of the tool named csToolName.</summary>
        public HySUserToolInfoData(HySString csToolName)
        {
            m_csToolName = csToolName;
        }

        /// <summary>Tool name.</summary>
        public virtual HySString GetToolName()
        {
            return m_csToolName;
        }
    }
}
