using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// One item of the main menu as the menu XML describes it (HySViewerMenuCtl reads and writes
    /// it): text, level, callback number and kind, separator, image, shortcut, check-on-click, the
    /// events that switch it on or off and whether it is shown.
    /// </summary>
    public class HySViewerMenuItem
    {
        /// <summary>menu text</summary>
        protected HySString m_csMenuText = new HySString("");
        /// <summary>menu level (1 = main menu)</summary>
        protected long m_lMenuLevel;
        /// <summary>true when a click calls back</summary>
        protected bool m_bCallBackFlg;
        /// <summary>callback number</summary>
        protected long m_lCallBackNo;
        /// <summary>true for a separator line</summary>
        protected bool m_bSeparator;
        /// <summary>business procedure number</summary>
        protected long m_lBusiProcNo;
        /// <summary>kind of the viewer job the callback goes to</summary>
        protected HySString m_csKindString = new HySString("");
        /// <summary>true when the MDI window list is added to this item</summary>
        protected bool m_bWindowList;
        /// <summary>true when the item has an image</summary>
        protected bool m_bImageFlg;
        /// <summary>image file name (in MAIN_MENU_IMAGE_FOLDER)</summary>
        protected HySString m_csImageName = new HySString("");
        /// <summary>true when the item has a shortcut</summary>
        protected bool m_bShortCutFlg;
        /// <summary>shortcut (System.Windows.Forms.Keys value)</summary>
        protected long m_lShortCut;
        /// <summary>true when a click toggles the check mark</summary>
        protected bool m_bCheckOnClick;
        /// <summary>check mark at start</summary>
        protected bool m_bCheckOnClickDefault;
        /// <summary>event of each pattern slot</summary>
        protected HySDotNetViewerDefine.EventKind[] m_eEventNo = new HySDotNetViewerDefine.EventKind[HySDotNetViewerDefine.EVENT_NUM];
        /// <summary>enabled after the event of each slot</summary>
        protected bool[] m_bPatern = new bool[HySDotNetViewerDefine.EVENT_NUM];
        /// <summary>true when the user may edit the item (menu editor)</summary>
        protected bool m_bUserEdit;
        /// <summary>true when the item is shown</summary>
        protected bool m_bMenuDisp = true;

        /// <summary>An item with every slot empty (NOEVENT) and enabled.</summary>
        public HySViewerMenuItem()
        {
            for (int i = 0; i < HySDotNetViewerDefine.EVENT_NUM; i++)
            {
                m_eEventNo[i] = HySDotNetViewerDefine.EventKind.NOEVENT;
                m_bPatern[i] = true;
            }
        }

        /// <summary>Sets the menu text.</summary>
        public void SetMenuText(HySString csMenuText) { m_csMenuText = csMenuText; }
        /// <summary>Menu text.</summary>
        public HySString GetMenuText() { return m_csMenuText; }
        /// <summary>Sets the menu level.</summary>
        public void SetMenuLevel(long lLevel) { m_lMenuLevel = lLevel; }
        /// <summary>Menu level.</summary>
        public long GetMenuLevel() { return m_lMenuLevel; }
        /// <summary>Sets whether a click calls back.</summary>
        public void SetCallBackFlg(bool bFlg) { m_bCallBackFlg = bFlg; }
        /// <summary>True when a click calls back.</summary>
        public bool HasCallBack() { return m_bCallBackFlg; }
        /// <summary>Sets the callback number.</summary>
        public void SetCallBackNo(long lNo) { m_lCallBackNo = lNo; }
        /// <summary>Callback number.</summary>
        public long GetCallBackNo() { return m_lCallBackNo; }
        /// <summary>Sets whether the item is a separator.</summary>
        public void SetSeparator(bool bFlg) { m_bSeparator = bFlg; }
        /// <summary>True for a separator.</summary>
        public bool IsSeparator() { return m_bSeparator; }
        /// <summary>Sets the business procedure number.</summary>
        public void SetBusiProcNo(long lNo) { m_lBusiProcNo = lNo; }
        /// <summary>Business procedure number.</summary>
        public long GetBusiProcNo() { return m_lBusiProcNo; }
        /// <summary>Sets the kind of the viewer job the callback goes to.</summary>
        public void SetKindString(HySString csKind) { m_csKindString = csKind; }
        /// <summary>Kind of the viewer job the callback goes to.</summary>
        public HySString GetKindString() { return m_csKindString; }
        /// <summary>Sets whether the MDI window list goes under this item.</summary>
        public void SetWindowlistFlg(bool bFlg) { m_bWindowList = bFlg; }
        /// <summary>True when the MDI window list goes under this item.</summary>
        public bool HasWindowList() { return m_bWindowList; }
        /// <summary>Sets whether the item has an image.</summary>
        public void SetImageFlg(bool bFlg) { m_bImageFlg = bFlg; }
        /// <summary>True when the item has an image.</summary>
        public bool HasImage() { return m_bImageFlg; }
        /// <summary>Sets the image file name.</summary>
        public void SetImageName(HySString csName) { m_csImageName = csName; }
        /// <summary>Image file name.</summary>
        public HySString GetImageName() { return m_csImageName; }
        /// <summary>Sets whether the item has a shortcut.</summary>
        public void SetShortCutFlg(bool bFlg) { m_bShortCutFlg = bFlg; }
        /// <summary>True when the item has a shortcut.</summary>
        public bool HasShortCut() { return m_bShortCutFlg; }
        /// <summary>Sets the shortcut (Keys value).</summary>
        public void SetShortCut(long lShortCut) { m_lShortCut = lShortCut; }
        /// <summary>Shortcut (Keys value).</summary>
        public long GetShortCut() { return m_lShortCut; }
        /// <summary>Sets whether a click toggles the check mark.</summary>
        public void SetCheckOnClickFlg(bool bFlg) { m_bCheckOnClick = bFlg; }
        /// <summary>True when a click toggles the check mark.</summary>
        public bool CheckOnClick() { return m_bCheckOnClick; }
        /// <summary>Sets the check mark at start.</summary>
        public void SetCheckOnClickDefault(bool bFlg) { m_bCheckOnClickDefault = bFlg; }
        /// <summary>Check mark at start.</summary>
        public bool GetCheckOnClickDefault() { return m_bCheckOnClickDefault; }
        /// <summary>Sets the event of slot lPtnNo (0-based).</summary>
        public void SetEventNo(long lPtnNo, HySDotNetViewerDefine.EventKind eEvent) { m_eEventNo[lPtnNo] = eEvent; }
        /// <summary>Event of slot lPtnNo (0-based).</summary>
        public HySDotNetViewerDefine.EventKind GetEventNo(long lPtnNo) { return m_eEventNo[lPtnNo]; }
        /// <summary>Sets whether the item is enabled after the event of slot lPtnNo.</summary>
        public void SetPatern(long lPtnNo, bool bOnOff) { m_bPatern[lPtnNo] = bOnOff; }
        /// <summary>Whether the item is enabled after the event of slot lPtnNo.</summary>
        public bool GetPatern(long lPtnNo) { return m_bPatern[lPtnNo]; }

        /// <summary>
        /// Whether the item is enabled after eEvent: the mask of the first slot that lists it, true
        /// when no slot does.
        /// </summary>
        public bool GetPatern(HySDotNetViewerDefine.EventKind eEvent)
        {
            for (int i = 0; i < HySDotNetViewerDefine.EVENT_NUM; i++)
            {
                if (m_eEventNo[i] == eEvent)
                {
                    return m_bPatern[i];
                }
            }
            return true;
        }

        /// <summary>Sets whether the user may edit the item.</summary>
        public void SetUserEdit(bool bFlg) { m_bUserEdit = bFlg; }
        /// <summary>True when the user may edit the item.</summary>
        public bool CanUserEdit() { return m_bUserEdit; }
        /// <summary>Sets whether the item is shown.</summary>
        public void SetMenuDisp(bool bFlg) { m_bMenuDisp = bFlg; }
        /// <summary>True when the item is shown.</summary>
        public bool GetMenuDisp() { return m_bMenuDisp; }
    }
}
