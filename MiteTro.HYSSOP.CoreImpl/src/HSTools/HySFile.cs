/*
 * Wraps one path and a FileStream opened on it, offering text line reading and writing, raw byte
 * reading and writing, seeking, and BinaryFormatter object persistence. Open must be called first:
 * it creates the FileStream, and the text methods later wrap that same stream in a StreamReader or
 * StreamWriter on first use. Close and Dispose release the reader, then the writer, then the
 * stream. Most long-returning methods use 0 for success and -1 for failure, and several catch
 * exceptions and log them instead of throwing. Deserialization goes through a nested binder that
 * admits only the program's own types and plain data types.
 */
using System;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.CoreImpl.HSData;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using MiteTro.HYSSOP.Interface.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
	//============================================================================
	/// <summary>ファイル管理クラス</summary>
	/// <remarks>
	/// ファイルの開閉、読み書き
	/// </remarks>
	//============================================================================
	public class HySFile : HySIOStream
	{
		#region <<<構造定義・クラス定義>>>
		///<summary>ファイルディレクトリフラグ</summary>
		public enum DIRECTORY_MODE : int
		{
			NOT_MK_DIR = 0,		///<ディレクトリは生成しなくて良い
			MK_DIR = 1			///<ディレクトリは生成する
		}
		///<summary>ファイルオープンモード</summary>
		public enum OPEN_MODE : int
		{
			/// <summary>
			/// The values match System.IO.FileMode numerically, because Open casts this enum
			/// straight to FileMode.
			/// </summary>
			CREATE_NEW = 1,	//!<存在しない場合のみ生成して、存在する場合はオープンに失敗する
			CREATE = 2,		//!<存在しない場合のみ生成して、存在する場合は、中身を削除して上書きする
			OPEN = 3,		//!<存在しない場合は、オープンに失敗する
			OPEN_OR_CREAT=4,//!<存在しない場合、生成する
			TRANCATE = 5,	//!<切り捨て（中身を削除して上書き）
			APPEND = 6		//!<追加
		}
		///<summary>ファイルアクセスフラグ</summary>
		public enum READ_WRITE_MODE : int
		{
			/// <summary>
			/// The values match System.IO.FileAccess numerically, because Open casts this enum
			/// straight to FileAccess.
			/// </summary>
			READ = 1,		//!<読み込みだけ
			WRITE = 2,		//!<書きこみ
			READ_WRITE = 3	//!<読み書き
		}
		#endregion

		#region <<<メンバ変数>>>
		/// <summary>
		/// Created on the first ReadText or FEof call. It wraps m_csFile, the same stream the
		/// writer uses, and is released in Close or Dispose.
		/// </summary>
		private StreamReader	m_csStreamReader = null;
		/// <summary>
		/// Created on the first WriteText call, using the system default encoding, and released in
		/// Close or Dispose.
		/// </summary>
		private StreamWriter	m_csStreamWriter = null;
		/// <summary>
		/// Set by Open and reset to null by Close, Term and Dispose. Every read, write, seek and
		/// serialize method works on this stream.
		/// </summary>
		protected FileStream	m_csFile = null;		///<ファイルストリーム
		/// <summary>
		/// The path used by Open, Exist, Delete and GetFileSize. The directory-wide delete methods
		/// treat it as a folder path.
		/// </summary>
		private string			m_csFileName = null;	///<ファイル名

		#endregion

		#region <<<コンストラクタ>>>

		//----------------------------------------------------------------------------
		///<summary>標準コンストラクタ</summary>
		//----------------------------------------------------------------------------
		public HySFile()
		{
			// The file name stays null here, so Open returns -1 until a name has been set.
			Init();
		}

		//----------------------------------------------------------------------------
		///<summary>コンストラクタ</summary>
		///<param name='csFileName'>ファイル名</param>
		//----------------------------------------------------------------------------
		public HySFile(HySString csFileName)
		{
			Init(csFileName);
		}

		//----------------------------------------------------------------------------
		///<summary>コンストラクタ</summary>
		///<param name='csFileName'>ファイル名</param>
		//----------------------------------------------------------------------------
		public HySFile(string csFileName)
		{
			Init(new HySString(csFileName));
		}
		#endregion

		#region <<<IDisposableメソッド>>>
		//===========================================================
		/// <summary>
		/// 初期化
		/// </summary>
		//===========================================================
		protected void Init()
		{
			m_csFile = null;
		}
		//===========================================================
		/// <summary>
		/// 初期化
		/// </summary>
		//===========================================================
		protected void	Init(HySString csFileName)
		{
			// csFileName must not be null, because ToString is called on it.
			m_csFile = null;
			m_csFileName = csFileName.ToString();
		}

		//===========================================================
		/// <summary>
		/// 終了
		/// </summary>
		//===========================================================
		public void Term()
		{
			// Only the reference is cleared; the stream is not closed. Use Close or Dispose to
			// release the handle and any reader or writer.
			if(m_csFile != null)
			{
				m_csFile = null;
			}
		}
		#endregion

		#region <<<ファイル制御>>>
		//----------------------------------------------------------------------------
		///<summary>ファイルのオープン</summary>
		///<param name='lFiMode'>オープンモード</param>
		///<param name='lAcMode'>アクセスモード</param>
		///<param name='lDirMode'>ディレクトリモード</param>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long Open(OPEN_MODE lFiMode, READ_WRITE_MODE lAcMode, DIRECTORY_MODE lDirMode)
		{
			long l = 0;
			// A null or empty name fails before any file system call is made.
			if(m_csFileName == null) return -1;
			if(m_csFileName.Length == 0) return -1;
			try{
				switch(lDirMode){
					case DIRECTORY_MODE.MK_DIR:
						{
							// The directory is created only when the path has more than one
							// backslash-separated piece. For example, "out\\a.txt" splits into 2
							// pieces, so "out" is created, while "a.txt" alone is left as is.
							string temp = System.IO.Path.GetDirectoryName(m_csFileName);
							if (!System.IO.File.Exists(temp))
							{
								HySString temp_str = new HySString(m_csFileName);
								if (temp_str.ToString().Split('\\').Length > 1)
								{
									System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(m_csFileName));
								}
							}
							break;
						}
					case DIRECTORY_MODE.NOT_MK_DIR:
						break;
					default:
                        return -1L;
					
				}
				// With CREATE_NEW, an existing file is deleted first, so FileMode.CreateNew then
				// succeeds instead of throwing. If the delete fails, Open returns -1.
				if(lFiMode == OPEN_MODE.CREATE_NEW && Exist() == true){
					l = Delete();
					if(l == -1){
						return -1L;
					}
				}
				// FileShare.Read lets other readers open the file while this stream holds it, but
				// not writers.
				m_csFile = new FileStream(m_csFileName, (FileMode)lFiMode,(FileAccess)lAcMode, FileShare.Read);
				if(m_csFile == null) return -1L;

			}
			catch(Exception e){
				// Any exception is logged with the path and turned into -1, so callers only see
				// the code.
				HySLog.LogOut(HySLog.TRIAL_RUN ,m_csFileName + "==>" + e.ToString());
				return -1L;
			}

			return l;
		}

		//----------------------------------------------------------------------------
		///<summary>ファイルのクローズ</summary>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long Close()
		{
			// The result is -1 when nothing is open, so a second Close reports failure.
			long l = -1;
			if(m_csFile != null){
				l = 0;
				// The reader and writer are closed before the stream they wrap. The writer's Close
				// also pushes out any buffered text.
				if (null != m_csStreamReader)
				{
					m_csStreamReader.Close();
					m_csStreamReader = null;
				}
				if (null != m_csStreamWriter)
				{
					m_csStreamWriter.Close();
					m_csStreamWriter = null;
				}

                m_csFile.Close();
				m_csFile = null;
			}
			return l;
		}
		
		//----------------------------------------------------------------------------
		///<summary>ファイルを削除する</summary>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long Delete()
		{
			// Returns -1 when the file does not exist, as well as when deletion fails.
			long l = -1;
			if(Exist() == true){
				// This object's own handle is closed first, so it cannot block the delete.
				Close();
				try
				{
					System.IO.File.Delete(m_csFileName);
					l = 0;
				}
				catch(System.IO.IOException exception)
				{
					Console.WriteLine("{0}:ファイル使用中", exception.GetType().Name);
				}
			}

			return l;
		}
		//----------------------------------------------------------------------------
		///<summary>ファイルが存在するかどうか</summary>
		///<return>存在すればtrue,存在しなければfalse</return>
		//----------------------------------------------------------------------------
		public bool Exist()
		{
			return System.IO.File.Exists(m_csFileName);
		}

		//----------------------------------------------------------------------------
		///<summary>ファイルサイズを取得する</summary>
		///<return>ファイルサイズ</return>
		//----------------------------------------------------------------------------
		public long GetFileSize()
		{
			// Returns -1 when the file does not exist. An existing empty file gives 0.
			long size = -1;

			if(Exist() == true)
			{
				FileInfo	finfo = new FileInfo(m_csFileName);
				size = finfo.Length;
			}

			return size;
		}

		//----------------------------------------------------------------------------
		/// <summary>
		/// 出力
		/// </summary>
		/// <param name='csData'>クラスポインタ</param>
		/// <returns>書き込み結果</returns>
		//----------------------------------------------------------------------------
		public bool	DataWrite(HySDataRoot		csData	)
		{
			bool result = true;

			// Needs an open stream. Exceptions thrown while serializing are not caught here or in
			// SerializeAndSave.
			if (SerializeAndSave(csData) < 0)
			{
				result = false;
			}
	
			return result;
		}

		//----------------------------------------------------------------------------
		/// <summary>
		/// 読み込み
		/// </summary>
		/// <returns>クラスポインタ</returns>
		//----------------------------------------------------------------------------
		public HySDataRoot DataRead()
		{
			// Gives null when the stream is not open or the object read is not a HySDataRoot.
			HySDataRoot dat = LoadAndDeserialize() as HySDataRoot;
			HySVersionManagement versioninfo = dat as HySVersionManagement;
			if (null != versioninfo)
			{
				// Objects that implement HySVersionManagement get PostDeserialize called once the
				// whole object has been read.
				versioninfo.PostDeserialize();
			}

			return dat;
		}

		#endregion
		#region <<<ファイル処理(Stream>>>
	
		//----------------------------------------------------------------------------
		///<summary>ファイル出力</summary>
		///<param name='csString'>出力データ</param>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long	WriteText(HySString	csString)
		{
			if (csString == null) return -1;
			if(m_csFile == null) return -1;

			try{
				if(m_csStreamWriter == null){
					// The writer is created on the first call and reused after that. Each line is
					// flushed right away, so the text reaches the stream before the next call.
					m_csStreamWriter = new StreamWriter(m_csFile, System.Text.Encoding.Default);
				}
				m_csStreamWriter.WriteLine(csString.ToString());
				m_csStreamWriter.Flush();
			}
			catch(Exception e){
				HySLog.LogOut(HySLog.TRIAL_RUN ,e.Message.ToString());
				return -1;
			}
		
			return 0;
		}

		//----------------------------------------------------------------------------
		///<summary>ファイル入力</summary>
		///<param name='csString'>入力データ</param>
		///<return>エラー値</return>
		///<remarks>
		///0：ファイル終わり（正常に読んだ）
		///-1:error
		///1=<：処理正常終了
		///</remarks>
		//----------------------------------------------------------------------------
		public long	ReadText(ref HySString	csString)
		{
			long lRet = 1;
			string cTmp = "";
			// csString must not be null, because SetChar is called on it before the try block.
			csString.SetChar(cTmp);
			string	cBuff = null;
		
			try{
				if(m_csStreamReader == null){
					// The existence check runs only when the reader is first created. A null
					// m_csFile makes the StreamReader constructor throw, which is logged and
					// returned as -1.
					if(System.IO.File.Exists(m_csFileName) == false) return -1;

					m_csStreamReader = new StreamReader(m_csFile, System.Text.Encoding.Default);
				}
				//Ｂ：読み込めた
				//Ａ；ファイル終わり
				var tmp = m_csStreamReader.ReadLine();
				if(tmp != null){
					cBuff = tmp;
				}
				else
				{
					// At end of file the result is 0 and csString is set from a null buffer. A
					// line that was read, even an empty one, returns 1.
					lRet = 0;
				}
				csString.SetChar(cBuff);
			
			}
			catch(Exception e){
				HySLog.LogOut(HySLog.TRIAL_RUN ,m_csFileName + "==>" + e.Message.ToString());
				return -1;
			}
			return lRet;
		}

		//----------------------------------------------------------------------------
		///<summary>ファイル出力</summary>
		///<param name='csString'>出力データ</param>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long	WriteText(string csString	)
		{
			try{
				if (m_csStreamWriter == null)
				{
					if (m_csFile != null)
					{
						// The string overload behaves like the HySString one, but a null m_csFile
						// gives -1 without going through the catch.
						m_csStreamWriter = new StreamWriter(m_csFile, System.Text.Encoding.Default);

					}
					else
					{
						return -1;
					}
				}
				m_csStreamWriter.WriteLine(csString);

				m_csStreamWriter.Flush();
			}
			catch(Exception e){
				HySLog.LogOut(HySLog.TRIAL_RUN ,e.Message.ToString());
				return -1;
			}
		
			return 0;
		}

		//----------------------------------------------------------------------------
		///<summary>ファイル入力</summary>
		///<param name='csString'>入力データ</param>
		///<return>エラー値</return>
		///<remarks>
		///0：ファイル終わり（正常に読んだ）
		///-1:error
		///1=<：処理正常終了
		///</remarks>
		//----------------------------------------------------------------------------
		public long	ReadText(ref string csString)
		{
			long lRet = 1;
			// At end of file csString ends up null rather than empty, so check the result code
			// before using it.
			csString = "";
			string	cBuff = null;
		
			try{
				if(m_csStreamReader == null){
					if(System.IO.File.Exists(m_csFileName) == false) return -1;

					m_csStreamReader = new StreamReader(m_csFile, System.Text.Encoding.Default);
				}
				//Ｂ：読み込めた
				//Ａ；ファイル終わり
                var tmp = m_csStreamReader.ReadLine();
                if (tmp != null){
					cBuff = tmp;
				}
				else
				{
					lRet = 0;
				}
				csString = cBuff;
			
			}
			catch(Exception E){
				HySLog.LogOut(HySLog.TRIAL_RUN ,m_csFileName + "==>" + E.Message.ToString());
				return -1;
			}
			return lRet;
		}

		//----------------------------------------------------------------------------
		///<summary>１行読んだら、読めたデータが無いかどうか</summary>
		///<return>データが無ければ0、あれば-1</return>
		//----------------------------------------------------------------------------
		public long FEof()
		{
			// The check reads one line and throws it away, so calling FEof moves the reader past a
			// line. It returns 0 at end of file and -1 when a line was read. There is no try
			// block, so a null m_csFile throws here.
			if(m_csStreamReader == null) m_csStreamReader = new StreamReader(m_csFile, System.Text.Encoding.Default);
			long r = -1;
			if(m_csStreamReader.ReadLine() == null) r = 0;	
			return r;
		}

		//----------------------------------------------------------------------------
		///<summary>バイナリ書き込み</summary>
		///<param name='pvWrite'>書き込みポインタ</param>
		///<param name='lSize'>要素サイズ</param>
		///<param name='lCount'>要素数</param>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long WriteBinary(byte[] pvWrite, long lSize, long lCount)
		{
			try{
                // Writes lSize*lCount bytes from the start of pvWrite, cast to int. For example,
                // lSize 4 and lCount 3 write 12 bytes. The stream is flushed after each call.
                m_csFile.Write(pvWrite, 0, (int)(lCount * lSize));
				m_csFile.Flush();
			}
			catch(Exception E){
				HySLog.LogOut(HySLog.TRIAL_RUN ,m_csFileName + "==>" + E.Message.ToString());
				return -1;
			}
	
			return 0;
		}
	
		//----------------------------------------------------------------------------
		///<summary>バイナリ読み込み</summary>
		///<param name='pvRead'>読み込みポインタ</param>
		///<param name='lSize'>要素サイズ</param>
		///<param name='lCount'>要素数</param>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long ReadBinary(ref byte[] pvRead, long lSize, long lCount)
		{
			try{
					// The count returned by Read is not kept, so a short read near the end of the
					// file still returns 0. The request is lSize*lCount bytes, filled from index
					// 0.
					m_csFile.Read(pvRead, 0, (int)(lSize*lCount));
			}
			catch(Exception E){
				HySLog.LogOut(HySLog.TRIAL_RUN ,E.Message.ToString());
				return -1;
			}
			return 0;
		}

		//----------------------------------------------------------------------------
		///<summary>バイナリ　SEEK</summary>
		///<param name='lOrigin'>基準位置（0:先頭、1:現在位置、2:末尾）</param>
		///<param name='lOffset'>オフセット</param>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long SeekBinary(long lOrigin, long lOffset)
		{
			if(m_csFile != null)
			{
				// An lOrigin other than 0, 1 or 2 moves nothing but still returns 0.
				if(lOrigin == 0) m_csFile.Seek(lOffset, System.IO.SeekOrigin.Begin);
				if(lOrigin == 1) m_csFile.Seek(lOffset, System.IO.SeekOrigin.Current);
				if(lOrigin == 2) m_csFile.Seek(lOffset, System.IO.SeekOrigin.End);
				return 0;
			}
			return -1;
		}
		
		//----------------------------------------------------------------------------
		///<summary>クラスのデータを、ファイルへシリアライズして吐く</summary>
		///<param name='csObj'>クラスポインタ</param>
		///<return>エラー値</return>
		//----------------------------------------------------------------------------
		public long	SerializeAndSave(object csObj)
		{
			if(m_csFile != null)
			{
				BinaryFormatter formatter = new BinaryFormatter();
				// Serializes at the stream's current position. BinaryFormatter exceptions, such as
				// one for a type that is not serializable, reach the caller.
				formatter.Serialize(m_csFile, csObj);
				return 0;
			}
			return -1;
		}
		
		//----------------------------------------------------------------------------
		///<summary>クラスを、ファイルからデシリアライズして読む</summary>
		///<return>Object</return>
		//----------------------------------------------------------------------------
		public object LoadAndDeserialize()
		{
			object csObj = null;

			if(m_csFile != null)
			{
				BinaryFormatter formatter = new BinaryFormatter();
				// The binder limits which types the stream may create. A type it rejects makes
				// Deserialize throw, and that exception is not caught here.
				formatter.Binder = new HySFileTypeBinder();
				csObj = formatter.Deserialize(m_csFile);
			}

			return csObj;
		}

		#endregion
		#region <<<ファイル制御>>>
		//----------------------------------------------------------------------------
		///<summary>フォルダ内のファイルを全部削除する</summary>
		//----------------------------------------------------------------------------
		public void AllFileDelleteInDirectory()
		{
			// Only files directly in the folder are removed; subfolders are left alone. A file
			// that cannot be deleted throws and stops the loop.
			if(Directory.Exists(m_csFileName) == true) {
				string[] files = System.IO.Directory.GetFiles(m_csFileName);				
				foreach (string delfile in files)
				{
					System.IO.File.Delete(delfile);
				}
			}
		}

		//----------------------------------------------------------------------------
		///<summary>フォルダ内のファイルを全部検索して削除する</summary>
		//----------------------------------------------------------------------------
		public void AllFileDelleteInDirectory(HySString	SeachPattern	)
		{
			if (Directory.Exists(m_csFileName) == true)
			{
                // The pattern is passed to Directory.GetFiles as is, so wildcards such as "*.tmp"
                // select which files to delete.
                string[] files = System.IO.Directory.GetFiles(m_csFileName, SeachPattern.ToString());
				foreach (string delfile in files)
				{
					System.IO.File.Delete(delfile);
				}
			}
		}
		#endregion

		#region <<<IDisposableメソッド>>>
		/// <summary>
		/// Besides releasing the reader, writer and stream, the file name is cleared, so a later
		/// Open returns -1.
		/// </summary>
		public void Dispose()
		{
			if (m_csStreamReader != null)
			{
				m_csStreamReader.Dispose();
				m_csStreamReader = null;
			}
			if (m_csStreamWriter != null)
			{
				m_csStreamWriter.Dispose();
				m_csStreamWriter = null;
			}
			if (m_csFile != null)
			{
				m_csFile.Dispose();
				m_csFile = null;
			}
			m_csFileName = null;
		}

		//*********************** 外部開放メソッドはここまで ***************************
		//##########################################################################
		#endregion

		//============================================================================
		/// <summary>LoadAndDeserialize の型チェック：プログラム自身のアセンブリ（モデルライブラリを含む）の型と、
		/// 素のデータ型（プリミティブ、文字列、decimal、日時、列挙、コレクション）とその配列だけを通し、
		/// 他の型（デリゲートなど）は SerializationException とする</summary>
		//============================================================================
		private sealed class HySFileTypeBinder : SerializationBinder
		{
			/// <summary>
			/// Assembly simple names accepted whole, in addition to any name starting with
			/// "MiteTro.".
			/// </summary>
			private static readonly string[] OWN_ASSEMBLIES = { "MiteTroMain", "STGSample" };
			/// <summary>
			/// Non-primitive system types that are still accepted as plain data.
			/// </summary>
			private static readonly Type[] DATA_TYPES = { typeof(string), typeof(decimal), typeof(DateTime), typeof(TimeSpan) };
			/// <summary>
			/// An assembly is also accepted when it contains a type with this full name.
			/// </summary>
			private const string LIBRARY_CREATOR = "MiteTro.BELVOLOR._SYSTEM_.BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE";

			public override Type BindToType(string assemblyName, string typeName)
			{
				// The type is resolved from the names in the stream. A type that cannot be found
				// is rejected the same way as a type that is not allowed.
				Type csType = Type.GetType(typeName + ", " + assemblyName);
				if (csType == null || !IsAllowed(csType))
				{
					throw new SerializationException("Type not allowed: " + typeName + ", " + assemblyName);
				}
				return csType;
			}

			private static bool IsAllowed(Type csType)
			{
				// An array is judged by its element type, so string[] passes and an array of
				// delegates does not.
				if (csType.IsArray)
				{
					return IsAllowed(csType.GetElementType());
				}
				// Delegates are rejected before the assembly checks, even when they come from an
				// accepted assembly.
				if (typeof(Delegate).IsAssignableFrom(csType))
				{
					return false;
				}
				if (csType.IsGenericType)
				{
					// Each generic argument must pass on its own, and then the open definition is
					// checked. For example, List<string> checks string, then List<> in
					// System.Collections.Generic, and passes.
					foreach (Type csArg in csType.GetGenericArguments())
					{
						if (!IsAllowed(csArg)) return false;
					}
					csType = csType.GetGenericTypeDefinition();
				}
				string sAsm = csType.Assembly.GetName().Name;
				// An accepted assembly admits any type it defines, without checking its namespace
				// or kind.
				if (sAsm.StartsWith("MiteTro.") || Array.IndexOf(OWN_ASSEMBLIES, sAsm) >= 0 || csType.Assembly.GetType(LIBRARY_CREATOR) != null)
				{
					return true;
				}
				// Otherwise only primitives, enums, the listed data types and types in the two
				// collection namespaces pass. Any other framework type is rejected.
				return csType.IsPrimitive || csType.IsEnum || Array.IndexOf(DATA_TYPES, csType) >= 0 ||
					csType.Namespace == "System.Collections" || csType.Namespace == "System.Collections.Generic";
			}
		}

	}
}
