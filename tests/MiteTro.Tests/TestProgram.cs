using System;
using System.Reflection;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;

namespace MiteTro.Tests
{
    /// <summary>Helpers of the tests that start the program's own classes from a DI config.</summary>
    internal static class TestProgram
    {
        /// <summary>The DI config line of a component of class csType (in its DLL).</summary>
        public static string Component(Type csType)
        {
            return "<component kind=\"K\" package=\"" + csType.Namespace + "\" class=\"" + csType.Name + "\" dll=\"" + csType.Assembly.Location + "\"/>";
        }

        /// <summary>A field of csObj or of one of its base classes, public or not.</summary>
        public static T Field<T>(object csObj, string sName)
        {
            for (Type csType = csObj.GetType(); csType != null; csType = csType.BaseType)
            {
                FieldInfo csField = csType.GetField(sName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (csField != null)
                {
                    return (T)csField.GetValue(csObj);
                }
            }
            throw new MissingFieldException(sName);
        }
    }

    /// <summary>A system controller whose .NET viewer the test reaches.</summary>
    internal class TestController : HySSystemController
    {
        public HySDotNetViewer Viewer { get { return (HySDotNetViewer)m_csViewer; } }
    }
}
