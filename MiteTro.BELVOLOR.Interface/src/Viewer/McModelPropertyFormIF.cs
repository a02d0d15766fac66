using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.BELVOLOR.Interface.Viewer
{
    /// <summary>
    /// Form of a property screen: it shows the property of one element, checks the input and
    /// writes the changes back into the property.
    /// </summary>
    public interface McModelPropertyFormIF
    {
        /// <summary>Gives the name of the element.</summary>
        void SetElementName(HySString csElementName);
        /// <summary>Shows the property in the form's controls.</summary>
        void EditParameter();
        /// <summary>True when the input is not valid (the form stays open).</summary>
        bool ParaSet_Check();
        /// <summary>
        /// True when the input differs from the property. With bSetFlg the input is written into the
        /// property; bChangeFlg1/bChangeFlg2 tell what was changed.
        /// </summary>
        bool ParaModify_Check(bool bSetFlg, ref bool bChangeFlg1, ref bool bChangeFlg2);
    }
}
