/*
 * Checks the KML export and import of figure and mesh data. Figure lists (rectangle, line, symbol,
 * ellipse) and 2-D mesh series are written with HySCreateKmlFile, and the text is checked for
 * colours and coordinates. The files are then read back into data whose fields are compared with
 * what was written. Each test builds a fresh home through Home, which writes the symbol and range
 * tables named in the settings and then initializes the environment. Two tests run the GIS
 * viewer's mesh export job through a small subclass and check the status flag it leaves.
 */
using System.IO;
using System.Linq;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;

namespace MiteTro.Tests
{
    /// <summary>
    /// xUnit runs the tests of one collection one after another, so these tests, which set up a
    /// home and initialize the shared environment, do not overlap with others in "home".
    /// </summary>
    [Collection("home")]
    public class HySResultKmlTests
    {
        /// <summary>
        /// Tab-separated key = value lines; SYMBOL_TABLE_FILE and MESH_RANGE name the two files
        /// that Home writes under conf.
        /// </summary>
        private const string SETTINGS = "LOG_LEVEL\t=\tTRIAL_RUN\nSYMBOL_TABLE_FILE\t=\tsym.txt\nMESH_RANGE\t=\trange.txt\n";

        /// <summary>
        /// Writes the symbol table (the POINT kind mapped to an image path) and the mesh range
        /// table (value = alpha) before the environment is initialized from MiteTro.cfg without a
        /// log; the caller disposes the returned home.
        /// </summary>
        private static TestHome Home()
        {
            TestHome csHome = new TestHome(SETTINGS);
            csHome.Write("conf/sym.txt", "# symbols\nPOINT = SystemData\\GISSymbol\\Point.png\n");
            csHome.Write("conf/range.txt", "0.0 = 0\n1.0 = 128\n5.0 = 255\n");
            new HySEnvInf(new HySString("MiteTro.cfg")).InitializeNoLog();
            return csHome;
        }

        [Fact]
        public void FigureKml_WritesAabbggrrColoursAndLonLatAlt_AndReadsTheFiguresBack()
        {
            using (TestHome csHome = Home())
            {
                HySGeoMapFigureData csFig = new HySGeoMapFigureData();
                HySGeometryRectangle csRect = new HySGeometryRectangle();
                csRect.SetID(new HySID("R1"));
                csRect.SetSWLatitude(35.0); csRect.SetSWLongitude(139.0);
                csRect.SetNELatitude(35.5); csRect.SetNELongitude(139.25);
                // Colour 255,16,0 with transparency 128 should come out as 800010FF: alpha 0x80,
                // then blue 00, green 0x10, red 0xFF.
                csRect.SetLineColor(255, 16, 0); csRect.SetLineTransparency(128);
                // Fill 0,0,255 with transparency 64 gives 40FF0000 by the same alpha, blue, green,
                // red order.
                csRect.SetPolyColor(0, 0, 255); csRect.SetPolyTransparency(64);
                csRect.SetFillStyle(HySGeometry.FillStyle.BLANK);
                csFig.AddLast(csRect);
                HySGeometryLine csLine = new HySGeometryLine();
                csLine.SetID(new HySID("L1"));
                csLine.SetStartPoint(new HySGeoPoint(35.0, 139.0, 1.5));
                csLine.SetEndPoint(new HySGeoPoint(36.0, 140.0, 0));
                csLine.SetLineWidth(3);
                csFig.AddLast(csLine);
                HySGeometrySymbol csSym = new HySGeometrySymbol();
                csSym.SetID(new HySID("S1"));
                csSym.SetSymbolKind(new HySObjectKind("POINT"));
                csSym.SetPosition(new HySGeoPoint(35.2, 139.1, 0));
                csFig.AddLast(csSym);
                string sPath = csHome.Path_("temp/fig.kml");
                Directory.CreateDirectory(csHome.Path_("temp"));

                HySCreateKmlFile csKml = new HySCreateKmlFile();
                // A return of 0 means the file was written.
                Assert.Equal(0, csKml.CreateKmlFileFromFigureData(csFig, new HySString(sPath)));
                string sText = File.ReadAllText(sPath);
                Assert.Contains("<color>800010FF</color>", sText);   // line: alpha, blue, green, red
                Assert.Contains("<color>40FF0000</color>", sText);   // fill
                Assert.Contains("<fill>2</fill>", sText);
                // The rectangle is a closed ring of lon,lat,alt going SW, SE, NE, NW and back to
                // SW, so five points for four corners.
                Assert.Contains("        139,35,0\n        139.25,35,0\n        139.25,35.5,0\n        139,35.5,0\n        139,35,0\n", sText);
                // The line's points use ", " between values and keep the start altitude of 1.5.
                Assert.Contains("        139, 35, 1.5\n        140, 36, 0\n", sText);
                Assert.EndsWith("</Document>\n</kml>\n", sText);
                // an empty figure list writes nothing
                Assert.Equal(-1, csKml.CreateKmlFileFromFigureData(new HySGeoMapFigureData(), new HySString(sPath + "2")));
                // The -1 return comes with no file at all, not an empty one.
                Assert.False(File.Exists(sPath + "2"));

                // A new reader gets the figures back in the order they were added, so the cursor
                // walk below expects rectangle, line, symbol.
                HySGeoMapFigureData csBack = new HySCreateKmlFile().CreateFigureDataFromKmlFile(new HySString(sPath));
                Assert.Equal(3, csBack.GetCount());
                csBack.SetCursorFirst();
                HySGeometryRectangle csR = (HySGeometryRectangle)csBack.GetCursorData();
                short sR = 0, sG = 0, sB = 0;
                csR.GetLineColor(ref sR, ref sG, ref sB);
                // Colour and transparency survive the aabbggrr round trip as the same four numbers
                // that were set.
                Assert.Equal(new short[] { 255, 16, 0, 128 }, new[] { sR, sG, sB, csR.GetLineTransparency() });
                Assert.Equal(HySGeometry.FillStyle.BLANK, csR.GetFillStyle());
                Assert.Equal(new[] { 35.0, 139.0, 35.5, 139.25 }, new[] { csR.GetSWLatitude(), csR.GetSWLongitude(), csR.GetNELatitude(), csR.GetNELongitude() });
                csBack.MoveCursorNext();
                HySGeometryLine csL = (HySGeometryLine)csBack.GetCursorData();
                Assert.Equal("L1", csL.GetID().ToString());
                Assert.Equal(3, csL.GetLineWidth());
                Assert.Equal(36.0, csL.GetEndPoint().m_dLatitude);
                csBack.MoveCursorNext();
                Assert.Equal("POINT", ((HySGeometrySymbol)csBack.GetCursorData()).GetSymbolKind().ToString());
            }
        }

