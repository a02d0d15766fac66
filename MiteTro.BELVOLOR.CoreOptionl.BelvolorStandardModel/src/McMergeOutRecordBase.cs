/*
 * A base record that carries one HySTime stamp. Clone is virtual and goes through the copy
 * constructor, so derived records can override it and keep their own type when copied.
 */
using System;

using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSData;


namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel
{
	[Serializable]
	public class McMergeOutRecordBase : HySDataRoot, HySRoot
	{
		public HySTime										m_csTime;

		protected McMergeOutRecordBase()
		{
			m_csTime = HySTime.DEFAULT_TIME.Clone();
		}

		public McMergeOutRecordBase( McMergeOutRecordBase csOrg )
		{
			m_csTime = csOrg.m_csTime.Clone();
		}

		public virtual McMergeOutRecordBase Clone() {
			return new McMergeOutRecordBase(this);
		}
	}
}
