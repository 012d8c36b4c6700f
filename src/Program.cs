/*
 * Builds the dialog from up to two command-line arguments, a task name and a date that also
 * switches on the target date, then loads the form and runs it.
 */
using System;
using System.Windows.Forms;

namespace ShutDownTask
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのエントリポイント：ShutDownTask.exe [タスク名] [日付]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            FormSet formSet = new FormSet();
            if (args.Length > 0)
            {
                formSet.TaskName = args[0];
            }
            if (args.Length > 1)
            {
                // An argument that DateTime.Parse cannot read throws here, before any window
                // opens.
                formSet.TargetDate = DateTime.Parse(args[1]);
                formSet.TargetDateEnable = true;
            }
            formSet.TaskToForm();
            Application.Run(formSet);
        }
    }
}
