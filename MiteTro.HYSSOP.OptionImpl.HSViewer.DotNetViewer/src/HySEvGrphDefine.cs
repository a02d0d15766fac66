using MiteTro.HYSSOP.CoreImpl.HSData;

namespace MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer
{
    /// <summary>
    /// Constants of the line graph (EvView) viewer job: its kind (the menu's kind@value), its menu
    /// callback numbers, the kind of its screen and the IDs of its two factories (the kind plus
    /// ".Factory.ViewerJob" / ".Factory.Screen", as the add-in factories name theirs).
    /// </summary>
    public static class HySEvGrphDefine
    {
        /// <summary>kind of the line graph viewer job and its screen factory</summary>
        public static readonly HySObjectKind HYSDOTNETLINEGRAPH_BUSINESS_KIND = new HySObjectKind("Hyssop.HySEvView.LineGraphBusiProc");
        /// <summary>kind of the line graph screen</summary>
        public static readonly HySObjectKind HYSDOTNETLINEGRAPH_SCREEN = new HySObjectKind("Hyssop.HySEvView.LineGraphScreen");
        /// <summary>ID of the viewer job factory</summary>
        public static readonly HySID HYSDOTNETLINEGRAPH_FACTORY_ID_VIEWRJOB = new HySID("Hyssop.HySEvView.LineGraphBusiProc.Factory.ViewerJob");
        /// <summary>ID of the screen factory</summary>
        public static readonly HySID HYSDOTNETLINEGRAPH_FACTORY_ID_SCREEN = new HySID("Hyssop.HySEvView.LineGraphBusiProc.Factory.Screen");
        /// <summary>menu callback: open a new line graph window</summary>
        public static readonly long HYSDOTNETLINEGRAPH_DISP_SCREEN = 603101;
        /// <summary>menu callback: the job's spare action (does nothing in this job)</summary>
        public static readonly long HYSDOTNETLINEGRAPH_DO_SOMETHING = 603102;
        /// <summary>sub event of ARBITRARY_EVENT: save the graph settings next to the file given as sub data (the STG system's save; the job does not act on it yet)</summary>
        public static readonly long CMND_DISPINFO_SAVE = 603103;
        /// <summary>sub event of ARBITRARY_EVENT: restore the graph settings from temp\._GraphSaveInfo.obj (the STG system's load; the job does not act on it yet)</summary>
        public static readonly long CMND_DISPINFO_RESTORE = 603104;
    }
}
