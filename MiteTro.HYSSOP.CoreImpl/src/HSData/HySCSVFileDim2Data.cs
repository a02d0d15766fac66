using System;
using System.Globalization;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
    /// <summary>
    /// Time series read from a two-dimensional CSV file, as a model's CSV output writes it:
    /// <code>
    /// HySCSVFileDim2Data,Ver1.0
    /// DataType, TimeSeries
    /// Array,&lt;dim1&gt;,x,&lt;dim2&gt;
    /// Time, Data
    /// yyyy/MM/dd HH:mm[:ss]
    /// ,v(0,0),v(1,0),...          (dim2 lines of dim1 values)
    /// </code>
    /// The record time is in seconds from 1970-01-01 00:00.
    /// </summary>
    [Serializable]
    public class HySCSVFileDim2Data : HySDataRoot
    {
        /// <summary>One record: its time and dim2 rows of dim1 values.</summary>
        [Serializable]
        public class CSVDim2Recorde : HySDataRoot
        {
            /// <summary>One row of a record: dim1 values.</summary>
            [Serializable]
            public class CSVRowData : HySDataRoot
            {
                /// <summary>values of the row</summary>
                protected double[] m_dData;

                /// <summary>A row with the values dData.</summary>
                public CSVRowData(double[] dData)
                {
                    m_dData = dData;
                }

                /// <summary>The values of the row (index: first dimension).</summary>
                public double[] GetData()
                {
                    return m_dData;
                }
            }

            /// <summary>time of the record</summary>
            protected HySTime m_csTime;
            /// <summary>rows of the record (index: second dimension)</summary>
            protected CSVRowData[] m_csRow;

            /// <summary>A record at csTime with the rows csRow.</summary>
            public CSVDim2Recorde(HySTime csTime, CSVRowData[] csRow)
            {
                m_csTime = csTime;
                m_csRow = csRow;
            }

            /// <summary>The time of the record.</summary>
            public HySTime GetTime()
            {
                return m_csTime;
            }

            /// <summary>The rows of the record, one per second-dimension index.</summary>
            public CSVRowData[] GetData()
            {
                return m_csRow;
            }
        }

        /// <summary>records (CSVDim2Recorde) in file order</summary>
        protected HySDataLinkedList m_csDataList = new HySDataLinkedList();
        /// <summary>first dimension (values per row)</summary>
        protected long m_lDim1 = 0;
        /// <summary>second dimension (rows per record)</summary>
        protected long m_lDim2 = 0;

        /// <summary>
        /// Reads the whole file (open for reading, at its start). Returns the number of records, -1
        /// when the file is not of this form (header, a time that is not a date, a missing row or a
        /// value that is not a number).
        /// </summary>
        public virtual long ReadCSVFile(HySFile csFile)
        {
            m_csDataList = new HySDataLinkedList();
            long[] lDim = HySCSVFileDim3Data.ReadArrayHeader(csFile, "HySCSVFileDim2Data", 2);
            if (lDim == null)
            {
                return -1;
            }
            m_lDim1 = lDim[0];
            m_lDim2 = lDim[1];
            string[] sFields;
            while ((sFields = HySCSVFileDim3Data.ReadDataFields(csFile)) != null)
            {
                HySTime csTime = HySCSVFileDim3Data.ParseTime(sFields[0]);
                if (csTime == null)
                {
                    return -1;
                }
                CSVDim2Recorde.CSVRowData[] csRow = new CSVDim2Recorde.CSVRowData[m_lDim2];
                for (long j = 0; j < m_lDim2; j++)
                {
                    double[] dData = HySCSVFileDim3Data.ParseValues(HySCSVFileDim3Data.ReadDataFields(csFile), m_lDim1);
                    if (dData == null)
                    {
                        return -1;
                    }
                    csRow[j] = new CSVDim2Recorde.CSVRowData(dData);
                }
                m_csDataList.AddLast(new CSVDim2Recorde(csTime, csRow));
            }
            return m_csDataList.GetCount();
        }

        /// <summary>Gives the two dimensions of the records.</summary>
        public virtual void GetDimention(ref long lDim1, ref long lDim2)
        {
            lDim1 = m_lDim1;
            lDim2 = m_lDim2;
        }

        /// <summary>The records (CSVDim2Recorde) in file order.</summary>
        public virtual HySDataLinkedList GetDataList()
        {
            return m_csDataList;
        }
    }
}
