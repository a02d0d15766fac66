/*
 * Wraps two- and three-dimensional cell arrays so they can travel as transfer data on a connection
 * between elements. Each class adds an McTranInfoCommon to its cell-array base. That common part
 * holds the receive and send cell data and the connection details, and most interface accessors
 * just pass through to it. SetProperty fills the common part from McCellArrayTranInfoPropertyInfo:
 * it builds the receive side, optionally builds the send side, and resizes the array. Clone,
 * CopyInfo and LatestDataCopy move data only between objects of the same class. A version string
 * is stamped at construction and refreshed after deserialization.
 */
using System;
using System.Runtime.Serialization;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Controller;
using MiteTro.BELVOLOR.CoreImpl.Data.TranInfo;

namespace MiteTro.BELVOLOR.CoreImpl.Data
{
	/**
	 * McことD2CellArrayを通信要素用にハンドリングするためのクラス
	 */
	[Serializable]
	public class McD2CellArrayTranInfo : HySD2CellArrayData, McTimeRecordIF, McTranInfo, McTranInfoIFCellType, HySVersionManagement, IDeserializationCallback
	{
		/// <summary>
		/// Holds the receive and send cell data and connection information that the connection
		/// accessors below read. It is null only for clones made through the internal constructor,
		/// and CopyInfo checks for that case.
		/// </summary>
		protected McTranInfoCommon m_csCommonInfo = new McTranInfoCommon();

		/// <summary>
		/// Version string stamped by SetNowVersion and compared with the current version in
		/// PostDeserialize.
		/// </summary>
		private String m_sDecodedVersion = null;

		/// <summary>
		/// Builds a minimal array of 1 by 1 cells with one value per cell. Being private, it can be
		/// called only from inside this class.
		/// </summary>
		private McD2CellArrayTranInfo() :
			base(1, 1, 1)
		{
			SetNowVersion();
		}

