/*
 * Looks up saved tasks by name and finds the first unused name by appending counting numbers to a
 * base name.
 */
using TaskScheduler;

namespace ShutDownTask
{
    /// <summary>
    /// Tasks : 保存されたタスクの名前を扱う
    /// </summary>
    public class Tasks
    {
        /// <summary>
        /// その名前のタスクが保存されているか確認する
        /// </summary>
        public bool CheckTaskName(string name)
        {
            return new ScheduledTasks().OpenTask(name) != null;
        }

        /// <summary>
        /// 保存されたタスクが使っていない名前を作成する（baseName, baseName1, baseName2, …）
        /// </summary>
        public string CreateTaskName(string baseName)
        {
            string name = baseName;
            // With Job and Job1 saved, this tries Job, then Job1, then returns Job2.
            for (int i = 1; CheckTaskName(name); i++)
            {
                name = baseName + i.ToString();
            }
            return name;
        }
    }
}
