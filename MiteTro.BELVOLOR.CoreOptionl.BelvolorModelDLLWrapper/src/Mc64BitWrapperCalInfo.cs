/*
 * Serializable analysis info for the 64-bit DLL wrapper: Clone makes a new instance and runs
 * CopyInfo on it, and CopyInfo returns true without reading the source.
 */
using System;
using MiteTro.BELVOLOR.Interface.Data;

namespace MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper
{
    [Serializable()]
    public class Mc64BitWrapperCalInfo : McCalInfo
    {
        /// <summary>
        /// 解析情報のクローンを取得する
        /// </summary>
        /// <returns>クローン解析情報</returns>
        public override McCalInfo Clone()
        {
            // The clone starts from a default-constructed object, so it carries only what CopyInfo
            // sets on it.
            Mc64BitWrapperCalInfo co_clone = new Mc64BitWrapperCalInfo();

            co_clone.CopyInfo(this);

            return co_clone;
        }
        /// <summary>
        /// 解析情報をコピーする
        /// </summary>
        /// <param name="csOrgInfo">解析情報</param>
        /// <returns>false=コピー失敗</returns>
        public override bool CopyInfo(McCalInfo csOrgInfo)
        {
            return true;
        }

    } // Mc64BitWrapperCalInfo
}
