/*
 * Provides this library's model factory: each CreateFactory call returns a new
 * McExpansionModelFactory, whose constructor also creates a McStructCheckData instance.
 */
using MiteTro.BELVOLOR.CoreOptionl.BelvolorExpansionModel;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Model;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>
    /// McExpansionModelFactoryの受け渡し専用クラス
    /// McInitFactoryBaseから呼ばれます
    /// </summary>
    public class BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE : BELVOLOR_MODEL_FACTORY_CREATOR
    {

        /// <summary>
        /// Modelの生成を行います。
        /// </summary>
        /// <returns>McModelFactoryのインスタンス</returns>
        public McModelFactory CreateFactory()
        {
            return new McExpansionModelFactory();
        }
    }
}
