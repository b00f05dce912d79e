using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SparkEdit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SparkEdit.Tests
{
    /// <summary>
    /// Drives the program as a user would: modal dialogs and message boxes are answered from a
    /// System.Windows.Forms.Timer, handlers are called by name through the program's own code.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>Texts of the message boxes answered since the last Answer call.</summary>
        public static readonly List<string> Messages = new List<string>();

        public static T Get<T>(object o, string name)
        {
            // A Type argument means a static member, so the target is passed as null.
            Type t = o as Type ?? o.GetType();
            FieldInfo f = t.GetField(name, Any);
            while (f == null && t.GetProperty(name, Any) == null) f = (t = t.BaseType).GetField(name, Any);
            return (T)(f != null ? f.GetValue(o is Type ? null : o) : t.GetProperty(name, Any).GetValue(o is Type ? null : o));
        }

        public static void Set(object o, string name, object value)
        {
            Type t = o as Type ?? o.GetType();
            t.GetField(name, Any).SetValue(o is Type ? null : o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            Type t = o as Type ?? o.GetType();
            MethodInfo m = null;
            // Matches by name and argument count only; among overloads with equal counts the first
            // returned wins.
            for (; m == null; t = t.BaseType) m = t.GetMethods(Any).FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
            try { return m.Invoke(o is Type ? null : o, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }

        public static void Click(object o, string handler) { Call(o, handler, null, EventArgs.Empty); }

        static readonly List<Timer> timers = new List<Timer>();

        /// <summary>Each step answers the next modal form that opens, in order (a form refused by a
        /// message box may be answered again).</summary>
        public static void Answer(params Action<Form>[] steps)
        {
            Messages.Clear();
            var queue = new Queue<Action<Form>>(steps);
            Form last = null;
            var timer = new Timer { Interval = 50 };
            // Kept so Open can stop timers left over from an earlier test whose steps never all
            // ran.
            timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                // The most recently opened visible modal form is taken, so in a chain of nested
                // dialogs the topmost one is answered.
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                // A form is answered once while it stays on top. A form refused by a message box
                // differs from last (the box) when it comes back, so the next step answers it
                // again.
                if (f == null || f == last || queue.Count == 0) return;
                last = f;
                if (f.GetType().Name == "MessageBoxForm") Messages.Add(Get<string>(f, "msgbox_text"));
                // Stops on the last step so later ticks do no work; the queue check above covers
                // ticks already pending.
                if (queue.Count == 1) timer.Stop();
                Action<Form> step = queue.Dequeue();
                f.BeginInvoke((Action)(() => step(f))); // after the tick: a step may open modal forms itself
            };
            timer.Start();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it.
        /// </summary>
        public static Action<Form> Result(DialogResult r) { return f => f.DialogResult = r; }
        public static readonly Action<Form> Ok = Result(DialogResult.OK), Yes = Result(DialogResult.Yes), No = Result(DialogResult.No);

        /// <summary>Types a path into an open/save file dialog and presses its Open button.</summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                object owner = Get<object>(f, "owner");
                Get<ComboBox>(owner, "fileNameComboBox").Text = path;
                Call(owner, "OnClickOpenSaveButton", null, EventArgs.Empty);
            };
        }

        /// <summary>A dialog of the program itself: fill it, then close it with its button.</summary>
        public static Action<Form> Dialog(Action<Form> fill, DialogResult r = DialogResult.OK)
        {
            return f => { fill(f); f.DialogResult = r; };
        }

        /// <summary>A copy of tests/data (optionally changed) in a new folder.</summary>
        public static string Data(Action<string> change = null)
        {
            // A new folder per call keeps tests from sharing files. Only top-level files of data
            // are copied, and picon starts empty.
            string dir = Path.Combine(Path.GetTempPath(), "sparkedit-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "picon"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
                System.IO.File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            change?.Invoke(dir);
            return dir;
        }

        /// <summary>The main window shown, and the folder opened through File > Open.</summary>
        public static MF Open(string dir = null, params Action<Form>[] then)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru");
            MF.Language = "ru";
            timers.ForEach(t => t.Stop());
            var mf = new MF();
            mf.Show();
            Application.DoEvents();
            Set(typeof(MF), "DirPath", dir ?? Data());
            // The first modal form opened by mOpen_Click gets Ok; the steps in then answer the
            // forms after it.
            Answer(new[] { Ok }.Concat(then).ToArray());
            Click(mf, "mOpen_Click");
            Application.DoEvents();
            return mf;
        }

        public static TreeNode Node(MF mf, params string[] path)
        {
            TreeNodeCollection nodes = Get<TreeView>(mf, "tvServices").Nodes;
            TreeNode n = null;
            foreach (string p in path)
                nodes = (n = nodes.Cast<TreeNode>().First(x => x.Text == p)).Nodes;
            return n;
        }

        public static void Select(MF mf, params string[] path)
        {
            Get<TreeView>(mf, "tvServices").SelectedNode = Node(mf, path);
            Application.DoEvents();
        }

        public static DataGridView Grid(MF mf) { return Get<DataGridView>(mf, "dgv"); }

        public static string[] Names(MF mf)
        {
            return Grid(mf).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["name"].Value.ToString()).ToArray();
        }

        /// <summary>Selects the grid rows whose names are given (the first one current).</summary>
        public static void Rows(MF mf, params string[] names)
        {
            DataGridView g = Grid(mf);
            g.Focus();
            // CurrentCell is set before ClearSelection because setting it selects that cell. An
            // empty names array throws here.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["name"].Value.ToString() == names[0]).Cells["name"];
            g.ClearSelection();
            foreach (DataGridViewRow r in g.Rows)
                if (names.Contains(r.Cells["name"].Value.ToString())) r.Selected = true;
            Application.DoEvents();
        }

        public static void Key(MF mf, string control, string handler, Keys key)
        {
            Call(mf, handler, Get<Control>(mf, control), new KeyEventArgs(key));
            Application.DoEvents();
        }

        public static void Close(Form f)
        {
            Set(f, "Modified", false);
            f.Close();
            f.Dispose();
            Application.DoEvents();
        }
    }
}
