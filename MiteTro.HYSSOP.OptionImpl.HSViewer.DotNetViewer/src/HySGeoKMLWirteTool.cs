/*
 * Turns a series of 2-D mesh results into one KML document for the GIS viewer. WriteKmlMeshData
 * walks the mesh records with the mesh's cursor, writing a Folder per record and a coloured square
 * Placemark per cell. The caller opens csFile for writing beforehand, sets the legend's mode and
 * closes the file afterwards.
 */
using System;
using System.Globalization;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>Writes 2-D mesh results as KML for the map.</summary>
    public class HySGeoKMLWirteTool
    {
        /// <summary>
        /// Writes value lIndex of every cell of every time step to csFile as one KML document: a
        /// Folder per step with its TimeStamp (UTC, seconds from 1970-01-01), a filled square
        /// Placemark per cell (ring SW, SE, NE, NW, SW as "lon,lat,0", invariant numbers) coloured
        /// by the legend (KML aabbggrr).
        /// </summary>
        public static void WriteKmlMeshData(HySFile csFile, HySGeoDim2MeshSerialData csMesh, long lIndex, HySGeoLegendInf csLegend)
        {
            double dLonMin = 0, dLonMax = 0, dLatMin = 0, dLatMax = 0;
            csMesh.GetLocation(ref dLonMin, ref dLonMax, ref dLatMin, ref dLatMax);
            long lLonDim = csMesh.GetLonDimension();
            long lLatDim = csMesh.GetLatDimension();
            // Cells are equal slices of the extent: longitude 135 to 136 over 4 columns gives a
            // step of 0.25.
            double dLonStep = (dLonMax - dLonMin) / lLonDim;
            double dLatStep = (dLatMax - dLatMin) / lLatDim;
            csFile.WriteText("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            csFile.WriteText("<kml xmlns=\"http://www.opengis.net/kml/2.2\">");
            csFile.WriteText("<Document>");
            // The cursor is reset so the loop reads the records from the first one.
            csMesh.SetCursorFirst();
            for (long lRec = 0; lRec < csMesh.GetCount(); lRec++)
            {
                HySGeoDim2MeshData csRec = (HySGeoDim2MeshData)csMesh.GetCursorData();
                // The cursor moves on straight after the read, so each pass takes the next record.
                csMesh.MoveCursorNext();
                // The time counts seconds from the Unix epoch: 3600 becomes 1970-01-01T01:00:00Z.
                DateTime dtTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(csRec.GetLastTime().GetTime());
                csFile.WriteText(" <Folder>");
                csFile.WriteText("  <TimeStamp><when>" + dtTime.ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture) + "</when></TimeStamp>");
                HySCellData[,] csCells = csRec.GetMeshData();
                for (long lLon = 0; lLon < lLonDim; lLon++)
                {
                    for (long lLat = 0; lLat < lLatDim; lLat++)
                    {
                        short sR = 0, sG = 0, sB = 0, sA = 0;
                        // lIndex chooses which value of each cell sets its colour.
                        csLegend.GetLegendColor(csCells[lLon, lLat].m_dData[lIndex], ref sR, ref sG, ref sB, ref sA);
                        // Cell (lLon, lLat) starts one step per index east and north of the
                        // south-west corner.
                        double dW = dLonMin + dLonStep * lLon, dE = dW + dLonStep;
                        double dS = dLatMin + dLatStep * lLat, dN = dS + dLatStep;
                        // KML orders the colour alpha, blue, green, red, so opaque red (R255 G0 B0
                        // A255) is written FF0000FF.
                        csFile.WriteText("  <Placemark><Style><LineStyle><width>0</width></LineStyle><PolyStyle><color>"
                            + sA.ToString("X2") + sB.ToString("X2") + sG.ToString("X2") + sR.ToString("X2") + "</color></PolyStyle></Style>");
                        // The ring ends on its first point to close it; Trim drops the trailing
                        // space.
                        csFile.WriteText("   <Polygon><outerBoundaryIs><LinearRing><coordinates>"
                            + Point(dW, dS) + Point(dE, dS) + Point(dE, dN) + Point(dW, dN) + Point(dW, dS).Trim()
                            + "</coordinates></LinearRing></outerBoundaryIs></Polygon></Placemark>");
                    }
                }
                csFile.WriteText(" </Folder>");
            }
            csFile.WriteText("</Document>");
            csFile.WriteText("</kml>");
        }

        private static string Point(double dLon, double dLat)
        {
            // Invariant culture keeps the '.' decimal point; the trailing space separates tuples.
            return dLon.ToString(CultureInfo.InvariantCulture) + "," + dLat.ToString(CultureInfo.InvariantCulture) + ",0 ";
        }
    }
}
