using System;
using System.IO;
using System.Reflection;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface.Viewer;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.Interface.HSController;

namespace MiteTro.BELVOLOR.CoreImpl.FigureUnity
{
    /// <summary>
    /// Makes the property screen factory set of the program the way McInitFactoryBase makes the
    /// model factory set: each DLL of the library list (BELVOLOR_MODEL_LIBRARY_LIST, in the folder
    /// BELVOLOR_MODEL_LIBRARY_FOLDER) that has a MiteTro.BELVOLOR._SYSTEM_.BELVOLOR_SCREEN_FACTORY_CREATOR_IMPLE
    /// gives the property screen factory that creator makes. A DLL without one has no screens.
    /// </summary>
    public class McInitScreenFactoryBase
    {
        /// <summary>full name of the screen factory creator of a property screen library</summary>
        public static readonly string CREATOR_CLASS_NAME = "MiteTro.BELVOLOR._SYSTEM_.BELVOLOR_SCREEN_FACTORY_CREATOR_IMPLE";

        /// <summary>A new screen factory set (the program's from now on) with the factories of the listed libraries, each given csFactoryMng.</summary>
        public virtual McPropertyScreenFactorySet CreatePropertyScreenFactorySet(HySFactoryMng csFactoryMng)
        {
            McPropertyScreenFactorySet csSet = new McPropertyScreenFactorySet();
            object csList = HySEnvInf.GetEnvInf(McInitFactoryBase.LIBRARY_LIST_KEY);
            if (csList == null)
            {
                return csSet;
            }
            string sListPath = HySEnvInf.GetHomeDirectory().ToString() + "\\conf\\" + csList.ToString();
            if (!File.Exists(sListPath))
            {
                return csSet;
            }
            string sFolder = new McInitFactoryBase().GetLibraryFolder();
            foreach (string sLine in File.ReadAllLines(sListPath))
            {
                string sDll = sLine.Trim();
                if (sDll == "" || sDll.StartsWith("#"))
                {
                    continue;
                }
                McPropertyScreenFactoryBase csFactory = LoadLibrary(sFolder + "\\" + sDll);
                if (csFactory != null)
                {
                    csFactory.Init(csFactoryMng);
                    csSet.AddScreenFactory(csFactory);
                }
            }
            return csSet;
        }

        /// <summary>The property screen factory of library DLL sDllPath, or null when it has no screen creator (a DLL that cannot be loaded is logged).</summary>
        public virtual McPropertyScreenFactoryBase LoadLibrary(string sDllPath)
        {
            try
            {
                Assembly csAsm = Assembly.LoadFrom(sDllPath);
                Type csType = csAsm.GetType(CREATOR_CLASS_NAME);
                PROPERTY_SCREEN_FACTORY_CREATOR csCreator = (csType == null) ? null : Activator.CreateInstance(csType) as PROPERTY_SCREEN_FACTORY_CREATOR;
                return (csCreator == null) ? null : csCreator.CreateFactory();
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McInitScreenFactoryBase", "LoadLibrary", "cannot load " + sDllPath + " ==> " + e.Message);
                return null;
            }
        }
    }
}
