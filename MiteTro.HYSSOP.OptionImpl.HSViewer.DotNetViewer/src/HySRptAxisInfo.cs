using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;
using System.Runtime.Serialization;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Axis ingormation class
    /// </summary>
    [System.Serializable]
    public class HySRptAxisInfo : HySDataRoot, HySRoot, HySVersionManagement, IDeserializationCallback
    {
        /// <summary>
        /// Axis control
        /// </summary>
        public bool m_bAxisChkFlg;
        /// <summary>
        /// Axis Setting
        /// </summary>
        public bool m_bAxisRenge;
        /// <summary>
        /// Inversion between upper and lower
        /// </summary>
        public bool m_bReverse;
        /// <summary> Axis Type </summary>
        public HySReportDefine.XSCALE_KIND m_csAxisMode =
            HySReportDefine.XSCALE_KIND.COMMON_LINE_DATA;
        /// <summary>
        /// Axis Setting
        /// </summary>
        public string m_csAxisRenge_Start = "";
        /// <summary>
        /// Axis setting
        /// </summary>
        public string m_csAxisRenge_End = "";
        /// <summary>
        /// Axis index
        /// </summary>
        public string m_sCaption = "";
        /// <summary>
        /// Axis index interval
        /// </summary>
        public double m_dInterval;

        #region Version control

        /// <summary>
        /// Set by the constructor and by PostDeserialize. After deserialization it holds the
        /// serialized value until PostDeserialize replaces it.
        /// </summary>
        private string m_sDecodedVersion = null;

        #endregion
        /// <summary>
        /// constructor
        /// </summary>
        public HySRptAxisInfo()
        {
            //Set version information().;
            SetNowVersion();
        }

        #region HySVersionManagement member

        /// <summary>
        /// Get version information.
        /// </summary>
        /// <returns>Version information</returns>
        public string GetDecodedVersion()
        {
            return m_sDecodedVersion;
        }

        /// <summary>
        /// Get this updated(latest) version.
        /// </summary>
        /// <returns>version</returns>
        public string GetNowVersion()
        {
            // Bump this value when the serialized field layout changes.
            return "1.00";
        }

        /// <summary>
        /// Set the latest version information to this instance.
        /// </summary>
        public void SetNowVersion()
        {
            this.m_sDecodedVersion = GetNowVersion();
        }

        #endregion

        /// <summary>
        /// Runs after deserialization via OnDeserialization. Any stored version other than the
        /// current one is overwritten, so the object always reports the current version after
        /// loading and no field migration is done here.
        /// </summary>
        public virtual void PostDeserialize()
        {
            //基本的に先頭のIFでこれが呼ばれる想定。（バージョンだけ見てエラー起こしてもいいやんって想定）;
            //Basically, it is assumed that this will be called in the first IF.(Assuming that you can see only the version and cause an error.)
            if(GetDecodedVersion() != (GetNowVersion())){
                // Only the version string changes here; the axis fields keep their deserialized
                // values even when the stored version differs.
                SetNowVersion();
            }
        }
        #region IDeserializationCallback member

        //このメソッドは、Publicにしな.
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object csObj)
        {
            // Reached only through the IDeserializationCallback interface. The formatter calls it
            // once the whole object graph is deserialized, so the fields are already restored when
            // the version is checked.
            PostDeserialize();
        }

        #endregion
    }
}
