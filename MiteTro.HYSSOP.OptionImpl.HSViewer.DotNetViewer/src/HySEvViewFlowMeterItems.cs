using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
	/// <summary>流量計コレクション</summary>
	public class HySEvViewFlowMeterItems : System.Collections.CollectionBase
	{
		/// <summary>ファイル名</summary>
		private string m_sFileName = "";

		/// <summary>ラインの色</summary>
		private System.Drawing.Color m_LineColor = Color.DarkGreen;

		/// <summary>ラインの線種</summary>
		private System.Drawing.Drawing2D.DashStyle m_LineStyle;

		/// <summary>ラインの太さ</summary>
		private float m_LineSize = 1.5f;

		/// <summary>マークの大きさ</summary>
		private float m_MarkSize = 4f;

		/// <summary>プロット形状</summary>
		private enumPlotKind m_PlotKind;

		/// <summary>プロット種別</summary>
		private enumPlotForm m_PlotForm;

		/// <summary>[constructor]</summary>
		public HySEvViewFlowMeterItems() 
		{

		}

		/// <summary>The ""HySEvViewFlowMeterItems"" collection indexer</summary>
		/// <param name="index"></param>
		public HySEvViewFlowMeterItem this[int index] 
		{
			// The cast throws if something other than HySEvViewFlowMeterItem was stored through
			// the untyped list.
			get { return (HySEvViewFlowMeterItem)List[index]; }
			set { List[index] = value; }
		}

		/// <summary>The Add method</summary>
		/// <param name="value"></param>
		public int Add(HySEvViewFlowMeterItem value)
		{
			// Returns the new item's index; order of adding is the plotting order.
			return List.Add(value);
		}

		/// <summary>The IndexOf method</summary>
		/// <param name="value"></param>
		public int IndexOf(HySEvViewFlowMeterItem value)
		{
			// Returns -1 when the item is absent.
			return List.IndexOf(value);
		}

		/// <summary>The Insert method</summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public void Insert(int index, HySEvViewFlowMeterItem value)
		{
			// Insertion shifts later items, which changes their plotting order.
			List.Insert(index, value);
		}

		/// <summary>The Remove method</summary>
		/// <param name="value"></param>
		public void Remove(HySEvViewFlowMeterItem value)
		{
			// Removes only the first reference that is the same instance.
			List.Remove(value);
		}

		/// <summary>The Contains method</summary>
		/// <param name="value"></param>
		public bool Contains(HySEvViewFlowMeterItem value)
		{
			// If value is not of type HySEvViewFlowMeterItem, this will return false.
			return List.Contains(value);
		}

		/// <summary>ファイル名プロパティ</summary>
		/// <value>
		/// [FileName]
		/// ファイル名を取得/設定する。
		/// </value>
		public string FileName
		{
			// Label of the source file for this series; defaults to empty.
			set { m_sFileName = value; }
			get { return m_sFileName; }
		}

		/// <summary>ラインの色プロパティ</summary>
		/// <value>
		/// [LineColor]
		/// 流量計コレクションのラインの色を取得/設定する。
		/// </value>
		public System.Drawing.Color LineColor
		{
			// Defaults to DarkGreen when the caller sets nothing.
			set { m_LineColor = value; }
			get { return m_LineColor; }
		}

		/// <summary>ラインの線種プロパティ</summary>
		/// <value>
		/// [LineStyle]
		/// 流量計コレクションのラインの線種を取得/設定する。
		/// </value>
		public System.Drawing.Drawing2D.DashStyle LineStyle
		{
			// Defaults to the first DashStyle value, Solid.
			set { m_LineStyle = value; }
			get { return m_LineStyle; }
		}

		/// <summary>ラインの太さプロパティ</summary>
		/// <value>
		/// [LineSize]
		/// 流量計コレクションのラインの太さを取得/設定する。
		/// </value>
		public float LineSize
		{
			// Pen width in pixels; 1.5 by default.
			set { m_LineSize = value; }
			get { return m_LineSize; }
		}

		/// <summary>マークの大きさプロパティ</summary>
		/// <value>
		/// [MarkSize]
		/// 流量計コレクションのマークの大きさを取得/設定する。
		/// </value>
		public float MarkSize
		{
			// Marker diameter in pixels.
			set { m_MarkSize = value; }
			get { return m_MarkSize; }
		}

		/// <summary>プロット形状プロパティ</summary>
		/// <value>
		/// [PlotKind]
		/// プロット形状を取得/設定する。
		/// </value>
		public enumPlotKind PlotKind
		{
			// Chooses line or bar drawing in PlotGraphValue.
			set { m_PlotKind = value; }
			get { return m_PlotKind; }
		}

		/// <summary>プロット種別プロパティ</summary>
		/// <value>
		/// [PlotForm]
		/// プロット種別を取得/設定する。
		/// </value>
		public enumPlotForm PlotForm
		{
			// Only FillCircle draws a marker in _plotXYPoint.
			set { m_PlotForm = value; }
			get { return m_PlotForm; }
		}

	}
}
