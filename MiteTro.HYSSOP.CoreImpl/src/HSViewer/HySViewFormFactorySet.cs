using System.Collections.Generic;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.CoreImpl.HSViewer
{
    /// <summary>
    /// The view form factories of the DI config taken together: a form is made by the first of
    /// them (in config order) that makes one for the kind asked.
    /// </summary>
    public class HySViewFormFactorySet : HySViewFormFactory
    {
        /// <summary>factories in config order</summary>
        protected List<HySViewFormFactory> m_csFactoryList = new List<HySViewFormFactory>();
        /// <summary>factory ID</summary>
        protected HySID m_csFactoryID = new HySID("HySViewFormFactorySet");

        /// <summary>The set of csFactoryList.</summary>
        public HySViewFormFactorySet(IEnumerable<HySViewFormFactory> csFactoryList)
        {
            m_csFactoryList.AddRange(csFactoryList);
        }

        /// <inheritdoc/>
        public HySID GetFactoryID()
        {
            return m_csFactoryID;
        }

        /// <summary>The form of the first factory that makes one, null when none does.</summary>
        public HySViewForm CreateViewForm(HySKind csSimulatorKind, HySIdentifier csID, HySKind csFormKind)
        {
            foreach (HySViewFormFactory csFactory in m_csFactoryList)
            {
                HySViewForm csForm = csFactory.CreateViewForm(csSimulatorKind, csID, csFormKind);
                if (csForm != null)
                {
                    return csForm;
                }
            }
            return null;
        }
    }
}
