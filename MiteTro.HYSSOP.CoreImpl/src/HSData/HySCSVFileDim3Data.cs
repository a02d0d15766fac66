using System;
using System.Globalization;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Time series read from a three-dimensional CSV file, as a model's CSV output writes it:
    /// <code>
    /// HySCSVFileDim3Data,Ver1.0
    /// DataType, TimeSeries
    /// Array,&lt;dim1&gt;,x,&lt;dim2&gt;,x,&lt;dim3&gt;
    /// Time, Data
    /// yyyy/MM/dd HH:mm[:ss]
    /// ,[Layer1],v(0,0,0),v(1,0,0),...   (dim3 blocks of dim2 lines; the last dim1 fields are values)
    /// </code>
    /// The record time is in seconds from 1970-01-01 00:00.
    /// </summary>
    [Serializable]
    public class HySCSVFileDim3Data : HySDataRoot
    {
        /// <summary>One record: its time and its values [dim1, dim2, dim3].</summary>
        [Serializable]
        public class CSVDim3Recorde : HySDataRoot
        {
            /// <summary>time of the record</summary>
            protected HySTime m_csTime;
            /// <summary>values of the record</summary>
            protected double[,,] m_dData;

            /// <summary>A record at csTime with the values dData.</summary>
            public CSVDim3Recorde(HySTime csTime, double[,,] dData)
            {
                m_csTime = csTime;
                m_dData = dData;
            }

            /// <summary>The time of the record.</summary>
            public HySTime GetTime()
            {
                return m_csTime;
            }

            /// <summary>The values of the record, [dim1, dim2, dim3].</summary>
            public double[,,] GetData()
            {
                return m_dData;
            }
        }

        /// <summary>records (CSVDim3Recorde) in file order</summary>
        protected HySDataLinkedList m_csDataList = new HySDataLinkedList();
        /// <summary>first dimension (values per line)</summary>
        protected long m_lDim1 = 0;
        /// <summary>second dimension (lines per block)</summary>
        protected long m_lDim2 = 0;
        /// <summary>third dimension (blocks per record)</summary>
        protected long m_lDim3 = 0;

        /// <summary>
        /// Reads the whole file (open for reading, at its start). Returns the number of records, -1
        /// when the file is not of this form.
        /// </summary>
        public virtual long ReadCSVFile(HySFile csFile)
        {
            m_csDataList = new HySDataLinkedList();
            long[] lDim = ReadArrayHeader(csFile, "HySCSVFileDim3Data", 3);
            if (lDim == null)
            {
                return -1;
            }
            m_lDim1 = lDim[0];
            m_lDim2 = lDim[1];
            m_lDim3 = lDim[2];
            string[] sFields;
            while ((sFields = ReadDataFields(csFile)) != null)
            {
                HySTime csTime = ParseTime(sFields[0]);
                if (csTime == null)
                {
                    return -1;
                }
                double[,,] dData = new double[m_lDim1, m_lDim2, m_lDim3];
                for (long k = 0; k < m_lDim3; k++)
                {
                    for (long j = 0; j < m_lDim2; j++)
                    {
                        double[] dLine = ParseValues(ReadDataFields(csFile), m_lDim1);
                        if (dLine == null)
                        {
                            return -1;
                        }
                        for (long i = 0; i < m_lDim1; i++)
                        {
                            dData[i, j, k] = dLine[i];
                        }
                    }
                }
                m_csDataList.AddLast(new CSVDim3Recorde(csTime, dData));
            }
            return m_csDataList.GetCount();
        }

        /// <summary>Gives the three dimensions of the records.</summary>
        public virtual void GetDimention(ref long lDim1, ref long lDim2, ref long lDim3)
        {
            lDim1 = m_lDim1;
            lDim2 = m_lDim2;
            lDim3 = m_lDim3;
        }

        /// <summary>The records (CSVDim3Recorde) in file order.</summary>
        public virtual HySDataLinkedList GetDataList()
        {
            return m_csDataList;
        }

        /// <summary>
        /// Reads the four header lines of a dimensioned CSV file (first field sId, "DataType",
        /// "Array,d1,x,d2[,x,d3]", the title line); the lNum dimensions, or null when the header
        /// is not of this form or a dimension is below 1.
        /// </summary>
        internal static long[] ReadArrayHeader(HySFile csFile, string sId, int lNum)
        {
            string[] sIdLine = ReadDataFields(csFile);
            string[] sType = ReadDataFields(csFile);
            string[] sArray = ReadDataFields(csFile);
            string[] sTitle = ReadDataFields(csFile);
            if (sIdLine == null || sType == null || sArray == null || sTitle == null ||
                sIdLine[0].Trim() != sId || sType[0].Trim() != "DataType" ||
                sArray[0].Trim() != "Array" || sArray.Length < 2 * lNum)
            {
                return null;
            }
            long[] lDim = new long[lNum];
            for (int i = 0; i < lNum; i++)
            {
                if (!long.TryParse(sArray[1 + 2 * i].Trim(), out lDim[i]) || lDim[i] < 1)
                {
                    return null;
                }
            }
            return lDim;
        }

        /// <summary>The next line that is not empty, split at commas; null at the end of the file.</summary>
        internal static string[] ReadDataFields(HySFile csFile)
        {
            string sLine = null;
            while (csFile.ReadText(ref sLine) > 0 && sLine != null)
            {
                if (sLine.Trim() != "")
                {
                    return sLine.Split(',');
                }
            }
            return null;
        }

        /// <summary>A time "yyyy/MM/dd HH:mm[:ss]" as seconds from 1970-01-01 00:00; null when not a date.</summary>
        internal static HySTime ParseTime(string sText)
        {
            DateTime csDate;
            if (!DateTime.TryParseExact(sText.Trim(), new string[] { "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd HH:mm" },
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out csDate))
            {
                return null;
            }
            return HySCalendar.Exchange(csDate);
        }

        /// <summary>The last lNum fields of a line as numbers; null when the line is missing, short or not numeric.</summary>
        internal static double[] ParseValues(string[] sFields, long lNum)
        {
            if (sFields == null || sFields.Length < lNum + 1)
            {
                return null;
            }
            double[] dData = new double[lNum];
            long lStart = sFields.Length - lNum;
            for (long i = 0; i < lNum; i++)
            {
                if (!double.TryParse(sFields[lStart + i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out dData[i]))
                {
                    return null;
                }
            }
            return dData;
        }
    }
}
