// Stand-in for the Windows Task Scheduler library and its service: a task is saved as one text
// file, NAME.job, in the folder named by the environment variable TASKS_DIR, else in "Tasks" under
// the user's local application-data folder. Nothing runs a task at its trigger times.
using System;
using System.Diagnostics;
using System.IO;

namespace TaskScheduler
{
    public class Task
    {
        private readonly string _Path;
        private readonly TriggerList _Triggers = new TriggerList();
        private string _AccountName = "";

        internal Task(string path)
        {
            _Path = path;
        }

        public TriggerList Triggers
        {
            get { return _Triggers; }
        }

        public string Parameters { get; set; }
        public string ApplicationName { get; set; }
        public string Comment { get; set; }
        public string Creator { get; set; }
        public string WorkingDirectory { get; set; }
        public ProcessPriorityClass Priority { get; set; }
        public bool Hidden { get; set; }
        public TaskFlags Flags { get; set; }

        /// <summary>The account the task runs as; the password is not kept.</summary>
        public void SetAccountInformation(string accountName, string password)
        {
            _AccountName = accountName;
        }

        public void Save()
        {
            using (StreamWriter writer = new StreamWriter(_Path))
            {
                writer.WriteLine("Parameters=" + Parameters);
                writer.WriteLine("ApplicationName=" + ApplicationName);
                writer.WriteLine("Comment=" + Comment);
                writer.WriteLine("Creator=" + Creator);
                writer.WriteLine("WorkingDirectory=" + WorkingDirectory);
                writer.WriteLine("Priority=" + Priority);
                writer.WriteLine("Hidden=" + Hidden);
                writer.WriteLine("Flags=" + Flags);
                writer.WriteLine("Account=" + _AccountName);
                for (int i = 0; i < Triggers.Count; i++)
                {
                    writer.WriteLine("Trigger=" + Triggers[i].ToLine());
                }
            }
        }

        internal static Task Load(string path)
        {
            Task task = new Task(path);
            foreach (string line in File.ReadAllLines(path))
            {
                int i = line.IndexOf('=');
                string value = line.Substring(i + 1);
                switch (line.Substring(0, i))
                {
                    case "Parameters": task.Parameters = value; break;
                    case "ApplicationName": task.ApplicationName = value; break;
                    case "Comment": task.Comment = value; break;
                    case "Creator": task.Creator = value; break;
                    case "WorkingDirectory": task.WorkingDirectory = value; break;
                    case "Priority": task.Priority = (ProcessPriorityClass)Enum.Parse(typeof(ProcessPriorityClass), value); break;
                    case "Hidden": task.Hidden = bool.Parse(value); break;
                    case "Flags": task.Flags = (TaskFlags)Enum.Parse(typeof(TaskFlags), value); break;
                    case "Account": task._AccountName = value; break;
                    case "Trigger": task.Triggers.Add(Trigger.FromLine(value)); break;
                }
            }
            return task;
        }
    }

    public class ScheduledTasks
    {
        private readonly string _Folder;

        public ScheduledTasks()
        {
            _Folder = Environment.GetEnvironmentVariable("TASKS_DIR");
            if (string.IsNullOrEmpty(_Folder))
            {
                _Folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Tasks");
            }
            Directory.CreateDirectory(_Folder);
        }

        /// <summary>A new task, saved only by its Save.</summary>
        public Task CreateTask(string name)
        {
            string path = TaskPath(name);
            if (File.Exists(path))
            {
                throw new ArgumentException("A task named " + name + " exists already.", "name");
            }
            return new Task(path);
        }

        /// <summary>The saved task of that name, or null where there is none.</summary>
        public Task OpenTask(string name)
        {
            string path = TaskPath(name);
            return File.Exists(path) ? Task.Load(path) : null;
        }

        private string TaskPath(string name)
        {
            return Path.Combine(_Folder, name + ".job");
        }
    }
}
