/*
 * Loads process-wide environment settings into static fields that every instance shares. The
 * constructor sets the home folder, the culture subfolder, the data folder and the data-home
 * history. Initialize or InitializeNoLog then reads the conf file into a key table. Initialize
 * also builds and starts the log from LOG_LEVEL, CONSOLE_LOG_OUT and FILE_LOG_OUT. The static
 * getters read these fields, and Terminate shuts down the log that Initialize created.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
	/// <summary>
	/// Summary description for HySEnvInf.
	/// </summary>
	public class HySEnvInf : HySRoot
	{
		private	static HySString m_csHomeDirectory = null;
		private	static HySString m_csDataDirectory = null;
		
		private	static HySString m_csEnvFileName = null;

		/// <summary>
		/// Starts with a backslash and is joined directly to the home path, giving "home\conf\".
		/// </summary>
		private static readonly HySString ENVFILE_PATH = new HySString("\\conf\\");

		private static readonly HySString DATA_IN_FILE = new HySString("MiteTroData.ini");

		public static readonly string sErorrFileName = "..\\log\\CommonMPERROR.txt";

		public static readonly string MCDBA_HOME_PATH = "MCDBA_HOME_PATH";		// in ini file

		protected static Hashtable	m_csEnvInfTable = new Hashtable();
		protected static HySLog		m_csLog = null;
		protected static HySFile	m_File = null;

		/// <summary>
		/// Stays empty unless the constructor finds a folder for the UI language; it is inserted
		/// into the env file path.
		/// </summary>
		private static HySString	m_csCultureDirectory = new HySString( "" );

		/// <summary>
		/// Holds (index, path) pairs from DATAHOME01 onward, read at construction; index numbers
		/// start at 1.
		/// </summary>
		private static List<KeyValuePair<int , string>> csDataHomeList = new List<KeyValuePair<int , string>>();


		public HySEnvInf( HySString csEnvFileName )
		{
			m_csEnvFileName = csEnvFileName;
			// Home is the parent of the current directory; for example "D:\MiteTro\bin" gives
			// "D:\MiteTro".
			m_csHomeDirectory = new HySString( Directory.GetParent( Directory.GetCurrentDirectory() ).ToString() );

			if ( Thread.CurrentThread.CurrentUICulture.Name.StartsWith( "en" ) == false )
			{
				// 英語以外
				string sCultureName = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
				// For example, a "ja" UI culture uses "home\conf\ja\" if that folder exists;
				// otherwise the env file is read from "home\conf\".
				if ( Directory.Exists( m_csHomeDirectory.ToString() + ENVFILE_PATH.ToString() + sCultureName ) == true )
				{
					m_csCultureDirectory = new HySString( sCultureName + "\\" );
				}
			}

			// Home must already be set here, because GetDataDirectory and ReadDataHomeHistory read
			// the ini file under it.
			m_csDataDirectory = GetDataDirectory();
			ReadDataHomeHistory();
			m_csEnvInfTable.Clear();
		}
		

		/// <summary>
		/// DATAHOME may be absolute or relative to home. Without it, the default is a MiteTroData
		/// folder beside the last "MiteTro\" folder in the home path; for example
		/// "D:\MiteTro\bin" gives "D:\MiteTro\MiteTroData". The 8 is the length of "MiteTro\".
		/// </summary>
		public static HySString GetDataDirectory()
		{
			HySIniFile csIniFile = new HySIniFile( m_csHomeDirectory + ENVFILE_PATH + DATA_IN_FILE );
			HySString dataHome = csIniFile.GetValue( new HySString("DATAHOME") );

			HySString csDataHome = null;
			if ( dataHome != null )
			{
				if ( Path.IsPathRooted( dataHome.ToString() ) == true)
				{
					csDataHome = dataHome.Clone();
				}
				else
				{
					csDataHome = m_csHomeDirectory + "\\" + dataHome ;
				}
			}
			else
			{
				int pos = m_csHomeDirectory.ToString().LastIndexOf( @"MiteTro\" );
				// Requiring pos > 0 sends a home path that starts with "MiteTro\" to the fallback
				// branch.
				if ( pos > 0 )
				{
					csDataHome = new HySString( m_csHomeDirectory.ToString().Substring( 0 , pos + 8 ) ) + new HySString( "MiteTroData" );
				}
				else
				{
					// No MiteTro folder in the path, so the data folder is placed next to home.
					csDataHome = m_csHomeDirectory + new HySString( @"\..\MiteTroData" );
				}
			}

			// GetFullPath resolves the ".." in the fallback, so home "D:\Work" gives
			// "D:\MiteTroData".
			return new HySString( System.IO.Path.GetFullPath( csDataHome.ToString() ) );
		}


		public static HySString GetEnvInf( HySString csKeyName )
		{
			// A missing key gives null, because the Hashtable indexer returns null for an absent
			// key.
			return (HySString)m_csEnvInfTable[csKeyName.ToString()] ;
		}


		public static HySString GetEnvInf( string sKeyName )
		{
			return (HySString)m_csEnvInfTable[sKeyName] ;
		}


		public virtual long Initialize()
		{
			// When the env file cannot be opened, no log is created.
			if ( LoadEnvFile() < 0 )
			{
				return -1 ;
			}

			HySString	sLogLevel = GetEnvInf( new HySString( "LOG_LEVEL" ) );
			// TRIAL_RUN is used when LOG_LEVEL is absent or matches none of the exact,
			// case-sensitive names below.
			long		lLogLevel = HySLog.TRIAL_RUN;
			if ( sLogLevel != null )
			{
				if ( sLogLevel.ToString() == "ONLINE" )
				{
					lLogLevel = HySLog.ONLINE;
				}
				else if ( sLogLevel.ToString() == "TRIAL_RUN" )
				{
					lLogLevel = HySLog.TRIAL_RUN;
				}
				else if ( sLogLevel.ToString() == "DEBUG" )
				{
					lLogLevel = HySLog.DEBUG;
				}
				else if ( sLogLevel.ToString() == "SYSTEM_DEBUG" )
				{
					lLogLevel = HySLog.SYSTEM_DEBUG;
				}
			}
			m_csLog = new HySLog( lLogLevel );
			
			bool	bComsoleOut = false;
			HySString	sConsoleLogOut = GetEnvInf( new HySString( "CONSOLE_LOG_OUT" ) );
			if ( sConsoleLogOut != null )
			{
				// Output is enabled only when the value equals "TRUE"; any other value leaves it
				// off.
				bComsoleOut = sConsoleLogOut.Equal( new HySString( "TRUE" ) );
			}
			m_csLog.SetSysCslDisp( bComsoleOut );

			bool	bFileOut = false;
			HySString	sFileLogOut = GetEnvInf( new HySString( "FILE_LOG_OUT" ) );
			if ( sFileLogOut != null )
			{
				bFileOut = sFileLogOut.Equal( new HySString( "TRUE" ) );
			}
			m_csLog.SetFileOutFlg( bFileOut );

			// Runs after both output flags are set, so the log starts with its final settings.
			m_csLog.WakeUp();

			return 0;
		}


		/// <summary>
		/// Logのないバージョン
		/// </summary>
		public virtual long InitializeNoLog()
		{
			if ( LoadEnvFile() < 0 )
			{
				return -1 ;
			}

			return 0;
		}


		public static void Terminate()
		{
			// m_csLog is set only by Initialize.
			m_csLog.ShutDown();
		}


		protected long LoadEnvFile()
		{
			HySString	s;
			HySString	csFilePath;

			String	sKey ;
			String	sValue ;

			long	k ;
			long	t ;
			long	e ;
	
			k=0 ;
			t=0 ;
			e=0 ;

			// Clearing first means a reload drops keys that the file no longer contains.
			m_csEnvInfTable.Clear();

			csFilePath = m_csHomeDirectory + ENVFILE_PATH + m_csCultureDirectory + m_csEnvFileName ;

			// ファイルオープン
			m_File = new HySFile( csFilePath );
			// On failure, one line goes to the error file; its path is relative, so where it lands
			// depends on the current directory.
			if ( m_File.Open( HySFile.OPEN_MODE.OPEN, HySFile.READ_WRITE_MODE.READ, HySFile.DIRECTORY_MODE.NOT_MK_DIR ) != 0 )
			{
				m_File = null ;

				//メッセージ出力
				HySFile csSysErrFile = new HySFile( sErorrFileName );
				if ( csSysErrFile.Exist() == true )
				{
					csSysErrFile.Open( HySFile.OPEN_MODE.APPEND, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR );
				}
				else
				{
					csSysErrFile.Open( HySFile.OPEN_MODE.OPEN_OR_CREAT, HySFile.READ_WRITE_MODE.WRITE, HySFile.DIRECTORY_MODE.NOT_MK_DIR );
				}

				csSysErrFile.WriteText( "Cannot open file. (" + csFilePath.ToString() + ")" );
				csSysErrFile.Close();
				
				return -1 ;
			}
			
			s = new HySString( "" );
			while( m_File.ReadText( ref s ) != 0 )
			{
				k=0 ;
				t=0 ;
				e=0 ;

				// Lines that start with "#" and empty lines are skipped.
				if(    ( s.ToString().IndexOf("#") == 0 )
					|| ( s.ToString() == string.Empty ) )
				{
					continue ;
				}
				
				// k is the first tab and t the second tab.
				k = s.ToString().IndexOf("\t") ;
				t = s.ToString().IndexOf( "\t" , (int)k+1 ) ;

				e = s.IndexOf( "=" ) ;

				// A line must read key, tab, text with "=", tab, value, with a non-empty key. For
				// example "LOG_LEVEL\t=\tDEBUG" gives k=9, e=10 and t=11, so the key is
				// "LOG_LEVEL" and the value is "DEBUG". With no "=", e is -1, so k > e and the
				// line is skipped.
				if( k <= 0 || t <= 0 || k > e || t < e )
				{
					continue ;
				}
				
				sKey   = s.ToString().Substring( 0 , (int)k ) ;
				sValue = s.ToString().Substring( (int)t + 1 ) ;
		
				if( sKey.Length <= 0 || sValue.Length <= 0 )
				{
					continue;
				}
				// A key that appears twice makes Hashtable.Add throw, and LoadEnvFile does not
				// catch it.
				m_csEnvInfTable.Add( sKey, new HySString( sValue ) ) ;
			}
			m_File.Close();
			m_File = null ;
			return 0 ;
		}



		public static void SetHomeDirectory( HySString csHomeDirectory )
		{
			m_csHomeDirectory = csHomeDirectory;
		}


		public static void SetDataHomeDirectory( HySString csDataHomeDirectory )
		{
			m_csDataDirectory = csDataHomeDirectory;
		}


		/// <summary>
		/// If the current data folder differs from the one the ini DATAHOME setting resolves to, it
		/// is written as DATAHOME01. The history read at construction is then written from
		/// DATAHOME02 onward. Entries equal to the old resolved folder are dropped, and writing
		/// stops before DATAHOME20. The in-memory history list is not reread here.
		/// </summary>
		public static void SaveDataHomeHistory()
		{
			HySIniFile csIniFile = new HySIniFile( m_csHomeDirectory + ENVFILE_PATH + DATA_IN_FILE );

			HySString keyName;

			HySString dataHomeValue = GetDataDirectory();

			// The path is normalised before comparing, so "D:\x\..\y" and "D:\y" count as the same
			// folder.
			m_csDataDirectory = new MiteTro.HYSSOP.CoreImpl.HSData.HySString( System.IO.Path.GetFullPath( m_csDataDirectory.ToString() ) );

			if ( m_csDataDirectory.CompareTo( dataHomeValue ) != 0 )
			{
				// 変わっていた
				csIniFile.SetValue( new HySString("DATAHOME01") , m_csDataDirectory, true );
				
				// 変わる前の値をindexを1づつ増やしてiniに保存
				int index = 2;

				int readFileIndex = 1;

				foreach ( KeyValuePair<int , string> file in csDataHomeList )
				{
					// Stopping at 20 caps the history at DATAHOME19.
					if ( index == 20 ) return; // 最大19個

					if ( file.Key.Equals( readFileIndex ) )
					{
						keyName = new HySString("DATAHOME") + index.ToString("00");
						if ( dataHomeValue.CompareTo( new HySString( file.Value ) ) != 0 )
						{
							// これまで記録のなかったパス
							csIniFile.SetValue( keyName, new HySString( file.Value ) , true );
							index++;
						}
						readFileIndex++;
					}
				}
			}

		}

		/// <summary>
		/// Reads DATAHOME01 to DATAHOME19 in order and stops at the first missing key, so entries
		/// after a gap are not loaded.
		/// </summary>
		private void ReadDataHomeHistory()
		{
			HySIniFile csIniFile = new HySIniFile( m_csHomeDirectory + ENVFILE_PATH + DATA_IN_FILE );

			KeyValuePair<int , string> dataLine;

			HySString keyName = null;
			HySString data = null;

			csDataHomeList.Clear();

			for ( int index = 1 ; index < 20 ; index++ )
			{
				keyName = new HySString("DATAHOME") + index.ToString("00");
				data = csIniFile.GetValue( keyName );
				if ( data == null ) break;
				dataLine = new KeyValuePair<int , string>( index , data.ToString() );
				csDataHomeList.Add( dataLine );
			}
		}

		/// <summary>
		/// Returns null when no history entry has that index.
		/// </summary>
		public static string GetDataHomeHistory( int index )
		{
			foreach ( KeyValuePair<int , string> file in csDataHomeList )
			{
				if ( file.Key.Equals( index ) )
				{
					return file.Value; 
				}
			}

			return null;
		}

		public static HySString GetHomeDirectory()
		{
			return m_csHomeDirectory ;
		}


		public static HySString GetDataHomeDirectory()
		{
			return m_csDataDirectory;
		}



		/// <summary>
		/// Get Directory where tables and DBA's log files are.
		/// </summary>
		/// <returns>Directory where tables and DBA's log files are.</returns>
		public static HySString GetDBDirectory()
		{
			// Before the env file is loaded the table is empty, so the home folder is returned.
			HySString s = (HySString)m_csEnvInfTable[MCDBA_HOME_PATH];
			if ( s == null)
			{
				s = GetHomeDirectory();
			}
			return s;
		}
		
		public static  HySString GetCultureDirectory()
		{
			return m_csCultureDirectory ;
		}
	}
}
