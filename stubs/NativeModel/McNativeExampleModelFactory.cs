using System.IO;
using MiteTro.BELVOLOR.CoreImpl.Data;
using MiteTro.BELVOLOR.CoreOptionl.BelvolorModelDLLWrapper;
using MiteTro.BELVOLOR.Interface;
using MiteTro.BELVOLOR.Interface.Data;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSData;

namespace MiteTro.Stubs.NativeModel
{
    /// <summary>
    /// Model library of the example: offers the one kind NativeExample (McNativeExampleModel); its
    /// property DLL_PATH names the native model library, a relative name being taken in the program's
    /// folder (bin/).
    /// </summary>
    public class McNativeExampleModelFactory : McBasicModelFactoryBase
    {
        /// <summary>library ID</summary>
        public static readonly HySID LIBRARY_ID = new HySID("Example.NativeModel.Fctry");
        /// <summary>the model kind</summary>
        public static readonly HySObjectKind NATIVE_EXAMPLE = new HySObjectKind("NativeExample");
        /// <summary>property key of the native library's path</summary>
        public const string DLL_PATH = "DLL_PATH";

        /// <summary>library ID</summary>
        public override HySID CreateFactoryID()
        {
            return LIBRARY_ID;
        }

        /// <summary>the example model for its kind</summary>
        public override McCalModel CreateCalModel(HySObjectKind csModelKind)
        {
            if (!NATIVE_EXAMPLE.Equals(csModelKind))
            {
                return null;
            }
            McNativeExampleModel csModel = new McNativeExampleModel(null);
            csModel.SetCalInfo(new Mc64BitWrapperCalInfo());
            return csModel;
        }

        /// <summary>the wrapper's calculation info</summary>
        public override McCalInfo CreateCalInfo(HySObjectKind csModelKind)
        {
            return NATIVE_EXAMPLE.Equals(csModelKind) ? new Mc64BitWrapperCalInfo() : null;
        }

        /// <summary>DLL_PATH, the stand-in library by default</summary>
        public override McCellModelPropertyIF CreateModelProperty(HySID csLibraryID, HySObjectKind csModelKind)
        {
            McCellModelPropertyInfo csProperty = new McCellModelPropertyInfo(LIBRARY_ID, csModelKind);
            csProperty.AddInfoType(DLL_PATH, "native model library", McDefine.ValKind.STRING);
            csProperty.SetInfo(DLL_PATH, "libnative_model.so");
            return csProperty;
        }

        /// <summary>no initial values (an empty initial info, which the property screens show)</summary>
        public override McPropertyInfoRoot CreateModelInitialInfo(HySID csLibraryID, HySObjectKind csModelKind)
        {
            return NATIVE_EXAMPLE.Equals(csModelKind) ? new McInitialInfo(LIBRARY_ID, csModelKind) : null;
        }

        /// <summary>the one kind offered</summary>
        public override HySDataLinkedList GetCalModelInfoList()
        {
            HySDataLinkedList csList = new HySDataLinkedList();
            csList.AddLast(new McModelInfo(LIBRARY_ID, new HySObjectKind("Example"), NATIVE_EXAMPLE, new HySString("Native model example")));
            return csList;
        }

        /// <summary>a relative library name taken in the program's folder (home\bin)</summary>
        public static string FullPath(string sPath)
        {
            return Path.IsPathRooted(sPath) ? sPath : Path.Combine(HySEnvInf.GetHomeDirectory().ToString(), "bin", sPath);
        }
    }
}