		/// <summary>
		/// The property info must be an McCellArrayTranInfoPropertyInfo; any other type throws
		/// InvalidCastException at the base call. Only the receive side is built here, and the send
		/// side appears only after SetProperty finds a send pattern.
		/// </summary>
		public McD2CellArrayTranInfo(
			McPropertyInfoRoot csPropertyInfo) :
			base(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim1(),
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim2(),
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDimInCell())
		{
			((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetSendTranInfoPattern();
			base.SetCellIDMngData(
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetCellIDMngData());
			m_csCommonInfo.CreateMcReceiveCellData(
				(McCellArrayTranInfoPropertyInfo)csPropertyInfo);

			// Gives the receive cell data a back reference to this array so it can reach the data
			// it receives.
			m_csCommonInfo.GetReceiveCellData().SetTranInfo(this);

			SetNowVersion();
		}

		protected McD2CellArrayTranInfo(
			long lCellDim1,
			long lCellDim2,
			long lDataDimInCell) :
			base(lCellDim1, lCellDim2, lDataDimInCell)
		{
			SetNowVersion();
		}

		/// <summary>
		/// The bool is only a marker that selects this overload. Clone uses it when there is no
		/// cell data kind, so the clone has no common info and no data kind.
		/// </summary>
		internal McD2CellArrayTranInfo(
			long lCellDim1,
			long lCellDim2,
			long lDataDimInCell,
			bool bSW) :
			base(lCellDim1, lCellDim2, lDataDimInCell)
		{
			NullClearCellDataKind();
			m_csCommonInfo = null;
			SetNowVersion();
		}

		#region McTranInfo

		/// <summary>
		/// Keeps the base array and the common info on the same in-cell characteristic.
		/// </summary>
		public override void SetCellDataCharacteristic(
			HySDataCharacteristicInCell csCellChara)
		{
			base.SetCellDataCharacteristic(csCellChara);
			m_csCommonInfo.SetCellDataCharacteristic(csCellChara);
		}

		/**
		 * 種類が一致するかどうかを判定する
		 */
		public virtual bool SameKind(McTranInfo csTranInfo)
		{
			bool bRet = false;

			if (csTranInfo != null &&
				(csTranInfo is McD2CellArrayTranInfo))
			{
				bRet = true;
			}
			return bRet;
		}

		/// <summary>
		/// Throws away the old cells and allocates new empty ones of the current size. For example,
		/// 3 by 2 cells with 4 values per cell gives 6 new cells of 4 values each.
		/// </summary>
		public virtual void ResetData()
		{
			long i;
			long j;

			m_csCellArray = new HySCellData[m_lDim1, m_lDim2];
			for (j = 0; j < m_lDim2; j++)
			{
				for (i = 0; i < m_lDim1; i++)
				{
					m_csCellArray[i, j] = new HySCellData(m_lDataDimInCell);
				}
			}
		}

		/// <summary>
		/// Clears each cell in place without reallocating, so every element must already exist, as
		/// ResetData leaves them.
		/// </summary>
		public override void ClearData()
		{
			long i;
			long j;

			for (j = 0; j < m_lDim2; j++)
			{
				for (i = 0; i < m_lDim1; i++)
				{
					m_csCellArray[i, j].ClearData();
				}
			}
		}

		/*
		 * 自分から生成されたMcTranInfo系列を返す
		 */
		public virtual McTranInfo Clone()
		{
			// With a cell data kind, the clone takes its in-cell dimension from that kind and
			// keeps a fresh common info. Without one, it uses the stored in-cell dimension and has
			// no common info.
			McD2CellArrayTranInfo csRet = null;
			if (m_csCellDataKind != null)
			{
				csRet = new McD2CellArrayTranInfo(
					m_lDim1,
					m_lDim2,
					m_csCellDataKind.m_lDim);
			}
			else
			{
				csRet = new McD2CellArrayTranInfo(
					m_lDim1,
					m_lDim2,
					m_lDataDimInCell,
					false);
			}
			// Copies the cell data and, when present, the common info from this object into the
			// new instance.
			csRet.CopyInfo(this);
			return csRet;
		}

		/// <summary>
		/// Returns false, copying nothing, when the source is null or not the same class. The
		/// common info is copied only when this object has one.
		/// </summary>
		public virtual bool CopyInfo(McTranInfo csOrgInfo)
		{
			McD2CellArrayTranInfo csInfo
				= csOrgInfo as McD2CellArrayTranInfo;

			if (csInfo == null)
			{
				return false;
			}

			CopyData(csInfo);

			if (m_csCommonInfo != null)
			{
				m_csCommonInfo.CopyInfo(csInfo.m_csCommonInfo);
			}
			return true;
		}

		/// <summary>
		/// A source that is not McTimeRecordIF becomes null here, so the call returns false.
		/// </summary>
		public virtual bool LastDataCopy(McTranInfo csOrgInfo)
		{
			return
				LatestDataCopy(
				csOrgInfo as McTimeRecordIF);
		}

		/// <summary>
		/// Copies everything from the source only when the inherited Before check passes for the
		/// source's last time. Returns whether the copy happened.
		/// </summary>
		public virtual bool LatestDataCopy(McTimeRecordIF csOrgInfo)
		{
			bool bRet = false;
			McD2CellArrayTranInfo csInfo
				= csOrgInfo as McD2CellArrayTranInfo;
			if (csInfo != null)
			{
				if (Before(csInfo.GetLastTime()))
				{
					bRet = true;
					CopyInfo(csInfo);
				}
			}
			return bRet;
		}

		public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran)
		{
		}

		/// <summary>
		/// Returns quietly unless the argument is McCellArrayTranInfoPropertyInfo. The receive side
		/// is handled first, then the send side, and the cell ID data last.
		/// </summary>
		public virtual void SetProperty(
			McPropertyInfoRoot csPropertyInfo)
		{
			McCellArrayTranInfoPropertyInfo csCATPInfo
				= csPropertyInfo as McCellArrayTranInfoPropertyInfo;
			if (csCATPInfo == null)
			{
				return;
			}

			//受信用の情報posttranとpretranは取込情報パターンも作る
			McTranInfoPattern csRPat
				= csCATPInfo.GetReceiveTranInfoPattern()
				as McTranInfoPattern;
			// Starts from the receive data made by the constructor. Without a receive pattern,
			// that existing object is the one configured below.
			McReceiveCellData csRecvData
				= m_csCommonInfo.GetReceiveCellData();

			// A receive pattern rebuilds the receive data and sets the same interpolation type on
			// both the receive data and the common info.
			if (csRPat != null)
			{
				//受信用
				m_csCommonInfo.CreateMcReceiveCellData(csCATPInfo);
				csRecvData =
					m_csCommonInfo.GetReceiveCellData();
				csRecvData.SetInterpolateType(
					csRPat.GetInterpolateType());
				m_csCommonInfo.SetInterpolateType(
					csRPat.GetInterpolateType());
			}
			// Both calls run whether or not a pattern was found, so receive data must already
			// exist.
			csRecvData.SetCellDataGetter(csCATPInfo.GetCellDataGetter());
			csRecvData.SetTranInfo(this);

			//送信用の情報
			McTranInfoPattern csSPat
				= csCATPInfo.GetSendTranInfoPattern()
				as McTranInfoPattern;
			// A send pattern sets the cell data kind that Clone later reads, builds the send data,
			// and tags it with the pattern and its ID.
			if (csSPat != null)
			{
				//送信用
				m_csCellDataKind
					= csSPat.GetCellDataCharacteristic();
				m_csCommonInfo.CreateSendCellData(csCATPInfo);
				McSendCellData csSendData
					= m_csCommonInfo.GetSendCellData();
				csSendData.SetTranInfoPattern(csSPat);
				csSendData.SetID(csSPat.GetPatternID());
				csSendData.SetTranInfo(this);
				long lDim1 = 0;
				long lDim2 = 0;
				long lDim3 = 0;
				long lDimInCell = 0;
				csSPat.GetDimension(ref lDim1, ref lDim2, ref lDim3,
					ref lDimInCell);
				lDim1 = csCATPInfo.GetDim1();
				lDim2 = csCATPInfo.GetDim2();
				// The cell dimensions come from the property info, and only the in-cell dimension
				// comes from the pattern. For example, a 10 by 5 property with 3 values per cell
				// in the pattern gives Init(10, 5, 3, true).
				Init(lDim1, lDim2, lDimInCell, true);
			}
			// Replaced in every call that gets past the type check, even when there is no pattern.
			m_csCellIDMngData = csCATPInfo.GetCellIDMngData();
		}

		public virtual void SetOnlineProperty(
			McPropertyInfoRoot csPropertyInfo)
		{
		}

		public virtual McTranCommonCellDataIF GetCommonInf()
		{
			return m_csCommonInfo;
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual HySID GetConnectionID()
		{
			return m_csCommonInfo.GetConnectionID();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual HySString GetConnectionName()
		{
			return m_csCommonInfo.GetConnectionName();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual HySID GetUpperElementID()
		{
			return m_csCommonInfo.GetUpperElementID();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual HySID GetLowerElementID()
		{
			return m_csCommonInfo.GetLowerElementID();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 * 送信に使われるMcElementを返す
		 */
		public virtual McElement GetUpperElement()
		{
			return m_csCommonInfo.GetUpperElement();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 * 受信に使われるMcElementを返す
		 */
		public virtual McElement GetLowerElement()
		{
			return m_csCommonInfo.GetLowerElement();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual McReceiveCellDataIF GetReceiveCellData()
		{
			return m_csCommonInfo.GetReceiveCellData();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual McSendCellDataIF GetSendCellData()
		{
			return m_csCommonInfo.GetSendCellData();
		}
		/**
				 * データの次元数を返す
				 * @param lDim1 データの１次元目の要素数
				 * @param lDim2 データの２次元目の要素数
				 * @param lDim3 データの３次元目の要素数
				 * @return データの次元数
				 */
		public virtual long GetDimension(
			ref long lDim1,
			ref long lDim2,
			ref long lDim3)
		{
			lDim1 = GetDimension1();
			lDim2 = GetDimension2();
			lDim3 = 0;
			return 2;
		}

		/**
		 * 取引データを返す。
		 * この情報がデータ型の場合は自分自身、ポインタを返すのであれば
		 * その中身を返す。
		 * @return データorポインタの中身のcell
		 */
		public virtual HySCellArray GetLastCellArrayData()
		{
			// The array is itself the data, so it returns itself.
			return this;
		}
		/**
		 * TranInfoの生成元となったデータの種類を表す
		 * @return データの種類
		 */
		public virtual HySObjectKind GetTranInfoKind()
		{
			return McTranInfoDefine.D2_CELL;
		}
		#endregion
		#region version

		public String GetDecodedVersion()
		{
			return m_sDecodedVersion;
		}

		public String GetNowVersion()
		{
			return "1.00";
		}

		public void SetNowVersion()
		{
			m_sDecodedVersion = GetNowVersion();
		}

		/// <summary>
		/// A stored version that differs from "1.00", null included, is reset to "1.00". The string
		/// comparison is by value.
		/// </summary>
		public override void PostDeserialize()
		{
			base.PostDeserialize();
			if (GetDecodedVersion() != GetNowVersion())
			{
				SetNowVersion();
			}
		}

		/// <summary>
		/// Runs after the whole object graph has been deserialized, then does the same
		/// post-processing as PostDeserialize.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object csObj)
		{
			this.PostDeserialize();
		}

        #endregion
    }
	/**
	 * McことD3CellArrayを通信要素用にハンドリングするためのクラス
	 */
	[Serializable]
	public class McD3CellArrayTranInfo : HySD3CellArrayData, McTimeRecordIF, McTranInfo, McTranInfoIFCellType, HySVersionManagement, IDeserializationCallback
	{
		/// <summary>
		/// Same role as in the two-dimensional class: receive and send data plus connection
		/// details. It is null only in clones made through the internal constructor.
		/// </summary>
		protected McTranInfoCommon m_csCommonInfo = new McTranInfoCommon();

		private String m_sDecodedVersion = null;
		/// <summary>
		/// Builds a minimal array of 1 by 1 by 1 cells with one value per cell, usable only from
		/// inside this class.
		/// </summary>
		private McD3CellArrayTranInfo() :
			base(1, 1, 1, 1)
		{
			SetNowVersion();
		}

		/// <summary>
		/// Casts to McCellArrayTranInfoPropertyInfo and takes three cell dimensions plus the
		/// in-cell size. Only receive data is created here.
		/// </summary>
		public McD3CellArrayTranInfo(
			McPropertyInfoRoot csPropertyInfo) :
			base(((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim1(),
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim2(),
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDim3(),
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetDimInCell())
		{
			((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetSendTranInfoPattern();
			base.SetCellIDMngData(
				((McCellArrayTranInfoPropertyInfo)csPropertyInfo).GetCellIDMngData());
			m_csCommonInfo.CreateMcReceiveCellData(
				(McCellArrayTranInfoPropertyInfo)csPropertyInfo);

			m_csCommonInfo.GetReceiveCellData().SetTranInfo(this);

			SetNowVersion();
		}

		protected McD3CellArrayTranInfo(
			long lCellDim1,
			long lCellDim2,
			long lCellDim3,
			long lDataDimInCell) :
			base(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell)
		{
			SetNowVersion();
		}

		/// <summary>
		/// The bool only selects this overload, which gives a clone with no common info and no cell
		/// data kind.
		/// </summary>
		internal McD3CellArrayTranInfo(
			long lCellDim1,
			long lCellDim2,
			long lCellDim3,
			long lDataDimInCell,
			bool bSW) :
			base(lCellDim1, lCellDim2, lCellDim3, lDataDimInCell)
		{
			NullClearCellDataKind();
			m_csCommonInfo = null;
			SetNowVersion();
		}

		#region McTranInfo

		public override void SetCellDataCharacteristic(
			HySDataCharacteristicInCell csCellChara)
		{
			base.SetCellDataCharacteristic(csCellChara);
			m_csCommonInfo.SetCellDataCharacteristic(csCellChara);
		}

		/**
		 * 種類が一致するかどうかを判定する
		 */
		public virtual bool SameKind(McTranInfo csTranInfo)
		{
			bool bRet = false;

			if (csTranInfo != null &&
				(csTranInfo is McD3CellArrayTranInfo))
			{
				bRet = true;
			}
			return bRet;
		}

		/// <summary>
		/// Reallocates every cell. For example, 2 by 2 by 3 cells with 4 values per cell gives 12
		/// new cells of 4 values each.
		/// </summary>
		public virtual void ResetData()
		{
			long i;
			long j;
			long k;

			m_csCellArray = new HySCellData[m_lDim1, m_lDim2, m_lDim3];
			for (k = 0; k < m_lDim3; k++)
			{
				for (j = 0; j < m_lDim2; j++)
				{
					for (i = 0; i < m_lDim1; i++)
					{
						m_csCellArray[i, j, k] = new HySCellData(m_lDataDimInCell);
					}
				}
			}
		}

		/// <summary>
		/// Clears each existing cell in place, so all three dimensions must already be filled.
		/// </summary>
		public override void ClearData()
		{
			long i;
			long j;
			long k;

			for (k = 0; k < m_lDim3; k++)
			{
				for (j = 0; j < m_lDim2; j++)
				{
					for (i = 0; i < m_lDim1; i++)
					{
						m_csCellArray[i, j, k].ClearData();
					}
				}
			}
		}

		/*
		 * 自分から生成されたMcTranInfo系列を返す
		 */
		public virtual McTranInfo Clone()
		{
			// The in-cell dimension comes from the cell data kind when it is set; otherwise the
			// common info is dropped, as in the two-dimensional Clone.
			McD3CellArrayTranInfo csRet = null;
			if (m_csCellDataKind != null)
			{
				csRet = new McD3CellArrayTranInfo(
					m_lDim1,
					m_lDim2,
					m_lDim3,
					m_csCellDataKind.m_lDim);
			}
			else
			{
				csRet = new McD3CellArrayTranInfo(
					m_lDim1,
					m_lDim2,
					m_lDim3,
					m_lDataDimInCell,
					false);
			}
			csRet.CopyInfo(this);
			return csRet;
		}

		/// <summary>
		/// Succeeds only for another McD3CellArrayTranInfo. The common info is copied only when
		/// this object has one.
		/// </summary>
		public virtual bool CopyInfo(McTranInfo csOrgInfo)
		{
			McD3CellArrayTranInfo csInfo
				= csOrgInfo as McD3CellArrayTranInfo;

			if (csInfo == null)
			{
				return false;
			}

			CopyData(csInfo);

			if (m_csCommonInfo != null)
			{
				m_csCommonInfo.CopyInfo(csInfo.m_csCommonInfo);
			}
			return true;
		}

		public virtual bool LastDataCopy(McTranInfo csOrgInfo)
		{
			return
				LatestDataCopy(
				csOrgInfo as McTimeRecordIF);
		}

		/// <summary>
		/// Copies only when the Before check passes for the source's last time. Any other type
		/// gives false.
		/// </summary>
		public virtual bool LatestDataCopy(McTimeRecordIF csOrgInfo)
		{
			bool bRet = false;
			McD3CellArrayTranInfo csInfo
				= csOrgInfo as McD3CellArrayTranInfo;
			if (csInfo != null)
			{
				if (Before(csInfo.GetLastTime()))
				{
					bRet = true;
					CopyInfo(csInfo);
				}
			}
			return bRet;
		}

		public virtual void MakeRelayPortDataTransContinuity(McTranInfo csOrgTran)
		{
		}

		/// <summary>
		/// Follows the same order as the two-dimensional SetProperty: receive side, then send side,
		/// then cell ID data.
		/// </summary>
		public virtual void SetProperty(
			McPropertyInfoRoot csPropertyInfo)
		{
			McCellArrayTranInfoPropertyInfo csCATPInfo
				= csPropertyInfo as McCellArrayTranInfoPropertyInfo;
			if (csCATPInfo == null)
			{
				return;
			}

			//受信用の情報posttranとpretranは取込情報パターンも作る
			McTranInfoPattern csRPat
				= csCATPInfo.GetReceiveTranInfoPattern()
				as McTranInfoPattern;
			McReceiveCellData csRecvData
				= m_csCommonInfo.GetReceiveCellData();
			// A receive pattern replaces the receive data and sets the same interpolation type on
			// it and on the common info.
			if (csRPat != null)
			{
				//受信用
				m_csCommonInfo.CreateMcReceiveCellData(csCATPInfo);
				csRecvData =
					m_csCommonInfo.GetReceiveCellData();
				csRecvData.SetInterpolateType(
					csRPat.GetInterpolateType());
				m_csCommonInfo.SetInterpolateType(
					csRPat.GetInterpolateType());
			}
			csRecvData.SetCellDataGetter(csCATPInfo.GetCellDataGetter());
			csRecvData.SetTranInfo(this);

			//送信用の情報
			McTranInfoPattern csSPat
				= csCATPInfo.GetSendTranInfoPattern()
				as McTranInfoPattern;
			// A send pattern sets the cell data kind and the send data, then resizes the array.
			if (csSPat != null)
			{
				//送信用
				m_csCellDataKind
					= csSPat.GetCellDataCharacteristic();
				m_csCommonInfo.CreateSendCellData(csCATPInfo);
				McSendCellData csSendData
					= m_csCommonInfo.GetSendCellData();
				csSendData.SetTranInfoPattern(csSPat);
				csSendData.SetID(csSPat.GetPatternID());
				csSendData.SetTranInfo(this);
				long lDim1 = 0;
				long lDim2 = 0;
				long lDim3 = 0;
				long lDimInCell = 0;
				csSPat.GetDimension(ref lDim1, ref lDim2, ref lDim3,
					ref lDimInCell);
				lDim1 = csCATPInfo.GetDim1();
				lDim2 = csCATPInfo.GetDim2();
				lDim3 = csCATPInfo.GetDim3();
				// The three cell dimensions come from the property info, and the in-cell size
				// comes from the send pattern.
				Init(lDim1, lDim2, lDim3, lDimInCell, true);
			}
			m_csCellIDMngData = csCATPInfo.GetCellIDMngData();
		}

		public virtual void SetOnlineProperty(
			McPropertyInfoRoot csPropertyInfo)
		{
		}

		public virtual McTranCommonCellDataIF GetCommonInf()
		{
			return m_csCommonInfo;
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual HySID GetConnectionID()
		{
			return m_csCommonInfo.GetConnectionID();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual HySString GetConnectionName()
		{
			return m_csCommonInfo.GetConnectionName();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual HySID GetUpperElementID()
		{
			return m_csCommonInfo.GetUpperElementID();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual HySID GetLowerElementID()
		{
			return m_csCommonInfo.GetLowerElementID();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 * 送信に使われるMcElementを返す
		 */
		public virtual McElement GetUpperElement()
		{
			return m_csCommonInfo.GetUpperElement();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 * 受信に使われるMcElementを返す
		 */
		public virtual McElement GetLowerElement()
		{
			return m_csCommonInfo.GetLowerElement();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual McReceiveCellDataIF GetReceiveCellData()
		{
			return m_csCommonInfo.GetReceiveCellData();
		}

		/**
		 * setprop中で作られる共通情報クラスを使う場合に使う
		 */
		public virtual McSendCellDataIF GetSendCellData()
		{
			return m_csCommonInfo.GetSendCellData();
		}
		/**
		 * データの次元数を返す
		 * @param lDim1 データの１次元目の要素数
		 * @param lDim2 データの２次元目の要素数
		 * @param lDim3 データの３次元目の要素数
		 * @return データの次元数
		 */
		public virtual long GetDimension(
			ref long lDim1,
			ref long lDim2,
			ref long lDim3)
		{
			// Always reports three dimensions, with all three sizes filled.
			lDim1 = GetDimension1();
			lDim2 = GetDimension2();
			lDim3 = GetDimension3();
			return 3;
		}

		/**
		 * 取引データを返す。
		 * この情報がデータ型の場合は自分自身、ポインタを返すのであれば
		 * その中身を返す。
		 * @return データorポインタの中身のcell
		 */
		public virtual HySCellArray GetLastCellArrayData()
		{
			return this;
		}
		/**
		 * TranInfoの生成元となったデータの種類を表す
		 * @return データの種類
		 */
		public virtual HySObjectKind GetTranInfoKind()
		{
			return McTranInfoDefine.D3_CELL;
		}
		#endregion
		#region version

		public String GetDecodedVersion()
		{
			return m_sDecodedVersion;
		}

		public String GetNowVersion()
		{
			return "1.00";
		}

		public void SetNowVersion()
		{
			m_sDecodedVersion = GetNowVersion();
		}

		/// <summary>
		/// Any other stored version, null included, is reset to "1.00" after the base
		/// post-processing.
		/// </summary>
		public override void PostDeserialize()
		{
			base.PostDeserialize();
			if (GetDecodedVersion() != GetNowVersion())
			{
				SetNowVersion();
			}
		}

		/// <summary>
		/// Called once the object graph is complete after deserialization, and then runs the same
		/// post-processing as PostDeserialize.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object csObj)
		{
			this.PostDeserialize();
		}
        #endregion
    }
}
