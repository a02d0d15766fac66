using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MiteTro.HYSSOP.CoreImpl.HSController;
using MiteTro.HYSSOP.CoreImpl.HSData;
using MiteTro.HYSSOP.CoreImpl.HSTools;
using MiteTro.HYSSOP.OptionImpl.HSViewer.DotNetViewer;
using Xunit;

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

        /// <summary>The text of a message box (Mono's message box form), else null.</summary>
        public static string MessageBoxText(Form csForm)
        {
            FieldInfo csText = csForm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            return csText == null ? null : (string)csText.GetValue(csForm);
        }

        /// <summary>Answers Mono's open or save file dialog csDialog with the file sPath (false when it is no file dialog).</summary>
        public static bool FileDialog(Form csDialog, string sPath)
        {
            if (csDialog.GetType().Name != "DialogForm")
            {
                return false;
            }
            object csOwner = Field<object>(csDialog, "owner");
            object csView = typeof(FileDialog).GetField("mwfFileView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csOwner);
            csView.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(csView, new object[] { null, Path.GetDirectoryName(sPath) });
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csOwner)).Text = Path.GetFileName(sPath);
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(csOwner, new object[] { null, EventArgs.Empty });
            return true;
        }

        /// <summary>Clicks the button of csForm whose text is sText (a message box's Yes, No, OK…).</summary>
        public static void Press(Control csForm, string sText)
        {
            Func<Control, IEnumerable<Control>> csAll = null;
            csAll = c => c.Controls.Cast<Control>().SelectMany(d => new[] { d }.Concat(csAll(d)));
            csAll(csForm).OfType<Button>().First(b => b.Text.Replace("&", "") == sText).PerformClick();
        }
    }

    /// <summary>A system controller whose .NET viewer the test reaches.</summary>
    internal class TestController : HySSystemController
    {
        public HySDotNetViewer Viewer { get { return (HySDotNetViewer)m_csViewer; } }
    }

    /// <summary>
    /// MiteTroMain as Program starts it, in a home of its own: the repository's conf\ (settings,
    /// DI config, menu, model library list), help\, SystemData\ and ModelLibrary\, the test's bin\
    /// as bin\ and the data home Data\. The system controller is made, initialized and woken up
    /// and the main window is shown (its start-up notice goes out, its timer delivers the viewer's
    /// events while the test waits in Until). Modal forms are given to Answer; message boxes it
    /// leaves are closed and their texts (another form: its type name) kept in Messages. Disposing
    /// it closes every form the run left open.
    /// </summary>
    internal sealed class ProgramRun : IDisposable
    {
        public readonly TestHome Home = new TestHome();
        public readonly TestController Controller = new TestController();
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers a modal form (true when it did).</summary>
        public Func<Form, bool> Answer = csForm => false;
        private readonly System.Windows.Forms.Timer m_csTimer = new System.Windows.Forms.Timer { Interval = 100 };

        /// <param name="sSettings">lines added to conf\MiteTro.cfg</param>
        public ProgramRun(string sSettings = "")
        {
            string sRepo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProgramRun).Assembly.Location), "..", ".."));
            foreach (string sDir in new[] { "conf", "help", "SystemData", "ModelLibrary", "tests/bin" })
            {
                foreach (string sFile in Directory.GetFiles(Path.Combine(sRepo, sDir), "*", SearchOption.AllDirectories))
                {
                    string sTo = Home.Path_((sDir == "tests/bin" ? "bin" : sDir) + sFile.Substring(Path.Combine(sRepo, sDir).Length));
                    Directory.CreateDirectory(Path.GetDirectoryName(sTo));
                    File.Copy(sFile, sTo, true);
                }
            }
            File.AppendAllText(Home.Path_("conf/MiteTro.cfg"), sSettings);
            // the model libraries the test also has are loaded from the test's bin\ first, so the program's
            // loads of ModelLibrary\ get these and their types do not point into this run's home once it is gone
            foreach (string sDll in Directory.GetFiles(Home.Path_("ModelLibrary"), "*.dll").Select(s => Path.Combine(sRepo, "tests/bin", Path.GetFileName(s))).Where(File.Exists))
            {
                Assembly.Load(AssemblyName.GetAssemblyName(sDll));
            }
            Home.Write("conf/MiteTroData.ini", "DATAHOME=" + Home.Path_("Data") + "\n");
            Controller.SetSystemController(Controller);
            Controller.SetConfigureFileName(new HySString("MiteTro.cfg"));
            Assert.True(Controller.Initialize());
            Assert.True(Controller.WakeUp());
            m_csTimer.Tick += (s, e) =>
            {
                foreach (Form csForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    if (!Answer(csForm))
                    {
                        Messages.Add(TestProgram.MessageBoxText(csForm) ?? csForm.GetType().Name);
                        csForm.Close();
                    }
                    break;
                }
            };
            m_csTimer.Start();
            Viewer.GetMainForm().Show();
        }

        public HySDotNetViewer Viewer { get { return Controller.Viewer; } }

        /// <summary>The viewer job of kind sKind.</summary>
        public T Job<T>(string sKind) where T : class
        {
            return Viewer.GetViewerJob(new HySString(sKind)) as T;
        }

        /// <summary>Clicks the main window's menu item of callback number lNo (it must be there and enabled).</summary>
        public void Menu(long lNo)
        {
            ToolStripMenuItem csItem = Viewer.GetMainForm().MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(Items).FirstOrDefault(i => i.Name == lNo.ToString());
            Assert.True(csItem != null && csItem.Enabled, "menu item " + lNo + " there and enabled");
            csItem.PerformClick();
        }

        private static IEnumerable<ToolStripMenuItem> Items(ToolStripMenuItem csItem)
        {
            return new[] { csItem }.Concat(csItem.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(Items));
        }

        /// <summary>Runs the program's message loop until csDone holds (fails after iSeconds).</summary>
        public void Until(Func<bool> csDone, int iSeconds = 10)
        {
            DateTime csEnd = DateTime.Now.AddSeconds(iSeconds);
            while (!csDone() && DateTime.Now < csEnd)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(csDone(), "condition not reached in " + iSeconds + " s");
        }

        /// <summary>The open form of type T (waits for it).</summary>
        public T Form<T>(Func<T, bool> csWhich = null) where T : Form
        {
            T csForm = null;
            Until(() => (csForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => csWhich == null || csWhich(f))) != null);
            return csForm;
        }

        public void Dispose()
        {
            m_csTimer.Dispose();
            foreach (Form csForm in Application.OpenForms.Cast<Form>().Where(f => f != Viewer.GetMainForm()).ToArray())
            {
                MethodInfo csFlg = csForm.GetType().GetMethod("SetCloseScreenFlg");
                if (csFlg != null && csFlg.GetParameters().Length == 0)
                {
                    csFlg.Invoke(csForm, null);
                }
                csForm.Dispose();
            }
            Viewer.GetMainForm().Dispose();
            HySEnvInf.Terminate();
            Home.Dispose();
        }
    }
}
