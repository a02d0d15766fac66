/*
 * Keeps process-wide named areas, each its own table of keys, inside one static table, and turns
 * absolute paths into paths relative to a base folder. CreateTable must run for an area before any
 * set call on it can succeed; on an unknown area the setters and GetCorrespond return false and
 * GetCorrespondData returns null. String values and HySRoot objects share the same area table
 * under the same keys. DirectoryPathExchange works only on backslash-separated segments and
 * touches no area state.
 */
using System;
using System.IO;
using System.Collections;
using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.CoreImpl.HSTools
{
	/// <summary>
	/// Summary description for HySCommonInfoHash.
	/// </summary>
	public class HySCommonInfoHash : HySRoot
	{
		protected static Hashtable m_csInfoAreaHashTbl = new Hashtable();

		public static void CreateTable( String sEreaName )
		{
			// An area that already exists is replaced by an empty table, so all its entries are
			// lost.
			m_csInfoAreaHashTbl[ sEreaName ] = new Hashtable();
		}
		
		public static void DeleteTable( String sEreaName )
		{
			m_csInfoAreaHashTbl.Remove( sEreaName );
		}
		
		public static bool SetCorrespond( String sEreaName, String sKey, String sInfo )
		{
			Hashtable csHashTbl;
			
			csHashTbl = m_csInfoAreaHashTbl[ sEreaName ] as Hashtable;
			if ( csHashTbl != null )
			{
				csHashTbl[ sKey ] = sInfo;
				return true;
			}
			return false;
		}

		public static bool GetCorrespond( String sEreaName, String sKey, ref String sInfo )
		{
			Hashtable csHashTbl;
			
			csHashTbl = m_csInfoAreaHashTbl[ sEreaName ] as Hashtable;
			if ( csHashTbl != null )
			{
				// A key that holds a HySRoot object stored by SetCorrespondData yields null here,
				// so the method returns false; sInfo is overwritten with null on any miss within
				// an existing area.
				sInfo = csHashTbl[ sKey ] as String;
				if ( sInfo != null )
				{
					return true;
				}
				return false;
			}
			return false;
		}

		public static bool SetCorrespondData( String sEreaName, String sKey, HySRoot csData )
		{
			Hashtable csHashTbl;
			
			csHashTbl = m_csInfoAreaHashTbl[ sEreaName ] as Hashtable;
			if ( csHashTbl != null )
			{
				csHashTbl[ sKey ] = csData;
				return true;
			}
			return false;
		}

		public static HySRoot GetCorrespondData( String sEreaName, String sKey )
		{
			Hashtable csHashTbl;
			HySRoot csData;

			csData = null;
			csHashTbl = m_csInfoAreaHashTbl[ sEreaName ] as Hashtable;
			if ( csHashTbl != null )
			{
				// A key that holds a string stored by SetCorrespond also gives null here.
				csData = csHashTbl[ sKey ] as HySRoot;
			}
			return csData;
		}
		
		public static bool RemoveInfo( String sEreaName, String sKey )
		{
			Hashtable csHashTbl;
			
			csHashTbl = m_csInfoAreaHashTbl[ sEreaName ] as Hashtable;
			if ( csHashTbl != null )
			{
				// Returns true for an existing area even when the key was not present.
				csHashTbl.Remove( sKey );
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Example: base "C:\A\B" and original "C:\A\C\d.txt" share the two segments "C:" and "A";
		/// the base has one segment left, which adds one "..\", then "C" and "d.txt" follow, giving
		/// "..\C\d.txt".
		/// </summary>
		public static bool DirectoryPathExchange( String sBasePath, String sOriginalPath, ref String sRelativePath )
		{
			bool		bRet;
			String[]	sBasePathArray;
			String[]	sOriginalPathArray;
			int			iBasePathNum;
			int			iOriginalPathNum;
			int			iMinPathNum;
			int			i;
			int			j;
			int			iCommonPathNum;
			
			bRet = false;
			// A path that is not rooted is returned unchanged with true.
			if ( Path.IsPathRooted( sOriginalPath ) == false )
			{
				// 相対パスのため、変換しない
				sRelativePath = sOriginalPath;
				bRet = true;
			}
			else
			{
				try
				{
					sRelativePath = "";

					// A null base throws inside the try and reaches the catch, which also gives
					// false with an empty result.
					if ( sBasePath.Length <= 0 )
					{
						return false;
					}

					sBasePathArray = sBasePath.Split(new Char[] { '\\' });
					sOriginalPathArray = sOriginalPath.Split(new Char[] { '\\' });
					iBasePathNum = sBasePathArray.Length;
					iOriginalPathNum = sOriginalPathArray.Length;
					if ( ( iBasePathNum == 0 ) || ( iOriginalPathNum == 0 ) )
					{
						return false;
					}
					// Segments are compared ignoring case; a different first segment, such as
					// another drive, returns false with sRelativePath left as "".
					if ( sBasePathArray[ 0 ].Equals( sOriginalPathArray[ 0 ], StringComparison.OrdinalIgnoreCase ) )
					{
						iCommonPathNum = 0;
						iMinPathNum = ( iBasePathNum < iOriginalPathNum ) ? iBasePathNum : iOriginalPathNum;
						for ( i=0 ; i<iMinPathNum ; i++ )
						{
							if ( sBasePathArray[ i ].Equals( sOriginalPathArray[ i ], StringComparison.OrdinalIgnoreCase ) == false )
							{
								break;
							}
							iCommonPathNum++;
						}
						if ( iCommonPathNum < iBasePathNum )
						{
							// Adds one "..\" for each base segment after the common prefix.
							for ( j=0 ; j<(iBasePathNum-iCommonPathNum) ; j++ )
							{
								sRelativePath = sRelativePath + "..\\";
							}
						}
						for ( i=iCommonPathNum ; i<iOriginalPathNum ; i++ )
						{
							// A separator goes only between the appended segments, so the result
							// never ends with a backslash.
							if ( i != iCommonPathNum )
							{
								sRelativePath = sRelativePath + "\\";
							}
							sRelativePath = sRelativePath + sOriginalPathArray[ i ];
						}
						bRet = true;
					}
				}
				catch
				{
					sRelativePath = "";
				}
			}
			return bRet;
		}

	}
}
