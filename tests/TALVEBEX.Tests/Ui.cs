using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX.Tests
{
    /// <summary>
    /// Runs the program's start window on its own UI thread, as Main does, so that the windows'
    /// worker threads can Invoke onto it; the test thread drives the controls through Run.
    /// </summary>
    public sealed class Ui
    {
        private readonly Thread thread;
        private Form start;
        private static Ui shared;

        /// <summary>The one UI thread of the test run (WinForms under Mono keeps one).</summary>
        public static Ui Shared => shared ?? (shared = new Ui());

        private Ui()
        {
            var ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                start = new InitForm();
                start.Shown += (s, e) => ready.Set();
                Application.Run(start);
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            if (!ready.WaitOne(30000)) throw new TimeoutException("start window did not open");
        }

        public InitForm Start => (InitForm)start;

        /// <summary>Runs f on the UI thread and returns its value.</summary>
        public T Run<T>(Func<T> f) => (T)start.Invoke(f);

        public void Run(Action a) => start.Invoke(a);

        /// <summary>The open windows, newest last.</summary>
        public Form[] OpenForms => Run(() => Application.OpenForms.Cast<Form>().ToArray());

        /// <summary>Chooses the product named name in the start window and returns its window.</summary>
        public T Open<T>(string name) where T : Form
        {
            var init = OpenForms.OfType<InitForm>().Last(f => Run(() => f.Visible));
            Run(() =>
            {
                var list = Get<ListBox>(init, "listProducts");
                list.SelectedIndex = list.Items.IndexOf(name);
                Click(Get<Button>(init, "BtnOpen"));
            });
            return Wait(() => OpenForms.OfType<T>().LastOrDefault(), 10000);
        }

        /// <summary>A control or field of a window, by its name in the code.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Raises the control's Click event as a user's click does (call on the UI thread).</summary>
        public static void Click(Control c)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks c on the UI thread.</summary>
        public void ClickOn(Control c) => Run(() => Click(c));

        /// <summary>Waits until f gives a value other than default, or throws after ms.</summary>
        public static T Wait<T>(Func<T> f, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (true)
            {
                T v = f();
                if (!Equals(v, default(T))) return v;
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Thread.Sleep(50);
            }
        }

        /// <summary>
        /// Waits for a message box, returns its text and closes it with its first button (OK).
        /// </summary>
        public string CloseMessageBox(int ms = 15000)
        {
            Form box = Wait(() => OpenForms.FirstOrDefault(f => f.GetType().Name.Contains("MessageBox")), ms);
            string shown = Run(() =>
            {
                string text = string.Join("\n", Descendants(box).Where(c => c is Label || c.GetType().Name.Contains("Label")).Select(c => c.Text)) + "\n" + box.Text;
                text = Get<string>(box, "msgbox_text") ?? text;
                box.DialogResult = DialogResult.OK;
                box.Close();
                return text;
            });
            // The job that showed the box clears its busy flag only after the box returns.
            Thread.Sleep(300);
            return shown;
        }

        /// <summary>
        /// Waits for an open or save file dialog, types path as its file name and presses its
        /// Open/Save button (Mono's dialog, driven through its own fields).
        /// </summary>
        public void AnswerFileDialog(string path, int ms = 15000)
        {
            Form dialog = Wait(() => OpenForms.FirstOrDefault(f => f.GetType().Name == "DialogForm"), ms);
            Run(() =>
            {
                object owner = Get<object>(dialog, "owner");
                Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
            });
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control d in Descendants(child)) yield return d;
            }
        }

        /// <summary>
        /// Closes a product window as "choose another product" does (isChooseTool set), so that
        /// its FormClosing shows a new start window instead of ending the process.
        /// </summary>
        public void Close(Form f)
        {
            Run(() =>
            {
                FieldInfo flag = f.GetType().GetField("isChooseTool", BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                if (flag != null) flag.SetValue(flag.IsStatic ? null : f, true);
                f.Close();
            });
        }
    }
}
