using System;
using System.Globalization;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Time series read from a one-dimensional CSV file, as a model's CSV output writes it:
    /// <code>
    /// HySCSVFileData,Ver1.0          (or HySCSVFileDim1Data,Ver1.0)
    /// DataType, TimeSeries
    /// Time, label1, label2, ...
    /// yyyy/MM/dd HH:mm[:ss], value1, value2, ...
    /// </code>
    /// One record per data line (empty lines skipped); the record time is in seconds from
    /// 1970-01-01 00:00. The dimension is the number of labels.
    /// </summary>
    [Serializable]
    public class HySCSVFileDim1Data : HySDataRoot
    {
        /// <summary>One data line: its time and one value per label.</summary>
        [Serializable]
        public class CSVDim1Recorde : HySDataRoot
        {
            /// <summary>time of the line</summary>
            protected HySTime m_csTime;
            /// <summary>values of the line</summary>
            protected double[] m_dData;

            /// <summary>A line at csTime with the values dData.</summary>
            public CSVDim1Recorde(HySTime csTime, double[] dData)
            {
                m_csTime = csTime;
                m_dData = dData;
            }

            /// <summary>The time of the line.</summary>
            public HySTime GetTime()
            {
                return m_csTime;
            }

            /// <summary>The values of the line, one per label.</summary>
            public double[] GetData()
            {
                return m_dData;
            }
        }

        /// <summary>first field of the first line of a file of this form</summary>
        public static readonly string[] CSV_ID = { "HySCSVFileData", "HySCSVFileDim1Data" };

        /// <summary>records (CSVDim1Recorde) in file order</summary>
        protected HySDataLinkedList m_csDataList = new HySDataLinkedList();
        /// <summary>labels of the value columns</summary>
        protected HySString[] m_csLabel = new HySString[0];
        /// <summary>number of value columns</summary>
        protected long m_lDim = 0;

        /// <summary>
        /// Reads the whole file (open for reading, at its start): header, then every data line.
        /// Returns the number of records, -1 when the file is not of this form (header, a time
        /// that is not a date, a value that is not a number, or a line without a value per label).
        /// </summary>
        public virtual long ReadCSVFile(HySFile csFile)
        {
            m_csDataList = new HySDataLinkedList();
            if (!ReadHeader(csFile))
            {
                return -1;
            }
            string[] sFields;
            while ((sFields = ReadFields(csFile)) != null)
            {
                if (sFields.Length == 1 && sFields[0].Trim() == "")
                {
                    continue;
                }
                if (sFields.Length < m_lDim + 1)
                {
                    return -1;
                }
                DateTime csDate;
                if (!DateTime.TryParseExact(sFields[0].Trim(), new string[] { "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd HH:mm" },
                        CultureInfo.InvariantCulture, DateTimeStyles.None, out csDate))
                {
                    return -1;
                }
                double[] dData = new double[m_lDim];
                for (long i = 0; i < m_lDim; i++)
                {
                    if (!double.TryParse(sFields[i + 1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dData[i]))
                    {
                        return -1;
                    }
                }
                HySTime csTime = HySCalendar.Exchange(csDate);
                m_csDataList.AddLast(new CSVDim1Recorde(csTime, dData));
            }
            return m_csDataList.GetCount();
        }

        /// <summary>
        /// Reads only the header (file open for reading, at its start): the labels and the
        /// dimension. Returns 0, or -1 when the header is not of this form.
        /// </summary>
        public virtual long HeadInfRead(HySFile csFile)
        {
            return ReadHeader(csFile) ? 0 : -1;
        }

        /// <summary>Gives the number of value columns.</summary>
        public virtual void GetDimention(ref long lDim)
        {
            lDim = m_lDim;
        }

        /// <summary>The labels of the value columns.</summary>
        public virtual HySString[] GetDataLabelName()
        {
            return m_csLabel;
        }

        /// <summary>The records (CSVDim1Recorde) in file order.</summary>
        public virtual HySDataLinkedList GetDataList()
        {
            return m_csDataList;
        }

        /// <summary>Reads the three header lines; false when they are not of this form.</summary>
        protected virtual bool ReadHeader(HySFile csFile)
        {
            string[] sId = ReadFields(csFile);
            string[] sType = ReadFields(csFile);
            string[] sTitle = ReadFields(csFile);
            if (sId == null || sType == null || sTitle == null ||
                Array.IndexOf(CSV_ID, sId[0].Trim()) < 0 ||
                sType[0].Trim() != "DataType" ||
                sTitle[0].Trim() != "Time" || sTitle.Length < 2)
            {
                return false;
            }
            m_lDim = sTitle.Length - 1;
            m_csLabel = new HySString[m_lDim];
            for (long i = 0; i < m_lDim; i++)
            {
                m_csLabel[i] = new HySString(sTitle[i + 1].Trim());
            }
            return true;
        }

        /// <summary>The next line split at commas, null at the end of the file.</summary>
        private static string[] ReadFields(HySFile csFile)
        {
            string sLine = null;
            if (csFile.ReadText(ref sLine) <= 0 || sLine == null)
            {
                return null;
            }
            return sLine.Split(',');
        }
    }
}
