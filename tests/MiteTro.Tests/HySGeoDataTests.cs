/*
 * Tests time series of 2-D geographic meshes, built from one fixed series made by Series. NextTime
 * sets the interpolator's protected series and time fields directly and calls its current-record
 * step, which shows which record the next-time rule picks. The other tests write the series as CSV
 * through HySFile and read it back, and cut a one-value series out of the two-value cells.
 */
using System.IO;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using Xunit;

namespace MiteTro.Tests
{
    public class HySGeoDataTests
    {
        /// <summary>Reaches the interpolator's protected current-record step.</summary>
        private class NextTime : HySGetNextTimeInterpolator
        {
            /// <summary>
            /// Pick overwrites the interpolator's fields on each call, so one instance serves every
            /// lookup in the test.
            /// </summary>
            public HySD2CellArrayData Pick(HySTimeSeriesBase csSeries, double dTime)
            {
                m_csSeriesData = csSeries;
                m_csCurrentTime = new HySTime(dTime);
                GetCurrentRecord();
                return m_csCurrentD2Data;
            }
        }

        /// <summary>A 2 × 3 (lon × lat) mesh series of two values a cell, records at 10 s and 20 s;
        /// cell [lon, lat] value 0 is t + 10 lon + lat.</summary>
        private static HySGeoDim2MeshSerialData Series()
        {
            // The arguments are the mesh kind, then 2 longitude cells, 3 latitude cells and 2
            // values per cell, matching the loops below.
            HySGeoDim2MeshSerialData csSeries = new HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH, 2, 3, 2);
            csSeries.GetCellDataCharacteristic().SetDataKind(0, "depth", new HySObjectKind("Scalar_m_WaterLevel"), "m");
            csSeries.GetCellDataCharacteristic().SetDataKind(1, "rain", new HySObjectKind("Scalar_mm/Hour_Rain"), "mm/h");
            // The longitude range comes first, then latitude, the same order in which GetLocation
            // returns them.
            csSeries.SetLocation(139.5, 140.5, 35.0, 36.5);
            csSeries.SetAltitude(-2.0, 10.0);
            foreach (double dTime in new[] { 10.0, 20.0 })
            {
                HySGeoDim2MeshData csMesh = (HySGeoDim2MeshData)csSeries.CreateNewRecord();
                csMesh.SetTime(new HySTime(dTime));
                for (int iLon = 0; iLon < 2; iLon++)
                    for (int iLat = 0; iLat < 3; iLat++)
                        csMesh.GetMeshData()[iLon, iLat].m_dData = new[] { dTime + 10 * iLon + iLat, -1.0 };
                csSeries.AddData(csMesh);
            }
            return csSeries;
        }

        [Fact]
        public void GetNextTime_TakesTheRecordAtOrElseAfterTheTime()
        {
            NextTime csPicker = new NextTime();
            HySGeoDim2MeshSerialData csSeries = Series();

            // At 10 the record at exactly 10 is taken, and at 15 the next one, at 20. At 0.5,
            // before the first record, the first is taken; at 25, after the last, nothing is.
            Assert.Equal(10.0, csPicker.Pick(csSeries, 10).GetCell(0, 0).m_dData[0]);
            Assert.Equal(20.0, csPicker.Pick(csSeries, 15).GetCell(0, 0).m_dData[0]);
            Assert.Equal(10.0, csPicker.Pick(csSeries, 0.5).GetCell(0, 0).m_dData[0]);
            Assert.Null(csPicker.Pick(csSeries, 25));
        }

        [Fact]
        public void Dim2MeshCsv_RoundTripsHeaderAndCellsByLonLat()
        {
            string sPath = Path.Combine(Path.GetTempPath(), "geo" + System.Guid.NewGuid().ToString("N") + ".d2gis");
            HySGeoDim2MeshSerialData csOut = Series();
            HySFile csFile = new HySFile(sPath);
            // Open returns 0 on success. CREATE makes the file, and NOT_MK_DIR creates no folder.
            Assert.Equal(0, csFile.Open(HySFile.OPEN_MODE.CREATE, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR));
            // The header is written first, then each record is appended in time order.
            csOut.CSVHeaderWrite(csFile);
            csOut.CSVDataAppend(csFile, (HySGeoDim2MeshData)csOut.GetData(0));
            csOut.CSVDataAppend(csFile, (HySGeoDim2MeshData)csOut.GetData(1));
            csFile.Close();

            csFile = new HySFile(sPath);
            csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
            // CSVHeaderRead builds a series from the header alone. The records are then read into
            // it from the same open file.
            HySGeoDim2MeshSerialData csIn = HySGeoDim2MeshSerialData.CSVHeaderRead(csFile);
            csIn.ReadCSVFileDataOnly(csFile);
            csFile.Close();

            double dLonMin = 0, dLonMax = 0, dLatMin = 0, dLatMax = 0;
            csIn.GetLocation(ref dLonMin, ref dLonMax, ref dLatMin, ref dLatMax);
            Assert.Equal(new[] { 139.5, 140.5, 35.0, 36.5 }, new[] { dLonMin, dLonMax, dLatMin, dLatMax });
            Assert.Equal(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH, csIn.GetDataMeshKind());
            Assert.Equal("mm/h", csIn.GetCellDataCharacteristic().m_csUnit[1]);
            Assert.Equal(2, csIn.GetCount());
            HySGeoDim2MeshData csLast = (HySGeoDim2MeshData)csIn.GetData(1);
            Assert.Equal(20.0, csLast.GetLastTime().GetTime());
            // Cell [1, 2] of the second record holds 20 + 10·1 + 2 = 32.
            Assert.Equal(32.0, csLast.GetMeshData()[1, 2].m_dData[0]);

            // A file of another form gives no series.
            File.WriteAllText(sPath, "HySCSVFileDim2Data,Ver1.0\n");
            csFile = new HySFile(sPath);
            csFile.Open(HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR);
            // A header of another file kind makes CSVHeaderRead return null.
            Assert.Null(HySGeoDim2MeshSerialData.CSVHeaderRead(csFile));
            csFile.Close();
            File.Delete(sPath);
        }

        [Fact]
        public void SingleDataMeshSerial_KeepsOneValueTimesAndLocation()
        {
            // Index 1 picks the rain value. Its label, the record times, the location and the
            // altitude carry over.
            HySGeoMeshSerial csRain = Series().CreateSingleDataMeshSerial(1);
            double dAltMin = 0, dAltMax = 0;
            csRain.GetAltitude(ref dAltMin, ref dAltMax);

            Assert.Equal(10.0, dAltMax);
            Assert.Equal("rain", csRain.GetCellDataCharacteristic().m_csLabel[0]);
            HySCellData csCell = ((HySGeoDim2MeshData)csRain.GetData(1)).GetMeshData()[1, 2];
            Assert.Equal(new[] { -1.0 }, csCell.m_dData);
            Assert.Equal(20.0, csRain.GetLastTime().GetTime());
            // With two values per cell, index 2 is out of range and gives null.
            Assert.Null(Series().CreateSingleDataMeshSerial(2));
        }
    }
}
