/*
 * Checks how an external CSV becomes display data for several graph forms. Convert writes the CSV
 * to a uniquely named temporary file and wraps that path in a stock data marked as external. It
 * runs the cell data conversion for the requested form and then deletes the file, even if the
 * conversion throws. The asserts read back the series, point counts and times that the conversion
 * built.
 */
using System.IO;
using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using Xunit;

namespace MiteTro.Tests
{
    public class HySResultGraphDataTests
    {
        /// <summary>External data: a CSV file named by the stock data's save name.</summary>
        private class External : HySStockData
        {
            /// <summary>
            /// The kind and ID passed to the base are fixed. Only the save name, which is the CSV
            /// path, and the external data kind set below vary with the test.
            /// </summary>
            public External(string sFile) : base(new HySObjectKind("Viewer"), new HySID("V"))
            {
                m_csSaveName = new HySString(sFile);
                SetDataKind((HySObjectKind)HySDispDefine.STOCKDATA_KIND_EXTERNAL);
            }
        }

        private static HySDataLinkedList Convert(HySKind csForm, string sCsv)
        {
            // A fresh GUID in the name stops repeated or concurrent calls from writing to the same
            // temporary file.
            string sPath = Path.Combine(Path.GetTempPath(), "ext" + System.Guid.NewGuid().ToString("N") + ".csv");
            File.WriteAllText(sPath, sCsv);
            // The finally removes the temporary file even when the conversion fails. The third
            // argument is passed as null.
            try { return new HySDispCell1DataDevelopment().CellDataConversion(csForm, new External(sPath), null); }
            finally { File.Delete(sPath); }
        }

        [Fact]
        public void ExternalCsv_HeaderFromTimeOrValue_BadFieldsAndExtraColumnsSkipped_OneLinePerColumn()
        {
            HySDataLinkedList csList = Convert(HySDefine.DISP_FORM_LINE_GRAPH,
                "title line\nTime,Level,Flow\n1970/01/01 00:01:00,1.5,x\n1970/01/01 00:02:00,2.5,3.0,9.9\nbad,7,8\n");
            // Two value columns give two series. Level keeps 1.5 at 60 s and 2.5 at 120 s. Flow
            // loses the unreadable x, so it keeps only 3.0 at 120 s. The extra 9.9 and the row
            // whose time is bad are dropped. Times count seconds from 1970/01/01 00:00:00.
            Assert.Equal(2, csList.GetCount());
            HySGraphLineTimeSeries csLevel = (HySGraphLineTimeSeries)csList.GetData(0);
            Assert.Equal(2, csLevel.GetCount());
            Assert.Equal(60.0, csLevel.GetTime(0).GetTime());
            Assert.Equal(2.5, csLevel.GetData(1));
            HySGraphLineTimeSeries csFlow = (HySGraphLineTimeSeries)csList.GetData(1);
            Assert.Equal(1, csFlow.GetCount());
            Assert.Equal(120.0, csFlow.GetTime(0).GetTime());

            // "Value": the first column is a number, truncated to whole seconds; one H-Q graph per column
            Assert.IsType<HySHQData>(Convert(HySDefine.DISP_FORM_HQ_GRAPH, "Value,Q\n12.7,100\n").GetData(0));
            // hydro/hyetograph: one data set per non-empty column
            Assert.Equal(1, Convert(HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH, "Time,Rain,Empty\n1970/01/01 00:00:10,4,\n").GetCount());
            // no "Time"/"Value" header, or only the time column: nothing
            Assert.Equal(0, Convert(HySDefine.DISP_FORM_LINE_GRAPH, "Date,Level\n1,2\n").GetCount());
            Assert.Equal(0, Convert(HySDefine.DISP_FORM_LINE_GRAPH, "Time\n1970/01/01 00:00:10\n").GetCount());
        }

        [Fact]
        public void ExternalCsv_Riverbed_OneLinePerRowOverAllColumns_ShortColumnsGiveZero()
        {
            // Each row becomes one line across all value columns. Row 0 gives [1.0, 2.0]. Row 10
            // has no K2, so it gives [1.5, 0.0], and its first column, 10, becomes the line's
            // time.
            HySDataLinkedList csList = Convert(HySDefine.DISP_FORM_RIVERBED_SHAPE, "Value,K1,K2\n0,1.0,2.0\n10,1.5\n");
            HySRiverbedSerialData csBed = (HySRiverbedSerialData)csList.GetData(0);
            Assert.Equal(2, csBed.GetAltitudeDataNum());
            Assert.Equal(2, csBed.GetCount());
            Assert.Equal(new[] { 1.5, 0.0 }, ((HySGraphLineLaneKilo)csBed.GetData(1)).GetDataDim());
            Assert.Equal(10.0, csBed.GetData(1).GetLastTime().GetTime());
        }
    }
}
