using System;

namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer
{
    /// <summary>
    /// One step of the model editor's undo/redo history: what kind of operation it was and the
    /// data needed to go back (and forward) over it.
    /// </summary>
    [Serializable]
    public class McHistoryData
    {
        /// <summary>Kind of an edit operation.</summary>
        public enum OperationKind
        {
            /// <summary>a drawing operation; HistoryData is a copy of the structure (McStructInfo) from before it</summary>
            STRUCT_CHANGE,
            /// <summary>
            /// a property change; HistoryData is a List&lt;object&gt;: element ID, model info before,
            /// model info after, true when the element is the whole structure, true when the change
            /// was already sent to the simulator
            /// </summary>
            PROPERTY_CHANGE
        }

        /// <summary>Kind of the operation.</summary>
        public OperationKind Kind { get; set; }

        /// <summary>Data of the step (see OperationKind).</summary>
        public object HistoryData { get; set; }
    }
}
