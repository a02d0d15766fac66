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

        /// <summary>Raises event sEvent of csControl (its protected On&lt;event&gt; method) with the user's event args csArgs.</summary>
        public static void Raise(Control csControl, string sEvent, EventArgs csArgs)
        {
            for (Type csType = csControl.GetType(); csType != null; csType = csType.BaseType)
            {
                MethodInfo csOn = csType.GetMethod("On" + sEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { csArgs.GetType() }, null);
                if (csOn != null)
                {
                    csOn.Invoke(csControl, new object[] { csArgs });
                    return;
                }
            }
            throw new MissingMethodException("On" + sEvent);
        }

        /// <summary>Runs csAction while the user holds Shift or Control (eKeys) down (Mono's keyboard state, which Control.ModifierKeys reads).</summary>
        public static void Hold(Keys eKeys, Action csAction)
        {
            object csKeyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] bState = (byte[])csKeyboard.GetType().GetField("key_state_table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(csKeyboard);
            int iKey = (eKeys == Keys.Shift) ? 0x10 : 0x11;
            bState[iKey] = 0x80;
            try { csAction(); } finally { bState[iKey] = 0; }
        }

        /// <summary>Answers Mono's file dialog csForm with file sPath and its OK button; false for another form.</summary>
        public static bool AnswerFileDialog(Form csForm, string sPath)
        {
            BindingFlags eAny = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo csOwner = csForm.GetType().GetField("owner", eAny);
            FileDialog csDialog = (csOwner == null) ? null : csOwner.GetValue(csForm) as FileDialog;
            if (csDialog == null)
            {
                return false;
            }
            object csView = typeof(FileDialog).GetField("mwfFileView", eAny).GetValue(csDialog);
            csView.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(csView, new object[] { null, Path.GetDirectoryName(sPath) });
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", eAny).GetValue(csDialog)).Text = Path.GetFileName(sPath);
            typeof(FileDialog).GetMethod("OnClickOpenSaveButton", eAny).Invoke(csDialog, new object[] { null, EventArgs.Empty });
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

    /// <summary>Programs the program under test starts, stood in for by scripts that record their arguments.</summary>
    internal static class Started
    {
        /// <summary>
        /// An executable script fakebin\sName of the home that appends its arguments (a line a
        /// call) to the file returned.
        /// </summary>
        public static string Recorder(TestHome csHome, string sName)
        {
            string sRecord = csHome.Path_("recorded-" + sName + ".txt");
            string sScript = csHome.Write("fakebin/" + sName, "#!/bin/sh\necho \"$@\" >> '" + sRecord + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + sScript).WaitForExit();
            return sRecord;
        }

        /// <summary>The lines recorded so far.</summary>
        public static string[] Lines(string sRecord)
        {
            return File.Exists(sRecord) ? File.ReadAllLines(sRecord) : new string[0];
        }

        /// <summary>Runs csAction with the environment variable sName set to sValue, then restores it.</summary>
        public static void WithEnv(string sName, string sValue, Action csAction)
        {
            string sOld = Environment.GetEnvironmentVariable(sName);
            Environment.SetEnvironmentVariable(sName, sValue);
            try { csAction(); } finally { Environment.SetEnvironmentVariable(sName, sOld); }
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
        /// <param name="csPrepare">run on the home before the program starts (libraries, data)</param>
        public ProgramRun(string sSettings = "", Action<TestHome> csPrepare = null)
        {
            string sRepo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(ProgramRun).Assembly.Location), "..", ".."));
            // The program loads its DLLs from the home's bin\ and ModelLibrary\ (LoadFrom), which go
            // with the home; loaded first from the test's bin\, they keep a location that stays.
            foreach (string sDll in Directory.GetFiles(Path.Combine(sRepo, "tests", "bin"), "*.dll"))
            {
                try { Assembly.LoadFrom(sDll); } catch (BadImageFormatException) { }
            }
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
            Home.Write("conf/MiteTroData.ini", "DATAHOME=" + Home.Path_("Data") + "\n");
            csPrepare?.Invoke(Home);
            // a new process has no property screen factories yet (the editor loads them on first use)
            MiteTro.BELVOLOR.CoreImpl.Model.McPropertyScreenFactorySet.g_McPropertyScreenFactorySet = null;
            Controller.SetSystemController(Controller);
            Controller.SetConfigureFileName(new HySString("MiteTro.cfg"));
            Assert.True(Controller.Initialize());
            Assert.True(Controller.WakeUp());
            m_csTimer.Tick += (s, e) =>
            {
                // the modal form on top (a message box over a dialog first)
                foreach (Form csForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().Take(1).ToArray())
                {
                    if (!Answer(csForm))
                    {
                        Messages.Add(TestProgram.MessageBoxText(csForm) ?? csForm.GetType().Name);
                        csForm.Close();
                    }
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
            ToolStripMenuItem csItem = MenuItem(lNo);
            Assert.True(csItem != null && csItem.Enabled, "menu item " + lNo + " there and enabled");
            csItem.PerformClick();
        }

        /// <summary>Whether the main window's menu item of callback number lNo is enabled.</summary>
        public bool MenuEnabled(long lNo)
        {
            return MenuItem(lNo).Enabled;
        }

        /// <summary>The main window's menu item of callback number lNo (null when there is none).</summary>
        private ToolStripMenuItem MenuItem(long lNo)
        {
            return Viewer.GetMainForm().MainMenuStrip.Items.OfType<ToolStripMenuItem>()
                .SelectMany(Items).FirstOrDefault(i => i.Name == lNo.ToString());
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
            Assert.True(csDone(), "condition not reached in " + iSeconds + " s; boxes: " + string.Join(" | ", Messages));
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
            }
            Viewer.GetMainForm().Dispose();
            // the program's windows outside the main window go with it
            foreach (Form csForm in Application.OpenForms.Cast<Form>().ToArray())
            {
                csForm.Dispose();
            }
            HySEnvInf.Terminate();
            Home.Dispose();
        }
    }
}
