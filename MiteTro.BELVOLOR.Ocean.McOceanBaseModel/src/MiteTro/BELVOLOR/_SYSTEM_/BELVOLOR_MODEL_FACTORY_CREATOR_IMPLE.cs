/*
 * Supplies the model factory for this model set; CreateFactory returns a new
 * MzOceanModelBaseFactory on each call, so callers never share a factory instance.
 */
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.BELVOLOR.Ocean.McOceanBaseModel;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>
    /// Hyssop標準モデル生成クラス
    /// バーション情報、生成対象モデル情報などの定義部
    /// </summary>
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {
        /// <summary>
        /// （基本モデル）モデルファクトリーの生成
        /// </summary>
        /// <returns></returns>
        public McModelFactory CreateFactory()
        {
                return new MzOceanModelBaseFactory();
        }


    }
}
