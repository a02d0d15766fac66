//============================================================================
//
//    SYSTEM    : H-Strix (Hyssop9 DotNet Viewer)
//    SUBSYSTEM : Hyssop9 DotNetViewer api Class (CS)
//    FILE NAME : HySEvViewScreenFactory.cs
//
//----------------------------------------------------------------------------
//     VERSION     DATE          BY             CHANGE/COMMENT
//   1.0.0         07/06/21                     [HYSSOP_4.0][HySimEv_v3.0]
//============================================================================
using System;

using MiteTro.HYSSOP.CoreImpl.HSBusiProc;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// 
    /// </summary>
    public class HySEvViewScreenFactory : HySFactoryMono, HySScreenFactory
    {
        /// <summary>
        /// </summary>
        public HySEvViewScreenFactory()
            : base()
        {
            // Registers this factory under the line-graph screen factory ID, so lookups by that ID
            // resolve to this class.
            base.SetFactoryID(HySEvGrphDefine.HYSDOTNETLINEGRAPH_FACTORY_ID_SCREEN);
        }

        /// <summary>
        /// </summary>
        /// <param name="csSimKindID"></param>
        public virtual void SetSimKind(HySKind csSimKindID)
        {
            // The sim kind is fixed, so the argument is ignored; GetSimKind and EqualSimKind
            // always report the line-graph business kind.
            return;
        }

        /// <summary>
        /// </summary>
        /// <returns></returns>
        public virtual HySKind GetSimKind()
        {
            return HySEvGrphDefine.HYSDOTNETLINEGRAPH_BUSINESS_KIND;
        }

        /// <summary>
        /// </summary>
        /// <param name="csSimKindID"></param>
        /// <returns></returns>
        public virtual bool EqualSimKind(HySKind csSimKindID)
        {
            return HySEvGrphDefine.HYSDOTNETLINEGRAPH_BUSINESS_KIND.Equals(csSimKindID);
        }

        /// <summary>
        /// </summary>
        /// <param name="csSimulatorKind"></param>
        /// <param name="csID"></param>
        /// <param name="csScreenKind"></param>
        /// <returns></returns>
        public virtual HySScreen CreateScreen(HySKind csSimulatorKind, HySIdentifier csID, HySKind csScreenKind)
        {
            HySScreen csScreen = null;

            // A screen is built only when both the simulator kind and the screen kind match the
            // line-graph constants; any other pair returns null, and callers must allow for that.
            if (csSimulatorKind.Equals(HySEvGrphDefine.HYSDOTNETLINEGRAPH_BUSINESS_KIND)
                && HySEvGrphDefine.HYSDOTNETLINEGRAPH_SCREEN.Equals(csScreenKind))
            {
                csScreen = new HySDotNetLineGraphScreen();
                ((HySDotNetLineGraphScreen)csScreen).SetID(csID);
            }

            return csScreen;
        }
    } // public class HySEvViewScreenFactory : HySFactoryMono, HySScreenFactory
}
