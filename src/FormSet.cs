/*
 * Edits one scheduled task in a Windows Forms dialog: its name, the command-line switch passed to
 * the program it runs, and a list of triggers. The caller sets TaskName, and optionally TargetDate
 * and TargetDateEnable, then calls TaskToForm, which creates or opens the task through
 * ScheduledTasks and loads its first trigger. SetFromTriggerToForm copies a trigger into the
 * controls and SetFromFormToTrigger rebuilds one from them, while most control handlers write
 * edits straight into the current Trigger or Task. comboBoxTrigger's items, numbered from 1, track
 * Task.Triggers by index. Task, Trigger, TriggerList and TriggerEnable live in static fields
 * shared by every instance, and TriggerEnable is turned off during loads so handlers don't write
 * back half-filled values.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TaskScheduler;

namespace ShutDownTask
{
    public class FormSet : System.Windows.Forms.Form
    {
        #region コンポーネント宣言
        /// <summary>
        /// Holds the time picker and the step buttons; the step buttons change the time only within
        /// the day shown in dateTimePickerDate.
        /// </summary>
        private System.Windows.Forms.GroupBox EventTime;
        private System.Windows.Forms.Button btnMinutesTo0;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btn12Hours;
        private System.Windows.Forms.Button btn5Minutes;
        private System.Windows.Forms.Button btn1Hour;
        private System.Windows.Forms.Button btn30Minutes;
        /// <summary>
        /// Full date and time for one-time triggers; the two ValueChanged handlers keep it equal to
        /// dateTimePickerTime, so either can be read for the moment chosen.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerDate;
        /// <summary>
        /// Shows only hours and minutes; repeating triggers take their start hour and minute from
        /// it.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimePickerTime;
        private System.Windows.Forms.GroupBox EventMethod;
        /// <summary>
        /// Exactly one of these six radios selects the switch ChangeTheMethod writes into
        /// Task.Parameters, such as /reboot; the sleep-and-wake one also adds a delay in minutes.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonWakeup;
        private System.Windows.Forms.RadioButton radioButtonStandBy;
        private System.Windows.Forms.RadioButton radioButtonHibernation;
        private System.Windows.Forms.RadioButton radioButtonReboot;
        private System.Windows.Forms.RadioButton radioButtonShutDown;
        private System.Windows.Forms.RadioButton radioButtonSleepWakeUp;
        private System.Windows.Forms.Button buttonSet;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button btn12HoursMinus;
        private System.Windows.Forms.Button btn5MinutesMinus;
        private System.Windows.Forms.Button btn1HourMinus;
        private System.Windows.Forms.Button btn30MinutesMinus;
        /// <summary>
        /// Index 0 to 3 picks one-time, daily, weekly or monthly, and decides both which schedule
        /// group is visible and which trigger type SetFromFormToTrigger builds.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxMethod;
        private System.Windows.Forms.GroupBox groupBoxAtOnce;
        private System.Windows.Forms.GroupBox groupBoxDaily;
        private System.Windows.Forms.GroupBox groupBoxWeekly;
        private System.Windows.Forms.GroupBox groupBoxMonthly;
        private System.Windows.Forms.NumericUpDown numericUpDownDaily;
        private System.Windows.Forms.Label labelDaily02;
        private System.Windows.Forms.Label labelDaily01;
        private System.Windows.Forms.NumericUpDown numericUpDownWeekly;
        private System.Windows.Forms.Label labelWeekly02;
        private System.Windows.Forms.Label labelWeekly01;
        private System.Windows.Forms.CheckBox checkBoxSunday;
        private System.Windows.Forms.CheckBox checkBoxSaturday;
        private System.Windows.Forms.CheckBox checkBoxFriday;
        private System.Windows.Forms.CheckBox checkBoxThursday;
        private System.Windows.Forms.CheckBox checkBoxWednesday;
        private System.Windows.Forms.CheckBox checkBoxTuesday;
        private System.Windows.Forms.CheckBox checkBoxMonday;
        /// <summary>
        /// Monthly by weekday, using a week ordinal from comboBoxMonthlyInterval01 and a day from
        /// comboBoxMonthlyInterval02; the other radio, radioButtonMonthlyDay, means a day number
        /// from numericUpDownMonthly.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonMonthlyInterval;
        private System.Windows.Forms.RadioButton radioButtonMonthlyDay;
        private System.Windows.Forms.NumericUpDown numericUpDownMonthly;
        private System.Windows.Forms.Label labelMonthly02;
        private System.Windows.Forms.Label labelAtOnce01;
        private System.Windows.Forms.Button buttonMonthlySelect;
        /// <summary>
        /// Weekday for monthly triggers: indexes 0 to 6 run from Monday to Sunday.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxMonthlyInterval02;
        /// <summary>
        /// Week ordinal for monthly triggers: indexes 0 to 3 are the first to fourth week and index
        /// 4 is the last week.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxMonthlyInterval01;
        /// <summary>
        /// Item k reads (k+1):text of Task.Triggers[k], so SelectedIndex doubles as the index into
        /// the trigger list; a lone placeholder item stands for an empty list.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBoxTrigger;
        private System.Windows.Forms.Button btnCreateTrigger;
        private System.Windows.Forms.Button btnDeleteTrigger;
        /// <summary>
        /// TaskToForm fills this box and disables it; CreateTrigger copies its text into TaskName.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxTaskName;
        private System.Windows.Forms.Label labelTaskName;
        private System.Windows.Forms.Button buttonApply;
        /// <summary>
        /// Shown only for sleep-and-wake; its day, hour and minute boxes add up to the delay
        /// written into Task.Parameters.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBoxWakeUpTime;
        private System.Windows.Forms.NumericUpDown numericUpDownMinute;
        private System.Windows.Forms.NumericUpDown numericUpDownHour;
        private System.Windows.Forms.Label labelMinute;
        private System.Windows.Forms.Label labelHour;
        private System.Windows.Forms.NumericUpDown numericUpDownDay;
        private System.Windows.Forms.Label labelDay;
        #endregion

        /// <summary>
        /// Designer container; it stays null unless the designer adds components to it, and Dispose
        /// releases it only when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These backing fields are static, so every FormSet shares one task, one trigger and one
        /// set of flags; buttonSet_Click and buttonCancel_Click null the task objects so the next
        /// dialog does not inherit them.
        /// </summary>
        private static DateTime _TargetDate;
        private static ScheduledTasks _ScheduledTasks = null;
        private static Task _Task = null;
        private static Trigger _Trigger = null;
        private static TriggerList _TriggerList = null;
        /// <summary>
        /// Gate for the change handlers: SetFromTriggerToForm sets it false while it fills the
        /// controls and true at the end, and the handlers that edit triggers do nothing while it is
        /// false.
        /// </summary>
        private static bool _TriggerEnable = true;
        /// <summary>
        /// When true, InitializeTask starts a new task's first trigger on TargetDate instead of
        /// today.
        /// </summary>
        private static bool _TargetDateEnable = false;

        #region Method: public
        /// <summary>
        /// 設定画面コンストラクタ
        /// </summary>
        public FormSet()
        {
            // Any exception during construction, including one from creating ScheduledTasks, is
            // shown in a message box and the form is still returned, possibly only half set up.
            try
            {
                //初期化
                this.ScheduledTasks = new ScheduledTasks();   // 作成

                // Runs after ScheduledTasks is set; it builds the controls and hooks up every
                // handler, so the settings that follow already raise their change events.
                InitializeComponent();

                // 初期設定
                labelTaskName.Text = "タスク名";
                // The designer's client area is 835 wide, with the daily, weekly and monthly
                // groups at x = 450; a 420-wide window leaves them outside the visible area until
                // the next steps move them.
                this.Width = 420;

                comboBoxTrigger.Visible = true;
                comboBoxTrigger.DropDownWidth = 320;
                // The placeholder item marks a task with no triggers: the Set and Apply buttons
                // refuse to save while it is listed, and InitializeTask and CreateTrigger remove
                // it.
                comboBoxTrigger.Items.Add("-未設定-");
                comboBoxTrigger.SelectedIndex = 0;
                comboBoxTrigger.Enabled = true;
                radioButtonShutDown.Checked = true;
                // Starts in one-time mode, which matches the visible groupBoxAtOnce.
                comboBoxMethod.SelectedIndex = 0;

                groupBoxAtOnce.Visible = true;
                groupBoxDaily.Visible = false;
                groupBoxWeekly.Visible = false;
                groupBoxMonthly.Visible = false;
                groupBoxWakeUpTime.Visible = false;

                // All four schedule groups share groupBoxAtOnce's position (14, 274), and only one
                // is visible at a time, chosen from comboBoxMethod or Unit.
                groupBoxDaily.Location = new Point(groupBoxAtOnce.Location.X, groupBoxAtOnce.Location.Y);
                groupBoxWeekly.Location = new Point(groupBoxAtOnce.Location.X, groupBoxAtOnce.Location.Y);
                groupBoxMonthly.Location = new Point(groupBoxAtOnce.Location.X, groupBoxAtOnce.Location.Y);

                // 1 is the controls' minimum, so every interval starts at once per day, week or
                // month.
                numericUpDownDaily.Value = 1;
                numericUpDownWeekly.Value = 1;
                numericUpDownMonthly.Value = 1;
                // Monthly-by-day mode enables the day number and disables the weekday pair;
                // radioButtonMonthlyDay_CheckedChanged and the Unit switches toggle the same three
                // controls.
                radioButtonMonthlyDay.Checked = true;
                numericUpDownMonthly.Enabled = true;
                comboBoxMonthlyInterval01.Enabled = false;
                comboBoxMonthlyInterval02.Enabled = false;
                comboBoxMonthlyInterval01.SelectedIndex = 0;
                comboBoxMonthlyInterval02.SelectedIndex = 0;

                dateTimePickerTime.Format = DateTimePickerFormat.Custom;
                // Hours in 24-hour form and minutes, e.g. 21:05.
                dateTimePickerTime.CustomFormat = "HH:mm";

                // Rebuilds the current value as text without its seconds and parses it back, so
                // 9:05:37 becomes 9:05:00; DateTime.Parse reads the text under the current
                // culture.
                string s = dateTimePickerDate.Value.Year.ToString() + "/" +
                    dateTimePickerDate.Value.Month.ToString() + "/" +
                    dateTimePickerDate.Value.Day.ToString() + " " +
                    dateTimePickerDate.Value.Hour.ToString() + ":" +
                    dateTimePickerDate.Value.Minute.ToString() + ":00";
                dateTimePickerDate.Value = DateTime.Parse(s);

                // All seven days start ticked; CheckDayOfTheWeek insists that at least one stays
                // ticked.
                checkBoxMonday.Checked = true;
                checkBoxTuesday.Checked = true;
                checkBoxWednesday.Checked = true;
                checkBoxThursday.Checked = true;
                checkBoxFriday.Checked = true;
                checkBoxSaturday.Checked = true;
                checkBoxSunday.Checked = true;

                // Keeps Tab moving through the time controls rather than into the date picker and
                // the mode list.
                dateTimePickerDate.TabStop = false;
                comboBoxMethod.TabStop = false;

                dateTimePickerTime.Focus();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// タスクのプロパティ画面に展開するメソッド
        /// </summary>
        public void TaskToForm()
        {
            // The caller sets TaskName first, empty for a new task, and may set TargetDate and
            // TargetDateEnable; an error ends the load early with a message box.
            try
            {
                // An empty name creates a new task under a generated name and gives it one
                // one-time trigger through InitializeTask; the radios and the schedule keep their
                // constructor defaults.
                if (TaskName == "")
                {
                    String defTaskName = CV.DefaultTaskName;
                    Tasks tasks = new Tasks();
                    // Tasks.CreateTaskName derives the name from CV.DefaultTaskName; the result is
                    // shown, but TaskName stays empty until CreateTrigger copies the text box into
                    // it.
                    defTaskName = tasks.CreateTaskName(defTaskName);
                    textBoxTaskName.Text = defTaskName;
                    textBoxTaskName.Enabled = false;
                    Task = ScheduledTasks.CreateTask(defTaskName);
                    InitializeTask();
                }
                else
                {
                    // i is reused, first as the sleep-and-wake delay in minutes and then as the
                    // trigger loop counter.
                    int i = 0;

                    textBoxTaskName.Text = TaskName;
                    textBoxTaskName.Enabled = false;
                    Tasks tasks = new Tasks();
                    // A name that is given but not yet on the system gets a new task with
                    // InitializeTask's defaults; an existing one is opened, and its saved triggers
                    // and parameters are loaded instead.
                    if (tasks.CheckTaskName(_TaskName) == false) // 存在しないタスク名
                    {
                        Task = ScheduledTasks.CreateTask(_TaskName);
                        InitializeTask();
                    }
                    else // 存在するタスク名
                    {
                        Task = ScheduledTasks.OpenTask(_TaskName);
                        // TriggerList holds what Task.Triggers returns, and CreateTrigger and
                        // btnDeleteTrigger_Click edit it by comboBoxTrigger index.
                        TriggerList = Task.Triggers;    // トリガを一度に設定する
                    }

                    // タスク設定のセット
                    switch (Task.Parameters)
                    {
                        case "/shutdown":
                            radioButtonShutDown.Checked = true; break;
                        case "/reboot":
                            radioButtonReboot.Checked = true; break;
                        case "/hibernation":
                            radioButtonHibernation.Checked = true; break;
                        case "/standby":
                            radioButtonStandBy.Checked = true; break;
                        case "/wakeup":
                            radioButtonWakeup.Checked = true; break;
                    }

                    // The delay follows the 13-character prefix /sleepwakeup=, so /sleepwakeup=90
                    // gives i = 90; text that doesn't parse as an integer leaves the
                    // sleep-and-wake radio unchecked.
                    if (Task.Parameters.IndexOf("/sleepwakeup=") == 0)
                    {
                        if (int.TryParse(Task.Parameters.Substring(13), out i))
                        {
                            // Checking this radio runs ChangeTheMethod, which rewrites Parameters
                            // from the wake-up boxes as they stand. That is why the delay was
                            // parsed into i first; SetWakeUpTimeToForm then sets the boxes to i,
                            // and their handlers write it back.
                            radioButtonSleepWakeUp.Checked = true;
                            groupBoxWakeUpTime.Visible = true;
                            this.SetWakeUpTimeToForm(i);
                        }
                    }

                    // Item k of comboBoxTrigger is labelled k+1 and the trigger text; the first
                    // pass clears the placeholder and loads trigger 0 into the form, and later
                    // passes only add labels.
                    for (i = 0; i < Task.Triggers.Count; i++)
                    {
                        Trigger = Task.Triggers[i];
                        if (i == 0)
                        {
                            comboBoxTrigger.Items.Clear();
                            comboBoxTrigger.Items.Add((i + 1).ToString() + ":" + Trigger.ToString());
                            comboBoxTrigger.SelectedIndex = 0;
                            comboBoxTrigger.Enabled = true;
                            // Loads the controls from trigger 0 with TriggerEnable off, which also
                            // sets Unit for the switch at the end of this method.
                            SetFromTriggerToForm(i); // 初期値設定
                        }
                        else
                        {
                            comboBoxTrigger.Items.Add((i + 1).ToString() + ":" + Trigger.ToString());
                        }
                    }

                    if (Task.Triggers.Count != 0)
                    {
                        // The loop leaves Trigger on the last trigger; this puts it back on the
                        // first, which is the one shown and selected.
                        Trigger = Task.Triggers[0];
                    }
                }

                // Unit is 0 unless a trigger load or the caller set it. Codes 3 and 4 share
                // comboBoxMethod index 3 and differ only in which monthly controls are enabled.
                switch (Unit)
                {
                    case 0: groupBoxAtOnce.Visible = true;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 0; break;
                    case 1: groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = true;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 1; break;
                    case 2: groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = true;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 2; break;
                    case 3: groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = true;
                        numericUpDownMonthly.Enabled = true;
                        comboBoxMonthlyInterval01.Enabled = false;
                        comboBoxMonthlyInterval02.Enabled = false;
                        // Monthly by day resets both weekday combos to their first entries, the
                        // first week and Monday.
                        comboBoxMonthlyInterval01.SelectedIndex = 0;
                        comboBoxMonthlyInterval02.SelectedIndex = 0;
                        comboBoxMethod.SelectedIndex = 3; break;
                    case 4: groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = true;
                        numericUpDownMonthly.Enabled = false;
                        comboBoxMonthlyInterval01.Enabled = true;
                        comboBoxMonthlyInterval02.Enabled = true;
                        comboBoxMethod.SelectedIndex = 3; break;
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Splits a delay in minutes into days, hours and minutes and shows them in the wake-up
        /// boxes: 1590 gives 1 day (1440), leaving 150, then 2 hours (120), leaving 30 minutes.
        /// </summary>
        public void SetWakeUpTimeToForm(int i)
        {
            try
            {
                int day = 0;
                int hour = 0;
                int minute = 0;

                // Below 1440 the day count stays 0 and below 60 the hour count stays 0; each floor
                // division leaves its remainder for the next unit.
                if (i >= 60 * 24)
                {
                    day = Convert.ToInt32(Math.Floor((double)i / 1440));
                }
                i = i - 1440 * day;
                if (i >= 60)
                {
                    hour = Convert.ToInt32(Math.Floor((double)i / 60));
                }
                i = i - 60 * hour;
                minute = i;
                // Each assignment raises that box's ValueChanged, which rewrites Task.Parameters
                // from all three boxes; only after the minute is set does the text match the full
                // delay again. A value outside a box's range throws and ends up in the message
                // box, e.g. a negative delay yields a negative minute.
                numericUpDownDay.Value = day;
                numericUpDownHour.Value = hour;
                numericUpDownMinute.Value = minute;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }
        #endregion

        #region Method: private

        /// <summary>
        /// タスクの初期化メソッド（新規作成時）
        /// </summary>
        private void InitializeTask()
        {
            // Gives a new task its defaults and one one-time trigger, and puts that trigger's
            // label in comboBoxTrigger; TaskToForm calls it right after ScheduledTasks.CreateTask.
            try
            {
                // The executable path and working directory come from this program's own folder,
                // so the task points to ShutDownCon.exe beside it, whatever directory it was
                // started from.
                Task.ApplicationName = Application.StartupPath + "\\" + CV.ApplicationName;
                Task.Comment = CV.Comment;
                // The creator is the name of the signed-in user.
                Task.Creator = Environment.UserName;
                Task.WorkingDirectory = Application.StartupPath;
                Task.Priority = System.Diagnostics.ProcessPriorityClass.High;
                Task.Hidden = false;
                Task.Flags = TaskFlags.SystemRequired;
                // Matches the shut-down radio that the constructor checks, so the form and the
                // task agree before the user touches anything.
                Task.Parameters = "/shutdown";
                Task.SetAccountInformation(string.Empty, null);

                // With a target date, the trigger starts on that day at the current time of day: a
                // TargetDate on the 20th with the clock at 14:25 gives the 20th at 14:25, and the
                // monthly day box shows 20.
                if (TargetDateEnable == true)
                {
                    // Setting the date picker also sets the time picker through the ValueChanged
                    // handlers.
                    dateTimePickerDate.Value = TargetDate.Date + DateTime.Now.TimeOfDay;
                    numericUpDownMonthly.Value = TargetDate.Day;
                }

                // The trigger starts at the date picker's value, which is today at the
                // constructor's time with seconds zeroed unless a target date was applied.
                Task.Triggers.Add(new RunOnceTrigger(dateTimePickerDate.Value));
                TriggerList = Task.Triggers;
                // Trigger must be set before the label is built and before the selection changes,
                // because comboBoxTrigger_SelectedIndexChanged and the other guarded handlers do
                // nothing while it is null.
                Trigger = Task.Triggers[0];     // 設定するトリガーを選択する
                if (comboBoxTrigger.Items.IndexOf("-未設定-") != -1)
                {
                    comboBoxTrigger.Items.RemoveAt(comboBoxTrigger.Items.IndexOf("-未設定-")); // 初回だけ初期値を削除する
                }
                // Once the placeholder is gone the list is empty, so this trigger is labelled 1
                // and selected at index 0.
                comboBoxTrigger.Items.Add((comboBoxTrigger.Items.Count + 1).ToString() + ":" + Trigger.ToString());
                comboBoxTrigger.SelectedIndex = comboBoxTrigger.Items.Count - 1;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// トリガーの値を変更画面に格納するメソッド
        /// </summary>
        public void SetFromTriggerToForm(int _TriggerIndex)
        {
            // Reads Task.Triggers[_TriggerIndex], so Task must be set and the index must be in
            // range. An exception goes to the message box and leaves TriggerEnable false, so the
            // guarded handlers stay idle until a later load finishes.
            try
            {
                TriggerEnable = false;
                TriggerList = Task.Triggers;
                Trigger = Task.Triggers[_TriggerIndex];
                // Event, registration and logon triggers leave Unit and the schedule controls
                // unchanged, so the form keeps showing the previous mode.
                switch (Trigger.Type)
                {
                    case TriggerType.TriggerTypeEvent:
                        break;
                    case TriggerType.TriggerTypeRegistration:
                        break;
                    case TriggerType.TriggerTypeLogon:
                        break;
                    case TriggerType.TriggerTypeOnce:
                        Unit = 0;
                        // BeginDate holds the day and StartTime the time of day, so their sum is
                        // the moment the trigger runs.
                        dateTimePickerDate.Value = Trigger.BeginDate + Trigger.StartTime;
                        break;
                    case TriggerType.TriggerTypeDaily:
                        Unit = 1;
                        // Only the hour and minute matter for daily triggers, but the time
                        // picker's handler also copies the value to the date picker.
                        dateTimePickerTime.Value = Trigger.BeginDate + Trigger.StartTime;
                        numericUpDownDaily.Value = Trigger.Data.daily.DaysInterval;
                        break;
                    case TriggerType.TriggerTypeWeekly:
                        Unit = 2;
                        dateTimePickerTime.Value = Trigger.BeginDate + Trigger.StartTime;
                        // Each day's name is looked for in the flag set's text, so Monday and
                        // Friday give a text containing both names, and exactly those two boxes
                        // end up ticked.
                        DaysOfTheWeek daysOfTheWeek = (DaysOfTheWeek)Trigger.Data.weekly.DaysOfTheWeek;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Sunday.ToString()) != -1) checkBoxSunday.Checked = true;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Monday.ToString()) != -1) checkBoxMonday.Checked = true;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Tuesday.ToString()) != -1) checkBoxTuesday.Checked = true;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Wednesday.ToString()) != -1) checkBoxWednesday.Checked = true;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Thursday.ToString()) != -1) checkBoxThursday.Checked = true;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Friday.ToString()) != -1) checkBoxFriday.Checked = true;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Saturday.ToString()) != -1) checkBoxSaturday.Checked = true;
                        // The days not set are cleared after the set ones are ticked, so one box
                        // stays ticked throughout.
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Sunday.ToString()) == -1) checkBoxSunday.Checked = false;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Monday.ToString()) == -1) checkBoxMonday.Checked = false;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Tuesday.ToString()) == -1) checkBoxTuesday.Checked = false;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Wednesday.ToString()) == -1) checkBoxWednesday.Checked = false;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Thursday.ToString()) == -1) checkBoxThursday.Checked = false;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Friday.ToString()) == -1) checkBoxFriday.Checked = false;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Saturday.ToString()) == -1) checkBoxSaturday.Checked = false;
                        numericUpDownWeekly.Value = Trigger.Data.weekly.WeeksInterval;
                        break;
                    case TriggerType.TriggerTypeMonthlyDate:
                        Unit = 3;
                        radioButtonMonthlyDay.Checked = true;
                        dateTimePickerDate.Value = Trigger.BeginDate + Trigger.StartTime;
                        // Days is read as a bit mask with bit k-1 for day k: Days = 16 gives log2
                        // 4, plus 1, which is day 5. With several bits set the cast truncates to
                        // the highest, e.g. 5 (days 1 and 3) gives 3.32 and so day 3.
                        numericUpDownMonthly.Value = (int)(Math.Log(Trigger.Data.monthlyDate.Days, 2) + 1);
                        // The months are kept in MOY so that later rebuilds in
                        // SetFromFormToTrigger reuse them; MOY 0 means no month was chosen.
                        MOY = (MonthsOfTheYear)Trigger.Data.monthlyDate.Months;
                        break;
                    case TriggerType.TriggerTypeMonthlyDOW:
                        Unit = 4;
                        radioButtonMonthlyInterval.Checked = true;
                        dateTimePickerDate.Value = Trigger.BeginDate + Trigger.StartTime;
                        // Week ordinals map to comboBoxMonthlyInterval01 indexes 0 to 4; any other
                        // value leaves its selection as it was.
                        WhichWeek whichWeek = (WhichWeek)Trigger.Data.monthlyDOW.WhichWeek;
                        switch (whichWeek)
                        {
                            case WhichWeek.FirstWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 0; break;
                            case WhichWeek.SecondWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 1; break;
                            case WhichWeek.ThirdWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 2; break;
                            case WhichWeek.FourthWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 3; break;
                            case WhichWeek.LastWeek:
                                comboBoxMonthlyInterval01.SelectedIndex = 4; break;
                        }
                        // If more than one day is set, the last match in Monday-to-Sunday order
                        // wins, so Monday and Wednesday select index 2.
                        daysOfTheWeek = (DaysOfTheWeek)Trigger.Data.monthlyDOW.DaysOfTheWeek;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Monday.ToString()) != -1) comboBoxMonthlyInterval02.SelectedIndex = 0;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Tuesday.ToString()) != -1) comboBoxMonthlyInterval02.SelectedIndex = 1;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Wednesday.ToString()) != -1) comboBoxMonthlyInterval02.SelectedIndex = 2;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Thursday.ToString()) != -1) comboBoxMonthlyInterval02.SelectedIndex = 3;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Friday.ToString()) != -1) comboBoxMonthlyInterval02.SelectedIndex = 4;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Saturday.ToString()) != -1) comboBoxMonthlyInterval02.SelectedIndex = 5;
                        if (daysOfTheWeek.ToString().IndexOf(DaysOfTheWeek.Sunday.ToString()) != -1) comboBoxMonthlyInterval02.SelectedIndex = 6;
                        MOY = (MonthsOfTheYear)Trigger.Data.monthlyDOW.Months;
                        break;
                }

                // Same mapping as in TaskToForm; because TriggerEnable is off, setting
                // comboBoxMethod here does not rebuild the trigger.
                switch (Unit)
                {
                    case 0: groupBoxAtOnce.Visible = true;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 0; break;
                    case 1: groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = true;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 1; break;
                    case 2: groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = true;
                        groupBoxMonthly.Visible = false;
                        comboBoxMethod.SelectedIndex = 2; break;
                    case 3: groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = true;
                        numericUpDownMonthly.Enabled = true;
                        comboBoxMonthlyInterval01.Enabled = false;
                        comboBoxMonthlyInterval02.Enabled = false;
                        comboBoxMonthlyInterval01.SelectedIndex = 0;
                        // Monthly by day resets both weekday combos to index 0, and the trigger
                        // keeps its day because TriggerEnable is still false.
                        comboBoxMonthlyInterval02.SelectedIndex = 0;
                        comboBoxMethod.SelectedIndex = 3; break;
                    case 4: groupBoxAtOnce.Visible = false;
                        groupBoxDaily.Visible = false;
                        groupBoxWeekly.Visible = false;
                        groupBoxMonthly.Visible = true;
                        numericUpDownMonthly.Enabled = false;
                        comboBoxMonthlyInterval01.Enabled = true;
                        comboBoxMonthlyInterval02.Enabled = true;
                        comboBoxMethod.SelectedIndex = 3; break;
                }
                // Selecting the loaded index raises comboBoxTrigger_SelectedIndexChanged, which
                // skips reloading because TriggerEnable is still false.
                comboBoxTrigger.SelectedIndex = _TriggerIndex;
                comboBoxTrigger.Enabled = true;
                // The handlers are re-enabled only after every control holds the trigger's values.
                TriggerEnable = true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }

        }

        /// <summary>
        /// 入力画面の値をトリガーに格納するメソッド
        /// </summary>
        private void SetFromFormToTrigger(bool _CreateTrigger)
        {
            // Builds a trigger from the controls: with _CreateTrigger true it is appended to
            // Task.Triggers; otherwise it replaces the entry at comboBoxTrigger's selected index,
            // which must therefore be in range.
            try
            {
                Task myTask;
                // With no task yet, the one named TaskName is created or, if it already exists,
                // opened.
                if (Task == null)
                {
                    Tasks tasks = new Tasks();
                    if (tasks.CheckTaskName(TaskName) == false) // 存在しないタスク名
                    {
                        Task = ScheduledTasks.CreateTask(TaskName);
                        myTask = Task;
                    }
                    else
                    {
                        Task = ScheduledTasks.OpenTask(TaskName);
                        myTask = Task;
                    }
                }
                else
                {
                    myTask = Task;
                }

                DaysOfTheWeek daysOfTheWeek = 0;

                // The mode list decides the trigger type. Each case builds a new object, so
                // switching e.g. from daily to weekly changes the type, and nothing of the old
                // trigger survives except what the controls hold.
                switch (comboBoxMethod.SelectedIndex)
                {
                    case 0:
                        if (_CreateTrigger)
                        {
                            // One-time triggers take the full date and time from the date picker;
                            // the repeating ones take only the time picker's hour and minute.
                            myTask.Triggers.Add(new RunOnceTrigger(dateTimePickerDate.Value));
                        }
                        else
                        {
                            myTask.Triggers[comboBoxTrigger.SelectedIndex] = new RunOnceTrigger(dateTimePickerDate.Value);
                        }
                        break;
                    case 1:
                        if (_CreateTrigger)
                        {
                            // The casts to short follow the constructor's signature; the interval
                            // box allows 1 to 10000, which fits.
                            myTask.Triggers.Add(new DailyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, (short)numericUpDownDaily.Value));
                        }
                        else
                        {
                            myTask.Triggers[comboBoxTrigger.SelectedIndex] = new DailyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, (short)numericUpDownDaily.Value);
                        }
                        break;
                    case 2:
                        daysOfTheWeek = 0;
                        // Each ticked box adds its flag, so Monday and Friday ticked give Monday |
                        // Friday.
                        if (checkBoxMonday.Checked) daysOfTheWeek |= DaysOfTheWeek.Monday;
                        if (checkBoxTuesday.Checked) daysOfTheWeek |= DaysOfTheWeek.Tuesday;
                        if (checkBoxWednesday.Checked) daysOfTheWeek |= DaysOfTheWeek.Wednesday;
                        if (checkBoxThursday.Checked) daysOfTheWeek |= DaysOfTheWeek.Thursday;
                        if (checkBoxFriday.Checked) daysOfTheWeek |= DaysOfTheWeek.Friday;
                        if (checkBoxSaturday.Checked) daysOfTheWeek |= DaysOfTheWeek.Saturday;
                        if (checkBoxSunday.Checked) daysOfTheWeek |= DaysOfTheWeek.Sunday;
                        if (_CreateTrigger)
                        {
                            myTask.Triggers.Add(new WeeklyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, daysOfTheWeek, (short)numericUpDownWeekly.Value));
                        }
                        else
                        {
                            myTask.Triggers[comboBoxTrigger.SelectedIndex] = new WeeklyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, daysOfTheWeek, (short)numericUpDownWeekly.Value);
                        }
                        break;
                    case 3:
                        // Monthly by day passes a one-element day array from numericUpDownMonthly,
                        // e.g. { 15 }.
                        if (radioButtonMonthlyDay.Checked == true)
                        {
                            int[] days = { (int)numericUpDownMonthly.Value };
                            // MOY 0 means no months were picked in FormMonths, so the overload
                            // without a month set is used.
                            if (MOY != 0)
                            {
                                if (_CreateTrigger)
                                {
                                    myTask.Triggers.Add(new MonthlyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, days, _MOY));
                                }
                                else
                                {
                                    myTask.Triggers[comboBoxTrigger.SelectedIndex] = new MonthlyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, days, _MOY);
                                }
                            }
                            else
                            {
                                if (_CreateTrigger)
                                {
                                    myTask.Triggers.Add(new MonthlyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, days));
                                }
                                else
                                {
                                    myTask.Triggers[comboBoxTrigger.SelectedIndex] = new MonthlyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, days);
                                }
                            }
                        }
                        else if (radioButtonMonthlyInterval.Checked == true)
                        {
                            // comboBoxMonthlyInterval01 indexes 0 to 4 map to the first through
                            // fourth week and the last week; with no selection, whichWeek stays 0.
                            WhichWeek whichWeek = 0;
                            switch (comboBoxMonthlyInterval01.SelectedIndex)
                            {
                                case 0: whichWeek = WhichWeek.FirstWeek; break;
                                case 1: whichWeek = WhichWeek.SecondWeek; break;
                                case 2: whichWeek = WhichWeek.ThirdWeek; break;
                                case 3: whichWeek = WhichWeek.FourthWeek; break;
                                case 4: whichWeek = WhichWeek.LastWeek; break;
                            }
                            daysOfTheWeek = 0;
                            // comboBoxMonthlyInterval02 holds Monday to Sunday, so index 6 is
                            // Sunday.
                            switch (comboBoxMonthlyInterval02.SelectedIndex)
                            {
                                case 0: daysOfTheWeek = DaysOfTheWeek.Monday; break;
                                case 1: daysOfTheWeek = DaysOfTheWeek.Tuesday; break;
                                case 2: daysOfTheWeek = DaysOfTheWeek.Wednesday; break;
                                case 3: daysOfTheWeek = DaysOfTheWeek.Thursday; break;
                                case 4: daysOfTheWeek = DaysOfTheWeek.Friday; break;
                                case 5: daysOfTheWeek = DaysOfTheWeek.Saturday; break;
                                case 6: daysOfTheWeek = DaysOfTheWeek.Sunday; break;
                            }
                            if (MOY != 0)
                            {
                                if (_CreateTrigger)
                                {
                                    myTask.Triggers.Add(new MonthlyDOWTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, daysOfTheWeek, whichWeek, _MOY));
                                }
                                else
                                {
                                    myTask.Triggers[comboBoxTrigger.SelectedIndex] = new MonthlyDOWTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, daysOfTheWeek, whichWeek, _MOY);
                                }
                            }
                            else
                            {
                                if (_CreateTrigger)
                                {
                                    myTask.Triggers.Add(new MonthlyDOWTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, daysOfTheWeek, whichWeek));
                                }
                                else
                                {
                                    myTask.Triggers[comboBoxTrigger.SelectedIndex] = new MonthlyDOWTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, daysOfTheWeek, whichWeek);
                                }
                            }
                        }
                        break;
                }
                // Task and TriggerList are refreshed so that later edits and deletes index the
                // collection that was just changed.
                Task = myTask;
                TriggerList = myTask.Triggers;

                if (_CreateTrigger)
                {
                    if (myTask.Triggers.Count == 0)
                    {
                        Trigger = myTask.Triggers[0];
                        comboBoxTrigger.Items.Add(1 + ":" + Trigger.ToString());
                        comboBoxTrigger.SelectedIndex = 0;
                    }
                    else
                    {
                        // A new trigger is the last one, so with three triggers it is labelled 3
                        // and selected at index 2; selecting it raises
                        // comboBoxTrigger_SelectedIndexChanged, which loads it back into the form
                        // while TriggerEnable is true.
                        Trigger = myTask.Triggers[myTask.Triggers.Count - 1];
                        comboBoxTrigger.Items.Add(TriggerList.Count + ":" + Trigger.ToString());
                        comboBoxTrigger.SelectedIndex = TriggerList.Count - 1;
                    }
                }
                else
                {
                    // For an edit, Trigger becomes the rebuilt object, and only the selected label
                    // is rewritten, keeping its 1-based number.
                    Trigger = myTask.Triggers[comboBoxTrigger.SelectedIndex];
                    comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = comboBoxTrigger.SelectedIndex + 1 + ":" + Trigger.ToString();
                }

                // ドロップダウンリストの幅を修正
                Graphics g = comboBoxTrigger.CreateGraphics();
                // The drop-down width is set to the widest label as measured in the combo's font,
                // so the list fits the longest trigger text.
                int maxWidth = 0;
                foreach (string str in comboBoxTrigger.Items)
                {
                    maxWidth = (int)Math.Max(maxWidth, g.MeasureString(str, comboBoxTrigger.Font).Width);
                }
                comboBoxTrigger.DropDownWidth = maxWidth;
                g.Dispose();
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        private void buttonSet_Click(object sender, System.EventArgs e)
        {
            // The placeholder means no trigger exists, so the task is not saved.
            if (comboBoxTrigger.Items.IndexOf("-未設定-") != -1)
            {
                MessageBox.Show("トリガーが設定されていません。");
                return;
            }

            // Saves, then clears the shared task state, since the static fields would otherwise
            // hand this task to the next FormSet.
            Task.Save();
            Task = null;
            TriggerList = null;
            Trigger = null;
            Close();
        }

        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            // Drops the shared state without calling Save.
            Task = null;
            TriggerList = null;
            Trigger = null;
            Close();
        }

        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            if (comboBoxTrigger.Items.IndexOf("-未設定-") != -1)
            {
                MessageBox.Show("トリガーが設定されていません。");
                return;
            }

            // Saves but keeps the form open and the shared state in place, so editing can
            // continue.
            Task.Save();
        }

        private void btn12Hours_Click(object sender, System.EventArgs e)
        {
            // start is midnight at the end of the date picker's day, so 10:30 gives the next day's
            // 00:00. The step is taken only if the result stays before it: 13:00 + 12 h = 01:00
            // the next day is refused, so the date never changes.
            DateTime start = dateTimePickerDate.Value.AddDays(1).AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            if (dateTimePickerTime.Value.AddHours(12) < start)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddHours(12);
            }
        }

        private void btn12HoursMinus_Click(object sender, System.EventArgs e)
        {
            // start is midnight at the beginning of the day; a step that would cross it, such as
            // 11:00 − 12 h, is ignored.
            DateTime start = dateTimePickerDate.Value.AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            if (dateTimePickerTime.Value.AddHours(-12) >= start)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddHours(-12);
            }
        }

        private void btn1Hour_Click(object sender, System.EventArgs e)
        {
            // Same rule as the 12-hour step: 23:30 + 1 h reaches the next day and is refused.
            DateTime start = dateTimePickerDate.Value.AddDays(1).AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            if (dateTimePickerTime.Value.AddHours(1) < start)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddHours(1);
            }
        }

        private void btn1HourMinus_Click(object sender, System.EventArgs e)
        {
            // 00:40 − 1 h would fall before midnight and is refused.
            DateTime start = dateTimePickerDate.Value.AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            if (dateTimePickerTime.Value.AddHours(-1) >= start)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddHours(-1);
            }
        }

        private void btn30Minutes_Click(object sender, System.EventArgs e)
        {
            // 23:45 + 30 min is refused, while 23:25 gives 23:55.
            DateTime start = dateTimePickerDate.Value.AddDays(1).AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            if (dateTimePickerTime.Value.AddMinutes(30) < start)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(30);
            }
        }

        private void btn30MinutesMinus_Click(object sender, System.EventArgs e)
        {
            // 00:20 − 30 min is refused.
            DateTime start = dateTimePickerDate.Value.AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            if (dateTimePickerTime.Value.AddMinutes(-30) >= start)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(-30);
            }
        }

        private void btn5Minutes_Click(object sender, System.EventArgs e)
        {
            // 23:57 + 5 min is refused, because the result must be strictly before the next
            // midnight.
            DateTime start = dateTimePickerDate.Value.AddDays(1).AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            if (dateTimePickerTime.Value.AddMinutes(5) < start)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(5);
            }
        }

        private void btn5MinutesMinus_Click(object sender, System.EventArgs e)
        {
            // 00:03 − 5 min is refused, but reaching exactly 00:00 is allowed because the test is
            // >=.
            DateTime start = dateTimePickerDate.Value.AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            if (dateTimePickerTime.Value.AddMinutes(-5) >= start)
            {
                dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(-5);
            }
        }

        private void btnReset_Click(object sender, System.EventArgs e)
        {
            // Keeps the chosen day and sets the clock to the current hour and minute with zero
            // seconds, so a chosen day at 08:10 with the clock at 14:25 becomes that day at 14:25.
            DateTime start = dateTimePickerDate.Value.AddHours(-dateTimePickerDate.Value.Hour).AddMinutes(-dateTimePickerDate.Value.Minute).AddSeconds(-dateTimePickerDate.Value.Second);
            DateTime end = start.AddHours(DateTime.Now.Hour).AddMinutes(DateTime.Now.Minute);
            dateTimePickerTime.Value = end;
        }

        private void btnMinutesTo0_Click(object sender, System.EventArgs e)
        {
            // Drops the ones digit of the minutes: 47 keeps 7 and subtracts it to give :40, while
            // a one-digit 5 gives :00. The minute is read from the date picker, which the handlers
            // keep equal to the time picker.
            string _Str = dateTimePickerDate.Value.Minute.ToString();
            if (_Str.Length == 2)
            {
                _Str = _Str.Substring(1, 1);
            }
            dateTimePickerTime.Value = dateTimePickerTime.Value.AddMinutes(-System.Convert.ToInt16(_Str));
        }

        private void dateTimePickerDate_ValueChanged(object sender, System.EventArgs e)
        {
            // The two pickers copy each other, and the inequality test stops the echo, because the
            // second handler finds the values equal and sets nothing.
            if (dateTimePickerTime.Value != dateTimePickerDate.Value)
            {
                dateTimePickerTime.Value = dateTimePickerDate.Value;
            }

            // Not guarded by TriggerEnable, so loads that set the pickers also write the day back
            // into Trigger; the label is rewritten only when its text has changed.
            if (Trigger != null)
            {
                Trigger.BeginDate = dateTimePickerDate.Value;
                if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                {
                    comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                }
            }
        }

        private void dateTimePickerTime_ValueChanged(object sender, System.EventArgs e)
        {
            if (dateTimePickerDate.Value != dateTimePickerTime.Value)
            {
                dateTimePickerDate.Value = dateTimePickerTime.Value;
            }

            if (Trigger != null)
            {
                // Builds H:m:00 text from the picker, so hour 9 and minute 5 give 9:5:00, parsed
                // as 09:05:00 and stored as the trigger's time of day.
                Trigger.StartTime = TimeSpan.Parse(dateTimePickerTime.Value.Hour + ":" + dateTimePickerTime.Value.Minute + ":00");
                if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                {
                    comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                }
            }
        }
        private void comboBoxTrigger_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A null Trigger means the list still holds only the placeholder. TriggerEnable is
            // false while SetFromTriggerToForm fills the controls, so this handler cannot reload
            // the form halfway through. Index -1 (raised on Mono when the selected item is removed
            // or the list is cleared) selects nothing to load.
            if (Trigger != null && comboBoxTrigger.SelectedIndex != -1) // すでにトリガが作成されている時だけ変更する
            {
                if (TriggerEnable == true)
                {
                    SetFromTriggerToForm(comboBoxTrigger.SelectedIndex);
                }
            }
        }

        private void comboBoxMethod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Switching the mode rebuilds the selected trigger as the new type from whatever the
            // controls hold; choosing weekly, for instance, turns a one-time trigger into a weekly
            // one at the time picker's hour and minute with the ticked days.
            if (Trigger != null) // すでにトリガが作成されている時だけ変更する
            {
                if (TriggerEnable == true)
                {
                    switch (comboBoxMethod.SelectedIndex)
                    {
                        case 0: groupBoxAtOnce.Visible = true;
                            groupBoxDaily.Visible = false;
                            groupBoxWeekly.Visible = false;
                            groupBoxMonthly.Visible = false; break;
                        case 1: groupBoxAtOnce.Visible = false;
                            groupBoxDaily.Visible = true;
                            groupBoxWeekly.Visible = false;
                            groupBoxMonthly.Visible = false; break;
                        case 2: groupBoxAtOnce.Visible = false;
                            groupBoxDaily.Visible = false;
                            groupBoxWeekly.Visible = true;
                            groupBoxMonthly.Visible = false; break;
                        case 3: groupBoxAtOnce.Visible = false;
                            groupBoxDaily.Visible = false;
                            groupBoxWeekly.Visible = false;
                            groupBoxMonthly.Visible = true; break;
                    }
                    // SetFromFormToTrigger already relabels the item, and the comparison below
                    // rewrites it only if the text still differs.
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        private void numericUpDownDaily_ValueChanged(object sender, System.EventArgs e)
        {
            // Any interval change replaces the selected trigger with one rebuilt from all the
            // controls of the current mode, not just the daily interval.
            if (Trigger != null) // すでにトリガが作成されている時だけ変更する
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }

        }

        private void numericUpDownWeekly_ValueChanged(object sender, System.EventArgs e)
        {
            // The weekly interval, like the daily one, is written by rebuilding the selected
            // trigger from every weekly control.
            if (Trigger != null) // すでにトリガが作成されている時だけ変更する
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }

        private void numericUpDownMonthly_ValueChanged(object sender, System.EventArgs e)
        {
            // The rebuilt trigger uses this day only when comboBoxMethod is on monthly and
            // radioButtonMonthlyDay is checked; in other modes the same rebuild runs for the
            // current mode.
            if (Trigger != null) // すでにトリガが作成されている時だけ変更する
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        /// <summary>
        /// Only radioButtonMonthlyDay has this handler; choosing the weekday radio clears it and
        /// raises the same event, so this one handler covers both directions.
        /// </summary>
        private void radioButtonMonthlyDay_CheckedChanged(object sender, System.EventArgs e)
        {
            if (Trigger != null) // すでにトリガが作成されている時だけ変更する
            {
                if (TriggerEnable == true)
                {
                    // Enables the controls of the chosen monthly variant and disables the other
                    // variant's controls.
                    if (radioButtonMonthlyDay.Checked == true)
                    {
                        numericUpDownMonthly.Enabled = true;
                        comboBoxMonthlyInterval01.Enabled = false;
                        comboBoxMonthlyInterval02.Enabled = false;
                    }
                    else
                    {
                        numericUpDownMonthly.Enabled = false;
                        comboBoxMonthlyInterval01.Enabled = true;
                        comboBoxMonthlyInterval02.Enabled = true;
                    }
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        private void comboBoxMonthlyInterval01_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Changing the week ordinal rebuilds the selected trigger; it goes into the trigger
            // only in monthly weekday mode.
            if (Trigger != null) // すでにトリガが作成されている時だけ変更する
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }
        private void comboBoxMonthlyInterval02_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The weekday choice likewise reaches the rebuilt trigger only in monthly weekday
            // mode.
            if (Trigger != null) // すでにトリガが作成されている時だけ変更する
            {
                if (TriggerEnable == true)
                {
                    SetFromFormToTrigger(false);
                    if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                    {
                        comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                    }
                }
            }
        }

        private void checkBoxMonday_Validating(object sender, CancelEventArgs e)
        {
            // Keeps focus in the weekday box while no day is ticked; the other six Validating
            // handlers do the same.
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }

        private void checkBoxTuesday_Validating(object sender, CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }

        private void checkBoxWednesday_Validating(object sender, CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }

        private void checkBoxThursday_Validating(object sender, CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }

        private void checkBoxFriday_Validating(object sender, CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }

        private void checkBoxSaturday_Validating(object sender, CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }

        private void checkBoxSunday_Validating(object sender, CancelEventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                e.Cancel = true;
            }
        }

        private void checkBoxMonday_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clearing the last ticked day shows a message and ticks this box again. The re-tick
            // raises CheckedChanged once more, which passes the check and calls
            // ChangeDayOfTheWeek, and this outer call then calls it as well.
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxMonday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }

        private void checkBoxTuesday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxTuesday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }

        private void checkBoxWednesday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxWednesday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }

        private void checkBoxThursday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxThursday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }

        private void checkBoxFriday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxFriday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }

        private void checkBoxSaturday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxSaturday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }

        private void checkBoxSunday_CheckedChanged(object sender, System.EventArgs e)
        {
            if (CheckDayOfTheWeek() == false)
            {
                checkBoxSunday.Checked = true;
            }
            ChangeDayOfTheWeek();
        }

        /// <summary>
        /// True when at least one of the seven day boxes is ticked; otherwise it shows the warning
        /// and returns false.
        /// </summary>
        private bool CheckDayOfTheWeek()
        {
            if (checkBoxMonday.Checked == false && checkBoxTuesday.Checked == false && checkBoxWednesday.Checked == false && checkBoxThursday.Checked == false && checkBoxFriday.Checked == false && checkBoxSaturday.Checked == false && checkBoxSunday.Checked == false)
            {
                MessageBox.Show("週単位のタスクが無効です。曜日が1つ以上選択されていることを確認してください。");
                return false;
            }
            return true;
        }

        private void ChangeDayOfTheWeek()
        {
            DaysOfTheWeek daysOfTheWeek;

            // Does nothing before a task exists or while SetFromTriggerToForm is filling the
            // boxes, so loading a weekly trigger does not rewrite it.
            if (Task == null || TriggerEnable == false)
            {
                return;
            }

            // Skips the passing all-clear state between unticking the last day and its re-tick.
            if (checkBoxMonday.Checked == false && checkBoxTuesday.Checked == false && checkBoxWednesday.Checked == false && checkBoxThursday.Checked == false && checkBoxFriday.Checked == false && checkBoxSaturday.Checked == false && checkBoxSunday.Checked == false)
            {
                return;
            }

            // Monday, Wednesday and Friday ticked give Monday | Wednesday | Friday.
            daysOfTheWeek = 0;
            if (checkBoxMonday.Checked) daysOfTheWeek |= DaysOfTheWeek.Monday;
            if (checkBoxTuesday.Checked) daysOfTheWeek |= DaysOfTheWeek.Tuesday;
            if (checkBoxWednesday.Checked) daysOfTheWeek |= DaysOfTheWeek.Wednesday;
            if (checkBoxThursday.Checked) daysOfTheWeek |= DaysOfTheWeek.Thursday;
            if (checkBoxFriday.Checked) daysOfTheWeek |= DaysOfTheWeek.Friday;
            if (checkBoxSaturday.Checked) daysOfTheWeek |= DaysOfTheWeek.Saturday;
            if (checkBoxSunday.Checked) daysOfTheWeek |= DaysOfTheWeek.Sunday;

            // Any checkbox change, once a task exists, outside a load and with at least one day
            // checked, rebuilds the selected trigger slot as a weekly trigger from the form values.
            Task.Triggers[comboBoxTrigger.SelectedIndex] = new WeeklyTrigger((short)dateTimePickerTime.Value.Hour, (short)dateTimePickerTime.Value.Minute, daysOfTheWeek, (short)numericUpDownWeekly.Value);
            // Trigger is pointed at the new object, so later edits change it rather than the
            // replaced one.
            Trigger = Task.Triggers[comboBoxTrigger.SelectedIndex];
            if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
            {
                comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
            }
        }

        /// <summary>
        /// All six radios route here, and ChangeTheMethod reads which one is checked.
        /// </summary>
        private void radioButtonShutDown_CheckedChanged(object sender, System.EventArgs e)
        {
            ChangeTheMethod();
        }

        private void radioButtonReboot_CheckedChanged(object sender, System.EventArgs e)
        {
            ChangeTheMethod();
        }

        private void radioButtonHibernation_CheckedChanged(object sender, System.EventArgs e)
        {
            ChangeTheMethod();
        }

        private void radioButtonStandBy_CheckedChanged(object sender, System.EventArgs e)
        {
            ChangeTheMethod();
        }

        private void radioButtonWakeUp_CheckedChanged(object sender, System.EventArgs e)
        {
            ChangeTheMethod();
        }

        private void radioButtonSleepWakeUp_CheckedChanged(object sender, System.EventArgs e)
        {
            ChangeTheMethod();
        }

        private void ChangeTheMethod()
        {
            // Before TaskToForm sets Task, a radio change only changes the form.
            if (Task == null)
            {
                return;
            }

            // CheckedChanged fires for the button losing the check and for the one gaining it, so
            // this can run twice per click; each run rebuilds Parameters from the Checked states
            // at that moment.
            if (radioButtonShutDown.Checked == true)
            {
                Task.Parameters = "/shutdown";
            }
            if (radioButtonReboot.Checked == true)
            {
                Task.Parameters = "/reboot";
            }
            if (radioButtonHibernation.Checked == true)
            {
                Task.Parameters = "/hibernation";
            }
            if (radioButtonStandBy.Checked == true)
            {
                Task.Parameters = "/standby";
            }
            if (radioButtonWakeup.Checked == true)
            {
                Task.Parameters = "/wakeup";
            }
            if (radioButtonSleepWakeUp.Checked == true)
            {
                // The bare "/sleepwakeup" is completed below with "=" and the delay in minutes from
                // the wake-up controls, the form TaskToForm recognises.
                Task.Parameters = "/sleepwakeup";
            }
            // All six switches get the same flags and account call; they differ only in whether
            // the wake-up box is shown.
            switch (Task.Parameters)
            {
                case "/shutdown":
                case "/reboot":
                case "/hibernation":
                case "/standby":
                case "/wakeup":
                    Task.Flags = TaskFlags.SystemRequired;
                    Task.SetAccountInformation(string.Empty, null);
                    groupBoxWakeUpTime.Visible = false;
                    break;
                case "/sleepwakeup":
                    Task.Flags = TaskFlags.SystemRequired;
                    Task.SetAccountInformation(string.Empty, null);
                    groupBoxWakeUpTime.Visible = true;
                    // Calls the day box's handler directly to append = and the total minutes, so 0
                    // days, 1 hour and 30 minutes give /sleepwakeup=90.
                    numericUpDownDay_ValueChanged(null, EventArgs.Empty);
                    break;
                // Any text outside these cases leaves the flags and the wake-up box unchanged.
                default:
                    break;
            }
        }

        private void buttonMonthlySelect_Click(object sender, System.EventArgs e)
        {
            // FormMonths gets the current months and is shown modally; its MOY is read back after
            // it closes, however it was closed.
            FormMonths formMonths = new FormMonths();
            formMonths.MOY = MOY;
            formMonths.SetForm();
            formMonths.ShowDialog(this);
            MOY = formMonths.MOY;
            formMonths.Dispose();
            // Not guarded by TriggerEnable: once a trigger exists, the new months go straight into
            // a rebuilt trigger.
            if (Trigger != null) // すでにトリガが作成されている時だけ変更する
            {
                SetFromFormToTrigger(false);
                if (comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex].ToString() != (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString())
                {
                    comboBoxTrigger.Items[comboBoxTrigger.SelectedIndex] = (comboBoxTrigger.SelectedIndex + 1) + ":" + Trigger.ToString();
                }
            }
        }

        private void btnCreateTrigger_Click(object sender, EventArgs e)
        {
            CreateTrigger();
        }

        private void CreateTrigger()
        {
            // TaskName takes the text box so that SetFromFormToTrigger can create or open the task
            // under that name if none is loaded.
            TaskName = textBoxTaskName.Text;
            comboBoxTrigger.Enabled = true;
            if (comboBoxTrigger.Items.IndexOf("-未設定-") != -1)
            {
                comboBoxTrigger.Items.RemoveAt(comboBoxTrigger.Items.IndexOf("-未設定-"));
            }

            // With a current trigger, the new one is a copy of it added to TriggerList; selecting
            // its new last index raises comboBoxTrigger_SelectedIndexChanged, which loads the copy
            // into the form.
            if (Trigger != null)
            {
                Trigger clone = (Trigger)Trigger.Clone();
                TriggerList.Add(clone);
                comboBoxTrigger.Items.Add((comboBoxTrigger.Items.Count + 1) + ":" + Trigger.ToString());
                comboBoxTrigger.SelectedIndex = comboBoxTrigger.Items.Count - 1;
            }
            else
            {
                // With no trigger yet, the first one is built from the controls and appended.
                SetFromFormToTrigger(true);
            }

            btnDeleteTrigger.Enabled = true;
        }

        private void btnDeleteTrigger_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is listed before a trigger exists, so there is nothing to remove.
                if (TriggerList == null)
                {
                    return;
                }

                // Removes the selected trigger; the labels are then rebuilt because the numbers
                // shift, so deleting 2 of 3 relabels the old third trigger as 2.
                TriggerList.RemoveAt(comboBoxTrigger.SelectedIndex);
                comboBoxTrigger.Items.Clear();

                // Deleting the last trigger restores the placeholder state, and Set and Apply
                // refuse to save until a new trigger is created.
                if (TriggerList.Count == 0)
                {
                    comboBoxTrigger.Items.Add("-未設定-");
                    comboBoxTrigger.Enabled = false;
                    TriggerList = null;
                    Trigger = null;
                    btnDeleteTrigger.Enabled = false;
                }
                else
                {
                    for (int j = 0; j < TriggerList.Count; j++)
                    {
                        comboBoxTrigger.Items.Add((j + 1) + ":" + TriggerList[j].ToString());
                    }
                    comboBoxTrigger.Enabled = true;
                    // Trigger is set before the selection, so the SelectedIndexChanged raised next
                    // passes its null check and loads trigger 0.
                    Trigger = TriggerList[0];
                }
                // With the placeholder in place, Trigger is null, so this selection loads nothing.
                comboBoxTrigger.SelectedIndex = 0;
            }
            catch (System.ArgumentOutOfRangeException Ex0)
            {
                MessageBox.Show(Ex0.Message);
            }
            catch (System.ArgumentException Ex1)
            {
                MessageBox.Show(Ex1.Message);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }
        #endregion

        #region Property: public
        /// <summary>
        /// Per-instance state, unlike the static fields: _Unit is the schedule mode code, _TaskName
        /// the name to create or open, and _MOY the months chosen in FormMonths.
        /// </summary>
        private int _Unit = 0;
        private string _TaskName = "";
        private MonthsOfTheYear _MOY = 0;

        /// <summary>
        /// A MonthsOfTheYear flag set; 0 makes SetFromFormToTrigger use the monthly constructors
        /// without months.
        /// </summary>
        public MonthsOfTheYear MOY
        {
            get { return _MOY; }
            set { _MOY = value; }
        }

        /// <summary>
        /// 0 one-time, 1 daily, 2 weekly, 3 monthly by day, 4 monthly by weekday;
        /// SetFromTriggerToForm sets it from the trigger type.
        /// </summary>
        public int Unit
        {
            get { return _Unit; }
            set { _Unit = value; }
        }

        public string TaskName
        {
            get { return _TaskName; }
            set { _TaskName = value; }
        }

        /// <summary>
        /// Shared across all FormSet instances through the static field; ChangeTheMethod,
        /// ChangeDayOfTheWeek and SetFromFormToTrigger test it for null.
        /// </summary>
        public Task Task
        {
            get { return _Task; }
            set { _Task = value; }
        }

        /// <summary>
        /// The trigger the controls are editing; null means the list holds only the placeholder,
        /// and the guarded handlers then do nothing.
        /// </summary>
        public Trigger Trigger
        {
            get { return _Trigger; }
            set { _Trigger = value; }
        }

        public ScheduledTasks ScheduledTasks
        {
            get { return _ScheduledTasks; }
            set { _ScheduledTasks = value; }
        }

        public TriggerList TriggerList
        {
            get { return _TriggerList; }
            set { _TriggerList = value; }
        }

        public bool TriggerEnable
        {
            get { return _TriggerEnable; }
            set { _TriggerEnable = value; }
        }

        /// <summary>
        /// Read only when TargetDateEnable is true, and only while InitializeTask sets up a new
        /// task.
        /// </summary>
        public DateTime TargetDate
        {
            get { return _TargetDate; }
            set { _TargetDate = value; }
        }

        public bool TargetDateEnable
        {
            get { return _TargetDateEnable; }
            set { _TargetDateEnable = value; }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSet));
            this.EventTime = new System.Windows.Forms.GroupBox();
            this.btn12HoursMinus = new System.Windows.Forms.Button();
            this.btn5MinutesMinus = new System.Windows.Forms.Button();
            this.btn1HourMinus = new System.Windows.Forms.Button();
            this.btn30MinutesMinus = new System.Windows.Forms.Button();
            this.btnMinutesTo0 = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btn12Hours = new System.Windows.Forms.Button();
            this.btn5Minutes = new System.Windows.Forms.Button();
            this.btn1Hour = new System.Windows.Forms.Button();
            this.btn30Minutes = new System.Windows.Forms.Button();
            this.dateTimePickerTime = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerDate = new System.Windows.Forms.DateTimePicker();
            this.EventMethod = new System.Windows.Forms.GroupBox();
            this.radioButtonSleepWakeUp = new System.Windows.Forms.RadioButton();
            this.radioButtonWakeup = new System.Windows.Forms.RadioButton();
            this.radioButtonStandBy = new System.Windows.Forms.RadioButton();
            this.radioButtonHibernation = new System.Windows.Forms.RadioButton();
            this.radioButtonReboot = new System.Windows.Forms.RadioButton();
            this.radioButtonShutDown = new System.Windows.Forms.RadioButton();
            this.buttonSet = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.comboBoxMethod = new System.Windows.Forms.ComboBox();
            this.groupBoxAtOnce = new System.Windows.Forms.GroupBox();
            this.labelAtOnce01 = new System.Windows.Forms.Label();
            this.groupBoxDaily = new System.Windows.Forms.GroupBox();
            this.numericUpDownDaily = new System.Windows.Forms.NumericUpDown();
            this.labelDaily02 = new System.Windows.Forms.Label();
            this.labelDaily01 = new System.Windows.Forms.Label();
            this.groupBoxWeekly = new System.Windows.Forms.GroupBox();
            this.checkBoxSunday = new System.Windows.Forms.CheckBox();
            this.checkBoxSaturday = new System.Windows.Forms.CheckBox();
            this.checkBoxFriday = new System.Windows.Forms.CheckBox();
            this.checkBoxThursday = new System.Windows.Forms.CheckBox();
            this.checkBoxWednesday = new System.Windows.Forms.CheckBox();
            this.checkBoxTuesday = new System.Windows.Forms.CheckBox();
            this.checkBoxMonday = new System.Windows.Forms.CheckBox();
            this.numericUpDownWeekly = new System.Windows.Forms.NumericUpDown();
            this.labelWeekly02 = new System.Windows.Forms.Label();
            this.labelWeekly01 = new System.Windows.Forms.Label();
            this.groupBoxMonthly = new System.Windows.Forms.GroupBox();
            this.buttonMonthlySelect = new System.Windows.Forms.Button();
            this.comboBoxMonthlyInterval02 = new System.Windows.Forms.ComboBox();
            this.comboBoxMonthlyInterval01 = new System.Windows.Forms.ComboBox();
            this.radioButtonMonthlyInterval = new System.Windows.Forms.RadioButton();
            this.radioButtonMonthlyDay = new System.Windows.Forms.RadioButton();
            this.numericUpDownMonthly = new System.Windows.Forms.NumericUpDown();
            this.labelMonthly02 = new System.Windows.Forms.Label();
            this.comboBoxTrigger = new System.Windows.Forms.ComboBox();
            this.btnCreateTrigger = new System.Windows.Forms.Button();
            this.btnDeleteTrigger = new System.Windows.Forms.Button();
            this.textBoxTaskName = new System.Windows.Forms.TextBox();
            this.labelTaskName = new System.Windows.Forms.Label();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxWakeUpTime = new System.Windows.Forms.GroupBox();
            this.numericUpDownMinute = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownHour = new System.Windows.Forms.NumericUpDown();
            this.labelMinute = new System.Windows.Forms.Label();
            this.labelHour = new System.Windows.Forms.Label();
            this.numericUpDownDay = new System.Windows.Forms.NumericUpDown();
            this.labelDay = new System.Windows.Forms.Label();
            this.EventTime.SuspendLayout();
            this.EventMethod.SuspendLayout();
            this.groupBoxAtOnce.SuspendLayout();
            this.groupBoxDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaily)).BeginInit();
            this.groupBoxWeekly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekly)).BeginInit();
            this.groupBoxMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthly)).BeginInit();
            this.groupBoxWakeUpTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).BeginInit();
            this.SuspendLayout();
            // 
            // EventTime
            // 
            this.EventTime.Controls.Add(this.btn12HoursMinus);
            this.EventTime.Controls.Add(this.btn5MinutesMinus);
            this.EventTime.Controls.Add(this.btn1HourMinus);
            this.EventTime.Controls.Add(this.btn30MinutesMinus);
            this.EventTime.Controls.Add(this.btnMinutesTo0);
            this.EventTime.Controls.Add(this.btnReset);
            this.EventTime.Controls.Add(this.btn12Hours);
            this.EventTime.Controls.Add(this.btn5Minutes);
            this.EventTime.Controls.Add(this.btn1Hour);
            this.EventTime.Controls.Add(this.btn30Minutes);
            this.EventTime.Controls.Add(this.dateTimePickerTime);
            this.EventTime.Location = new System.Drawing.Point(14, 86);
            this.EventTime.Name = "EventTime";
            this.EventTime.Size = new System.Drawing.Size(224, 117);
            this.EventTime.TabIndex = 7;
            this.EventTime.TabStop = false;
            this.EventTime.Text = "時刻設定";
            // 
            // btn12HoursMinus
            // 
            this.btn12HoursMinus.Location = new System.Drawing.Point(6, 75);
            this.btn12HoursMinus.Name = "btn12HoursMinus";
            this.btn12HoursMinus.Size = new System.Drawing.Size(47, 23);
            this.btn12HoursMinus.TabIndex = 7;
            this.btn12HoursMinus.Text = "-12h";
            this.btn12HoursMinus.UseVisualStyleBackColor = true;
            this.btn12HoursMinus.Click += new System.EventHandler(this.btn12HoursMinus_Click);
            // 
            // btn5MinutesMinus
            // 
            this.btn5MinutesMinus.Location = new System.Drawing.Point(167, 75);
            this.btn5MinutesMinus.Name = "btn5MinutesMinus";
            this.btn5MinutesMinus.Size = new System.Drawing.Size(47, 23);
            this.btn5MinutesMinus.TabIndex = 10;
            this.btn5MinutesMinus.Text = "-5m";
            this.btn5MinutesMinus.UseVisualStyleBackColor = true;
            this.btn5MinutesMinus.Click += new System.EventHandler(this.btn5MinutesMinus_Click);
            // 
            // btn1HourMinus
            // 
            this.btn1HourMinus.Location = new System.Drawing.Point(59, 75);
            this.btn1HourMinus.Name = "btn1HourMinus";
            this.btn1HourMinus.Size = new System.Drawing.Size(47, 23);
            this.btn1HourMinus.TabIndex = 8;
            this.btn1HourMinus.Text = "-1h";
            this.btn1HourMinus.UseVisualStyleBackColor = true;
            this.btn1HourMinus.Click += new System.EventHandler(this.btn1HourMinus_Click);
            // 
            // btn30MinutesMinus
            // 
            this.btn30MinutesMinus.Location = new System.Drawing.Point(113, 75);
            this.btn30MinutesMinus.Name = "btn30MinutesMinus";
            this.btn30MinutesMinus.Size = new System.Drawing.Size(47, 23);
            this.btn30MinutesMinus.TabIndex = 9;
            this.btn30MinutesMinus.Text = "-30m";
            this.btn30MinutesMinus.UseVisualStyleBackColor = true;
            this.btn30MinutesMinus.Click += new System.EventHandler(this.btn30MinutesMinus_Click);
            // 
            // btnMinutesTo0
            // 
            this.btnMinutesTo0.Location = new System.Drawing.Point(148, 18);
            this.btnMinutesTo0.Name = "btnMinutesTo0";
            this.btnMinutesTo0.Size = new System.Drawing.Size(47, 23);
            this.btnMinutesTo0.TabIndex = 2;
            this.btnMinutesTo0.Text = "M->0";
            this.btnMinutesTo0.UseVisualStyleBackColor = true;
            this.btnMinutesTo0.Click += new System.EventHandler(this.btnMinutesTo0_Click);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(94, 18);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(47, 23);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "Now";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btn12Hours
            // 
            this.btn12Hours.Location = new System.Drawing.Point(6, 46);
            this.btn12Hours.Name = "btn12Hours";
            this.btn12Hours.Size = new System.Drawing.Size(47, 23);
            this.btn12Hours.TabIndex = 3;
            this.btn12Hours.Text = "+12h";
            this.btn12Hours.UseVisualStyleBackColor = true;
            this.btn12Hours.Click += new System.EventHandler(this.btn12Hours_Click);
            // 
            // btn5Minutes
            // 
            this.btn5Minutes.Location = new System.Drawing.Point(167, 46);
            this.btn5Minutes.Name = "btn5Minutes";
            this.btn5Minutes.Size = new System.Drawing.Size(47, 23);
            this.btn5Minutes.TabIndex = 6;
            this.btn5Minutes.Text = "+5m";
            this.btn5Minutes.UseVisualStyleBackColor = true;
            this.btn5Minutes.Click += new System.EventHandler(this.btn5Minutes_Click);
            // 
            // btn1Hour
            // 
            this.btn1Hour.Location = new System.Drawing.Point(59, 46);
            this.btn1Hour.Name = "btn1Hour";
            this.btn1Hour.Size = new System.Drawing.Size(47, 23);
            this.btn1Hour.TabIndex = 4;
            this.btn1Hour.Text = "+1h";
            this.btn1Hour.UseVisualStyleBackColor = true;
            this.btn1Hour.Click += new System.EventHandler(this.btn1Hour_Click);
            // 
            // btn30Minutes
            // 
            this.btn30Minutes.Location = new System.Drawing.Point(113, 46);
            this.btn30Minutes.Name = "btn30Minutes";
            this.btn30Minutes.Size = new System.Drawing.Size(47, 23);
            this.btn30Minutes.TabIndex = 5;
            this.btn30Minutes.Text = "+30m";
            this.btn30Minutes.UseVisualStyleBackColor = true;
            this.btn30Minutes.Click += new System.EventHandler(this.btn30Minutes_Click);
            // 
            // dateTimePickerTime
            // 
            this.dateTimePickerTime.CustomFormat = "";
            this.dateTimePickerTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTime.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dateTimePickerTime.Location = new System.Drawing.Point(7, 18);
            this.dateTimePickerTime.Name = "dateTimePickerTime";
            this.dateTimePickerTime.ShowUpDown = true;
            this.dateTimePickerTime.Size = new System.Drawing.Size(80, 19);
            this.dateTimePickerTime.TabIndex = 0;
            this.dateTimePickerTime.ValueChanged += new System.EventHandler(this.dateTimePickerTime_ValueChanged);
            // 
            // dateTimePickerDate
            // 
            this.dateTimePickerDate.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.dateTimePickerDate.Location = new System.Drawing.Point(62, 31);
            this.dateTimePickerDate.Name = "dateTimePickerDate";
            this.dateTimePickerDate.Size = new System.Drawing.Size(213, 19);
            this.dateTimePickerDate.TabIndex = 1;
            this.dateTimePickerDate.TabStop = false;
            this.dateTimePickerDate.ValueChanged += new System.EventHandler(this.dateTimePickerDate_ValueChanged);
            // 
            // EventMethod
            // 
            this.EventMethod.Controls.Add(this.radioButtonSleepWakeUp);
            this.EventMethod.Controls.Add(this.radioButtonWakeup);
            this.EventMethod.Controls.Add(this.radioButtonStandBy);
            this.EventMethod.Controls.Add(this.radioButtonHibernation);
            this.EventMethod.Controls.Add(this.radioButtonReboot);
            this.EventMethod.Controls.Add(this.radioButtonShutDown);
            this.EventMethod.Location = new System.Drawing.Point(245, 60);
            this.EventMethod.Name = "EventMethod";
            this.EventMethod.Size = new System.Drawing.Size(151, 157);
            this.EventMethod.TabIndex = 6;
            this.EventMethod.TabStop = false;
            this.EventMethod.Text = "タスク";
            // 
            // radioButtonSleepWakeUp
            // 
            this.radioButtonSleepWakeUp.AutoSize = true;
            this.radioButtonSleepWakeUp.Location = new System.Drawing.Point(8, 128);
            this.radioButtonSleepWakeUp.Name = "radioButtonSleepWakeUp";
            this.radioButtonSleepWakeUp.Size = new System.Drawing.Size(100, 16);
            this.radioButtonSleepWakeUp.TabIndex = 6;
            this.radioButtonSleepWakeUp.Text = "スリープ-->復帰";
            this.radioButtonSleepWakeUp.UseVisualStyleBackColor = true;
            this.radioButtonSleepWakeUp.CheckedChanged += new System.EventHandler(this.radioButtonSleepWakeUp_CheckedChanged);
            // 
            // radioButtonWakeup
            // 
            this.radioButtonWakeup.AutoSize = true;
            this.radioButtonWakeup.Location = new System.Drawing.Point(7, 106);
            this.radioButtonWakeup.Name = "radioButtonWakeup";
            this.radioButtonWakeup.Size = new System.Drawing.Size(47, 16);
            this.radioButtonWakeup.TabIndex = 5;
            this.radioButtonWakeup.Text = "復帰";
            this.radioButtonWakeup.UseVisualStyleBackColor = true;
            this.radioButtonWakeup.CheckedChanged += new System.EventHandler(this.radioButtonWakeUp_CheckedChanged);
            // 
            // radioButtonStandBy
            // 
            this.radioButtonStandBy.AutoSize = true;
            this.radioButtonStandBy.Location = new System.Drawing.Point(7, 84);
            this.radioButtonStandBy.Name = "radioButtonStandBy";
            this.radioButtonStandBy.Size = new System.Drawing.Size(108, 16);
            this.radioButtonStandBy.TabIndex = 4;
            this.radioButtonStandBy.Text = "スタンバイ/スリープ";
            this.radioButtonStandBy.UseVisualStyleBackColor = true;
            this.radioButtonStandBy.CheckedChanged += new System.EventHandler(this.radioButtonStandBy_CheckedChanged);
            // 
            // radioButtonHibernation
            // 
            this.radioButtonHibernation.AutoSize = true;
            this.radioButtonHibernation.Location = new System.Drawing.Point(7, 62);
            this.radioButtonHibernation.Name = "radioButtonHibernation";
            this.radioButtonHibernation.Size = new System.Drawing.Size(71, 16);
            this.radioButtonHibernation.TabIndex = 3;
            this.radioButtonHibernation.Text = "休止状態";
            this.radioButtonHibernation.UseVisualStyleBackColor = true;
            this.radioButtonHibernation.CheckedChanged += new System.EventHandler(this.radioButtonHibernation_CheckedChanged);
            // 
            // radioButtonReboot
            // 
            this.radioButtonReboot.AutoSize = true;
            this.radioButtonReboot.Location = new System.Drawing.Point(7, 40);
            this.radioButtonReboot.Name = "radioButtonReboot";
            this.radioButtonReboot.Size = new System.Drawing.Size(59, 16);
            this.radioButtonReboot.TabIndex = 1;
            this.radioButtonReboot.Text = "再起動";
            this.radioButtonReboot.UseVisualStyleBackColor = true;
            this.radioButtonReboot.CheckedChanged += new System.EventHandler(this.radioButtonReboot_CheckedChanged);
            // 
            // radioButtonShutDown
            // 
            this.radioButtonShutDown.AutoSize = true;
            this.radioButtonShutDown.Checked = true;
            this.radioButtonShutDown.Location = new System.Drawing.Point(7, 18);
            this.radioButtonShutDown.Name = "radioButtonShutDown";
            this.radioButtonShutDown.Size = new System.Drawing.Size(81, 16);
            this.radioButtonShutDown.TabIndex = 0;
            this.radioButtonShutDown.TabStop = true;
            this.radioButtonShutDown.Text = "シャットダウン";
            this.radioButtonShutDown.UseVisualStyleBackColor = true;
            this.radioButtonShutDown.CheckedChanged += new System.EventHandler(this.radioButtonShutDown_CheckedChanged);
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(33, 380);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(87, 23);
            this.buttonSet.TabIndex = 13;
            this.buttonSet.Text = "設定";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(127, 380);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(87, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "キャンセル";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // comboBoxMethod
            // 
            this.comboBoxMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMethod.FormattingEnabled = true;
            this.comboBoxMethod.Items.AddRange(new object[] {
            "繰り返しなし（1回のみ）",
            "繰り返しあり（日単位）",
            "繰り返しあり（週単位）",
            "繰り返しあり（月単位）"});
            this.comboBoxMethod.Location = new System.Drawing.Point(14, 60);
            this.comboBoxMethod.Name = "comboBoxMethod";
            this.comboBoxMethod.Size = new System.Drawing.Size(213, 20);
            this.comboBoxMethod.TabIndex = 5;
            this.comboBoxMethod.TabStop = false;
            this.comboBoxMethod.SelectedIndexChanged += new System.EventHandler(this.comboBoxMethod_SelectedIndexChanged);
            // 
            // groupBoxAtOnce
            // 
            this.groupBoxAtOnce.Controls.Add(this.labelAtOnce01);
            this.groupBoxAtOnce.Controls.Add(this.dateTimePickerDate);
            this.groupBoxAtOnce.Location = new System.Drawing.Point(14, 274);
            this.groupBoxAtOnce.Name = "groupBoxAtOnce";
            this.groupBoxAtOnce.Size = new System.Drawing.Size(382, 100);
            this.groupBoxAtOnce.TabIndex = 9;
            this.groupBoxAtOnce.TabStop = false;
            this.groupBoxAtOnce.Text = "1回のみタスクを実行";
            // 
            // labelAtOnce01
            // 
            this.labelAtOnce01.AutoSize = true;
            this.labelAtOnce01.Location = new System.Drawing.Point(7, 34);
            this.labelAtOnce01.Name = "labelAtOnce01";
            this.labelAtOnce01.Size = new System.Drawing.Size(41, 12);
            this.labelAtOnce01.TabIndex = 0;
            this.labelAtOnce01.Text = "実行日";
            // 
            // groupBoxDaily
            // 
            this.groupBoxDaily.Controls.Add(this.numericUpDownDaily);
            this.groupBoxDaily.Controls.Add(this.labelDaily02);
            this.groupBoxDaily.Controls.Add(this.labelDaily01);
            this.groupBoxDaily.Location = new System.Drawing.Point(450, 9);
            this.groupBoxDaily.Name = "groupBoxDaily";
            this.groupBoxDaily.Size = new System.Drawing.Size(350, 100);
            this.groupBoxDaily.TabIndex = 10;
            this.groupBoxDaily.TabStop = false;
            this.groupBoxDaily.Text = "タスクのスケジュール（日単位）";
            // 
            // numericUpDownDaily
            // 
            this.numericUpDownDaily.Location = new System.Drawing.Point(52, 24);
            this.numericUpDownDaily.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownDaily.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDaily.Name = "numericUpDownDaily";
            this.numericUpDownDaily.Size = new System.Drawing.Size(140, 19);
            this.numericUpDownDaily.TabIndex = 1;
            this.numericUpDownDaily.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownDaily.ValueChanged += new System.EventHandler(this.numericUpDownDaily_ValueChanged);
            // 
            // labelDaily02
            // 
            this.labelDaily02.AutoSize = true;
            this.labelDaily02.Location = new System.Drawing.Point(199, 26);
            this.labelDaily02.Name = "labelDaily02";
            this.labelDaily02.Size = new System.Drawing.Size(45, 12);
            this.labelDaily02.TabIndex = 2;
            this.labelDaily02.Text = "日に1回";
            // 
            // labelDaily01
            // 
            this.labelDaily01.AutoSize = true;
            this.labelDaily01.Location = new System.Drawing.Point(12, 26);
            this.labelDaily01.Name = "labelDaily01";
            this.labelDaily01.Size = new System.Drawing.Size(29, 12);
            this.labelDaily01.TabIndex = 0;
            this.labelDaily01.Text = "間隔";
            // 
            // groupBoxWeekly
            // 
            this.groupBoxWeekly.Controls.Add(this.checkBoxSunday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxSaturday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxFriday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxThursday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxWednesday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxTuesday);
            this.groupBoxWeekly.Controls.Add(this.checkBoxMonday);
            this.groupBoxWeekly.Controls.Add(this.numericUpDownWeekly);
            this.groupBoxWeekly.Controls.Add(this.labelWeekly02);
            this.groupBoxWeekly.Controls.Add(this.labelWeekly01);
            this.groupBoxWeekly.Location = new System.Drawing.Point(450, 115);
            this.groupBoxWeekly.Name = "groupBoxWeekly";
            this.groupBoxWeekly.Size = new System.Drawing.Size(350, 100);
            this.groupBoxWeekly.TabIndex = 11;
            this.groupBoxWeekly.TabStop = false;
            this.groupBoxWeekly.Text = "タスクのスケジュール（週単位）";
            // 
            // checkBoxSunday
            // 
            this.checkBoxSunday.AutoSize = true;
            this.checkBoxSunday.Checked = true;
            this.checkBoxSunday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSunday.Location = new System.Drawing.Point(63, 66);
            this.checkBoxSunday.Name = "checkBoxSunday";
            this.checkBoxSunday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxSunday.TabIndex = 9;
            this.checkBoxSunday.Text = "日";
            this.checkBoxSunday.UseVisualStyleBackColor = true;
            this.checkBoxSunday.Validating += new System.ComponentModel.CancelEventHandler(this.checkBoxSunday_Validating);
            this.checkBoxSunday.CheckedChanged += new System.EventHandler(this.checkBoxSunday_CheckedChanged);
            // 
            // checkBoxSaturday
            // 
            this.checkBoxSaturday.AutoSize = true;
            this.checkBoxSaturday.Checked = true;
            this.checkBoxSaturday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxSaturday.Location = new System.Drawing.Point(14, 66);
            this.checkBoxSaturday.Name = "checkBoxSaturday";
            this.checkBoxSaturday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxSaturday.TabIndex = 8;
            this.checkBoxSaturday.Text = "土";
            this.checkBoxSaturday.UseVisualStyleBackColor = true;
            this.checkBoxSaturday.Validating += new System.ComponentModel.CancelEventHandler(this.checkBoxSaturday_Validating);
            this.checkBoxSaturday.CheckedChanged += new System.EventHandler(this.checkBoxSaturday_CheckedChanged);
            // 
            // checkBoxFriday
            // 
            this.checkBoxFriday.AutoSize = true;
            this.checkBoxFriday.Checked = true;
            this.checkBoxFriday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFriday.Location = new System.Drawing.Point(210, 44);
            this.checkBoxFriday.Name = "checkBoxFriday";
            this.checkBoxFriday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxFriday.TabIndex = 7;
            this.checkBoxFriday.Text = "金";
            this.checkBoxFriday.UseVisualStyleBackColor = true;
            this.checkBoxFriday.Validating += new System.ComponentModel.CancelEventHandler(this.checkBoxFriday_Validating);
            this.checkBoxFriday.CheckedChanged += new System.EventHandler(this.checkBoxFriday_CheckedChanged);
            // 
            // checkBoxThursday
            // 
            this.checkBoxThursday.AutoSize = true;
            this.checkBoxThursday.Checked = true;
            this.checkBoxThursday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxThursday.Location = new System.Drawing.Point(161, 44);
            this.checkBoxThursday.Name = "checkBoxThursday";
            this.checkBoxThursday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxThursday.TabIndex = 6;
            this.checkBoxThursday.Text = "木";
            this.checkBoxThursday.UseVisualStyleBackColor = true;
            this.checkBoxThursday.Validating += new System.ComponentModel.CancelEventHandler(this.checkBoxThursday_Validating);
            this.checkBoxThursday.CheckedChanged += new System.EventHandler(this.checkBoxThursday_CheckedChanged);
            // 
            // checkBoxWednesday
            // 
            this.checkBoxWednesday.AutoSize = true;
            this.checkBoxWednesday.Checked = true;
            this.checkBoxWednesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWednesday.Location = new System.Drawing.Point(112, 44);
            this.checkBoxWednesday.Name = "checkBoxWednesday";
            this.checkBoxWednesday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxWednesday.TabIndex = 5;
            this.checkBoxWednesday.Text = "水";
            this.checkBoxWednesday.UseVisualStyleBackColor = true;
            this.checkBoxWednesday.Validating += new System.ComponentModel.CancelEventHandler(this.checkBoxWednesday_Validating);
            this.checkBoxWednesday.CheckedChanged += new System.EventHandler(this.checkBoxWednesday_CheckedChanged);
            // 
            // checkBoxTuesday
            // 
            this.checkBoxTuesday.AutoSize = true;
            this.checkBoxTuesday.Checked = true;
            this.checkBoxTuesday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTuesday.Location = new System.Drawing.Point(63, 44);
            this.checkBoxTuesday.Name = "checkBoxTuesday";
            this.checkBoxTuesday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxTuesday.TabIndex = 4;
            this.checkBoxTuesday.Text = "火";
            this.checkBoxTuesday.UseVisualStyleBackColor = true;
            this.checkBoxTuesday.Validating += new System.ComponentModel.CancelEventHandler(this.checkBoxTuesday_Validating);
            this.checkBoxTuesday.CheckedChanged += new System.EventHandler(this.checkBoxTuesday_CheckedChanged);
            // 
            // checkBoxMonday
            // 
            this.checkBoxMonday.AutoSize = true;
            this.checkBoxMonday.Checked = true;
            this.checkBoxMonday.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxMonday.Location = new System.Drawing.Point(14, 44);
            this.checkBoxMonday.Name = "checkBoxMonday";
            this.checkBoxMonday.Size = new System.Drawing.Size(36, 16);
            this.checkBoxMonday.TabIndex = 3;
            this.checkBoxMonday.Text = "月";
            this.checkBoxMonday.UseVisualStyleBackColor = true;
            this.checkBoxMonday.Validating += new System.ComponentModel.CancelEventHandler(this.checkBoxMonday_Validating);
            this.checkBoxMonday.CheckedChanged += new System.EventHandler(this.checkBoxMonday_CheckedChanged);
            // 
            // numericUpDownWeekly
            // 
            this.numericUpDownWeekly.Location = new System.Drawing.Point(52, 19);
            this.numericUpDownWeekly.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownWeekly.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWeekly.Name = "numericUpDownWeekly";
            this.numericUpDownWeekly.Size = new System.Drawing.Size(140, 19);
            this.numericUpDownWeekly.TabIndex = 1;
            this.numericUpDownWeekly.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownWeekly.ValueChanged += new System.EventHandler(this.numericUpDownWeekly_ValueChanged);
            // 
            // labelWeekly02
            // 
            this.labelWeekly02.AutoSize = true;
            this.labelWeekly02.Location = new System.Drawing.Point(199, 21);
            this.labelWeekly02.Name = "labelWeekly02";
            this.labelWeekly02.Size = new System.Drawing.Size(45, 12);
            this.labelWeekly02.TabIndex = 2;
            this.labelWeekly02.Text = "週に1回";
            // 
            // labelWeekly01
            // 
            this.labelWeekly01.AutoSize = true;
            this.labelWeekly01.Location = new System.Drawing.Point(12, 21);
            this.labelWeekly01.Name = "labelWeekly01";
            this.labelWeekly01.Size = new System.Drawing.Size(29, 12);
            this.labelWeekly01.TabIndex = 0;
            this.labelWeekly01.Text = "間隔";
            // 
            // groupBoxMonthly
            // 
            this.groupBoxMonthly.Controls.Add(this.buttonMonthlySelect);
            this.groupBoxMonthly.Controls.Add(this.comboBoxMonthlyInterval02);
            this.groupBoxMonthly.Controls.Add(this.comboBoxMonthlyInterval01);
            this.groupBoxMonthly.Controls.Add(this.radioButtonMonthlyInterval);
            this.groupBoxMonthly.Controls.Add(this.radioButtonMonthlyDay);
            this.groupBoxMonthly.Controls.Add(this.numericUpDownMonthly);
            this.groupBoxMonthly.Controls.Add(this.labelMonthly02);
            this.groupBoxMonthly.Location = new System.Drawing.Point(450, 221);
            this.groupBoxMonthly.Name = "groupBoxMonthly";
            this.groupBoxMonthly.Size = new System.Drawing.Size(350, 100);
            this.groupBoxMonthly.TabIndex = 12;
            this.groupBoxMonthly.TabStop = false;
            this.groupBoxMonthly.Text = "タスクのスケジュール（月単位）";
            // 
            // buttonMonthlySelect
            // 
            this.buttonMonthlySelect.Location = new System.Drawing.Point(13, 65);
            this.buttonMonthlySelect.Name = "buttonMonthlySelect";
            this.buttonMonthlySelect.Size = new System.Drawing.Size(140, 23);
            this.buttonMonthlySelect.TabIndex = 6;
            this.buttonMonthlySelect.Text = "実行する月の選択";
            this.buttonMonthlySelect.UseVisualStyleBackColor = true;
            this.buttonMonthlySelect.Click += new System.EventHandler(this.buttonMonthlySelect_Click);
            // 
            // comboBoxMonthlyInterval02
            // 
            this.comboBoxMonthlyInterval02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonthlyInterval02.FormattingEnabled = true;
            this.comboBoxMonthlyInterval02.Items.AddRange(new object[] {
            "月曜日",
            "火曜日",
            "水曜日",
            "木曜日",
            "金曜日",
            "土曜日",
            "日曜日"});
            this.comboBoxMonthlyInterval02.Location = new System.Drawing.Point(205, 39);
            this.comboBoxMonthlyInterval02.Name = "comboBoxMonthlyInterval02";
            this.comboBoxMonthlyInterval02.Size = new System.Drawing.Size(109, 20);
            this.comboBoxMonthlyInterval02.TabIndex = 5;
            this.comboBoxMonthlyInterval02.SelectedIndexChanged += new System.EventHandler(this.comboBoxMonthlyInterval02_SelectedIndexChanged);
            // 
            // comboBoxMonthlyInterval01
            // 
            this.comboBoxMonthlyInterval01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMonthlyInterval01.FormattingEnabled = true;
            this.comboBoxMonthlyInterval01.Items.AddRange(new object[] {
            "第1",
            "第2",
            "第3",
            "第4",
            "最終"});
            this.comboBoxMonthlyInterval01.Location = new System.Drawing.Point(89, 39);
            this.comboBoxMonthlyInterval01.Name = "comboBoxMonthlyInterval01";
            this.comboBoxMonthlyInterval01.Size = new System.Drawing.Size(109, 20);
            this.comboBoxMonthlyInterval01.TabIndex = 4;
            this.comboBoxMonthlyInterval01.SelectedIndexChanged += new System.EventHandler(this.comboBoxMonthlyInterval01_SelectedIndexChanged);
            // 
            // radioButtonMonthlyInterval
            // 
            this.radioButtonMonthlyInterval.AutoSize = true;
            this.radioButtonMonthlyInterval.Location = new System.Drawing.Point(13, 40);
            this.radioButtonMonthlyInterval.Name = "radioButtonMonthlyInterval";
            this.radioButtonMonthlyInterval.Size = new System.Drawing.Size(47, 16);
            this.radioButtonMonthlyInterval.TabIndex = 3;
            this.radioButtonMonthlyInterval.TabStop = true;
            this.radioButtonMonthlyInterval.Text = "間隔";
            this.radioButtonMonthlyInterval.UseVisualStyleBackColor = true;
            // 
            // radioButtonMonthlyDay
            // 
            this.radioButtonMonthlyDay.AutoSize = true;
            this.radioButtonMonthlyDay.Checked = true;
            this.radioButtonMonthlyDay.Location = new System.Drawing.Point(13, 18);
            this.radioButtonMonthlyDay.Name = "radioButtonMonthlyDay";
            this.radioButtonMonthlyDay.Size = new System.Drawing.Size(59, 16);
            this.radioButtonMonthlyDay.TabIndex = 0;
            this.radioButtonMonthlyDay.TabStop = true;
            this.radioButtonMonthlyDay.Text = "実行日";
            this.radioButtonMonthlyDay.UseVisualStyleBackColor = true;
            this.radioButtonMonthlyDay.CheckedChanged += new System.EventHandler(this.radioButtonMonthlyDay_CheckedChanged);
            // 
            // numericUpDownMonthly
            // 
            this.numericUpDownMonthly.Location = new System.Drawing.Point(89, 15);
            this.numericUpDownMonthly.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownMonthly.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMonthly.Name = "numericUpDownMonthly";
            this.numericUpDownMonthly.Size = new System.Drawing.Size(64, 19);
            this.numericUpDownMonthly.TabIndex = 1;
            this.numericUpDownMonthly.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownMonthly.ValueChanged += new System.EventHandler(this.numericUpDownMonthly_ValueChanged);
            // 
            // labelMonthly02
            // 
            this.labelMonthly02.AutoSize = true;
            this.labelMonthly02.Location = new System.Drawing.Point(164, 17);
            this.labelMonthly02.Name = "labelMonthly02";
            this.labelMonthly02.Size = new System.Drawing.Size(17, 12);
            this.labelMonthly02.TabIndex = 2;
            this.labelMonthly02.Text = "日";
            // 
            // comboBoxTrigger
            // 
            this.comboBoxTrigger.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTrigger.DropDownWidth = 320;
            this.comboBoxTrigger.FormattingEnabled = true;
            this.comboBoxTrigger.Location = new System.Drawing.Point(14, 34);
            this.comboBoxTrigger.Name = "comboBoxTrigger";
            this.comboBoxTrigger.Size = new System.Drawing.Size(382, 20);
            this.comboBoxTrigger.TabIndex = 4;
            this.comboBoxTrigger.SelectedIndexChanged += new System.EventHandler(this.comboBoxTrigger_SelectedIndexChanged);
            // 
            // btnCreateTrigger
            // 
            this.btnCreateTrigger.Location = new System.Drawing.Point(296, 4);
            this.btnCreateTrigger.Name = "btnCreateTrigger";
            this.btnCreateTrigger.Size = new System.Drawing.Size(47, 23);
            this.btnCreateTrigger.TabIndex = 2;
            this.btnCreateTrigger.Text = "新規作成";
            this.btnCreateTrigger.UseVisualStyleBackColor = true;
            this.btnCreateTrigger.Click += new System.EventHandler(this.btnCreateTrigger_Click);
            // 
            // btnDeleteTrigger
            // 
            this.btnDeleteTrigger.Location = new System.Drawing.Point(349, 4);
            this.btnDeleteTrigger.Name = "btnDeleteTrigger";
            this.btnDeleteTrigger.Size = new System.Drawing.Size(47, 23);
            this.btnDeleteTrigger.TabIndex = 3;
            this.btnDeleteTrigger.Text = "削除";
            this.btnDeleteTrigger.UseVisualStyleBackColor = true;
            this.btnDeleteTrigger.Click += new System.EventHandler(this.btnDeleteTrigger_Click);
            // 
            // textBoxTaskName
            // 
            this.textBoxTaskName.Location = new System.Drawing.Point(68, 6);
            this.textBoxTaskName.Name = "textBoxTaskName";
            this.textBoxTaskName.Size = new System.Drawing.Size(221, 19);
            this.textBoxTaskName.TabIndex = 1;
            // 
            // labelTaskName
            // 
            this.labelTaskName.AutoSize = true;
            this.labelTaskName.Location = new System.Drawing.Point(12, 9);
            this.labelTaskName.Name = "labelTaskName";
            this.labelTaskName.Size = new System.Drawing.Size(42, 12);
            this.labelTaskName.TabIndex = 0;
            this.labelTaskName.Text = "タスク名";
            // 
            // buttonApply
            // 
            this.buttonApply.Location = new System.Drawing.Point(222, 380);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(87, 23);
            this.buttonApply.TabIndex = 15;
            this.buttonApply.Text = "適用";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxWakeUpTime
            // 
            this.groupBoxWakeUpTime.Controls.Add(this.numericUpDownMinute);
            this.groupBoxWakeUpTime.Controls.Add(this.numericUpDownHour);
            this.groupBoxWakeUpTime.Controls.Add(this.labelMinute);
            this.groupBoxWakeUpTime.Controls.Add(this.labelHour);
            this.groupBoxWakeUpTime.Controls.Add(this.numericUpDownDay);
            this.groupBoxWakeUpTime.Controls.Add(this.labelDay);
            this.groupBoxWakeUpTime.Location = new System.Drawing.Point(14, 223);
            this.groupBoxWakeUpTime.Name = "groupBoxWakeUpTime";
            this.groupBoxWakeUpTime.Size = new System.Drawing.Size(382, 45);
            this.groupBoxWakeUpTime.TabIndex = 8;
            this.groupBoxWakeUpTime.TabStop = false;
            this.groupBoxWakeUpTime.Text = "スリープ-->復帰";
            // 
            // numericUpDownMinute
            // 
            this.numericUpDownMinute.Location = new System.Drawing.Point(154, 17);
            this.numericUpDownMinute.Name = "numericUpDownMinute";
            this.numericUpDownMinute.Size = new System.Drawing.Size(48, 19);
            this.numericUpDownMinute.TabIndex = 4;
            this.numericUpDownMinute.ValueChanged += new System.EventHandler(this.numericUpDownMinute_ValueChanged);
            // 
            // numericUpDownHour
            // 
            this.numericUpDownHour.Location = new System.Drawing.Point(82, 17);
            this.numericUpDownHour.Name = "numericUpDownHour";
            this.numericUpDownHour.Size = new System.Drawing.Size(48, 19);
            this.numericUpDownHour.TabIndex = 2;
            this.numericUpDownHour.ValueChanged += new System.EventHandler(this.numericUpDownHour_ValueChanged);
            // 
            // labelMinute
            // 
            this.labelMinute.AutoSize = true;
            this.labelMinute.Location = new System.Drawing.Point(208, 19);
            this.labelMinute.Name = "labelMinute";
            this.labelMinute.Size = new System.Drawing.Size(106, 12);
            this.labelMinute.TabIndex = 5;
            this.labelMinute.Text = "分経過後に復帰する";
            // 
            // labelHour
            // 
            this.labelHour.AutoSize = true;
            this.labelHour.Location = new System.Drawing.Point(136, 19);
            this.labelHour.Name = "labelHour";
            this.labelHour.Size = new System.Drawing.Size(17, 12);
            this.labelHour.TabIndex = 3;
            this.labelHour.Text = "時";
            // 
            // numericUpDownDay
            // 
            this.numericUpDownDay.Location = new System.Drawing.Point(12, 17);
            this.numericUpDownDay.Name = "numericUpDownDay";
            this.numericUpDownDay.Size = new System.Drawing.Size(48, 19);
            this.numericUpDownDay.TabIndex = 0;
            this.numericUpDownDay.ValueChanged += new System.EventHandler(this.numericUpDownDay_ValueChanged);
            // 
            // labelDay
            // 
            this.labelDay.AutoSize = true;
            this.labelDay.Location = new System.Drawing.Point(66, 19);
            this.labelDay.Name = "labelDay";
            this.labelDay.Size = new System.Drawing.Size(17, 12);
            this.labelDay.TabIndex = 1;
            this.labelDay.Text = "日";
            // 
            // FormSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(835, 416);
            this.Controls.Add(this.groupBoxWakeUpTime);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.labelTaskName);
            this.Controls.Add(this.textBoxTaskName);
            this.Controls.Add(this.btnDeleteTrigger);
            this.Controls.Add(this.btnCreateTrigger);
            this.Controls.Add(this.comboBoxTrigger);
            this.Controls.Add(this.groupBoxMonthly);
            this.Controls.Add(this.groupBoxWeekly);
            this.Controls.Add(this.groupBoxDaily);
            this.Controls.Add(this.groupBoxAtOnce);
            this.Controls.Add(this.comboBoxMethod);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.EventTime);
            this.Controls.Add(this.EventMethod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "タスクの設定";
            this.EventTime.ResumeLayout(false);
            this.EventMethod.ResumeLayout(false);
            this.EventMethod.PerformLayout();
            this.groupBoxAtOnce.ResumeLayout(false);
            this.groupBoxAtOnce.PerformLayout();
            this.groupBoxDaily.ResumeLayout(false);
            this.groupBoxDaily.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDaily)).EndInit();
            this.groupBoxWeekly.ResumeLayout(false);
            this.groupBoxWeekly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWeekly)).EndInit();
            this.groupBoxMonthly.ResumeLayout(false);
            this.groupBoxMonthly.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMonthly)).EndInit();
            this.groupBoxWakeUpTime.ResumeLayout(false);
            this.groupBoxWakeUpTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownHour)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Converts the three wake-up boxes to minutes as day × 1440 + hour × 60 + minute, so 1
        /// day, 2 hours and 30 minutes give 1590 and the text /sleepwakeup=1590 in Task.Parameters.
        /// </summary>
        private void numericUpDownDay_ValueChanged(object sender, EventArgs e)
        {
            int i = 0;
            // Zero boxes are skipped, which gives the same total as adding 0.
            if (numericUpDownDay.Value != 0)
            {
                i = decimal.ToInt16(numericUpDownDay.Value) * 24 * 60;
            }

            if (numericUpDownHour.Value != 0)
            {
                i += decimal.ToInt16(numericUpDownHour.Value) * 60;
            }

            if (numericUpDownMinute.Value != 0)
            {
                i += decimal.ToInt16(numericUpDownMinute.Value);
            }
            // The box group is visible only in sleep-and-wake mode, where users change these
            // values, and the text written here is what TaskToForm parses back after its
            // 13-character prefix.
            Task.Parameters = "/sleepwakeup=" + i.ToString();
        }

        /// <summary>
        /// Same computation as the day box's handler, so changing any one of the three boxes yields
        /// the full total; raising the hour from 2 to 3 in 1 day 2 h 30 min gives 1650.
        /// </summary>
        private void numericUpDownHour_ValueChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (numericUpDownDay.Value != 0)
            {
                i = decimal.ToInt16(numericUpDownDay.Value) * 24 * 60;
            }

            if (numericUpDownHour.Value != 0)
            {
                i += decimal.ToInt16(numericUpDownHour.Value) * 60;
            }

            if (numericUpDownMinute.Value != 0)
            {
                i += decimal.ToInt16(numericUpDownMinute.Value);
            }
            Task.Parameters = "/sleepwakeup=" + i.ToString();
        }

        /// <summary>
        /// Same computation for the minute box; decimal.ToInt16 needs each value to fit in a short,
        /// and the boxes' default range of 0 to 100 keeps it there.
        /// </summary>
        private void numericUpDownMinute_ValueChanged(object sender, EventArgs e)
        {
            int i = 0;
            if (numericUpDownDay.Value != 0)
            {
                i = decimal.ToInt16(numericUpDownDay.Value) * 24 * 60;
            }

            if (numericUpDownHour.Value != 0)
            {
                i += decimal.ToInt16(numericUpDownHour.Value) * 60;
            }

            if (numericUpDownMinute.Value != 0)
            {
                i += decimal.ToInt16(numericUpDownMinute.Value);
            }
            Task.Parameters = "/sleepwakeup=" + i.ToString();
        }
    }
}
