/*
 * Turns a stored calculation result into the display objects a chart needs: line time series,
 * hydro-hyeto data, riverbed serial data or H-Q data, chosen by the requested display form and the
 * stored data kind. CellDataConversion first looks up that pair in a static table. On a match it
 * walks the stored cell-array time series once and copies each cell value into the objects the
 * matching row selects. When no row matches and the stored data is an external file,
 * ReadExternalCSVFile and ReadExternalCSV read the CSV text into one line series per value column,
 * which are then repackaged for the form. The class also keeps a version string that the
 * constructor and the deserialization callback reset to the current version.
 */
using System;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;


namespace MiteTro.HYSSOP.CoreImpl.HSBusiProc
{
    /// <summary>
    /// Marked serializable, so the instance fields travel with the object. After a formatter
    /// rebuilds it, OnDeserialization runs PostDeserialize to bring the stored version up to date.
    /// </summary>
    [Serializable]
    public class HySDispCell1DataDevelopment : HySDataRoot, HySVersionManagement, System.Runtime.Serialization.IDeserializationCallback
    {
        /// <summary>
        /// Number of cells in the first dimension, taken from a one-dimensional cell array. It
        /// stays on the instance between calls and bounds every cell loop in CellDataConversion.
        /// </summary>
        protected   long    m_lDim1;
        /// <summary>
        /// Number of values held in each cell. Together with m_lDim1 it sizes the line-graph
        /// output: for example, 3 cells of 2 values give 6 line series.
        /// </summary>
        protected   long    m_lCellDataNum;
        /// <summary>
        /// Per-cell data characteristic copied from the last converted cell array.
        /// </summary>
        protected   HySDataCharacteristicInCell m_csCellDataKind;
        /// <summary>
        /// Serialized with the object, so right after deserialization it holds the version that was
        /// written, until PostDeserialize replaces it.
        /// </summary>
        private     string  m_sDecodedVersion;          //!< デコード時に使用した版数
        /// <summary>
        /// Lookup table read row by row: column 0 is the display form, column 1 the stored data
        /// kind, and column 2 the conversion used for that pair. Excel output reuses the line
        /// conversion, and a matching H-Q row ends the search with nothing added. Being static, the
        /// table is shared by all instances and is not serialized.
        /// </summary>
        private static readonly HySKind[,] m_csDataKind
            = new HySKind [,] {
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.ANY_VALUE,                    HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.QUANTITY_OF_WATER_FLOW,       HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.WATER_LEVEL,                  HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.WATER_VOLUME,                 HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.SCALOR_VELOCITY,              HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.VECTOR_L_VELOCITY,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.VECTOR_W_VELOCITY,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.VECTOR_D_VELOCITY,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.SCALOR_PRESSURE,              HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.VECTOR_L_PRESSURE,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.VECTOR_W_PRESSURE,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.VECTOR_D_PRESSURE,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_LINE_GRAPH.ToString()),         HySDataKindDefine.SCALOR_RAIN_FALL,             HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH.ToString()),  HySDataKindDefine.QUANTITY_OF_WATER_FLOW,       HySDispDefine.STOCKDATA_KIND_HYDROHYETO     },
                { new HySObjectKind(HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH.ToString()),  HySDataKindDefine.SCALOR_RAIN_FALL,             HySDispDefine.STOCKDATA_KIND_HYDROHYETO     },
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.ANY_VALUE,                    HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.QUANTITY_OF_WATER_FLOW,       HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.WATER_LEVEL,                  HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.WATER_VOLUME,                 HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.SCALOR_VELOCITY,              HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.VECTOR_L_VELOCITY,            HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.VECTOR_W_VELOCITY,            HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.VECTOR_D_VELOCITY,            HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.SCALOR_PRESSURE,              HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.VECTOR_L_PRESSURE,            HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.VECTOR_W_PRESSURE,            HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.VECTOR_D_PRESSURE,            HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_RIVERBED_SHAPE.ToString()),     HySDataKindDefine.SCALOR_RAIN_FALL,             HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE},
                { new HySObjectKind(HySDefine.DISP_FORM_HQ_GRAPH.ToString()),           new HySObjectKind(""),                          HySDispDefine.STOCKDATA_KIND_HQ             },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.ANY_VALUE,                    HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.QUANTITY_OF_WATER_FLOW,       HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.WATER_LEVEL,                  HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.WATER_VOLUME,                 HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.SCALOR_VELOCITY,              HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.VECTOR_L_VELOCITY,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.VECTOR_W_VELOCITY,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.VECTOR_D_VELOCITY,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.SCALOR_PRESSURE,              HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.VECTOR_L_PRESSURE,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.VECTOR_W_PRESSURE,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.VECTOR_D_PRESSURE,            HySDispDefine.STOCKDATA_KIND_LINE           },
                { new HySObjectKind(HySDefine.DISP_FORM_EXCEL.ToString()),              HySDataKindDefine.SCALOR_RAIN_FALL,             HySDispDefine.STOCKDATA_KIND_LINE           },
            };

        /// <summary>
        /// A new instance starts with the current version as its decoded version, so
        /// GetDecodedVersion and GetNowVersion agree until deserialization overwrites the field.
        /// </summary>
        public HySDispCell1DataDevelopment() : base()
        {
            SetNowVersion();
        }
        #region 共通

        // データへの変換
        public virtual HySDataLinkedList CellDataConversion( HySKind csKind, HySStockData csStockData, HySLong csCellNum )
        {
            // Returns a new list of display objects, which is empty when nothing matches.
            // csCellNum is a 1-based cell number used only by the hydro-hyeto conversions, and
            // null selects cell 1. The working variables are declared up front and reused across
            // the branches below.
            long lCnt = 0;
            long lCnt2 = 0;
            long lCell = 0;
            long lData = 0;
            long lCnt2Limit = 0;
            long lFirstCell = 0;
            long lLastCell = 0;
            long lLineWk = 0;
            double dTime = 0;
            double dData = 0;
            bool breakf = false;
            HySTime csTime = null;
            // Fallback ID built from the hash code of the current time text joined with the
            // current millisecond. It keys the graphs when the stored data has no ID, and it keys
            // every graph made from an external file.
            string sTime = DateTime.Now.ToString();
            int lLength = DateTime.Now.Millisecond;
            lLength = ( sTime + lLength.ToString() ).GetHashCode();
            HySID csID = new HySID( lLength.ToString( ) );
            HySID csPointID = null;
            HySDataRoot[] csArrayWk = null;
            HySGraphLineTimeSeries csGraphLineWk = null;
            HySHydroHyetoData csHydroHyetoDataWk = null;
            HySGraphLineLaneKilo csLineLaneWk = null;
            HySHQData csHqDataWk = null;
            HySGraphHQ csGraphHQWk = null;
            HySDataLinkedList csLinkedListWk = new HySDataLinkedList();

            lCnt = 0;
            // Only the first row matching both the form and the stored data kind is processed,
            // because every path inside a match ends in a break. The try sits inside the loop, so
            // an exception drops the partial array and the loop moves on to later rows, none of
            // which repeats the pair.
            for ( ; lCnt < m_csDataKind.GetLength( 0 ); lCnt++ ) {
                try {
                    if ( csKind.Equals( m_csDataKind[ lCnt, 0 ] ) && csStockData.GetDataKind().Equals( m_csDataKind[ lCnt, 1 ] ) ) {
                        // Marks that a table row matched, which keeps the external-file path below
                        // from running even if this conversion fails.
                        breakf = true;
                        HySDataRoot     csStockWk = csStockData.GetData();

                        if ( csStockWk is HySTimeSeriesCellArray )
                        {
                            // Only a one-dimensional cell array sets m_lDim1. For any other cell
                            // array, the check below reads whatever value the field already holds.
                            if ( csStockWk is HySTimeSeriesD1CellArrayData )
                            {
                                m_lDim1 = ( (HySTimeSeriesD1CellArrayData)csStockWk ).GetDimension1() ;
                            }
                            if ( m_lDim1 > 0 ) {
                                m_lCellDataNum      = ( (HySTimeSeriesCellArray)csStockWk ).GetDataDimentionInCell() ;
                                m_csCellDataKind    = ( (HySTimeSeriesCellArray)csStockWk ).GetCellDataCharacteristic() ;
                                // Line conversion makes one line series per cell and value, laid
                                // out cell-major, so series lCell * m_lCellDataNum + lData holds
                                // value lData of cell lCell.
                                if ( m_csDataKind[ lCnt, 2 ].Equals( HySDispDefine.STOCKDATA_KIND_LINE ) ) {
                                    csArrayWk = new HySDataRoot[ m_lDim1 * m_lCellDataNum ];
                                    lCell = 0;
                                    for ( ; lCell < csArrayWk.GetLength( 0 ); lCell++ ) {
                                        csArrayWk[ lCell ] = new HySGraphLineTimeSeries( csStockData.GetDataKind() );
                                    }
                                } else if ( m_csDataKind[ lCnt, 2 ].Equals( HySDispDefine.STOCKDATA_KIND_HYDROHYETO ) ) {
                                    // Hydro-hyeto conversion makes one object per value index,
                                    // each with a single time-series graph keyed by the stored
                                    // data's ID or the generated fallback. csGraphLineWk keeps the
                                    // last graph made, and the copy step below runs only when it
                                    // is non-null, so zero values per cell yields no data.
                                    csPointID = ( csStockData.GetID() != null ) ? csStockData.GetID() : csID;
                                    csArrayWk = new HySDataRoot[ m_lCellDataNum ];
                                    lCell = 0;
                                    for ( ; lCell < csArrayWk.GetLength( 0 ); lCell++ ) {
                                        csArrayWk[ lCell ] = new HySHydroHyetoData();
                                        ( (HySHydroHyetoData)csArrayWk[ lCell ] ).SetGeoPosID( csStockData.GetPointID() );
                                        csGraphLineWk = (HySGraphLineTimeSeries)(((HySHydroHyetoData)csArrayWk[ lCell ])).CreateTimeSeriesGraph( csPointID, csStockData.GetDataKind() );
                                    }
                                } else if ( m_csDataKind[ lCnt, 2 ].Equals( HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE ) ) {
                                    // Riverbed conversion uses a single serial object that
                                    // receives one distance series per time step below.
                                    csArrayWk = new HySDataRoot[ 1 ];

                                    csArrayWk[ 0 ]                = new HySRiverbedSerialData( csStockData.GetDataKind() );

                                    // Altitude positions 1 to m_lDim1 start at zero; they are
                                    // numbered from 1, unlike the 0-based cell indices used
                                    // elsewhere.
                                    lCell = 1;
                                    for ( ; lCell <= m_lDim1; lCell++ ) {
                                       ( (HySRiverbedSerialData)csArrayWk[ 0 ] ).SetAltitudeData( lCell, 0 );
                                    }
                                } else if ( m_csDataKind[ lCnt, 2 ].Equals( HySDispDefine.STOCKDATA_KIND_HQ ) ) {
                                    // This break leaves the table loop, not an inner loop, so an
                                    // H-Q match on a cell array returns the empty list.
                                    break;
                                }
                                // The stored series is walked from its first time step. The cursor
                                // advances after every step, including steps whose record is not a
                                // cell array, so exactly lCnt2Limit steps are visited.
                                lCnt2Limit = ( (HySTimeSeriesCellArray)csStockWk ).GetCount();
                                ( (HySTimeSeriesCellArray)csStockWk ).SetCursorFirst();
                                lCnt2 = 0;
                                for ( ; lCnt2 < lCnt2Limit; lCnt2++ ) {
                                    HySCellArray    csCellAry = ( (HySTimeSeriesCellArray)csStockWk ).GetCursorData() as HySCellArray;
                                   if ( csCellAry != null ) {
                                        // Each step is stamped with its cell array's last time,
                                        // set on a clone of the default time, and each series
                                        // receives its own clone of that stamp.
                                        csTime          = HySTime.DEFAULT_TIME.Clone();
                                        csTime.SetTime( csCellAry.GetLastTime( ).Clone() );

                                        if ( m_csDataKind[ lCnt, 2 ].Equals( HySDispDefine.STOCKDATA_KIND_LINE ) ) {
                                            lCell = 0;
                                            for ( ; lCell < m_lDim1; lCell++ ) {
                                                lData = 0;
                                                for ( ; lData < m_lCellDataNum; lData++ ) {
                                                    lLineWk = lCell * m_lCellDataNum + lData;
                                                    ( (HySGraphLineTimeSeries)csArrayWk[ lLineWk ] ).AddData( csTime.Clone(), csCellAry.GetCell( lCell ).m_dData[ lData ] );
                                                }
                                            }
                                        } else if ( m_csDataKind[ lCnt, 2 ].Equals( HySDispDefine.STOCKDATA_KIND_HYDROHYETO ) ) {
                                            if ( csGraphLineWk != null ) {
                                                // Only one cell is copied: csCellNum when it does
                                                // not exceed m_lDim1, otherwise cell 1. For example,
                                                // with m_lDim1 = 3, a cell number of 2 reads index 1
                                                // and a cell number of 5 falls back to index 0.
                                                lFirstCell  = ( csCellNum != null ) ? ( ( ( csCellNum.m_lValue ) > m_lDim1 ) ? 1 : csCellNum.m_lValue ) : 1;
                                                lCell = lFirstCell - 1;
                                                for ( ; lCell < lFirstCell ; lCell++ ) {
                                                    lData = 0;
                                                    for ( ; lData < m_lCellDataNum; lData++ ) {
                                                        // Value lData of the chosen cell goes to the graph
                                                        // of hydro-hyeto object lData, looked up by the same
                                                        // ID used when the graph was created.
                                                        csGraphLineWk = (HySGraphLineTimeSeries)( (HySHydroHyetoData )( csArrayWk[ lData ] ) ).GetTimeSeriesGraph( csPointID );
                                                        csGraphLineWk.AddData( csTime.Clone(), csCellAry.GetCell( lCell ).m_dData[ lData ] );
                                                    }
                                                }
                                            }
                                        } else if ( m_csDataKind[ lCnt, 2 ].Equals( HySDispDefine.STOCKDATA_KIND_RIVERBEDSERIALE ) ) {
                                            double dData2 = 0;

                                            // Each time step adds one distance series at that time
                                            // and fills it with m_lDim1 * m_lCellDataNum values in
                                            // cell-major order.
                                            csLineLaneWk    = ( (HySRiverbedSerialData)csArrayWk[ 0 ] ).CreateTimeSerialKilo( csStockData.GetDataKind(), csTime );

                                            lCell           = 0;
                                            for ( ; lCell < m_lDim1; lCell++ ) {

                                                lData = 0;
                                                for ( ; lData < m_lCellDataNum; lData++ ) {
                                                    dData2 = csCellAry.GetCell( lCell ).m_dData[ lData ];
                                                    csLineLaneWk.AddData( dData2 );
                                                }
                                            }
                                        }
                                        csTime = null;
                                    }
                                    (  (HySTimeSeriesCellArray)csStockWk ).MoveCursorNext();
                                }
                                // Results are appended only here, after all steps are copied, so
                                // an exception during copying leaves the list empty.
                                if ( csArrayWk != null ) {
                                    lCell = 0;
                                    for ( ; lCell < csArrayWk.GetLength( 0 ); lCell++ ) {
                                        csLinkedListWk.AddLast( csArrayWk[ lCell ] );
                                    }
                                    csArrayWk = null;
                                }
                            }
                            break;
                        }
                        break;
                    }
                }
                catch {
                    // A failure discards the partly built objects. breakf stays set, so the
                    // external-file path is skipped.
                    csArrayWk = null;
                }
            }
            // The external-file path runs only when no table row matched. The file named by the
            // stored data is read as CSV into one line series per value column.
            if ( !breakf && csStockData.GetDataKind().Equals( HySDispDefine.STOCKDATA_KIND_EXTERNAL ) ) {
                try {
                    HySFile csFileWk;

                    csFileWk= new HySFile( csStockData.GetSaveName() );

                    csArrayWk    = ReadExternalCSVFile( csFileWk );

                    if ( csArrayWk != null ) {
                        // For a line graph, each column that produced at least one point becomes
                        // its own series.
                        if ( csKind.Equals( HySDefine.DISP_FORM_LINE_GRAPH ) ) {
                            lCell = 0;
                            for ( ; lCell < csArrayWk.GetLength( 0 ); lCell++ ) {
                                if ( ( (HySGraphLineTimeSeries)csArrayWk[ lCell ] ).GetCount() > 0 ) {
                                    csLinkedListWk.AddLast( csArrayWk[ lCell ] );
                                }
                            }
                        } else if ( csKind.Equals( HySDefine.DISP_FORM_HYDRO_HYETO_GRAPH ) ) {
                            long            lDataNum = 0;
                            HySDataHashTable csHashTable    = csStockData.GetKeyInfo( ref lDataNum );

                            // All columns are converted by default. When the key info reports a
                            // first dimension above 1, only the column chosen by csCellNum is
                            // used, falling back to column 1 when csCellNum is null or exceeds the
                            // column count. For example, with 4 columns and csCellNum = 3, only
                            // index 2 is read.
                            lFirstCell = 1;
                            lLastCell  = csArrayWk.GetLength( 0 );
                            if ( lDataNum > 0 && (HySDataRoot)csHashTable[ HySCalResultDataQueryFieldNames.DATA_DIM1 ] != null
                                                && ( (HySLong)csHashTable[ HySCalResultDataQueryFieldNames.DATA_DIM1 ] ).m_lValue > 1 ) {
                                lFirstCell  = ( csCellNum != null ) ? ( ( ( csCellNum.m_lValue ) > csArrayWk.GetLength( 0 ) ) ? 1 : csCellNum.m_lValue ) : 1;

                                lLastCell   = lFirstCell ;
                            }
                            lCell = lFirstCell - 1 ;
                            for ( ; lCell  < lLastCell ; lCell  ++ ) {
                                lCnt2 = ( (HySGraphLineTimeSeries)csArrayWk[ lCell  ] ).GetCount();
                                if ( lCnt2 > 0 ) {
                                    // Each non-empty column becomes a separate hydro-hyeto object.
                                    // Its graph, keyed by the generated ID, receives a copy of the
                                    // column's points and its data meaning.
                                    csHydroHyetoDataWk  = new HySHydroHyetoData();
                                    csGraphLineWk       = (HySGraphLineTimeSeries)(csHydroHyetoDataWk.CreateTimeSeriesGraph( csID, ( (HySGraphLineTimeSeries)csArrayWk[ lCell  ] ).GetDataMeaning() ) );
                                    csGraphLineWk.CopyData( (HySGraphLineTimeSeries)csArrayWk[ lCell  ] );
                                    csGraphLineWk.SetDataMeaning( ( (HySGraphLineTimeSeries)csArrayWk[ lCell  ] ).GetDataMeaning() ) ;
                                    csLinkedListWk.AddLast( csHydroHyetoDataWk );
                                }
                            }
                        } else if ( csKind.Equals( HySDefine.DISP_FORM_RIVERBED_SHAPE ) ) {
                            // Riverbed shape needs at least two columns. Column 0 sets both the
                            // number of time steps and their times.
                            if ( csArrayWk.GetLength( 0 ) > 1 ) {
                                lCnt2 = ( (HySGraphLineTimeSeries)csArrayWk[ 0 ] ).GetCount();
                                if ( lCnt2 > 0 ) {
                                    HySRiverbedSerialData   csRiverbedSerialWk;

                                    csRiverbedSerialWk = new HySRiverbedSerialData( ( (HySGraphLineTimeSeries)csArrayWk[ 0 ] ).GetDataMeaning() );

                                    // Altitude entries 1 to the column count start at zero, one
                                    // entry per column.
                                    lCell = 1;
                                    for ( ; lCell <= csArrayWk.GetLength( 0 ); lCell++ ) {
                                        csRiverbedSerialWk.SetAltitudeData( lCell, 0 );
                                    }
                                    double    dData2 = 0;
                                     lCell = 0;
                                    for ( ; lCell < lCnt2; lCell++ ) {
                                        csLineLaneWk = csRiverbedSerialWk.CreateTimeSerialKilo( ( (HySGraphLineTimeSeries)csArrayWk[ 0 ] ).GetDataMeaning(),
                                                                                                ( (HySGraphLineTimeSeries)csArrayWk[ 0 ] ).GetTime( lCell ) );
                                        // Each time index takes one value from every column, using
                                        // 0 for a column with fewer points. For example, with
                                        // column counts 4, 4 and 2, index 3 gives the first two
                                        // columns' values and 0.
                                        for ( int    lCell2 = 0; lCell2 < csArrayWk.GetLength( 0 ); lCell2++ ) {
                                            dData2 = 0;
                                            if ( ( (HySGraphLineTimeSeries)csArrayWk[ lCell2 ] ).GetCount() > lCell ) {
                                                dData2 = ( (HySGraphLineTimeSeries)csArrayWk[ lCell2 ] ).GetData( lCell );
                                            }
                                            csLineLaneWk.AddData( dData2 );
                                        }
                                    }
                                    csLinkedListWk.AddLast( csRiverbedSerialWk );
                                }
                            }
                        } else if ( csKind.Equals( HySDefine.DISP_FORM_HQ_GRAPH ) ) {
                            // For H-Q, each non-empty column becomes an H-Q object whose pairs are
                            // the column's point times and values, read in cursor order. In Value
                            // mode those times are the numbers from the file's first column.
                            lCell = 0;
                            for ( ; lCell < csArrayWk.GetLength( 0 ); lCell++ ) {
                                lCnt2 = ( (HySGraphLineTimeSeries)csArrayWk[ lCell ] ).GetCount();
                                if ( lCnt2 > 0 ) {
                                    csHqDataWk      = new HySHQData();
                                    csGraphHQWk     = csHqDataWk.CreateHQGraph( csID );
                                    ( (HySGraphLineTimeSeries)csArrayWk[ lCell ] ).SetCursorFirst();
                                    // lCnt is free for reuse here because the table loop has
                                    // already finished.
                                    for ( lCnt = 0; lCnt < lCnt2; lCnt++ ) {
                                        dTime = ( (HySGraphLineTimeSeries)csArrayWk[ lCell ] ).GetCursorTime().GetTime();
                                        dData = ( (HySGraphLineTimeSeries)csArrayWk[ lCell ] ).GetCursorData();
                                        csGraphHQWk.AddHQData( dTime, dData );
                                        ( (HySGraphLineTimeSeries)csArrayWk[ lCell ] ).MoveCursorNext();
                                    }
                                    csLinkedListWk.AddLast( csHqDataWk );
                                }
                            }
                        }
                        csArrayWk = null;
                    }
                }
                catch {
                    // A failure while reading or repackaging stops this path, and objects already
                    // appended stay in the list.
                    csArrayWk = null;
                }
            }
            return csLinkedListWk;
        }

        /// <summary>
        /// Opens the file for reading when it exists and Open returns 0, then skips rows until one
        /// whose first field is Time or Value. That row is the header, and the rest of the file
        /// goes to ReadExternalCSV, positioned at the next row. Returns null when the file is
        /// missing, cannot be opened or has no header row; the file is closed only after a
        /// successful open.
        /// </summary>
        private HySDataRoot[] ReadExternalCSVFile( HySFile csFile )
        {
            HySString sFileRow = new HySString();
            HySDataRoot[] csGraphLineTS = null;

            if (    csFile.Exist()
                    && csFile.Open( HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR ) == 0 )
            {
                while ( csFile.ReadText( ref sFileRow ) != 0 ) {
                    if ( sFileRow.ToString() != null ) {
                        string[] list = sFileRow.ToString().Split(',');
                        if ( list.Length > 0 ) {
                            if ( list[ 0 ].Equals( "Time" ) || list[ 0 ].Equals( "Value" ) ) {
                                csGraphLineTS = ReadExternalCSV( csFile, list );
                                // The header reader consumes every remaining row, so the scan
                                // stops here.
                                break;
                            }
                        }
                    }
                }
                csFile.Close();
            }
            return csGraphLineTS;
        }

        /// <summary>
        /// Builds one line series of the ANY_VALUE kind per header column after the first, then
        /// adds each data row's values to the series at the same column offset. A Time header reads
        /// each row's first field as a date; a Value header reads it as a number. A header with
        /// only one field leaves the result null.
        /// </summary>
        private HySDataRoot[] ReadExternalCSV( HySFile csFile ,string[] sHeadWk )
        {
            long lData  = 0;
            long lSize  = 0;
            HySString sFileRow          = new HySString();
            string[]  sLine ;
            double     dData ;
            HySTime    csTime;
            long    lLength = 0;

            HySDataRoot[] csGraphLineTS = null;
            bool    bTime = false;

            if ( sHeadWk.Length > 0  ) {
                lLength  = sHeadWk.Length ;
                // For example, the header Time,Q1,Q2 gives lSize 2 and two series.
                lSize = ( ( lLength > 0 ) ? lLength - 1 : 0 );

                if ( lSize > 0 ) {
                    if ( sHeadWk[ 0 ].Equals( "Time" ) ) {
                        bTime = true;
                    }
                    csGraphLineTS = new HySDataRoot[ lSize ];
                    for ( int lCnt = 0; lCnt < csGraphLineTS.GetLength( 0 ); lCnt++ ) {
                        HySObjectKind   csKind = HySDataKindDefine.ANY_VALUE;
                        csGraphLineTS[ lCnt ] = new HySGraphLineTimeSeries( csKind );
                    }
                }
            }
            // Rows after the header are read to the end of the file, and each row's own field
            // count decides how many value columns are tried.
            while ( csFile.ReadText( ref sFileRow ) != 0 ) {
                sLine   = sFileRow.ToString().Split(',');
                lLength = sLine.Length;
                lSize = ( ( lLength > 0 ) ? lLength - 1 : 0 );
                for ( int lCnt = 0; lCnt < lSize; lCnt++ ) {
                    try {
                        // A value that does not parse as a number is skipped, so a row like
                        // t,1.5,,2 adds to the first and third series only.
                        dData   = Double.Parse( sLine[ lCnt + 1 ] );
                    } catch {
                        continue;
                    }
                    // Any other error for this value, such as an unparsable first field or a row
                    // with more value columns than the header, is swallowed by the empty catch,
                    // and only that value is lost.
                    try {
                        if ( bTime ) {
                            csTime  = HySTime.DEFAULT_TIME.Clone();
                            // Dates become whole seconds elapsed since the origin parsed here,
                            // with both sides parsed in the current culture and the fraction
                            // dropped by the long cast. For example, a time one hour after the
                            // origin gives 3600.
                            DateTime dtOriginTime = DateTime.Parse("1/1/1970 0:0:0");
                            TimeSpan intInterval = DateTime.Parse(sLine[0]) - dtOriginTime;
                            csTime.SetTime((long)intInterval.TotalSeconds);

                            ( (HySGraphLineTimeSeries)csGraphLineTS[ lCnt ] ).AddData( csTime.Clone(), dData );
                        }
                        else {
                            csTime = HySTime.DEFAULT_TIME.Clone();
                            // In "Value" mode the first column is read as a number (an H-Q file's
                            // water level, fraction kept).
                            double dTime = Double.Parse(sLine[0]);
                            csTime.SetTime( dTime );
                            ( (HySGraphLineTimeSeries)csGraphLineTS[ lCnt ] ).AddData( csTime.Clone(), dData );
                        }

                    } catch {
                    }
                }
            }
            return  ( csGraphLineTS );
        }

        /*!
         *  @brief  デコードした時の版数取得
         *
         *  デコードした時の版数を返す。
         *  【使用上の注意】
         *
         *  @param          void    
         *  @retval string  Version
         */
        public    string    GetDecodedVersion()
        {
            return  ( m_sDecodedVersion );
        }
        /*!
         *  @brief  今の版数の取得
         *
         *  今の版数を返す。
         *  【使用上の注意】
         *
         *  @param          void    
         *  @retval string  Version
         */
        public    string    GetNowVersion()
        {
            // The current version is a fixed string, and PostDeserialize compares the decoded
            // version against it.
            return  ( "1.00" );
        }

        /*!
         *  @brief  今の版数を版数に設定
         *
         *  今の版数を版数に設定する。
         *  【使用上の注意】
         *
         *  @param          void    
         *  @retval void    
         */
        public    void    SetNowVersion()
        {
            m_sDecodedVersion = GetNowVersion();
        }

        /*!
         *  @brief  データ更新に関する処理を行う
         *
         *  データ更新に関する処理を行う。
         *  【使用上の注意】
         *
         *  @param          void    
         *  @retval void    
         */
        public    virtual void    PostDeserialize()
        {
            // String != compares by value, so an object that stored a different version is moved
            // to the current one, and an equal one is left alone.
            if  ( GetDecodedVersion()   != GetNowVersion() ) {
                SetNowVersion();
            }
        }

        /// <summary>
        /// Explicit interface implementation: the serialization formatter calls it after the object
        /// graph is rebuilt, and it delegates to PostDeserialize, which derived classes can
        /// override.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object csObj)
        {
            PostDeserialize();
        }


        #endregion 共通

    }
}
