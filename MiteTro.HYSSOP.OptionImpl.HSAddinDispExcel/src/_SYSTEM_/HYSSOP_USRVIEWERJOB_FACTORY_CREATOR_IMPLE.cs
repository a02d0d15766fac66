using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.OptionImpl.HSAddinDispExcel;

namespace MiteTro.HYSSOP._SYSTEM_
{
    /// <summary>
    /// Hands out the viewer job factory of this add-in (CSV launch); the tool import makes it by
    /// reflection.
    /// </summary>
    public class HYSSOP_USRVIEWERJOB_FACTORY_CREATOR_IMPLE : HYSSOP_USRVIEWERJOB_FACTORY_CREATOR
    {
        /// <summary>A new HsAddinExcelDriveJobFactory.</summary>
        public HySFactory CreateFactory()
        {
            return new HsAddinExcelDriveJobFactory();
        }
    }
}
