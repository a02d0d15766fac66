using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.HYSSOP.Interface.HSViewer
{
    /// <summary>
    /// A form a display screen drives: it is given its screen and its ID, initialized, shown,
    /// hidden, redrawn, closed and terminated by the screen, passed the screen's events, and can
    /// make a fresh copy of itself (the screen keeps one form as a template).
    /// </summary>
    public interface HySViewFormBaseIF : HySViewForm
    {
        /// <summary>Sets the screen that drives the form.</summary>
        void SetScreen(HySScreen csScreen);

        /// <summary>Sets the form's ID.</summary>
        void SetID(HySIdentifier csID);

        /// <summary>The form's ID.</summary>
        HySIdentifier GetID();

        /// <summary>Prepares the form after the screen is set.</summary>
        void Initialize();

        /// <summary>Releases the form.</summary>
        void Terminate();

        /// <summary>Shows the form.</summary>
        void Show();

        /// <summary>Hides the form.</summary>
        void Hide();

        /// <summary>Redraws the form with its current data.</summary>
        void Renew();

        /// <summary>Closes the form.</summary>
        void Close();

        /// <summary>Puts the form back to its initial layout.</summary>
        void InitiateScreen();

        /// <summary>An event the screen passes on; true when handled.</summary>
        bool EventCallback(HySSysEvent csEvent);

        /// <summary>A new form of the same class, freshly initialized.</summary>
        HySViewFormBaseIF Clone();
    }
}
