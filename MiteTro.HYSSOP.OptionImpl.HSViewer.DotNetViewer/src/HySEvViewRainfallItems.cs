using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>雨量情報設定クラス</summary>
	public class HySEvViewRainfallItems : CollectionBase
	{
		/// <summary>ファイル名</summary>
		private string m_sFileName = "";

		/// <summary>ファイル名プロパティ</summary>
		public string FileName
		{
			set { m_sFileName = value; }
			get { return m_sFileName; }
		}

		/// <summary>雨量イメージの参照カウンタ</summary>
		private int m_NowIdx = 1;

		/// <summary>雨量イメージの参照カウンタのプロパティ</summary>
		/// <value>
		/// [NowIdx]
		/// 雨量イメージの参照カウンタの設定、参照をする。
		/// </value>
		/// <returns>雨量イメージの参照カウンタの値</returns>
		public int NowIdx
		{
			// Starts at 1; it is only stored and read through this property.
			set { m_NowIdx = value; }
			get { return m_NowIdx; }
		}

		/// <summary>雨量コレクションのラインの色</summary>
		private System.Drawing.Color m_LineColor = Color.DeepSkyBlue;

		/// <summary>雨量コレクションのラインの色のプロパティ</summary>
		/// <value>
		/// [LineColor]
		/// 雨量コレクションのラインの色を取得/設定する。
		/// </value>
		public System.Drawing.Color LineColor
		{
			// Copied into the bar brush by HySEvViewRainfall when drawing.
			set { m_LineColor = value; }
			get { return m_LineColor; }
		}

		/// <summary>The ""HySEvViewRainfallItems"" collection indexer</summary>
		/// <param name="index"></param>
		public HySEvViewRainfallItem this[int index]
		{
			// The cast throws if a non-HySEvViewRainfallItem was stored through the untyped list.
			get { return (HySEvViewRainfallItem)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>The Add method</summary>
		/// <param name="value"></param>
		public int Add(HySEvViewRainfallItem value)
		{
			// Items are drawn in list order, so add them in time order.
			return List.Add(value);
		}

		/// <summary>The IndexOf method</summary>
		/// <param name="value"></param>
		public int IndexOf(HySEvViewRainfallItem value)
		{
			return List.IndexOf(value);
		}

		/// <summary>The Insert method</summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, HySEvViewRainfallItem value)
		{
			List.Insert(index, value);
		}

		/// <summary>The Remove method</summary>
		/// <param name="value"></param>
		public void Remove(HySEvViewRainfallItem value)
		{
			List.Remove(value);
		}

		/// <summary>The Contains method</summary>
		/// <param name="value"></param>
		public bool Contains(HySEvViewRainfallItem value)
		{
			// If value is not of type HySEvViewRainfallItem, this will return false.
			return List.Contains(value);
		}

	}
}
