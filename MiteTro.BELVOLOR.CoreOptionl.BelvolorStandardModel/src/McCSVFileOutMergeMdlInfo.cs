/*
 * Holds the working state of a CSV output merge calculation: a linked list of time-stamped
 * records, export order names, input times, lookup tables and output file settings. Clone builds
 * an empty instance and fills it through CopyInfo. CopyInfo gives new list entries and records,
 * but the tables' keys and values stay shared with the source.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using MiteTro.BELVOLOR;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
	[Serializable]
	public class McCSVFileOutMergeMdlInfo : McCalInfo
	{
		public LinkedList<McMergeOutRecordBase>			m_csDataList = new LinkedList<McMergeOutRecordBase>();

		public HySTime									m_csOutTimeLag = new HySTime( 2, 0, 0 );
		public List<string>								m_csCSVExportOrderList = new List<string>();

		public Hashtable								m_csDataListTbl = new Hashtable();
		public Hashtable								m_csDataKindTbl = new Hashtable();

		public List<HySTime>							m_csINTimeList = new List<HySTime>();

		public Hashtable								m_csLastINTimeTbl = new Hashtable();
		public Hashtable								m_csLastOutTimeTbl = new Hashtable();

		public long										m_lDimNum = 0;
		public long										m_lDtDim1 = 0;

		public long										m_lOverWriteSW = 1;
		public string									m_sOverWriteFileNameWithPath
																= @".\OutputFile.csv";
		public long										m_lOutDataIdx = 0;
		public bool										m_bListAddFlg = false;

		public string									m_sOutFileName = "OutputFile.csv";
		public string									m_sOutDirPath  = @".\";

		public override McCalInfo Clone()
		{
			McCSVFileOutMergeMdlInfo	csNewInfo = new McCSVFileOutMergeMdlInfo();
			
			csNewInfo.CopyInfo( this );
			return csNewInfo;
		}
		/// <summary>
		/// The argument must be a McCSVFileOutMergeMdlInfo or the cast throws InvalidCastException.
		/// The lists are cleared first so entries already in this instance do not mix with the
		/// copied ones. The method returns true whenever it does not throw.
		/// </summary>
		public override bool CopyInfo(McCalInfo csOrgInfo)
		{
			McCSVFileOutMergeMdlInfo		csOrg = (McCSVFileOutMergeMdlInfo)csOrgInfo ;

			this.m_csDataList.Clear();
			this.m_csCSVExportOrderList.Clear();

			this.m_csINTimeList.Clear();

			int			lDataListNum      = csOrg.m_csDataList.Count;
			int			lCSVExportListNum = csOrg.m_csCSVExportOrderList.Count;

			int			lINTimeCnt  = csOrg.m_csINTimeList.Count;

			LinkedListNode<McMergeOutRecordBase>		csIte = null;

			McMergeOutRecordBase				csRec = null;

			// Walks the source list node by node, exactly Count steps. Each record goes through
			// its virtual Clone, so a derived record type can supply its own copy.
			csIte = csOrg.m_csDataList.First;
			for( int i=0; i<lDataListNum; i++ )
			{
				csRec = csIte.Value ;

				this.m_csDataList.AddLast( csRec.Clone() );

				csIte = csIte.Next;
			}

			for( int i=0; i<lCSVExportListNum; i++ )
			{
				// string.Clone returns the same instance. Because strings are immutable, sharing
				// them between the two infos has no effect.
				this.m_csCSVExportOrderList.Add( (string)(csOrg.m_csCSVExportOrderList[i].Clone()) );
			}

			for( int i=0; i<lINTimeCnt; i++ )
			{
				this.m_csINTimeList.Add( csOrg.m_csINTimeList[i].Clone() );
			}

			this.m_lDimNum = csOrg.m_lDimNum ;
			this.m_lDtDim1 = csOrg.m_lDtDim1 ;

			this.m_csOutTimeLag = csOrg.m_csOutTimeLag.Clone();

			this.m_lOutDataIdx = csOrg.m_lOutDataIdx ;

			this.m_lOverWriteSW = csOrg.m_lOverWriteSW ;
			this.m_sOverWriteFileNameWithPath = csOrg.m_sOverWriteFileNameWithPath ;

			this.m_sOutFileName = csOrg.m_sOutFileName ;
			this.m_sOutDirPath  = csOrg.m_sOutDirPath ;

			// Hashtable.Clone is shallow: each copy is a new table, but it holds the same key and
			// value objects as the source table.
			this.m_csDataListTbl = (Hashtable)csOrg.m_csDataListTbl.Clone() ;
			this.m_csDataKindTbl = (Hashtable)csOrg.m_csDataKindTbl.Clone() ;

			this.m_csLastINTimeTbl  = (Hashtable)csOrg.m_csLastINTimeTbl.Clone() ;
			this.m_csLastOutTimeTbl = (Hashtable)csOrg.m_csLastOutTimeTbl.Clone() ;

			this.m_bListAddFlg = csOrg.m_bListAddFlg ;

			return true;
		}
	}
}