        [Fact]
        public void MeshKml_OneFilePerTimeStepWithAlphaFromTheRanges_AndReadsTheAreaBack()
        {
            using (TestHome csHome = Home())
            {
                // 2 (lon) × 3 (lat) cells over lon 139..140, lat 35..36.5; two steps
                HySGeoDim2MeshSerialData csMesh = new HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH, 2, 3, 1);
                csMesh.SetLocation(139.0, 140.0, 35.0, 36.5);
                foreach (double dTime in new[] { 0.0, 3600.0 })
                {
                    HySGeoDim2MeshData csRec = (HySGeoDim2MeshData)csMesh.CreateNewRecord();
                    csRec.SetTime(new HySTime(dTime));
                    // Column iLon 0 holds 0.5 in all three cells; column 1 holds -1.0 in the first
                    // row and 3.0 in the other two, so each range case in the output appears at
                    // least once.
                    for (int iLon = 0; iLon < 2; iLon++)
                        for (int iLat = 0; iLat < 3; iLat++)
                            csRec.GetMeshData()[iLon, iLat].m_dData = new[] { iLon == 0 ? 0.5 : (iLat == 0 ? -1.0 : 3.0) };
                    csMesh.AddData(csRec);
                }
                Directory.CreateDirectory(csHome.Path_("temp"));
                // Only the path's base name is used; each time step gets its own file named base,
                // underscore and the step time.
                new HySCreateKmlFile().CreateKmlFileFromDim2Mesh(csMesh, new HySString(csHome.Path_("temp/mesh.kml")));

                // Names are sorted so the comparison does not depend on directory order. Time 0
                // gives 19700101 00-00-00 and 3600 seconds gives 01-00-00.
                string[] sFiles = Directory.GetFiles(csHome.Path_("temp"), "mesh_*.kml").Select(Path.GetFileName).OrderBy(s => s).ToArray();
                Assert.Equal(new[] { "mesh_19700101 00-00-00.kml", "mesh_19700101 01-00-00.kml" }, sFiles);
                string sText = File.ReadAllText(csHome.Path_("temp/" + sFiles[0]));
                // Splitting on "<Placemark" gives one more piece than there are occurrences, so 6
                // means one placemark per cell of the 2 × 3 mesh.
                Assert.Equal(6, sText.Split(new[] { "<Placemark" }, System.StringSplitOptions.None).Length - 1);
                // 0.5 -> first range at or above is 1.0 (alpha 128); 3.0 -> 5.0 (255); negative -> 0
                Assert.Contains("<color>800000FF</color>", sText);
                Assert.Contains("<color>FF0000FF</color>", sText);
                Assert.Contains("<color>000000FF</color>", sText);
                // Cells are 0.5 wide in both directions ((140 - 139) / 2 and (36.5 - 35) / 3), so
                // cell [1, 1] starts at lon 139.5, lat 35.5.
                Assert.Contains("        139.5,35.5,0\n", sText);   // cell [1, 1] SW corner: lon, lat

                // Reading one step file back rebuilds the whole area and the cell counts from the
                // cell polygons.
                HySGeoDim2MeshSerialData csBack = new HySCreateKmlFile().CreateDim2MeshFromKmlFile(new HySString(csHome.Path_("temp/" + sFiles[0])));
                double dLonMin = 0, dLonMax = 0, dLatMin = 0, dLatMax = 0;
                csBack.GetLocation(ref dLonMin, ref dLonMax, ref dLatMin, ref dLatMax);
                Assert.Equal(new[] { 139.0, 140.0, 35.0, 36.5 }, new[] { dLonMin, dLonMax, dLatMin, dLatMax });
                Assert.Equal(2, csBack.GetLonDimension());
                Assert.Equal(3, csBack.GetLatDimension());
            }
        }

