/*
 * Holds an element's attributes as string pairs, keeping insertion order in a name list beside a
 * name-to-value table so values can be read by name or by position.
 */
using System.Collections;
using MiteTro.HYSSOP.Interface;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{

    /// <summary>
    /// 要素の属性
    /// </summary>
    public class HySAttributesImpl : HySRoot
    {
        private readonly Hashtable m_csValues = new Hashtable();
        private readonly IList m_csQNames = new ArrayList();

        /// <summary>
        /// 属性の情報追加
        /// </summary>
        /// <param name="csQName">属性のキー</param>
        /// <param name="csValue">属性の値</param>
        public void AddAttribute(string csQName, string csValue)
        {
            // Adding a name twice appends it to the list again while the table keeps only the
            // later value, so Count grows and both positions return that later value.
            this.m_csQNames.Add(csQName);
            this.m_csValues[csQName] = csValue;
        }

        /// <summary>
        /// 属性の値を返す
        /// </summary>
        /// <param name="csQName">属性キー</param>
        public string this[string csQName]
        {
            get
            {
                // A name never added yields null from the Hashtable lookup rather than an
                // exception.
                return (string)this.m_csValues[csQName];
            }
        }

        /// <summary>
        /// 属性の値を返す
        /// </summary>
        /// <param name="lIndex">属性キーのインデックス</param>
        public string this[long lIndex]
        {
            get
            {
                // The position is resolved through the name list, then the value table; an index
                // outside zero to Count minus one throws.
                return (string)this.m_csValues[(string)this.m_csQNames[(int)lIndex]];
            }
        }

        /// <summary>
        /// 属性の数を返す
        /// </summary>
        public long Count
        {
            get
            {
                return this.m_csQNames.Count;
            }
        }

        /// <summary>
        /// 属性のキーを返す
        /// </summary>
        /// <param name="lIndex">属性キーのインデックス</param>
        public string GetQName(long lIndex)
        {
            return (string)this.m_csQNames[(int)lIndex];
        }
    }
}
