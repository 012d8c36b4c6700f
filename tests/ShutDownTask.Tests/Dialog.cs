using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShutDownTask.Tests
{
    /// <summary>
    /// FormSet as Program starts it, shown, with its controls found by field name. A timer hands
    /// each modal form that opens to the next step of Modal, inside its modal loop, and closes
    /// any other; a message box that no test asked for fails the test.
    /// </summary>
    internal sealed class Dialog : IDisposable
    {
        public readonly FormSet Form;
        private readonly Timer _Watch = new Timer { Interval = 50 };
        private readonly Queue<Action<Form>> _Steps = new Queue<Action<Form>>();
        private readonly List<Form> _Seen = new List<Form>();
        private readonly List<string> _Messages = new List<string>();

        public Dialog(string taskName = "", DateTime? targetDate = null)
        {
            _Watch.Tick += Watch;
            _Watch.Start();
            Form = new FormSet();
            Form.TaskName = taskName;
            Form.TargetDateEnable = targetDate.HasValue;
            if (targetDate.HasValue)
            {
                Form.TargetDate = targetDate.Value;
            }
            Form.TaskToForm();
            Form.Show();
        }

        public T Get<T>(string name)
        {
            return Field<T>(Form, name);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public ComboBox Triggers
        {
            get { return Get<ComboBox>("comboBoxTrigger"); }
        }

        /// <summary>
        /// Runs act, handing the modal forms it opens to the steps in turn (a message box beyond
        /// them is closed); returns the message of each message box, the title of other forms.
        /// </summary>
        public List<string> Modal(Action act, params Action<Form>[] steps)
        {
            foreach (Action<Form> step in steps) _Steps.Enqueue(step);
            act();
            List<string> texts = new List<string>(_Messages);
            _Messages.Clear();
            return texts;
        }

        private void Watch(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form == Form || !form.Visible || _Seen.Contains(form)) continue;
                _Seen.Add(form);
                FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                _Messages.Add(message != null ? (string)message.GetValue(form) : form.Text);
                Action<Form> step = _Steps.Count > 0 ? _Steps.Dequeue() : (Action<Form>)(f => f.Close());
                form.BeginInvoke((Action)(() => step(form)));
                break;
            }
        }

        /// <summary>Ends through キャンセル where the test left the dialog open.</summary>
        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Click("buttonCancel");
            }
            _Watch.Dispose();
            Assert.Empty(_Messages);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    /// <summary>Each test keeps its tasks in a fresh folder.</summary>
    public abstract class TaskFolderTests
    {
        protected TaskFolderTests()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ShutDownTaskTests", Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("TASKS_DIR", folder);
        }

        protected static TaskScheduler.Task Saved(string name)
        {
            return new TaskScheduler.ScheduledTasks().OpenTask(name);
        }
    }
}
