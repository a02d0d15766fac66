/*
 * Supplies the property screen factory for the standard model, and each CreateFactory call builds
 * a new factory, returned as McPropertyScreenFactoryBase.
 */
using MiteTro.BELVOLOR.CoreOptionl.BelvolorStandardModel;
using MiteTro.BELVOLOR.Interface.Viewer;

namespace MiteTro.BELVOLOR._SYSTEM_
{
    /// <summary>
    /// 建立屬性介面工廠的後代物件 (實作 - 標準 XX 模型)
    /// </summary>
    public class BELVOLOR_SCREEN_FACTORY_CREATOR_IMPLE : PROPERTY_SCREEN_FACTORY_CREATOR
    {
        public BELVOLOR_SCREEN_FACTORY_CREATOR_IMPLE()
        {
        }

        /// <summary>
        /// Declared virtual, so a subclass can return a different factory type.
        /// </summary>
        public virtual McPropertyScreenFactoryBase CreateFactory()
        {
            return new BelvolorStandardModelPropertyScreenFactory();
        }
    }
}
