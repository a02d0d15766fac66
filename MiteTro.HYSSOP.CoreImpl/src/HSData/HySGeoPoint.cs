/*
 * A geographic point held as public latitude, longitude and altitude fields that callers read and
 * write directly. The constructor takes latitude first. The version string is set on construction
 * and set again after deserialization.
 */
using System;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.CoreImpl.HSData
{
  /// <summary>
  /// 地理上の点(緯度・経度・高度)
  /// </summary>
  [Serializable]
  public class HySGeoPoint : HySDataRoot, HySVersionManagement
  {
	/// <summary>
	/// 位置指定コンストラクタ (latitude first)
	/// </summary>
	/// <param name="dLatitude">緯度</param>
	/// <param name="dLongitude">経度</param>
	/// <param name="dAltitude">高度</param>
	public HySGeoPoint(double dLatitude, double dLongitude, double dAltitude)
	{
	  m_dLatitude = dLatitude;
	  m_dLongitude = dLongitude;
	  m_dAltitude = dAltitude;
	  SetNowVersion();
	}

	private String m_sDecodedVersion;

	public string GetDecodedVersion()
	{
	  return m_sDecodedVersion;
	}

	public string GetNowVersion()
	{
	  return "1.00";
	}

	public void SetNowVersion()
	{
	  m_sDecodedVersion = GetNowVersion();
	}

	/// <summary>
	/// deserializeの後の補正処理
	/// </summary>
	public virtual void PostDeserialize()
	{
	  // The decoded version is reset to the current version after deserialization.
	  SetNowVersion();
	}

	#region - メンバ変数 -
	/// <summary>緯度</summary>
	public double m_dLatitude;

	/// <summary>経度</summary>
	public double m_dLongitude;

	/// <summary>高度</summary>
	public double m_dAltitude;
	#endregion
  }
}
