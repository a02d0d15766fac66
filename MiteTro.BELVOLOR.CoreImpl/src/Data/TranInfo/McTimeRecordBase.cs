/*
 * Keeps one time value per record and compares other times against it; every comparison answers
 * false while the stored time is null.
 */
namespace MiteTro.BELVOLOR.CoreImpl.Data.TranInfo
{
    using MiteTro.HYSSOP.CoreImpl.HSData;
    using MiteTro.HYSSOP.Interface.HSData;
    using System;

    [Serializable]
    [Obsolete("ﾌﾟﾛﾄﾀｲﾌﾟ版互換用：使用を奨励しない")]
    public abstract class McTimeRecordBase : HySTimeRecordIF
    {
        /// <summary>
        /// A clone, so SetTime acts on this record's own object and not on HySTime.DEFAULT_TIME.
        /// </summary>
        protected HySTime m_csTime = HySTime.DEFAULT_TIME.Clone();

        protected McTimeRecordBase()
        {
        }

        public bool After(HySTime csTime)
        {
            bool bAfter = false;
            if (this.m_csTime != null)
            {
                bAfter = this.m_csTime.After(csTime);
            }
            return bAfter;
        }

        public bool Before(HySTime csTime)
        {
            bool bBefore = false;
            if (this.m_csTime != null)
            {
                bBefore = this.m_csTime.Before(csTime);
            }
            return bBefore;
        }

        public bool EqualTime(HySTime csTime)
        {
            bool bEqual = false;
            if (this.m_csTime != null)
            {
                bEqual = this.m_csTime.Equals(csTime);
            }
            return bEqual;
        }

        public HySTime GetLastTime()
        {
            // Returns the held object itself, so a caller that changes it changes this record.
            return this.m_csTime;
        }

        public virtual void PostDeserialize()
        {
        }

        public void SetTime(HySTime csTime)
        {
            // Passes the value to the held object's SetTime instead of replacing the reference.
            this.m_csTime.SetTime(csTime);
        }
    }
}