        /// <summary>The GIS result display's KML export, run on a mesh as its thread runs it; gives KMLOUT_STATUS.</summary>
        private class KmlOutJob : HySGISCtlViewerSubJob
        {
            /// <summary>
            /// Puts the mesh and output path into the job's fields and runs its thread body on the
            /// calling thread, so the status is final when it returns.
            /// </summary>
            public bool Export(HySGeoDim2MeshSerialData csMesh, string sPath)
            {
                m_csKMLData = csMesh;
                m_csKMLOutFile = new HySString(sPath);
                KMLFileOutThreadJob();
                return KMLOUT_STATUS;
            }
        }

        /// <summary>A 2 (lon) × 1 (lat) flow mesh of one step.</summary>
        private static HySGeoDim2MeshSerialData FlowMesh()
        {
            // The single data kind is marked VIKIND_FLOW; with cell values 0.5 and 2.0 over lon
            // 139..140 and lat 35..35.5, this mesh goes through the legend file rather than the
            // range table.
            HySGeoDim2MeshSerialData csMesh = new HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH, 2, 1, 1);
            HySDataCharacteristicInCell csKind = new HySDataCharacteristicInCell(1);
            csKind.m_csDataKind[0] = HySDataCharacteristicInCell.DATA_KIND.VIKIND_FLOW;
            csMesh.SetCellDataCharacteristic(csKind);
            csMesh.SetLocation(139.0, 140.0, 35.0, 35.5);
            HySGeoDim2MeshData csRec = (HySGeoDim2MeshData)csMesh.CreateNewRecord();
            csRec.SetTime(new HySTime(0.0));
            csRec.GetMeshData()[0, 0].m_dData = new[] { 0.5 };
            csRec.GetMeshData()[1, 0].m_dData = new[] { 2.0 };
            csMesh.AddData(csRec);
            return csMesh;
        }

        [Fact]
        public void MeshKmlExport_AnOutputFileThatCannotBeOpenedIsReportedAsFailed()
        {
            using (TestHome csHome = Home())
            {
                // A single legend entry up to 1 with blue 255 and alpha 128. The cell holding 0.5
                // gets 80FF0000 (alpha 80, blue FF, green and red 00).
                csHome.Write("SystemData/GISLegendInf/GISLegendAny.xml", "<GISLegend><Legend Max=\"1\" Red=\"0\" Green=\"0\" Blue=\"255\" Alpha=\"128\"/></GISLegend>\n");
                Directory.CreateDirectory(csHome.Path_("temp"));
                KmlOutJob csJob = new KmlOutJob();
                // The same job object is used for both exports, so the failing second call also
                // shows that the status is set again on each run.
                Assert.True(csJob.Export(FlowMesh(), csHome.Path_("temp/flow.kml")));
                Assert.Contains("<color>80FF0000</color>", File.ReadAllText(csHome.Path_("temp/flow.kml")));
                // a folder chosen as the output file
                Assert.False(csJob.Export(FlowMesh(), csHome.Path_("temp")));
            }
        }

        [Fact]
        public void MeshKmlExport_ALegendThatCannotBeReadIsReportedAsFailed()
        {
            using (TestHome csHome = Home())
            {
                // A Max that is not a number makes the legend unreadable; the export then reports
                // failure and leaves no output file.
                csHome.Write("SystemData/GISLegendInf/GISLegendAny.xml", "<GISLegend><Legend Max=\"half\" Red=\"0\" Green=\"0\" Blue=\"255\" Alpha=\"128\"/></GISLegend>\n");
                Directory.CreateDirectory(csHome.Path_("temp"));
                Assert.False(new KmlOutJob().Export(FlowMesh(), csHome.Path_("temp/flow.kml")));
                Assert.False(File.Exists(csHome.Path_("temp/flow.kml")));
            }
        }

        [Fact]
        public void MeshKml_OneReaderReadsBackTheAreaOfEachFile_AlsoSouthAndWest()
        {
            using (TestHome csHome = Home())
            {
                Directory.CreateDirectory(csHome.Path_("temp"));
                // One reader is reused for both files, so the area read from the first must not
                // carry over into the second.
                HySCreateKmlFile csReader = new HySCreateKmlFile();
                // The second area lies south of the equator and west of Greenwich, so every
                // coordinate is negative.
                foreach (double[] dArea in new[] { new[] { 139.0, 140.0, 35.0, 36.5 }, new[] { -60.0, -59.0, -35.0, -33.5 } })
                {
                    // 2 (lon) × 3 (lat) cells, one step
                    HySGeoDim2MeshSerialData csMesh = new HySGeoDim2MeshSerialData(HySGeoMesh.MESH_DATA_KIND.DIM_2_MESH, 2, 3, 1);
                    csMesh.SetLocation(dArea[0], dArea[1], dArea[2], dArea[3]);
                    HySGeoDim2MeshData csRec = (HySGeoDim2MeshData)csMesh.CreateNewRecord();
                    csRec.SetTime(new HySTime(0.0));
                    foreach (HySCellData csCell in csRec.GetMeshData())
                        csCell.m_dData = new[] { 0.5 };
                    csMesh.AddData(csRec);
                    // The file name follows the sign of the minimum longitude; 139 gives "north"
                    // and -60 gives "south".
                    string sName = dArea[0] > 0 ? "north" : "south";
                    new HySCreateKmlFile().CreateKmlFileFromDim2Mesh(csMesh, new HySString(csHome.Path_("temp/" + sName + ".kml")));

                    // The single step at time 0 is written with the _19700101 00-00-00 suffix
                    // added to the chosen name.
                    HySGeoDim2MeshSerialData csBack = csReader.CreateDim2MeshFromKmlFile(new HySString(csHome.Path_("temp/" + sName + "_19700101 00-00-00.kml")));
                    double dLonMin = 0, dLonMax = 0, dLatMin = 0, dLatMax = 0;
                    csBack.GetLocation(ref dLonMin, ref dLonMax, ref dLatMin, ref dLatMax);
                    Assert.Equal(dArea, new[] { dLonMin, dLonMax, dLatMin, dLatMax });
                    Assert.Equal(2, csBack.GetLonDimension());
                    Assert.Equal(3, csBack.GetLatDimension());
                }
            }
        }

        /// <summary>
        /// The ellipse's box is rebuilt from the written outline, so it is compared to six decimal
        /// places, not exactly.
        /// </summary>
        [Fact]
        public void FigureKml_ReadsBackTheBoxOfAnEllipseSouthAndWest()
        {
            using (TestHome csHome = Home())
            {
                HySGeoMapFigureData csFig = new HySGeoMapFigureData();
                HySGeometryEllipse csEllipse = new HySGeometryEllipse();
                csEllipse.SetID(new HySID("E1"));
                csEllipse.SetSWLatitude(-35.0); csEllipse.SetSWLongitude(-60.0);
                csEllipse.SetNELatitude(-34.0); csEllipse.SetNELongitude(-58.0);
                csFig.AddLast(csEllipse);
                string sPath = csHome.Path_("temp/ellipse.kml");
                Directory.CreateDirectory(csHome.Path_("temp"));
                // The box lies at negative latitudes and longitudes, which checks that the minimum
                // and maximum are taken correctly on that side.
                Assert.Equal(0, new HySCreateKmlFile().CreateKmlFileFromFigureData(csFig, new HySString(sPath)));

                HySGeoMapFigureData csBack = new HySCreateKmlFile().CreateFigureDataFromKmlFile(new HySString(sPath));
                csBack.SetCursorFirst();
                HySGeometryEllipse csE = (HySGeometryEllipse)csBack.GetCursorData();
                Assert.Equal(-35.0, csE.GetSWLatitude(), 6);
                Assert.Equal(-60.0, csE.GetSWLongitude(), 6);
                Assert.Equal(-34.0, csE.GetNELatitude(), 6);
                Assert.Equal(-58.0, csE.GetNELongitude(), 6);
            }
        }
    }
}
