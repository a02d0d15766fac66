namespace MiteTro.BELVOLOR.CoreOptions.McViewer.DotNetViewer { [System.Serializable] public class McGraphicsRoot : MiteTro.HYSSOP.Interface.HSData.HySDataRoot {} }
