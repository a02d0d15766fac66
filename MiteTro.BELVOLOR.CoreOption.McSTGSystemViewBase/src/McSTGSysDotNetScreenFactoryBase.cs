/*
 * A screen factory that builds a McSTGCalCtlScreen when asked for the STG calculation-control
 * screen kind. Every other kind is passed to the base McDotNetScreenFactory.
 */
using MiteTro.BELVOLOR.CoreOption.McSTGSystemBase;

using MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer;

using MiteTro.HYSSOP.Interface.HSData;
using MiteTro.HYSSOP.Interface.HSViewer;

namespace MiteTro.BELVOLOR.CoreOption.McSTGSystemViewBase
{
	/// <summary>
	/// DotNetViewerスクリーンファクトリークラス
	/// </summary>
	public class McSTGSysDotNetScreenFactoryBase : McDotNetScreenFactory
	{
		/// <summary>
		/// DotNetViewerスクリーンの生成
		/// </summary>
		/// <param name="csSimulatorKind">シミュレーションKIND</param>
		/// <param name="csID">スクリーンID</param>
		/// <param name="csScreenKind">生成を依頼するスクリーンのKIND</param>
		/// <returns>生成したスクリーン</returns>
		public override HySScreen CreateScreen( HySKind csSimulatorKind, HySIdentifier csID, HySKind csScreenKind )
		{
			HySScreen	screen = null;

			// Equals is called on the constant, so a null screen kind compares false and goes to
			// the base factory.
			if(McSTGSysDefine.STG_CAL_CTL_SCREEN.Equals(csScreenKind))
			{
				// The parameterless constructor is used, so the simulator kind and screen ID are
				// not given to this screen.
				screen = new McSTGCalCtlScreen( );
			}
			else
			{
				screen = base.CreateScreen(csSimulatorKind, csID, csScreenKind);
			}

			return screen;

		}
	}
}
