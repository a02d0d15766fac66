/*
 * Converts geometry figures to KML text and back, and turns two-dimensional mesh series into KML
 * files and back. On output, CreateKmlFileFromFigureData deletes the target file and writes a
 * header. CreateKmlData then sends each geometry by type to a builder that returns one Placemark
 * string, which is appended to the file; the closing tags are written last. On input, the text is
 * cut into Placemark blocks, and ConvertToClass uses each block's first name tag to pick a parser
 * that finds values by plain string search. The constructor loads a symbol table and a mesh color
 * table, which both directions depend on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
	//
	// public class HySCreateKmlFile
	//
	public class HySCreateKmlFile
	{
		/// <summary>
		/// Target of the current write. It is set by CreateKmlFileFromFigureData and read by
		/// KmlFileOut, so KmlFileOut relies on that call having run first.
		/// </summary>
		private HySString m_csOutPath;
		/// <summary>
		/// CreateDim2MeshFromKmlFile sets the start values at each call: the south-west corner
		/// above and the north-east corner below any valid latitude and longitude, so the first
		/// point read by SetLocation replaces them both.
		/// </summary>
		protected double m_dSWLatitude		= ( double )90;
		protected double m_dSWLongitude		= ( double )180;
		/// <summary>
		/// Largest latitude and longitude seen so far by SetLocation. CreateDim2MeshFromKmlFile
		/// resets them to -90 and -180 before reading.
		/// </summary>
		protected double m_dNELatitude;
		protected double m_dNELongitude;
		/// <summary>
		/// Count how often SetLocation met a new largest latitude or longitude in one
		/// CreateDim2MeshFromKmlFile call. That method turns each count minus one into a mesh
		/// dimension.
		/// </summary>
		protected long m_lLatDim;
		protected long m_lLonDim;
		/// <summary>
		/// Maps symbol kind text to an icon path, made from the home directory plus a backslash
		/// plus the configured value. CreateKmlSymbol looks it up by key, and SymbolToGeoClass
		/// searches it by value.
		/// </summary>
		private Hashtable m_csSymTable;
		/// <summary>
		/// Maps threshold text to transparency text, both as read from the MESH_RANGE file. Lookups
		/// format the threshold with "0.0", so only keys written that way, such as 10.0, are
		/// matched.
		/// </summary>
		private Hashtable m_csColTable;
		/// <summary>
		/// The same thresholds as parsed doubles, in file order. Loops walk this list by index
		/// alongside the hashtable count, so "first match" means first in file order.
		/// </summary>
		private List<double> m_lColKey;
		/// <summary>
		/// Cubic coefficients a, b, c and d per segment for one axis. init overwrites them and culc
		/// evaluates them, and SplinePointVec reallocates them on each call with one spare slot.
		/// </summary>
		private double[] m_dSplA, m_dSplB, m_dSplC, m_dSplD;

		//
		// constructor method
		//
		public HySCreateKmlFile()
		{
			// Both tables are loaded once here. A missing setting or an unopenable file leaves a
			// table empty rather than null.
			ReadSymbolTable();
			ReadMeshColorTable();
		}
		//
		// figDataをKMLファイルに出力
		//
		public long CreateKmlFileFromFigureData( HySGeoMapFigureData csFigData, HySString csOutPath )
		{
			long lCount;
			HySGeometry csGeo = null;
			String stKml = "";

			// An empty collection returns -1 before the file is touched; success returns 0.
			lCount = csFigData.GetCount();
			if ( lCount == 0 )
			{
				return -1;
			}
			// The path falls back first to the KMLFILE_OUT_PATH setting and then to a fixed file
			// on drive C.
			m_csOutPath = csOutPath;
			if ( m_csOutPath == null || m_csOutPath.GetLength() < 1 )
			{
				m_csOutPath = HySEnvInf.GetEnvInf ( new HySString("KMLFILE_OUT_PATH") );
			}
			if ( m_csOutPath == null || m_csOutPath.GetLength() < 1 )
			{
				m_csOutPath = new HySString("c:\\kml.kml");
			}

			// Any earlier file is removed here because every later write appends to it.
			System.IO.File.Delete ( m_csOutPath.ToString() );

			CreateKmlHeader( ref stKml );

			// Each Placemark is appended as soon as it is built. An exception midway therefore
			// leaves a file without the closing tags.
			csFigData.SetCursorFirst();
			for ( int i=0; i<lCount; i++ )
			{
				csGeo = csFigData.GetCursorData();

				// On the first pass stKml still holds the header, so the header is written
				// together with the first geometry. It is cleared after each write.
				CreateKmlData( csGeo, ref stKml );
				KmlFileOut( stKml );

				stKml	= "";
				csFigData.MoveCursorNext();
			}
			// The empty case returned earlier, so the closing tags always follow at least one
			// geometry.
			stKml	+= "</Document>\n</kml>\n";
			KmlFileOut( stKml );

			return 0;
		}
		//
		// データをkml形式に変換する。
		//
		private void CreateKmlData(	HySGeometry csGeo, ref String stKml )
		{
			// A geometry of any type not listed below yields an empty part and is left out of the
			// file.
			string stKmlPart	= "";
			// 図形情報
			// ポリゴン
			if ( csGeo is HySGeometryEllipse || csGeo is HySGeometryPolygon || csGeo is HySGeometryRectangle )
			{
				CreateKmlPolygon( csGeo, ref stKmlPart );
			}
			// 線
			if ( csGeo is HySGeometryLine || csGeo is HySGeometryPolyLine || csGeo is HySGeometrySpline )
			{
				CreateKmlPolyLine( csGeo, ref stKmlPart );
			}

			// 文字
			if ( csGeo is HySGeometryText )
			{
				CreateKmlText( csGeo, ref stKmlPart );
			}

			// 記号
			if ( csGeo is HySGeometrySymbol )
			{
				CreateKmlSymbol( csGeo, ref stKmlPart );
			}
			// 結果を締める。
			stKml	+= stKmlPart;
		}
		//
		// kmlヘッダーを作成
		//
		private void CreateKmlHeader( ref String stKml )
		{
			string stKmlPart	= "";

			// Assigns rather than appends, so it resets stKml; it must be the first piece built.
			stKmlPart	+= "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n";
			stKmlPart	+= "<kml xmlns=\"http://earth.google.com/kml/2.2\">\n";
			stKmlPart	+= "<Document>\n";
			stKmlPart	+= "    <name>Figure.kml</name>\n";
			stKml		= stKmlPart;
		}
		//
		// ポリラインを作成（線、ポリライン、スプライン）
		//
		private void CreateKmlPolyLine(	HySGeometry csGeo, ref String stKml )
		{
			string stKmlPart	= "";
			string stKmlData	= "";
			string stName		= "";
			string stLineColor	= "";
			string stWidth		= "";
			HySID lpID			= null;

			// 識別するIDを取り出し、文字に変換
			lpID	= csGeo.GetID();
			// A missing ID becomes an empty one, so the id attribute is still written, as id = "".
			if ( lpID == null )
			{
				lpID	= new HySID( "" );
			}
			// Type 0 takes the line color, formatted as aabbggrr.
			ColorToString( csGeo, 0, ref stLineColor );
			stWidth		= csGeo.GetLineWidth().ToString();

			// 名前識別
			if ( csGeo is HySGeometryLine )
			{
				// This name is the type tag that ConvertToClass matches when reading back. Any
				// class here other than line or polyline is written as a spline.
				stName	= "Nm_LINE";
			}
			else if ( csGeo is HySGeometryPolyLine )
			{
				stName	= "Nm_POLYLINE";
			}
			else
			{
				stName	= "Nm_SPLINE";
			}

			// 書き込む文字構成
			// 識別子
			stKmlPart	+= "    <Placemark id = ";
			stKmlPart	+= "\"" + lpID.GetString().ToString() + "\"";
			stKmlPart	+= ">\n";
			// この図形の種類を出力
			stKmlPart	+= "     <name>";
			stKmlPart	+= stName;
			stKmlPart	+= "</name>\n";
			// スタイル情報
			stKmlPart	+= "     <Style>\n";
			stKmlPart	+= "      <LineStyle>\n";
			// 色情報(アルファベット順)
			stKmlPart	+= "       <color>";
			stKmlPart	+= stLineColor;
			stKmlPart	+= "</color>\n";
			// 太さ
			stKmlPart	+= "       <width>";
			stKmlPart	+= stWidth;
			stKmlPart	+= "</width>\n";

			stKmlPart	+= "      </LineStyle>\n";
			stKmlPart	+= "     </Style>\n";
			// 座標値
			stKmlPart	+= "     <LineString>\n";
			// SetAltitudeMode replaces stKmlData, which is then cleared before the vertex list is
			// built into it.
			SetAltitudeMode(csGeo, ref stKmlData);
			stKmlPart	+= stKmlData;
			stKmlPart	+= "      <coordinates>\n";
			stKmlData	= "";
			PolyLinePointVec( csGeo, ref stKmlData );
			stKmlPart	+= stKmlData;
			stKmlPart	+= "      </coordinates>\n";
			stKmlPart	+= "     </LineString>\n";
			stKmlPart	+= "    </Placemark>\n";

			stKml		= stKmlPart;
		}
		//
		// ポリゴンを作成(矩形、ポリゴン、円、楕円)
		//
		private void CreateKmlPolygon( HySGeometry csGeo, ref String stKml )
		{
			string stKmlPart	= "";
			string stKmlData	= "";
			string stName		= "";
			string stLineColor	= "";
			string stPolyColor	= "";
			string stWidth		= "";
			string stFillStyle	= "";
			HySID lpID			= null;

			// 識別するIDを取り出し、文字に変換
			lpID	= csGeo.GetID();
			if ( lpID == null )
			{
				lpID	= new HySID( "" );
			}
			ColorToString( csGeo, 0, ref stLineColor );
			// Type 1 takes the fill color. PolygonToGeoClass treats the second color element as
			// the fill, so the LineStyle color must stay first.
			ColorToString( csGeo, 1, ref stPolyColor );
			stWidth		= csGeo.GetLineWidth().ToString();
			// The fill style is written as its numeric value. When reading back, only 2 means
			// BLANK.
			stFillStyle	= ( ( long )csGeo.GetFillStyle() ).ToString();
			// 名前識別
			if ( csGeo is HySGeometryPolygon )
			{
				stName	= "Nm_POLYGON";
			}
			else if ( csGeo is HySGeometryRectangle )
			{
				stName	= "Nm_RECT";
			}
			else
			{
				stName	= "Nm_ELLIPSE";
			}
			// 書き込む文字構成
			// 識別子
			stKmlPart	+= "    <Placemark id = ";
			stKmlPart	+= "\"" + lpID.GetString().ToString() + "\"";
			stKmlPart	+= ">\n";
			// この図形の種類を出力
			stKmlPart	+= "     <name>";
			stKmlPart	+= stName;
			stKmlPart	+= "</name>\n";
			// スタイル情報
			stKmlPart	+= "     <Style>\n";
			stKmlPart	+= "      <LineStyle>\n";
			// 色情報(アルファベット順)
			stKmlPart	+= "       <color>";
			stKmlPart	+= stLineColor;
			stKmlPart	+= "</color>\n";
			// 太さ
			stKmlPart	+= "       <width>";
			stKmlPart	+= stWidth;
			stKmlPart	+= "</width>\n";
			stKmlPart	+= "      </LineStyle>\n";
			stKmlPart	+= "      <PolyStyle>\n";
			stKmlPart	+= "       <color>";
			stKmlPart	+= stPolyColor;
			stKmlPart	+= "</color>\n";
			// 埋める塗りつぶし
			stKmlPart	+= "       <fill>";
			stKmlPart	+= stFillStyle;
			stKmlPart	+= "</fill>\n";
			// 線を引いた状態での記述
			stKmlPart	+= "       <outline>1</outline>\n";
			stKmlPart	+= "      </PolyStyle>\n";
			stKmlPart	+= "     </Style>\n";
			stKmlPart	+= "     <Polygon>\n";
			SetAltitudeMode(csGeo, ref stKmlData);
			stKmlPart	+= stKmlData;
			// 外部境界線
			stKmlPart	+= "      <outerBoundaryIs>\n";
			stKmlPart	+= "      <LinearRing>\n";
			stKmlPart	+= "       <coordinates>\n";
			// stKmlData still holds the altitude text here, but PolygonPointVec assigns rather
			// than appends, so it is replaced.
			PolygonPointVec( csGeo, ref stKmlData );
			stKmlPart	+= stKmlData;
			stKmlPart	+= "       </coordinates>\n";
			stKmlPart	+= "      </LinearRing>\n";
			stKmlPart	+= "      </outerBoundaryIs>\n";
			stKmlPart	+= "     </Polygon>\n";
			stKmlPart	+= "    </Placemark>\n";

			stKml		= stKmlPart;
		}
		//
		// 文字列を作成する。
		//
		private void CreateKmlText( HySGeometry csGeo, ref String stKml )
		{
			double dLongitude	= 0;
			double dLatitude	= 0;
			double dAltitude	= 0;
			string stColor		= "";
			HySString stStr;
			string stKmlPart	= "";
			string stPos		= "";
			HySID lpID			= null;

			// 識別するIDを取り出し、文字に変換
			lpID	= csGeo.GetID();
			if ( lpID == null )
			{
				lpID	= new HySID( "" );
			}

			// CreateKmlData calls this only for HySGeometryText, which makes the cast hold.
			HySGeometryText csText	= ( HySGeometryText )csGeo;

			// 書き込む文字構成
			ColorToString( csGeo, 0, ref stColor );
			HySGeoPoint csPoint	= csText.GetPosition();

			dLongitude	= csPoint.m_dLongitude;
			dLatitude	= csPoint.m_dLatitude;
			dAltitude	= csPoint.m_dAltitude;

			// 緯度経度情報
			stPos	+= "        " + dLongitude.ToString();
			stPos	+= ", " + dLatitude.ToString();
			stPos	+= ", " + dAltitude.ToString();
			stPos	+=  "\n";
			// 文字列取り出し
			stStr	= csText.GetString();
			// The text sits inside a second name element, with the tags on their own lines. When
			// read back it therefore includes the surrounding newlines and indentation.
			stStr	+= "\n";
			stKmlPart	+= "    <Placemark id = ";
			stKmlPart	+= "\"" + lpID.GetString().ToString() + "\"";
			stKmlPart	+= ">\n";
			// The first name is the type tag; the readers find the type by searching for the first
			// one.
			stKmlPart	+= "     <name>Nm_TEXT</name>\n";
			stKmlPart	+= "     <Style>\n";
			// ラベルスタイル情報
			stKmlPart	+= "      <LabelStyle>\n";
			// 色情報(アルファベット順)
			stKmlPart	+= "       <color>";
			stKmlPart	+= stColor;
			stKmlPart	+= "</color>\n";
			// 文字サイズ
			stKmlPart	+= "       <scale>1</scale>\n";
			stKmlPart	+= "      </LabelStyle>\n";
			// アイコンスタイル情報
			stKmlPart	+= "      <IconStyle>\n";
			// アイコンは標準で0の場合じゃぁないと左横に黒丸が付いちゃう・・・
			stKmlPart	+= "       <scale>0</scale>\n";
			stKmlPart	+= "      </IconStyle>\n";
			stKmlPart	+= "     </Style>\n";
			stKmlPart	+= "     <name>\n";
			stKmlPart	+= stStr.ToString();
			stKmlPart	+= "     </name>\n";
			stKmlPart	+= "     <Point>\n";
			stKmlPart	+= "      <coordinates>\n";
			stKmlPart	+= stPos;
			stKmlPart	+= "      </coordinates>\n";
			stKmlPart	+= "     </Point>\n";
			stKmlPart	+= "    </Placemark>\n";

			stKml		= stKmlPart;
		}
		//
		// シンボルを作成
		//
		private void CreateKmlSymbol(	HySGeometry csGeo, ref String stKml )
		{
			double dLongitude	= 0;
			double dLatitude	= 0;
			double dAltitude	= 0;
			string stColor		= "";
			HySObjectKind csSymbol;
			string stKmlPart	= "";
			string stPos		= "";
			HySString lpPath	= null;
			HySID lpID			= null;

			// 識別するIDを取り出し、文字に変換
			lpID	= csGeo.GetID();
			if ( lpID == null )
			{
				lpID	= new HySID( "" );
			}

			HySGeometrySymbol csSym	= ( HySGeometrySymbol )csGeo;

			// 書き込む文字構成
			ColorToString( csGeo, 2, ref stColor );
			HySGeoPoint csPoint	= csSym.GetPosition();

			dLongitude	= csPoint.m_dLongitude;
			dLatitude	= csPoint.m_dLatitude;
			dAltitude	= csPoint.m_dAltitude;

			// 緯度経度情報
			stPos	+= "        ";
			stPos	+= dLongitude.ToString();
			stPos	+= ", ";
			stPos	+= dLatitude.ToString();
			stPos	+= ", ";
			stPos	+= dAltitude.ToString();
			stPos	+=  "\n";
			// 記号取り出し
			csSymbol	= csSym.GetSymbolKind();
			// The symbol kind's text is the table key. With an empty table or no entry, a fixed
			// default image path is used.
			if ( m_csSymTable.Count > 0 )
			{
				string t	= "";
				t	= ( string )m_csSymTable[ csSymbol.ToString() ];
				lpPath	= ( t == null ) ? null : new HySString( t );
			}
			if ( lpPath == null )
			{
				lpPath	= new HySString( "c:\\kml.png" );
			}

			stKmlPart	+= "    <Placemark id = ";
			stKmlPart	+= "\"" + lpID.GetString().ToString() + "\"";
			stKmlPart	+= ">\n";
			stKmlPart	+= "     <name>Nm_SYMBOL</name>\n";
			stKmlPart	+= "     <Style>\n";
			// ラベルスタイル情報
			stKmlPart	+= "      <LabelStyle>\n";
			// 文字サイズ
			stKmlPart	+= "       <scale>1</scale>\n";
			stKmlPart	+= "      </LabelStyle>\n";
			// アイコンスタイル情報
			stKmlPart	+= "       <IconStyle>\n";

			// 色情報(アルファベット順)
			stKmlPart	+= "       <color>";
			stKmlPart	+= stColor;
			stKmlPart	+= "</color>\n";
			stKmlPart	+= "        <colorMode>normal</colorMode>\n";
			stKmlPart	+= "        <scale>1</scale>\n";
			stKmlPart	+= "        <Icon>\n";
			stKmlPart	+= "         <href>\n";
			// The path is written indented and followed by a newline. SymbolToGeoClass removes all
			// spaces and newlines before matching it against the table.
			stKmlPart	+= "          " + lpPath.ToString() + "\n";
			stKmlPart	+= "         </href>\n";
			stKmlPart	+= "        </Icon>\n";
			stKmlPart	+= "       </IconStyle>\n";
			stKmlPart	+= "     </Style>\n";
			stKmlPart	+= "     <Point>\n";
			stKmlPart	+= "      <coordinates>\n";
			stKmlPart	+= stPos;
			stKmlPart	+= "      </coordinates>\n";
			stKmlPart	+= "     </Point>\n";
			stKmlPart	+= "    </Placemark>\n";

			stKml		= stKmlPart;

		}
		//
		// ファイルに追記する
		//
		private void KmlFileOut(String stKml)
		{
			// Appends to m_csOutPath and creates the file if it is absent. File.AppendAllText
			// writes UTF-8, which matches the encoding the header declares.
			System.IO.File.AppendAllText(m_csOutPath.ToString(), stKml);
		}
		//
		// シンボルテーブル読み込み
		//
		private void ReadSymbolTable()
		{
			HySString stEnv;
			HySFile csFile;
			HySString stLine;
			int lIndex;
			int lStart;
			int lEnd;
			string stSymbolName;
			string stSymbolPath;

			// The table is created before any early return, so lookups always find an empty table
			// rather than null.
			m_csSymTable	= new Hashtable();
			m_csSymTable.Clear();

			// The setting names a file under the conf folder of the home directory.
			stEnv	= HySEnvInf.GetEnvInf( new HySString( "SYMBOL_TABLE_FILE" ) );
			if ( stEnv == null )
			{
				return;
			}
			csFile	= new HySFile( HySEnvInf.GetHomeDirectory() + "\\conf\\" + stEnv );

			if ( csFile.Open( HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR ) != 0 )
			{
				return;
			}

			stLine		= new HySString( "" );
			while ( csFile.ReadText( ref stLine ) != 0 )
			{
				// Lines that start with # and empty lines are skipped.
				if (stLine.ToString().IndexOf("#") == 0 || stLine.ToString() == String.Empty) continue;
				// Lines must read name = value with exactly one space on each side of '='. For "A
				// = b.png", '=' is at 2, so the name is Substring(0,1) "A" and the value is
				// Substring(4) "b.png". A line without '=' makes Substring throw.
				lIndex		= stLine.IndexOf( "=" );
				lStart		= lIndex - 1;
				lEnd		= lIndex + 2;
				stSymbolName	= stLine.ToString().Substring( 0, lStart );
				// The stored path always starts with the home directory, so it is never empty.
				stSymbolPath	= HySEnvInf.GetHomeDirectory().ToString() + "\\" + stLine.ToString().Substring( lEnd );
			
				if ( stSymbolName.Length > 0 && stSymbolPath.Length > 0 )
				{
					// Hashtable.Add throws on a repeated name, so each symbol name may appear only
					// once.
					m_csSymTable.Add( stSymbolName, stSymbolPath );
				}
			}
			csFile.Close();
			csFile	= null;
		}
		//
		// メッシュ用のカラーテーブルを読み込む
		//
		private void ReadMeshColorTable()
		{
			HySString stEnv;
			HySFile csFile;
			HySString stLine;
			int lIndex;
			int lStart;
			int lEnd;
			string stName;
			string stData;

			m_csColTable	= new Hashtable();
			m_lColKey		= new List<double>();
			m_csColTable.Clear();
			m_lColKey.Clear();

			// The MESH_RANGE setting names the file of threshold = transparency lines.
			stEnv	= HySEnvInf.GetEnvInf( new HySString( "MESH_RANGE" ) );
			if ( stEnv == null )
			{
				return;
			}
			csFile	= new HySFile( HySEnvInf.GetHomeDirectory() + "\\conf\\" + stEnv );

			if ( csFile.Open( HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR ) != 0 )
			{
				return;
			}

			stLine		= new HySString( "" );
			while ( csFile.ReadText( ref stLine ) != 0 )
			{
				if (stLine.ToString().IndexOf("#") == 0 || stLine.ToString() == String.Empty) continue;
				lIndex	= stLine.IndexOf( "=" );
				lStart	= lIndex - 1;
				lEnd	= lIndex + 2;
				// Same parsing as the symbol table. The name must also parse as a double, and a
				// repeated name throws at Add before it reaches the key list.
				stName	= stLine.ToString().Substring( 0, lStart );
				stData	= stLine.ToString().Substring( lEnd );
			
				if ( stName.Length > 0 && stData.Length > 0 )
				{
					m_csColTable.Add( stName, stData );
					m_lColKey.Add ( double.Parse( stName ) );
				}
			}
			csFile.Close();
			csFile	= null;
		}
		//
		// KMLの高度情報の表示モードを決める
		//
		private void SetAltitudeMode(	HySGeometry csGeo, ref string stKml )
		{
			string stKmlPart	= "";
			string stMode		= "";
			long lExtrude		= 0;
			long lTessellate	= 0;
			HySGeometry.AltMode eMode = HySGeometry.AltMode.ABSOLUTE;

			// The flags become 0 or 1 text; GetAltitudeMode reads them back by comparing with "1".
			if ( csGeo.GetExtrudeMode() )
			{
				lExtrude	= 1;
			}
			if ( csGeo.GetTessellateMode() )
			{
				lTessellate	= 1;
			}
			eMode	= csGeo.GetAltMode();
			switch ( eMode )
			{
			// Any mode not listed is written as absolute, the same as ABSOLUTE.
			default:
			case HySGeometry.AltMode.ABSOLUTE:
				stMode	= "absolute";
				break;
			case HySGeometry.AltMode.RELATIVE_GND:
				stMode	= "relativeToGround";
				break;
			case HySGeometry.AltMode.CLAMP_TO_GND:
				stMode	= "clampToGround";
				break;
			}
			stKmlPart	+= "      <extrude>";
			stKmlPart	+= lExtrude.ToString();
			stKmlPart	+= "</extrude>\n";
			stKmlPart	+= "      <tessellate>";
			stKmlPart	+= lTessellate.ToString();
			stKmlPart	+= "</tessellate>\n";
			stKmlPart	+= "      <altitudeMode>";
			stKmlPart	+= stMode;
			stKmlPart	+= "</altitudeMode>\n";
			stKml		= stKmlPart;
		}
		//
		// ポリラインの頂点リストを出力する。
		//
		private void PolyLinePointVec( HySGeometry csGeo, ref string stKml )
		{
			HySGeoPoint csStPoint	= null;
			HySGeoPoint csEnPoint	= null;
			HySDataLinkedList csList	= null;
			HySGeoPoint csVec	= null;
			HySGeometrySpline csSpline = null;
			long lCount		= 0;
			string stKmlPart= "";

			// A line gives exactly two vertex lines, start then end, and SetCoordinates reads them
			// back in that order.
			if ( csGeo is HySGeometryLine )
			{
				HySGeometryLine csLine	= (HySGeometryLine)csGeo;
				// 開始点の取り出し
				csStPoint	= csLine.GetStartPoint();
				// 終了点の取り出し
				csEnPoint	= csLine.GetEndPoint();

				// 緯度経度情報
				stKmlPart	+= "        ";
				stKmlPart	+= csStPoint.m_dLongitude.ToString();
				stKmlPart	+= ", " + csStPoint.m_dLatitude.ToString();
				stKmlPart	+= ", " + csStPoint.m_dAltitude.ToString();
				stKmlPart	+=  "\n";

				stKmlPart	+= "        ";
				stKmlPart	+= csEnPoint.m_dLongitude.ToString();
				stKmlPart	+= ", " + csEnPoint.m_dLatitude.ToString();
				stKmlPart	+= ", " + csEnPoint.m_dAltitude.ToString();
				stKmlPart	+=  "\n";
			}
			else if ( csGeo is HySGeometryPolyLine )
			{
				HySGeometryPolyLine csLine	= (HySGeometryPolyLine)csGeo;

				csList	= csLine.GetPointList();
				lCount	= csList.GetCount();

				// Polyline vertices are written in list order.
				for ( int i=0; i<lCount; i++ )
				{
					csVec	= ( HySGeoPoint )csList.GetData( i );
					stKmlPart	+= "        ";
					stKmlPart	+= csVec.m_dLongitude.ToString();
					stKmlPart	+= ", " + csVec.m_dLatitude.ToString();
					stKmlPart	+= ", " + csVec.m_dAltitude.ToString();
					stKmlPart	+=  "\n";
				}
			} 
			else
			{
				// Every other caller type is treated as a spline, whose curve is sampled rather
				// than copied.
				csSpline	= ( HySGeometrySpline )csGeo;

				SplinePointVec( csSpline, ref stKmlPart );
			}
			stKml		= stKmlPart;
		}
		//
		// 多角形の頂点リストを出力する
		//
		private void PolygonPointVec( HySGeometry csGeo, ref string stKml )
		{
			HySDataLinkedList	csList	= null;
			HySGeoPoint	csVec	= null;
			double	dBottom;
			double	dLeft;
			double	dTop;
			double	dRight;
			double	dAlt;
			HySGeometryEllipse	csEllipse = null;
			long lCount	= 0;
			string stKmlPart	= "";

			if ( csGeo is HySGeometryPolygon )
			{
				HySGeometryPolygon csHyPoly		= (HySGeometryPolygon)csGeo;

				csList	= csHyPoly.GetPointList();
				lCount	= csList.GetCount();

				// Vertices use "," here and ", " elsewhere. SetCoordinates splits on ',' and
				// double.Parse accepts leading spaces, so both forms read back.
				for ( int i=0; i<lCount; i++ )
				{
					csVec	= ( HySGeoPoint )csList.GetData( i );
					stKmlPart	+= "        ";
					stKmlPart	+= csVec.m_dLongitude.ToString();
					stKmlPart	+= "," + csVec.m_dLatitude.ToString();
					stKmlPart	+= "," + csVec.m_dAltitude.ToString();
					stKmlPart	+=  "\n";
				}
				// The first vertex is repeated to close the ring, as a KML LinearRing needs.
				csVec	= ( HySGeoPoint )csList.GetData( ( long )0 );
				stKmlPart	+= "        ";
				stKmlPart	+= csVec.m_dLongitude.ToString();
				stKmlPart	+= "," + csVec.m_dLatitude.ToString();
				stKmlPart	+= "," + csVec.m_dAltitude.ToString();
				stKmlPart	+=  "\n";
			}
			else if ( csGeo is HySGeometryRectangle )
			{
				HySGeometryRectangle csHyRect	= (HySGeometryRectangle)csGeo;

				dBottom	= csHyRect.GetSWLatitude();
				dLeft	= csHyRect.GetSWLongitude();
				dTop	= csHyRect.GetNELatitude();
				dRight	= csHyRect.GetNELongitude();
				dAlt	= csHyRect.GetAltitude();

				// Corners go counter-clockwise from the south-west: SW, SE, NE, NW, then SW again.
				// SetCoordinates takes corner 0 as SW and corner 2 as NE.
				stKmlPart	+= "        ";
				stKmlPart	+= dLeft.ToString();
				stKmlPart	+= "," + dBottom.ToString();
				stKmlPart	+= "," + dAlt.ToString();
				stKmlPart	+=  "\n";
				stKmlPart	+= "        ";
				stKmlPart	+= dRight.ToString();
				stKmlPart	+= "," + dBottom.ToString();
				stKmlPart	+= "," + dAlt.ToString();
				stKmlPart	+=  "\n";
				stKmlPart	+= "        ";
				stKmlPart	+= dRight.ToString();
				stKmlPart	+= "," + dTop.ToString();
				stKmlPart	+= "," + dAlt.ToString();
				stKmlPart	+=  "\n";
				stKmlPart	+= "        ";
				stKmlPart	+= dLeft.ToString();
				stKmlPart	+= "," + dTop.ToString();
				stKmlPart	+= "," + dAlt.ToString();
				stKmlPart	+=  "\n";
				stKmlPart	+= "        ";
				stKmlPart	+= dLeft.ToString();
				stKmlPart	+= "," + dBottom.ToString();
				stKmlPart	+= "," + dAlt.ToString();
				stKmlPart	+=  "\n";
			}
			else
			{
				csEllipse	= ( HySGeometryEllipse )csGeo;

				EllipsePointVec( csEllipse, ref stKmlPart );
			}
			stKml		= stKmlPart;
		}
		//
		// スプライン曲線の頂点を取得
		//
		private void SplinePointVec( HySGeometrySpline csSpline, ref string stKml )
		{
			long lCount	= 0;
			int lIndex	= 0;
			int max = 0;
			double[] spx;
			double[] spy;
			double[] spz;
			double[] cx,cy,cz;
			HySDataLinkedList csList = csSpline.GetPointList();
			HySGeoPoint csVec;
			// Vertices are split into one array per axis, and each axis is interpolated separately
			// against the same parameter t.
			lCount	= csList.GetCount();
			max		= ( int )lCount;
			spx = new double[max];
			spy = new double[max];
			spz = new double[max];
			for ( lIndex = 0; lIndex < lCount; lIndex++ )
			{
				csVec	= ( HySGeoPoint ) csList.GetData( lIndex );
				spx[lIndex] = csVec.m_dLongitude;
				spy[lIndex] = csVec.m_dLatitude;
				spz[lIndex] = csVec.m_dAltitude;
			}

			m_dSplA = new double[max+1];
			m_dSplB = new double[max+1];
			m_dSplC = new double[max+1];
			m_dSplD = new double[max+1];
			// Holds 100 samples per segment plus the end point; for example, 4 vertices give 3
			// segments and 301 slots.
			cx = new double[(lCount-1) * 100 + 1];
			cy = new double[(lCount-1) * 100 + 1];
			cz = new double[(lCount-1) * 100 + 1];
			double t = 0;
			double end = max-1;
			// x
			init( spx, max );
			t = 0;
			lIndex = 0;
			// t steps by 0.01 from 0 to max-1. Rounding in the running sum decides whether the
			// last step lands at or just past end, so one sample fewer than the slots may be
			// filled.
			for ( ; t <= end; t += 0.01 )
			{
				cx[lIndex] = culc( t, max - 1);  
				lIndex++;
			}
			//y
			init( spy, max );
			t = 0;
			lIndex = 0;
			for ( ; t <= end; t += 0.01 )
			{
				cy[lIndex] = culc( t, max - 1);  
				lIndex++;
			}
			//z
			init( spz, max );
			t = 0;
			lIndex = 0;
			for ( ; t <= end; t += 0.01 )
			{
				cz[lIndex] = culc( t, max - 1);  
				lIndex++;
			}

			//stKml
			string stKmlPart = "";
			lIndex = 0;
			t = 0;
			// This repeats the stepping of the sampling loops exactly, so it emits just as many
			// samples as were computed.
			for ( ; t <= end; t += 0.01 )
			{
				stKmlPart += "        ";
				stKmlPart += cx[lIndex].ToString();
				stKmlPart += ", ";
				stKmlPart += cy[lIndex].ToString();
				stKmlPart += ", ";
				stKmlPart += cz[lIndex].ToString();
				stKmlPart += "\n";
				lIndex++;
			}

			stKml		= stKmlPart;

		}
		//
		// スプライン補間係数を計算する
		//
		private void init( double[] sp, int spNum )
		{
			int i;
			double tmp;
			double[] h;
			int n = 0;
			// n is the number of segments; knots sit at t = 0..n with spacing 1. h does not hold a
			// step size here but the factor kept for back substitution.
			n = spNum - 1;
			h = new double[n+1];

			// 補間係数 
			for( i = 0; i <= n; i++ )        
				m_dSplA[i] = sp[i];
		
			// 境界条件 
			m_dSplC[0] = m_dSplC[n] = 0.0;
    
			// 連立方程式を解く 
			for( i = 1; i < n; i++ )           
				m_dSplC[i] = 3 * ( m_dSplA[i - 1] - 2 * m_dSplA[i] + m_dSplA[i + 1] );
    
			// Forward pass of the tridiagonal system c[i-1] + 4c[i] + c[i+1] = rhs, with natural
			// ends c[0] = c[n] = 0. The back pass then uses h[i] = 1/pivot.
			h[0] = 0.0;
			for( i = 1; i < n; i++ )
			{
				tmp = 4 - h[i - 1];
				m_dSplC[i] = ( m_dSplC[i] - m_dSplC[i - 1] ) / tmp;
				h[i] = 1 / tmp;
			}
			for( i = n - 1; i > 0; i-- )
				m_dSplC[i] = m_dSplC[i] - m_dSplC[i + 1] * h[i];
    
			// d, b 係数の計算 
			m_dSplB[n] = m_dSplD[n] = 0.0;
			// Example with a = 0, 1, 0 (n = 2): c1 = -6/4 = -1.5, d0 = -0.5 and b0 = 1.5. At t = 1
			// this gives 0 + 1.5 + 0 - 0.5 = 1, which hits the knot.
			for( i = 0; i < n; i++ )
			{
				m_dSplD[i] = ( m_dSplC[i + 1] - m_dSplC[i] ) / 3;
				m_dSplB[i] = m_dSplA[i + 1] - m_dSplA[i] - m_dSplC[i] - m_dSplD[i];
			}
		}
		//
		// スプライン補間値を計算する
		//
		private double culc( double t, int num )
		{
   			int i = 0;
			double dt = 0;

  			// The segment index is floor(t), clamped to 0..num-1. t = num therefore uses the last
  			// segment with dt = 1; for t = 2 and num = 2, i = 1 and dt = 1.
  			i = ( int )Math.Floor( t );
  			if( i < 0 )
    			i = 0;
  			else if( i >= num )
    			i = num - 1;
    	
  			dt = t - i;
  			// Horner form of a + b·dt + c·dt² + d·dt³.
  			return m_dSplA[i] + (m_dSplB[i] +(m_dSplC[i] + m_dSplD[i] * dt) * dt) * dt;
		}
		//
		// 楕円の頂点リストを出力する
		//
		private void EllipsePointVec( HySGeometryEllipse csEllipse, ref string stKml )
		{
			const int	CTRNUM		= 360;
			const double	CALCUNIT	= Math.PI / 180.0;

			double	dBottom;
			double	dLeft;
			double	dTop;
			double	dRight;
			double	dAlt;
			double	dLongitude;
			double	dLatitude;
			double	dRadian					= 0.0;
			double	dxa, dya;
			string stKmlPart	= "";

			dBottom	= csEllipse.GetSWLatitude();
			dLeft	= csEllipse.GetSWLongitude();
			dTop	= csEllipse.GetNELatitude();
			dRight	= csEllipse.GetNELongitude();
			dAlt	= csEllipse.GetAltitude();

			//
			// 描画処理
			//
			// 円を描画するのに必要な情報を算出する。
			// 表示範囲の中心座標を求める。
			double dMiddleX	= ( dRight  - dLeft   ) / 2.0;
			double dMiddleY	= ( dTop  - dBottom  ) / 2.0;

			// 横方向の半径
			double dRadiusX	= dMiddleX;
			// 縦方向の半径
			double dRadiusY	= dMiddleY;

			// ポリラインで円を描画する場合の座標数
			// ラジアン
			dRadian			= 0.0;

			// lPos runs 0..360, giving 361 points. The angle grows before use, so the points run
			// from 1 to 361 degrees and the last repeats the first, closing the ring.
			for ( int lPos = 0; lPos <= CTRNUM; lPos++ )  
			{
				// ラジアンの算出
				dRadian	+= CALCUNIT;

				// 画面に表示する座標の算出
				dxa		= dLeft + dMiddleX + dRadiusX * Math.Cos(dRadian);
				// For SW (0, 0) and NE (4, 2) in longitude, latitude order, the center is (2, 1)
				// and the radii are 2 and 1.
				dya		= dBottom  + dMiddleY + dRadiusY * Math.Sin(dRadian);

				// 円周上の座標値を作成
				dLongitude	= dxa;
				dLatitude	= dya;

				// 緯度経度情報
				stKmlPart	+= "        ";
				stKmlPart	+= dLongitude.ToString();
				stKmlPart	+= ", " + dLatitude.ToString();
				stKmlPart	+= ", " + dAlt.ToString();
				stKmlPart	+=  "\n";
			}
			stKml	= stKmlPart;
		}
		//
		// 色をstringに変換。
		// k-mlの形式は、aabbggrr
		//
		private void ColorToString( HySGeometry csGeo, short sColType, ref string stKml )
		{
			short sRed		= 0;
			short sGreen	= 0;
			short sBlue		= 0;
			short sAlpha	= 0;
			string stColor	= "";

			// Output is alpha, blue, green, red, as two hex digits each. Red 255, green 128, blue
			// 0 and alpha 255 give FF0080FF. Type 0 is the line, 1 the polygon, and any other
			// value the symbol.
			if ( sColType == 0 )
			{
				csGeo.GetLineColor( ref sRed, ref sGreen, ref sBlue );
				sAlpha	= csGeo.GetLineTransparency();
				stColor	+= sAlpha.ToString("X2");
				stColor	+= sBlue.ToString("X2");
				stColor	+= sGreen.ToString("X2");
				stColor	+= sRed.ToString("X2");
			}
			else if ( sColType == 1 )
			{
				csGeo.GetPolyColor( ref sRed, ref sGreen, ref sBlue );
				sAlpha	= csGeo.GetPolyTransparency();
				stColor	+= sAlpha.ToString("X2");
				stColor	+= sBlue.ToString("X2");
				stColor	+= sGreen.ToString("X2");
				stColor	+= sRed.ToString("X2");
			}
			else
			{
				csGeo.GetSymbolColor( ref sRed, ref sGreen, ref sBlue );
				sAlpha	= csGeo.GetSymbolTransparency();
				stColor	+= sAlpha.ToString("X2");
				stColor	+= sBlue.ToString("X2");
				stColor	+= sGreen.ToString("X2");
				stColor	+= sRed.ToString("X2");
			}
			stKml	= stColor;
		}
		//
		// KMLファイルからfigDataを生成する
		//
		public HySGeoMapFigureData CreateFigureDataFromKmlFile( HySString csKmlFile )
		{
			HySGeoMapFigureData csFigData=null;
			HySGeometry csGeo = null;
			long lRet;
			int lStart;
			int lEnd;
			HySFile csFile = null;
			HySString cfText = null;
			String stKmlStr = "";
			String stOneData = "";
			bool bCoord = false;

			csFile = new HySFile( csKmlFile );
			cfText = new HySString( "" );
			csFigData = new HySGeoMapFigureData();

			// KML読み込み開始
			lRet = csFile.Open( HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.MK_DIR );
			// An unopenable file returns null, while a readable file with no placemarks returns an
			// empty collection.
			if ( lRet != 0 ) return null;

			// KML読み込み
			while ( csFile.ReadText( ref cfText )!=0 )
			{
				// Lines are joined without separators, except inside coordinate blocks, where each
				// line, including the closing tag line, gets a newline. SetCoordinates splits
				// points on those newlines.
				stKmlStr	+= cfText.ToString();
				if ( bCoord )
				{
					stKmlStr	+= "\n";
				}
				if ( cfText.IndexOf( "<coordinates>" ) > -1 )
				{
					bCoord = true;
				}
				if ( cfText.IndexOf( "</coordinates>" ) > -1 )
				{
					bCoord = false;
				}
			}
			csFile.Close();

			// Placemark毎に処理
			lRet = stKmlStr.Length;
			while( lRet != 0 )
			{
				// Each pass takes the first Placemark up to its first closing tag, converts it,
				// and removes everything through that tag. Text before the first Placemark, such
				// as the header, is dropped with it.
				lStart		= stKmlStr.IndexOf( "<Placemark" );
				lEnd		= stKmlStr.IndexOf( "</Placemark>" );

				if ( lStart == -1 )
				{
					break;
				}
				stOneData	= stKmlStr.Substring( lStart, lEnd + "</Placemark>".Length  - lStart );
				// クラス変換
				csGeo	= ConvertToClass( stOneData );

				// Blocks with an unknown type tag return null and are skipped.
				if ( csGeo != null )
				{
					csFigData.AddLast( csGeo );
				}
				// 複数データがある場合は、変換対象文字列から1つ目を消す
				stKmlStr	= stKmlStr.Remove( 0, lEnd + "</Placemark>".Length );
				lRet	= stKmlStr.Length;
			}

			return csFigData;
		}
		//
		// 各データをKMLクラス型に変換する
		//
		private HySGeometry ConvertToClass( string oneData )
		{
			HySGeometry csGeo = null;
			int lStart;
			int lEnd;
			string stName;

			// The first name element is the type tag written by the Create methods.
			lStart = oneData.IndexOf( "<name>" );
			lEnd = oneData.IndexOf( "</name>" );
			stName = oneData.Substring( lStart + "<name>".Length, lEnd - (lStart + "<name>".Length) );
	
			// 種類によってクラス変換
			if ( stName == "Nm_LINE" )
			{
				csGeo = new HySGeometryLine();
				PolyLineToGeoClass( csGeo, oneData );
			}
			else if ( stName == "Nm_POLYLINE" )
			{
				csGeo = new HySGeometryPolyLine();
				PolyLineToGeoClass( csGeo, oneData );
			}
			else if ( stName == "Nm_SPLINE" )
			{
				csGeo = new HySGeometrySpline();
				PolyLineToGeoClass( csGeo, oneData );
			}
			else if ( stName == "Nm_POLYGON" )
			{
				csGeo = new HySGeometryPolygon();
				PolygonToGeoClass( csGeo, oneData );
			}
			else if ( stName == "Nm_RECT" )
			{
				csGeo = new HySGeometryRectangle();
				PolygonToGeoClass( csGeo, oneData );
			}
			else if ( stName == "Nm_ELLIPSE" )
			{
				csGeo = new HySGeometryEllipse();
				PolygonToGeoClass( csGeo, oneData );
			}
			else if ( stName == "Nm_TEXT" )
			{
				csGeo = new HySGeometryText();
				TextToGeoClass( csGeo, oneData );
			}
			else if (stName == "Nm_SYMBOL")
			{
				csGeo = new HySGeometrySymbol();
				SymbolToGeoClass( csGeo, oneData );
			}
			else
			{
				return null;
			}

			return csGeo;
		}
		//
		// KMLデータを折線クラスに変換する
		//
		private void PolyLineToGeoClass( HySGeometry csGeo, string oneData )
		{
			int lStart;
			int lEnd;
			string stStr = "";
			short sRed = 0;
			short sGreen = 0;
			short sBlue = 0;
			short sTrans = 0;

			// 識別子取得
			lStart	= oneData.IndexOf( "<Placemark id = " );
			// The id runs from after the prefix and its opening quote up to the first quote
			// followed by '>'.
			lEnd	= oneData.IndexOf( "\">" );
			stStr	= oneData.Substring( lStart + "<Placemark id = \"".Length, lEnd - ( lStart + "<Placemark id = \"".Length ) );
			csGeo.SetID( new HySID(stStr) );
			// 線色
			lStart	= oneData.IndexOf( "<color>" );
			lEnd	= oneData.IndexOf( "</color>" );
			stStr	= oneData.Substring( lStart + "<color>".Length, lEnd - ( lStart + "<color>".Length ) );
			StringToColor( stStr, ref sRed, ref sGreen, ref sBlue, ref sTrans );
			csGeo.SetLineColor( sRed, sGreen, sBlue );
			csGeo.SetLineTransparency( sTrans );
			// 線の太さ
			lStart	= oneData.IndexOf( "<width>" );
			lEnd	= oneData.IndexOf( "</width>" );
			stStr	= oneData.Substring( lStart + "<width>".Length, lEnd - ( lStart + "<width>".Length ) );
			csGeo.SetLineWidth( short.Parse( stStr ) );
			// 高度情報
			GetAltitudeMode( ref csGeo, oneData );
			// 座標値
			lStart	= oneData.IndexOf( "<coordinates>" );
			lEnd	= oneData.IndexOf( "</coordinates>" );
			stStr	= oneData.Substring( lStart + "<coordinates>".Length, lEnd - ( lStart + "<coordinates>".Length ) );
			// For lines, polylines and splines the vertices are stored; splines get their knots
			// back, not the sampled curve.
			SetCoordinates( csGeo, stStr );
		}
		//
		// KMLデータを多角形クラスに変換する
		//
		private void PolygonToGeoClass( HySGeometry csGeo, string oneData )
		{
			int lStart;
			int lEnd;
			string stStr = "";
			short sRed = 0;
			short sGreen = 0;
			short sBlue = 0;
			short sTrans = 0;
			HySGeometry.FillStyle eFill = HySGeometry.FillStyle.FILL;
		
			// 線か多角形クラスはPolyLineToGeoClassで共通化
			PolyLineToGeoClass( csGeo, oneData );
			// ポリゴン色
			lStart	= oneData.IndexOf( "<color>" );
			lEnd	= oneData.IndexOf( "</color>" );
			// The second color element is found by searching from the first closing tag, which
			// gives the PolyStyle color.
			lStart	= oneData.IndexOf( "<color>", lEnd );
			lEnd	= oneData.IndexOf( "</color>", lStart );
			stStr	= oneData.Substring( lStart + "<color>".Length, lEnd - ( lStart + "<color>".Length ) );
			StringToColor( stStr, ref sRed, ref sGreen, ref sBlue, ref sTrans );
			csGeo.SetPolyColor( sRed, sGreen, sBlue );
			csGeo.SetPolyTransparency( sTrans );
			// 塗りつぶし
			lStart	= oneData.IndexOf( "<fill>" );
			lEnd	= oneData.IndexOf( "</fill>" );
			stStr	= oneData.Substring( lStart + "<fill>".Length, lEnd - ( lStart + "<fill>".Length ) );
			// Only "2" means BLANK; any other text leaves FILL.
			if ( stStr == "2" )
			{
				eFill	= HySGeometry.FillStyle.BLANK;
			}
			csGeo.SetFillStyle( eFill );
		}
		//
		// KMLデータを文字クラスに変換する
		//
		private void TextToGeoClass( HySGeometry csGeo, string oneData )
		{
			int lStart;
			int lEnd;
			string stStr = "";
			short sRed = 0;
			short sGreen = 0;
			short sBlue = 0;
			short sTrans = 0;
			HySString lpStr;

			// 識別子
			lStart	= oneData.IndexOf( "<Placemark id = " );
			lEnd	= oneData.IndexOf( "\">" );
			stStr	= oneData.Substring( lStart + "<Placemark id = \"".Length, lEnd - ( lStart + "<Placemark id = \"".Length ) );
			csGeo.SetID( new HySID(stStr) );
			// 色情報
			lStart	= oneData.IndexOf( "<color>" );
			lEnd	= oneData.IndexOf( "</color>" );
			stStr	= oneData.Substring( lStart + "<color>".Length, lEnd - ( lStart + "<color>".Length ) );
			StringToColor( stStr, ref sRed, ref sGreen, ref sBlue, ref sTrans );
			csGeo.SetLineColor( sRed, sGreen, sBlue );
			csGeo.SetLineTransparency( sTrans );
			// 文字列取り出し
			lStart	= oneData.IndexOf( "<name>" );
			lEnd	= oneData.IndexOf( "</name>" );
			// The second name element, found after the first closing tag, holds the label text.
			lStart	= oneData.IndexOf( "<name>", lEnd );
			lEnd	= oneData.IndexOf( "</name>", lStart );
			stStr	= oneData.Substring( lStart + "<name>".Length, lEnd - ( lStart + "<name>".Length ) );
			lpStr	= new HySString( stStr );
			( ( HySGeometryText )csGeo ).SetString( lpStr );
			// 座標値
			lStart	= oneData.IndexOf( "<coordinates>" );
			lEnd	= oneData.IndexOf( "</coordinates>" );
			stStr	= oneData.Substring( lStart + "<coordinates>".Length, lEnd - ( lStart + "<coordinates>".Length ) );
			SetCoordinates( csGeo, stStr );

		}
		//
		// KMLデータを記号クラスに変換する
		//
		private void SymbolToGeoClass( HySGeometry csGeo, string oneData )
		{
			int lStart;
			int lEnd;
			string stStr = "";
			HySObjectKind csObjKind = null;
			short sRed = 0;
			short sGreen = 0;
			short sBlue = 0;
			short sTrans = 0;

			// 識別子
			lStart	= oneData.IndexOf( "<Placemark id = " );
			lEnd	= oneData.IndexOf( "\">" );
			stStr	= oneData.Substring( lStart + "<Placemark id = \"".Length, lEnd - ( lStart + "<Placemark id = \"".Length ) );
			csGeo.SetID( new HySID(stStr) );
			// 色情報
			lStart	= oneData.IndexOf( "<color>" );
			lEnd	= oneData.IndexOf( "</color>" );
			stStr	= oneData.Substring( lStart + "<color>".Length, lEnd - ( lStart + "<color>".Length ) );
			StringToColor( stStr, ref sRed, ref sGreen, ref sBlue, ref sTrans );
			( ( HySGeometrySymbol )csGeo ).SetSymbolColor( sRed, sGreen, sBlue );
			( ( HySGeometrySymbol )csGeo ).SetSymbolTransparency( sTrans );
			// 文字列取り出し
			lStart	= oneData.IndexOf( "<href>" );
			lEnd	= oneData.IndexOf( "</href>" );
			stStr	= oneData.Substring( lStart + "<href>".Length, lEnd - ( lStart + "<href>".Length ) );
			// All spaces and newlines are removed, so the path is compared without the writer's
			// indentation.
			stStr	= stStr.Replace( " ", "" ).Replace( "\n", "" );
			// The value is searched for, and the first key holding that path becomes the kind.
			if ( m_csSymTable.ContainsValue( stStr ) )
			{
				foreach( string key in m_csSymTable.Keys )
				{
					if ( stStr == ( string )m_csSymTable[key] )
					{
						csObjKind	= new HySObjectKind( key );
						break;
					}
				}
			}
			else	// 登録されていないパスはデフォルトのパスにします・・・
			{
				csObjKind	= new HySObjectKind();
			}
			( ( HySGeometrySymbol )csGeo ).SetSymbolKind( csObjKind );

			// Point
			lStart	= oneData.IndexOf( "<coordinates>" );
			lEnd	= oneData.IndexOf( "</coordinates>" );
			stStr	= oneData.Substring( lStart + "<coordinates>".Length, lEnd - ( lStart + "<coordinates>".Length ) );
			SetCoordinates( csGeo, stStr );
		}
		//
		// 文字列を色情報に変換(aabbggrr)
		//
		private void StringToColor( string sColor,ref short sR, ref short sG, ref short sB, ref short sA)
		{
			string sSub = "";
			// 16進数文字列から数値に変換
			sSub = sColor.Substring( 0, 2 );
			sA = (short)Convert.ToInt32( sSub, 16 );
			sSub = sColor.Substring( 2, 2 );
			sB = (short)Convert.ToInt32( sSub, 16 );
			sSub = sColor.Substring( 4, 2 );
			sG = (short)Convert.ToInt32( sSub, 16 );
			sSub = sColor.Substring( 6, 2 );
			sR = (short)Convert.ToInt32( sSub, 16 );
		}
		//
		// 高度情報を取得
		//
		private void GetAltitudeMode( ref HySGeometry csGeo, string oneData )
		{
			int lStart;
			int lEnd;
			bool bBool = false;
			HySGeometry.AltMode eAltMode = HySGeometry.AltMode.ABSOLUTE;

			// extrude
			lStart	= oneData.IndexOf( "<extrude>" );
			lEnd	= oneData.IndexOf( "</extrude>" );
			// A missing tag stops the method at that point, leaving that setting and all later
			// ones as they were. The order follows the writer's.
			if ( lStart == -1 ) return;
			if ( oneData.Substring( lStart + "<extrude>".Length, lEnd - ( lStart + "<extrude>".Length )  ) == "1" )
			{
				bBool = true;
			}
			csGeo.SetExtrudeMode( bBool );

			// tessellate
			bBool = false;
			lStart	= oneData.IndexOf( "<tessellate>" );
			lEnd	= oneData.IndexOf( "</tessellate>" );
			if ( lStart == -1 ) return;
			if ( oneData.Substring( lStart + "<tessellate>".Length, lEnd - ( lStart + "<tessellate>".Length ) ) == "1" )
			{
				bBool = true;
			}
			csGeo.SetTessellateMode( bBool );

			// altitude
			lStart	= oneData.IndexOf( "<altitudeMode>" );
			lEnd	= oneData.IndexOf( "</altitudeMode>" );
			if ( lStart == -1 ) return;
			string stAlt = oneData.Substring( lStart + "<altitudeMode>".Length, lEnd - ( lStart + "<altitudeMode>".Length ) );
			// Any other text, including "absolute", gives ABSOLUTE.
			if ( stAlt == "clampToGround" )
			{
				eAltMode = HySGeometry.AltMode.CLAMP_TO_GND;
			}
			if ( stAlt == "relativeToGround" )
			{
				eAltMode = HySGeometry.AltMode.RELATIVE_GND;
			}
			csGeo.SetAltMode( eAltMode );
		}
		//
		// 緯度、経度
		//
		private void SetCoordinates( HySGeometry csGeo, string oneData )
		{
			int lStart;
			int lEnd = 0;
			long lNum = 0;
			char[] chSp = {','};
			double dLongi = 0;
			double dLati = 0;
			double dAlti = 0;
			// Start values lie outside any real coordinate so the first point of an ellipse sets
			// both its corners.
			double dSWX = 90;
			double dSWY = 180;
			double dNEX = -180;
			double dNEY = -90;
			HySGeoPoint csGeoPoint = null;

			// Each newline-ended line is one point, "lon, lat, alt". lEnd stays 0 and each used
			// line is removed from the front, so Substring(0, lStart) is always the current line.
			lStart	= oneData.IndexOf( "\n" );
			while ( lStart > -1 )
			{
				string[] strval = oneData.Substring( lEnd, lStart ).Split( chSp );
				dLongi = double.Parse( strval[0] );
				dLati = double.Parse( strval[1] );
				dAlti = double.Parse( strval[2] );
				// HySGeoPoint takes latitude first.
				csGeoPoint = new HySGeoPoint( dLati, dLongi, dAlti );

				// A line takes the first point as its start and the second as its end, then stops.
				if ( csGeo is HySGeometryLine )
				{
					if ( lNum == 1 )
					{
						( ( HySGeometryLine ) csGeo ).SetEndPoint( csGeoPoint );
						break;
					}
					else
					{
						( ( HySGeometryLine ) csGeo ).SetStartPoint( csGeoPoint );
					}
				}
				// Text and symbols keep only the first point.
				if ( csGeo is HySGeometryText )
				{
					( ( HySGeometryText ) csGeo ).SetPosition( csGeoPoint );
					break;
				}
				if ( csGeo is HySGeometrySymbol )
				{
					( ( HySGeometrySymbol ) csGeo ).SetPosition( csGeoPoint );
					break;
				}
				if ( csGeo is HySGeometryPolyLine )
				{
					( ( HySGeometryPolyLine ) csGeo ).AddPoint( csGeoPoint );
				}
				if ( csGeo is HySGeometryPolygon )
				{
					( ( HySGeometryPolygon ) csGeo ).AddPoint( csGeoPoint );
				}
				if ( csGeo is HySGeometrySpline )
				{
					( ( HySGeometrySpline ) csGeo ).AddPoint( csGeoPoint );
				}
				// Rectangle corners 0 and 2 are SW and NE, matching the writer's order SW, SE, NE,
				// NW, SW.
				if ( csGeo is HySGeometryRectangle )
				{
					if ( lNum == 0 )
					{
						( ( HySGeometryRectangle ) csGeo ).SetSWLatitude( dLati );
						( ( HySGeometryRectangle ) csGeo ).SetSWLongitude( dLongi );
						( ( HySGeometryRectangle ) csGeo ).SetAltitude( dAlti );
					}
					if ( lNum == 2 )
					{
						( ( HySGeometryRectangle ) csGeo ).SetNELatitude( dLati );
						( ( HySGeometryRectangle ) csGeo ).SetNELongitude( dLongi );
						break;
					}
				}
				// The ellipse box is the minimum and maximum latitude and longitude over all ring
				// points, updated as each point is read.
				if ( csGeo is HySGeometryEllipse )
				{
					if ( dLati < dSWX )
					{
						dSWX	= dLati;
						( ( HySGeometryEllipse ) csGeo ).SetSWLatitude( dSWX );
					}
					if ( dLongi < dSWY )
					{
						dSWY	= dLongi;
						( ( HySGeometryEllipse ) csGeo ).SetSWLongitude( dSWY );
					}
					if ( dLati > dNEY )
					{
						dNEY	= dLati;
						( ( HySGeometryEllipse ) csGeo ).SetNELatitude( dNEY );
					}
					if ( dLongi > dNEX )
					{
						dNEX	= dLongi;
						( ( HySGeometryEllipse ) csGeo ).SetNELongitude( dNEX );
					}

				}
				oneData = oneData.Remove( 0, lStart + 1 );
				lStart	= oneData.IndexOf( "\n" );

				lNum++;
			}
		}

		/////////////////////////
		//
		// MeshFigureDataからkmlファイル作成
		//
		public void CreateKmlFileFromDim2Mesh(	HySGeoDim2MeshSerialData csDim2Mesh, HySString outPath )
		{
			double	dSWLat			= 0;	//緯度(左下)
			double	dSWLon			= 0;	//経度(左下)
			double	dNELat			= 0;	//緯度(右上)
			double	dNELon			= 0;	//経度(右上)
			double	dBottomAlt		= 0;	//高さ(下限)
			double	dTopAlt			= 0;	//高さ(上限)
			long	lLatDim;			//緯度方向の分割数
			long	lLonDim;			//経度方向の分割数
			double	dLatSizeMesh;			//面積(1メッシュ)緯度
			double	dLonSizeMesh;			//面積(1メッシュ)経度
			short	sPolyTrans		= 255;

			double	dData			= 0;
			long	lNum;
			int	lPos;
			HySTime	csTime				= null;
			string	srTimestamp			= "";
			HySString stPath			= null;
			// kmlに変換するFigureDataを作る
			HySGeoMapFigureData csFigData				= null;
			HySGeometryRectangle csRect					= null;
			HySGeoDim2MeshData csDim2Data				= null;
			HySCellData[,] csData						= null;
			// The order is SW longitude, NE longitude, SW latitude, NE latitude.
			csDim2Mesh.GetLocation( ref dSWLon, ref dNELon, ref dSWLat, ref dNELat );
			csDim2Mesh.GetAltitude( ref dBottomAlt, ref dTopAlt );

			lLatDim	= csDim2Mesh.GetLatDimension();
			lLonDim	= csDim2Mesh.GetLonDimension();
			csDim2Mesh.GetAltDimension();

			// 1メッシュの面積作成
			dLatSizeMesh	= ( dNELat - dSWLat ) / lLatDim;
			dLonSizeMesh	= ( dNELon - dSWLon ) / lLonDim;

			// データ個数
			lNum	= csDim2Mesh.GetCount();

			// カーソルを先頭に持ってゆく
			csDim2Mesh.SetCursorFirst();

			// データ個数分実施する
			stPath	= new HySString();
			// Each record of the series becomes its own KML file.
			for ( int i = 0; i < lNum; i++ )
			{
				//ファイルパスセット
				stPath.SetString( outPath );
				//
				// Figureに変換
				//
				// カーソル位置のConfigから領域を取り出す
				csDim2Data	= ( HySGeoDim2MeshData )csDim2Mesh.GetCursorData();
				csData		= csDim2Data.GetMeshData();

				csFigData	= new HySGeoMapFigureData();
				//
				// 矩形を描画し、クラスにリストする
				//
				// まず左下から矩形を描画する
				double dLat = dSWLat;
				double dLon = dSWLon;
				// Rows run south to north and columns west to east; csData is indexed [longitude,
				// latitude].
				for ( lPos = 0; lPos < lLatDim; lPos++ )
				{
					for ( int k = 0; k < lLonDim; k++ )
					{
						csRect	= new HySGeometryRectangle();
						csRect.SetSWLatitude( dLat );
						csRect.SetSWLongitude( dLon );
						csRect.SetNELatitude( dLat + dLatSizeMesh );
						csRect.SetNELongitude( dLon + dLonSizeMesh );
						double[]	dData2	= csData[k,lPos].m_dData;

						// The first threshold in file order that is at or above the cell's first
						// value supplies the transparency. A negative value forces 0. sPolyTrans
						// lives outside the loops, so a cell that matches nothing keeps the
						// previous cell's value.
						for ( int l = 0; l < m_csColTable.Count; l++ )
						{
							dData	= m_lColKey[l];
							if ( dData2[0] < (double)0)
							{
								// 0未満は強制的に透明にする
								sPolyTrans = 0;
								break;
							}
							if ( dData >= dData2[0] )
							{
								// intで全然変な値が表示されてしまってました・・・
								string str	= "";
								// The lookup key is formatted "0.0", so 10 becomes "10.0".
								str = dData.ToString( "0.0" );

								str = ( string )m_csColTable[str];
								if ( str == null )
								{
									break;
								}

								sPolyTrans = short.Parse( str );
								break;
							}
						}
						// Outline and fill colors are fixed, black and red; only the transparency
						// follows the data.
						csRect.SetLineColor( 0, 0, 0 );
						csRect.SetPolyColor( 255, 0, 0 );
						csRect.SetPolyTransparency( sPolyTrans );
						csRect.SetFillStyle( HySGeometry.FillStyle.FILL );
						csRect.SetLineWidth( 1 );
						csFigData.AddLast( csRect );
						csRect	= null;
						// 経度だけ進めていく
						dLon	+= dLonSizeMesh;
					}
					// 緯度は進めたときに経度は左下から
					dLat	+= dLatSizeMesh;
					dLon	= dSWLon;
				}

				//
				// kml出力のパスを作る
				//
				int lIndex;
				// 拡張子の位置を取得
				lIndex = stPath.ToString().LastIndexOf( "." );
				//最終出力時刻
				csTime	= csDim2Data.GetLastTime();
				// The last time, with ':' replaced by '-', is put before the extension, so out.kml
				// becomes out_<time>.kml.
				srTimestamp	= "_";
				srTimestamp += HySCalendar.ToString( csTime, HySCalendar.FORMAT.lSW_DAY );
				srTimestamp = srTimestamp.Replace( ':', '-' );
				if ( lIndex >= 0 )
				{
					// 拡張子の前に挿入
					stPath	= stPath.Insert( lIndex, srTimestamp );
				}
				else
				{
					// Without a dot the stamp is appended at the end.
					stPath	= stPath.Insert( stPath.GetLength(), srTimestamp );
				}

				// Each call deletes and rewrites its path, so two records with the same last time
				// write one file and the later one wins.
				CreateKmlFileFromFigureData( csFigData, stPath );

				// カーソルを進めていく
				csDim2Mesh.MoveCursorNext();
			}
		}
		//
		// kmlファイルから2次元メッシュワイヤーフレームファイルへの変換する
		//
		public HySGeoDim2MeshSerialData CreateDim2MeshFromKmlFile( HySString csKmlFile )
		{
			HySGeoDim2MeshSerialData csDim2Mesh;
			bool bCoord = false;
			bool bData = false;
			bool bColRet = false;
			HySFile csFile;
			HySString cfText;
			String oneData = "";
			short sCol	= 0;
			double dColMax	= 0;
			double dColMin	= 0;
			short sColMax	= 0;
			short sColMin	= 0;
			int lStart = 0;
			csFile	= new HySFile( csKmlFile );
			cfText	= new HySString( "" );
			m_dSWLatitude	= ( double )90;
			m_dSWLongitude	= ( double )180;
			m_dNELatitude	= ( double )-90;
			m_dNELongitude	= ( double )-180;
			m_lLatDim	= 0;
			m_lLonDim	= 0;

			// KML読み込み開始
			if ( csFile.Open( HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.MK_DIR ) != 0 ) return null;

			// KML読み込み
			while ( csFile.ReadText( ref cfText )!=0 )
			{
				// 座標値を探しだす
				if ( cfText.IndexOf( "</coordinates>" ) > -1 )
				{
					bCoord	= false;

					// Called once per finished coordinate block; the bounds and counts pile up in
					// fields over all blocks of this call.
					SetLocation( oneData );
					oneData	= "";
				}
				// The closing tag is checked before lines are appended and the opening tag after,
				// so neither tag line enters oneData. Only the lines between them do, each with a
				// newline.
				if ( bCoord )
				{
					oneData	= oneData + cfText.ToString() + "\n";
				}
				if ( cfText.IndexOf( "<coordinates>" ) > -1 )
				{
					bCoord	= true;
				}
				// 色取得開始
				if ( bData )
				{
					// 透過度を探しだす
					oneData		= cfText.ToString();
					// The line after the PolyStyle tag is its color. The two hex digits after the
					// first '>' are the alpha.
					lStart		= oneData.IndexOf( ">" );
					oneData		= oneData.Substring( lStart + 1, 2 );
					sCol		= short.Parse( oneData, System.Globalization.NumberStyles.HexNumber );
					// Looks at neighboring thresholds for the pair whose transparencies enclose
					// the alpha; the upper one ends up in dColMax.
					for ( int i = 0; i < m_csColTable.Count - 1; i++ )
					{
						dColMax	= m_lColKey[i];
						string srMax = "";
						srMax = dColMax.ToString( "0.0" );

						srMax	= ( string )m_csColTable[srMax];

						dColMin	= m_lColKey[i + 1];
						string srMin = "";
						srMin = dColMin.ToString( "0.0" );
						srMin	= ( string )m_csColTable[srMin];

						if ( srMin == null || srMax == null )
						{
							break;
						}

						sColMax	= short.Parse( srMax );
						sColMin	= short.Parse( srMin );
						if ( sColMax <= sCol && sCol < sColMin )
						{
							bColRet	= true;
							break;
						}
					}
					// Without a match, dColMax takes the last dColMin the loop reached. bColRet is
					// never cleared, so once a match has occurred this step no longer runs.
					if ( !bColRet )
					{
						dColMax	= dColMin;
					}

					// 色取得完了
					bData	= false;
					// oneData also collects coordinates. This works because the writer puts
					// PolyStyle before the coordinate block, so it is cleared before coordinates
					// start.
					oneData = "";
				}
				// 図形情報
				// ポリゴン
				if ( cfText.IndexOf( "<PolyStyle>" ) > -1 )
				{
					bData = true;
				}
			}
			//close
			csFile.Close();

			// 地図情報を作成する。
			// 緯度経度取得
			csDim2Mesh = new HySGeoDim2MeshSerialData( csKmlFile );
			// The order is SW longitude, NE longitude, SW latitude, NE latitude.
			csDim2Mesh.SetLocation( m_dSWLongitude, m_dNELongitude, m_dSWLatitude, m_dNELatitude );
			// 分割数設定
			csDim2Mesh.SetLatDimension( m_lLatDim - 1);
			csDim2Mesh.SetLonDimension( m_lLonDim - 1);
			// 描画用点データ作成
			( ( HySGeoDim2MeshData )csDim2Mesh.CreateNewRecord() ).GetMeshData()[m_lLonDim - 2, m_lLatDim - 2].m_dData[0] = dColMax;

			return csDim2Mesh;
		}
		//
		// 緯度経度算出
		//
		private void SetLocation( string oneData )
		{
			int lStart = 0;
			int lSize;
			double dLongi;
			double dLati;
			double dAlti;
			char[] chSp = {','};

			// For a grid written by CreateKmlFileFromDim2Mesh, 2 rows by 3 columns give a latitude
			// count of 3 and a longitude count of 4, since each new row or column raises a maximum
			// once.
			lSize	= oneData.IndexOf( "\n" );
			while ( lSize > -1 )
			{
				string[] strval = oneData.Substring( lStart, lSize ).Split( chSp );
				dLongi = double.Parse( strval[0] );
				dLati = double.Parse( strval[1] );
				dAlti = double.Parse( strval[2] );
				// 緯度情報
				if ( dLati < m_dSWLatitude )
				{
					m_dSWLatitude	= dLati;
				}
				// 経度情報
				if ( dLongi < m_dSWLongitude )
				{
					m_dSWLongitude	= dLongi;
				}
				if ( dLati > m_dNELatitude )
				{
					m_dNELatitude	= dLati;
					// 緯度の最大値から緯度の分割数が決まる
					m_lLatDim++;
				}
				if ( dLongi > m_dNELongitude )
				{
					m_dNELongitude	= dLongi;
					// 経度の最大値から分割数が決まる
					m_lLonDim++;
				}
				// The used line is removed, so each Substring starts at 0.
				oneData = oneData.Remove( 0, lSize + 1 );
				lSize	= oneData.IndexOf( "\n" );
			}
		}

		//
		// MeshFigureDataからkmlファイル作成
		//
		public void CreateKmlFileFromDim3Mesh(	HySGeoDim3MeshSerialData csDim3Mesh, HySString outPath )
		{
		}
		//
		// kmlファイルから3次元メッシュワイヤーフレームファイルへの変換する
		//
		public HySGeoDim3MeshSerialData CreateDim3MeshFromKmlFile( HySString csKmlFile )
		{
			HySGeoDim3MeshSerialData csDim3Mesh;
			// The result is built from the path alone; the file contents are not read here.
			return csDim3Mesh = new HySGeoDim3MeshSerialData( csKmlFile );
		}
	}
}
