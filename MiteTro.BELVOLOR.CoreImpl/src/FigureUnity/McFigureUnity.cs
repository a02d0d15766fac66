using MiteTro.BELVOLOR.CoreImpl.Controller;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.BELVOLOR.CoreImpl.FigureUnity
{
    /// <summary>The whole model network of a project: the top group element (its group control reports the run time when the calculation completes).</summary>
    public class McFigureUnity : McGrElement
    {
        public McFigureUnity()
        {
        }

        public McFigureUnity(HySIdentifier csID) : base(csID)
        {
        }
    }
}
