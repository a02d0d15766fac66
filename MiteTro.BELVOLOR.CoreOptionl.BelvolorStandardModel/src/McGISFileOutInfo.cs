/*
 * Holds the working state for writing GIS mesh output: dimension counts, the last input and output
 * times, a list of output records, cell characteristic data, 2D and 3D mesh series buffers and
 * output file naming settings. Clone creates a new instance with default field values and then
 * fills it through CopyInfo. CopyInfo gives the copy new time, record, characteristic and mesh
 * objects built from the source's, instead of sharing the source's references.
 */
using System.Collections.Generic;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.HYSSOP.CoreImpl.HSData;
namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
	[System.Serializable]
	public class McGISFileOutInfo : MiteTro.BELVOLOR.Interface.Data.McCalInfo
	{
		public long m_lDimNum;
		public long m_lDtDimLon;
		public long m_lDtDimLat;
		public long m_lDtDimAlt;
		public MiteTro.HYSSOP.CoreImpl.HSData.HySTime m_csLastINTime = MiteTro.HYSSOP.CoreImpl.HSData.HySTime.DEFAULT_TIME.Clone();
		public MiteTro.HYSSOP.CoreImpl.HSData.HySTime m_csLastOutTime = MiteTro.HYSSOP.CoreImpl.HSData.HySTime.DEFAULT_TIME.Clone();
		public System.Collections.Generic.LinkedList<MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.McOutRecordBase> m_csDataList = new System.Collections.Generic.LinkedList<MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.McOutRecordBase>();
		/// <summary>
		/// Starts as a time built from (2, 0, 0); CopyInfo replaces it with a clone of the source's
		/// value.
		/// </summary>
		public MiteTro.HYSSOP.CoreImpl.HSData.HySTime m_csOutTimeLag = new MiteTro.HYSSOP.CoreImpl.HSData.HySTime(2, 0, 0);
		public long m_lOutDataIdx;
		public long m_lCellCharaIdxNum;
		public MiteTro.HYSSOP.CoreImpl.HSData.HySDataCharacteristicInCell m_csCellCharactor;
		public MiteTro.HYSSOP.CoreImpl.HSData.HySGeoDim2MeshSerialData m_csFileOutGIS2DData;
		public MiteTro.HYSSOP.CoreImpl.HSData.HySGeoDim3MeshSerialData m_csFileOutGIS3DData;
		public long m_lOverWriteSW = 1;
		public string m_sOverWriteFileNameWithPath = ".\\OutputFile.d2gis";
		public string m_sOutFileName = "OutputFile.d2gis";
		public string m_sOutDirPath = ".\\";
		public override MiteTro.BELVOLOR.Interface.Data.McCalInfo Clone()
		{
			// Fields set by initializers on the new object are then overwritten by CopyInfo.
			MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.McGISFileOutInfo csClone = new MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.McGISFileOutInfo();
			csClone.CopyInfo(this);
			return csClone;
		}
		public override bool CopyInfo(MiteTro.BELVOLOR.Interface.Data.McCalInfo csOrgInfo)
		{
			// Throws InvalidCastException if the argument is a different McCalInfo subclass; a
			// null argument fails with NullReferenceException on the next line.
			MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.McGISFileOutInfo csOrg = (MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.McGISFileOutInfo)csOrgInfo;
			m_csLastINTime = csOrg.m_csLastINTime.Clone();
			m_csLastOutTime = csOrg.m_csLastOutTime.Clone();
			// Clearing first means records already held here are discarded, not merged with the
			// source's.
			m_csDataList.Clear();
			int lOrgCount = csOrg.m_csDataList.Count;
			MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.McOutRecordBase csMcValue = null;
			System.Collections.Generic.LinkedListNode<MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel.McOutRecordBase> csNode = null;
			csNode = csOrg.m_csDataList.First;
			// The loop is bounded by the count read before copying and also stops if a node is
			// null. Records are cloned in order, so a source list A, B, C yields clones of A, B, C
			// in that same order.
			for (int lCnt = 0; lCnt < lOrgCount; lCnt++)
			{
				if (csNode == null)
				{
					break;
				}
				csMcValue = csNode.Value;
				m_csDataList.AddLast(csMcValue.Clone());
				csNode = csNode.Next;
			}
			m_lDimNum = csOrg.m_lDimNum;
			m_lDtDimLon = csOrg.m_lDtDimLon;
			m_lDtDimLat = csOrg.m_lDtDimLat;
			m_lDtDimAlt = csOrg.m_lDtDimAlt;
			m_csOutTimeLag = csOrg.m_csOutTimeLag.Clone();
			m_lOutDataIdx = csOrg.m_lOutDataIdx;
			m_lCellCharaIdxNum = csOrg.m_lCellCharaIdxNum;
			// Null-checks keep absent objects null instead of calling Clone or a copy constructor
			// on null.
			if (null != csOrg.m_csCellCharactor)
			{
				m_csCellCharactor = csOrg.m_csCellCharactor.Clone();
			}
			else
			{
				m_csCellCharactor = null;
			}
			if (null != csOrg.m_csFileOutGIS2DData)
			{
				m_csFileOutGIS2DData = new MiteTro.HYSSOP.CoreImpl.HSData.HySGeoDim2MeshSerialData(csOrg.m_csFileOutGIS2DData);
			}
			else
			{
				m_csFileOutGIS2DData = null;
			}
			if (null != csOrg.m_csFileOutGIS3DData)
			{
				m_csFileOutGIS3DData = new MiteTro.HYSSOP.CoreImpl.HSData.HySGeoDim3MeshSerialData(csOrg.m_csFileOutGIS3DData);
			}
			else
			{
				m_csFileOutGIS3DData = null;
			}
			m_lOverWriteSW = csOrg.m_lOverWriteSW;
			m_sOverWriteFileNameWithPath = csOrg.m_sOverWriteFileNameWithPath;
			m_sOutFileName = csOrg.m_sOutFileName;
			m_sOutDirPath = csOrg.m_sOutDirPath;
			// Reaching this line always returns true; failures show up only as exceptions.
			return true;
		}
	}
}
