using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Belnoto.Tests
{
    /// <summary>
    /// Runs test bodies on one UI thread (Windows Forms keeps a form on the thread that made it)
    /// and answers the modal windows they open: message boxes by their buttons, other dialogs by
    /// the handlers a test gives. Every form left open is closed after the body.
    /// </summary>
    public static class UI
    {
        private static readonly Thread ui_thread;
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public static readonly List<string> messages = new List<string>();
        public static readonly Queue<DialogResult> answers = new Queue<DialogResult>();
        public static readonly List<Func<Form, bool>> handlers = new List<Func<Form, bool>>();
        private static readonly HashSet<Form> being_handled = new HashSet<Form>();
        private static readonly List<Exception> thread_exceptions = new List<Exception>();

        static UI()
        {
            ui_thread = new Thread(() =>
            {
                // An exception in an event handler fails the test instead of opening Mono's dialog.
                Application.ThreadException += (s, e) => thread_exceptions.Add(e.Exception);
                Watch();
                for (;;)
                {
                    Action action = work.Take();
                    action();
                }
            });
            ui_thread.IsBackground = true;
            ui_thread.SetApartmentState(ApartmentState.STA);
            ui_thread.Start();
        }

        /// <summary>
        /// Runs the body on the UI thread and closes every form it left open.
        /// </summary>
        public static void Run(Action body)
        {
            Exception failure = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    messages.Clear();
                    answers.Clear();
                    handlers.Clear();
                    thread_exceptions.Clear();
                    // Each test starts with an empty clipboard.
                    Belnoto_Data.Run("xsel", "-b -c");
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    failure = failure ?? thread_exceptions.FirstOrDefault();
                    // The last opened first: a window may still call the one that opened it.
                    foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                    {
                        form.Close();
                        form.Dispose();
                    }
                    Pump(100);
                    done.Set();
                });
                done.WaitOne();
            }
            if (failure != null)
            {
                throw new Exception(failure.Message, failure);
            }
        }

        /// <summary>
        /// Handles window messages for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Handles window messages until the condition holds; false when it never does.
        /// </summary>
        public static bool Until(Func<bool> condition, int milliseconds = 10000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// A timer that answers the modal windows. A timer does not tick while its own tick runs,
        /// so a handler gets its own watcher for the windows it opens.
        /// </summary>
        private static System.Windows.Forms.Timer Watch()
        {
            System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 100 };
            watcher.Tick += (s, e) => Answer_Modal_Windows();
            watcher.Start();
            return watcher;
        }

        private static void Answer_Modal_Windows()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.IsDisposed || !form.Visible || being_handled.Contains(form))
                {
                    continue;
                }
                if (form.GetType().Name == "MessageBoxForm")
                {
                    messages.Add((string)Field(form, "msgbox_text"));
                    DialogResult answer = (answers.Count > 0) ? answers.Dequeue() : DialogResult.OK;
                    Button[] buttons = ((Button[])Field(form, "buttons")).Where(b => b != null).ToArray();
                    (buttons.FirstOrDefault(b => b.DialogResult == answer) ?? buttons.First()).PerformClick();
                    continue;
                }
                foreach (Func<Form, bool> handler in handlers.ToList())
                {
                    being_handled.Add(form);
                    System.Windows.Forms.Timer nested = Watch();
                    bool handled;
                    try
                    {
                        handled = handler(form);
                    }
                    finally
                    {
                        nested.Dispose();
                        being_handled.Remove(form);
                    }
                    if (handled)
                    {
                        handlers.Remove(handler);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Clicks the form's button as the user does: its tab is brought to the front first.
        /// </summary>
        public static void Click(Form form, string button)
        {
            Button control = Field<Button>(form, button);
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                TabPage page = parent as TabPage;
                if (page != null)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            control.PerformClick();
            Pump(100);
        }

        public static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)Field(target, name);
        }

        /// <summary>
        /// Calls a method of the object, private ones too (an event handler, as its control would).
        /// </summary>
        public static object Call(object target, string name, params object[] arguments)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == name && m.GetParameters().Length == arguments.Length);
                if (method != null)
                {
                    try
                    {
                        return method.Invoke(target, arguments);
                    }
                    catch (TargetInvocationException ex)
                    {
                        throw ex.InnerException;
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>
        /// A new empty folder under the test run's temporary folder.
        /// </summary>
        public static string New_Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "belnoto-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
