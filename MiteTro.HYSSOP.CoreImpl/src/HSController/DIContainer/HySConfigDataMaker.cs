using System;
using System.Reflection;
using MiteTro.HYSSOP.Interface;
using MiteTro.HYSSOP.Interface.HSController;
using MiteTro.HYSSOP.CoreImpl.HSTools;

namespace MiteTro.HYSSOP.CoreImpl.HSController.DIContainer
{
    /// <summary>
    /// Makes the factory of one DI config entry by reflection and adds it to the factory manager:
    /// the dll is loaded with Assembly.LoadFrom (a bare name is taken from the working directory,
    /// home\bin), the class package.class is created with its constructor without arguments.
    /// </summary>
    public class HySConfigDataMaker : HySRoot
    {
        /// <summary>manager the factories are added to</summary>
        protected HySFactoryManager m_csFactoryMng;

        /// <summary>Maker adding to csFactoryMng.</summary>
        public HySConfigDataMaker(HySFactoryManager csFactoryMng)
        {
            m_csFactoryMng = csFactoryMng;
        }

        /// <summary>
        /// Makes the factory package.class of the dll and adds it; false (logged) when the dll or
        /// class is not found, cannot be created, or is not a HySFactory.
        /// </summary>
        /// <param name="sKind">factory kind (as the DI config names it)</param>
        /// <param name="sPackage">namespace of the class</param>
        /// <param name="sClass">simple name of the class</param>
        /// <param name="sDll">dll file name</param>
        public virtual bool MakeFactory(string sKind, string sPackage, string sClass, string sDll)
        {
            string sEntry = sKind + "," + sPackage + "," + sClass + "," + sDll;
            object csObj = null;
            try
            {
                Assembly csAsm = Assembly.LoadFrom(sDll);
                Type csType = csAsm.GetType(sPackage + "." + sClass);
                if (csType == null)
                {
                    HySLog.LogOut(HySLog.ONLINE, "HySConfigDataMaker", "MakeFactory", "class not found: " + sEntry);
                    return false;
                }
                csObj = Activator.CreateInstance(csType);
            }
            catch (Exception e)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySConfigDataMaker", "MakeFactory", "cannot create: " + sEntry + " ==> " + e.ToString());
                return false;
            }

            HySFactory csFactory = csObj as HySFactory;
            if (csFactory == null)
            {
                HySLog.LogOut(HySLog.ONLINE, "HySConfigDataMaker", "MakeFactory", "not a factory: " + sEntry);
                return false;
            }
            m_csFactoryMng.AddFactory(csFactory);
            HySLog.LogOut(HySLog.DEBUG, "HySConfigDataMaker", "MakeFactory", "made: " + sEntry);
            return true;
        }
    }
}
