using System;
using System.IO;
using System.Reflection;
using MiteTro.BELVOLOR.CoreImpl.Model;
using MiteTro.BELVOLOR.Interface.Model;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.BELVOLOR.CoreImpl.FigureUnity
{
    /// <summary>
    /// Makes the model factory set of the program: the model libraries listed in the library list
    /// are loaded from the library folder, and the factory each one's
    /// MiteTro.BELVOLOR._SYSTEM_.BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE makes is added to the set.
    /// Settings (conf\MiteTro.cfg): BELVOLOR_MODEL_LIBRARY_FOLDER, the folder appended to home
    /// (e.g. \bin; home\bin when not set), and BELVOLOR_MODEL_LIBRARY_LIST, a file in conf\ with one
    /// DLL file name a line (# starts a comment; no library is loaded when the key is not set).
    /// </summary>
    public class McInitFactoryBase
    {
        /// <summary>settings key of the library folder (appended to home)</summary>
        public static readonly string LIBRARY_FOLDER_KEY = "BELVOLOR_MODEL_LIBRARY_FOLDER";
        /// <summary>settings key of the library list file (in conf\)</summary>
        public static readonly string LIBRARY_LIST_KEY = "BELVOLOR_MODEL_LIBRARY_LIST";
        /// <summary>full name of the factory creator every model library has</summary>
        public static readonly string CREATOR_CLASS_NAME = "MiteTro.BELVOLOR._SYSTEM_.BELVOLOR_MODEL_FACTORY_CREATOR_IMPLE";

        /// <summary>A new factory set (the program's from now on) with the system model factory and the factories of the listed libraries.</summary>
        public virtual McModelFactorySet CreateModelFactorySet()
        {
            McModelFactorySet csSet = new McModelFactorySet();
            csSet.AddModelFactory(new McSystemModelFactory());
            LoadLibraries(csSet);
            return csSet;
        }

        /// <summary>The library folder: home plus BELVOLOR_MODEL_LIBRARY_FOLDER, or home\bin.</summary>
        public virtual string GetLibraryFolder()
        {
            string sHome = HySEnvInf.GetHomeDirectory().ToString();
            object csFolder = HySEnvInf.GetEnvInf(LIBRARY_FOLDER_KEY);
            return sHome + ((csFolder == null) ? "\\bin" : csFolder.ToString());
        }

        /// <summary>
        /// Loads every library of the list into csSet (a library whose factory has the library ID of
        /// one already in the set replaces it). Returns the number of libraries loaded; a library
        /// that cannot be loaded is logged and skipped.
        /// </summary>
        public virtual long LoadLibraries(McModelFactorySet csSet)
        {
            object csList = HySEnvInf.GetEnvInf(LIBRARY_LIST_KEY);
            if (csList == null)
            {
                return 0;
            }
            string sListPath = HySEnvInf.GetHomeDirectory().ToString() + "\\conf\\" + csList.ToString();
            if (!File.Exists(sListPath))
            {
                HySLog.LogOut(HySLog.ONLINE, "McInitFactoryBase", "LoadLibraries", "library list not found: " + sListPath);
                return 0;
            }
            long lLoaded = 0;
            foreach (string sLine in File.ReadAllLines(sListPath))
            {
                string sDll = sLine.Trim();
                if (sDll == "" || sDll.StartsWith("#"))
                {
                    continue;
                }
                McModelFactory csFactory = LoadLibrary(GetLibraryFolder() + "\\" + sDll);
                if (csFactory != null)
                {
                    csSet.AddModelFactory(csFactory);
                    lLoaded++;
                }
            }
            return lLoaded;
        }

        /// <summary>The model factory of library DLL sDllPath, or null (logged) when the DLL, its creator or its factory is missing.</summary>
        public virtual McModelFactory LoadLibrary(string sDllPath)
        {
            try
            {
                Assembly csAsm = Assembly.LoadFrom(sDllPath);
                Type csType = csAsm.GetType(CREATOR_CLASS_NAME);
                BELVOLOR_MODEL_FACTORY_CREATOR csCreator = (csType == null) ? null : Activator.CreateInstance(csType) as BELVOLOR_MODEL_FACTORY_CREATOR;
                if (csCreator == null)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McInitFactoryBase", "LoadLibrary", "no " + CREATOR_CLASS_NAME + " in " + sDllPath);
                    return null;
                }
                McModelFactory csFactory = csCreator.CreateFactory();
                if (csFactory == null)
                {
                    HySLog.LogOut(HySLog.ONLINE, "McInitFactoryBase", "LoadLibrary", "no factory made by " + sDllPath);
                }
                return csFactory;
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "McInitFactoryBase", "LoadLibrary", "cannot load " + sDllPath + " ==> " + e.Message);
                return null;
            }
        }
    }
}
