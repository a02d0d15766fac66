using System;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreImpl.Data.FileIO
{
    /// <summary>
    /// What a file output control model writes to file: its calculation information, the output
    /// file name and file, the output flag and the time step.
    /// </summary>
    [Serializable]
    public class McFileCtlOutData : McCalElementOutData
    {
        /// <summary>calculation information of the model</summary>
        protected McCalInfo m_csFileOutData;
        /// <summary>output file name with its full path</summary>
        protected HySString m_csFileName;
        /// <summary>output file (a file object is not written to a stream)</summary>
        [NonSerialized]
        protected HySFile m_csOutFile;
        /// <summary>true: the model writes its file</summary>
        protected bool m_bFileOutFlg;
        /// <summary>time step</summary>
        protected double m_dTimeStep;

        public virtual void SetFileOutData(McCalInfo csInfo) { m_csFileOutData = csInfo; }
        public virtual McCalInfo GetFileOutData() { return m_csFileOutData; }
        public virtual void SetFileName(HySString csFileName) { m_csFileName = csFileName; }
        public virtual HySString GetFileName() { return m_csFileName; }
        public virtual void SetOutFile(HySFile csFile) { m_csOutFile = csFile; }

        /// <summary>The output file; once read back from a stream, a new file object of the file name.</summary>
        public virtual HySFile GetOutFile()
        {
            if (m_csOutFile == null && m_csFileName != null)
            {
                m_csOutFile = new HySFile(m_csFileName);
            }
            return m_csOutFile;
        }

        public virtual void SetFileOutFlg(bool bFlg) { m_bFileOutFlg = bFlg; }
        public virtual bool GetFileOutFlg() { return m_bFileOutFlg; }
        public virtual void SetTimeStep(double dTimeStep) { m_dTimeStep = dTimeStep; }
        public virtual double GetTimeStep() { return m_dTimeStep; }
    }
}
