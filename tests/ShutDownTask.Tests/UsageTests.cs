/*
 * End-to-end xUnit tests of the dialog as a user drives it. Each opens FormSet through Dialog the
 * way Program does, clicks or sets its controls, and checks the controls, the in-memory task and
 * trigger, and what ScheduledTasks reads back from the test's fresh folder. Labels and Lines turn
 * the trigger combo box and a task's triggers into the same numbered strings, so the box can be
 * compared with a task line by line. Modal returns the texts of the message boxes and modal forms
 * that an action opens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TaskScheduler;
using Xunit;

namespace ShutDownTask.Tests
{
    /// <summary>What the dialog is used for, one test each, through FormSet as Program joins it.</summary>
    public class UsageTests : TaskFolderTests
    {
        /// <summary>
        /// Gives the combo box items' texts in order, for comparison with Lines or with a "1:" plus
        /// trigger string.
        /// </summary>
        private static string[] Labels(Dialog d)
        {
            return d.Triggers.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        /// <summary>
        /// Prefixes each trigger's ToString with its one-based position; for example, a lone
        /// run-once trigger at 05:06 on 2027-03-04 gives "1:At 05:06 on 2027/03/04".
        /// </summary>
        private static string[] Lines(TaskScheduler.Task task)
        {
            return Enumerable.Range(0, task.Triggers.Count).Select(i => (i + 1) + ":" + task.Triggers[i]).ToArray();
        }

        [Fact]
        public void NewTask_TakesTheFirstFreeName_WithOneRunOnceTriggerNow()
        {
            DateTime now = DateTime.Now;
            // Seconds are dropped from the lower bound, so a run time that is cut down to the
            // minute still falls inside the range checked below.
            DateTime before = now.Date + new TimeSpan(now.Hour, now.Minute, 0);
            using (Dialog d = new Dialog())
            {
                DateTime runTime = d.Form.Trigger.BeginDate + d.Form.Trigger.StartTime;
                Assert.InRange(runTime, before, DateTime.Now);
                // In an empty folder the first free name is the bare base name, and the name box
                // is disabled for a new task.
                Assert.Equal("ShutDownTask", d.Get<TextBox>("textBoxTaskName").Text);
                Assert.False(d.Get<TextBox>("textBoxTaskName").Enabled);
                Assert.Equal(TriggerType.TriggerTypeOnce, d.Form.Trigger.Type);
                Assert.Equal(new[] { "1:" + d.Form.Trigger }, Labels(d));
                Assert.Equal(0, d.Triggers.SelectedIndex);
                Assert.True(d.Get<RadioButton>("radioButtonShutDown").Checked);
                // These are layout checks: Apply must lie inside the client area, and the wake-up
                // box must end above the run-once box.
                Assert.InRange(d.Get<Button>("buttonApply").Bottom, 0, d.Form.ClientSize.Height);
                Assert.InRange(d.Get<GroupBox>("groupBoxWakeUpTime").Bottom, 0, d.Get<GroupBox>("groupBoxAtOnce").Top);
                // buttonSet saves the task, so the next dialog in the same folder finds
                // ShutDownTask taken and numbers the new name, as in CreateTaskName.
                d.Click("buttonSet");
            }
            using (Dialog d = new Dialog())
            {
                Assert.Equal("ShutDownTask1", d.Get<TextBox>("textBoxTaskName").Text);
            }
        }

        [Fact]
        public void SavedTask_OpensWithItsMethodWakeUpAndEveryTrigger()
        {
            TaskScheduler.Task task = new ScheduledTasks().CreateTask("Saved");
            // 1530 minutes = 1440 + 60 + 30, which the wake-up boxes must show as 1 day, 1 hour
            // and 30 minutes.
            task.Parameters = "/sleepwakeup=1530";
            Trigger weekly = new WeeklyTrigger(6, 45, DaysOfTheWeek.Monday, 3);
            // A fixed begin date, instead of the default of today, checks that each trigger's date
            // survives the round trip.
            weekly.BeginDate = new DateTime(2027, 2, 1);
            task.Triggers.Add(weekly);
            task.Triggers.Add(new RunOnceTrigger(new DateTime(2027, 3, 4, 5, 6, 0)));
            task.Triggers.Add(new DailyTrigger(7, 8, 4));
            task.Triggers.Add(new MonthlyTrigger(9, 10, new[] { 31 }, MonthsOfTheYear.MARCH));
            task.Triggers.Add(new MonthlyDOWTrigger(11, 12, DaysOfTheWeek.Friday, WhichWeek.ThirdWeek, MonthsOfTheYear.JANUARY | MonthsOfTheYear.JULY));
            task.Save();
            // The lines are taken before the dialog opens; the same lines must fill the combo box
            // and must come back from the file after buttonSet.
            string[] lines = Lines(task);

            using (Dialog d = new Dialog("Saved"))
            {
                Assert.True(d.Get<RadioButton>("radioButtonSleepWakeUp").Checked);
                Assert.True(d.Get<GroupBox>("groupBoxWakeUpTime").Visible);
                Assert.Equal(new decimal[] { 1, 1, 30 }, new[] { "numericUpDownDay", "numericUpDownHour", "numericUpDownMinute" }.Select(n => d.Get<NumericUpDown>(n).Value));
                Assert.Equal(lines, Labels(d));
                // The first trigger, weekly, is shown on open, so the weekly controls must hold
                // its interval 3 and Monday alone.
                Assert.Equal(3, d.Get<NumericUpDown>("numericUpDownWeekly").Value);
                Assert.Equal(new[] { "checkBoxMonday" }, new[] { "checkBoxSunday", "checkBoxMonday", "checkBoxTuesday", "checkBoxWednesday", "checkBoxThursday", "checkBoxFriday", "checkBoxSaturday" }.Where(n => d.Get<CheckBox>(n).Checked));

                // Selecting a combo item loads that trigger into the schedule controls.
                d.Triggers.SelectedIndex = 1;
                Assert.Equal(new DateTime(2027, 3, 4, 5, 6, 0), d.Get<DateTimePicker>("dateTimePickerDate").Value);
                d.Triggers.SelectedIndex = 2;
                // The daily trigger shows as method index 1; the method list runs once, daily,
                // weekly, monthly.
                Assert.Equal(1, d.Get<ComboBox>("comboBoxMethod").SelectedIndex);
                Assert.Equal(4, d.Get<NumericUpDown>("numericUpDownDaily").Value);
                d.Triggers.SelectedIndex = 3;
                Assert.True(d.Get<RadioButton>("radioButtonMonthlyDay").Checked);
                // Day 31 comes from bit 30 of Days, and MOY must hold March alone.
                Assert.Equal(31, d.Get<NumericUpDown>("numericUpDownMonthly").Value);
                Assert.Equal(MonthsOfTheYear.MARCH, d.Form.MOY);
                d.Triggers.SelectedIndex = 4;
                Assert.True(d.Get<RadioButton>("radioButtonMonthlyInterval").Checked);
                // ThirdWeek and Friday show as indexes 2 and 4, that is, the week value minus one
                // and the weekday counted from Monday.
                Assert.Equal(2, d.Get<ComboBox>("comboBoxMonthlyInterval01").SelectedIndex);
                Assert.Equal(4, d.Get<ComboBox>("comboBoxMonthlyInterval02").SelectedIndex);
                Assert.Equal(MonthsOfTheYear.JANUARY | MonthsOfTheYear.JULY, d.Form.MOY);
                // Returning to the first item before saving checks that browsing changes no
                // trigger: the file must give back the same lines and parameters.
                d.Triggers.SelectedIndex = 0;
                d.Click("buttonSet");
            }
            Assert.Equal(lines, Lines(Saved("Saved")));
            Assert.Equal("/sleepwakeup=1530", Saved("Saved").Parameters);
        }

        [Fact]
        public void UnknownName_OpensANewTaskOfThatName()
        {
            // No task named Nightly is saved, so a new task is expected under that name, with one
            // run-once trigger and the shutdown method, which buttonSet then saves.
            using (Dialog d = new Dialog("Nightly"))
            {
                Assert.Equal("Nightly", d.Get<TextBox>("textBoxTaskName").Text);
                Assert.Equal(new[] { "1:" + d.Form.Trigger }, Labels(d));
                Assert.Equal(TriggerType.TriggerTypeOnce, d.Form.Trigger.Type);
                d.Click("buttonSet");
            }
            Assert.Equal("/shutdown", Saved("Nightly").Parameters);
            Assert.Equal(1, Saved("Nightly").Triggers.Count);
        }

        [Fact]
        public void TargetDate_SetsTheRunOnceDateAndTheMonthlyDay()
        {
            // The target date is expected to set the run-once begin date and also the monthly day
            // box to its day of the month, 15.
            using (Dialog d = new Dialog("", new DateTime(2027, 1, 15)))
            {
                Assert.Equal(new DateTime(2027, 1, 15), d.Form.Trigger.BeginDate);
                Assert.Equal(15, d.Get<NumericUpDown>("numericUpDownMonthly").Value);
                Assert.Equal(new[] { "1:" + d.Form.Trigger }, Labels(d));
            }
        }

        [Fact]
        public void TimeButtons_StepTheRunTimeAndTheTriggerFollows()
        {
            using (Dialog d = new Dialog())
            {
                DateTimePicker time = d.Get<DateTimePicker>("dateTimePickerTime");
                time.Value = new DateTime(2027, 1, 15, 22, 47, 0);
                // 22:47 plus one hour is 23:47; the second click would pass midnight and must be
                // refused.
                d.Click("btn1Hour");
                d.Click("btn1Hour");
                Assert.Equal(new DateTime(2027, 1, 15, 23, 47, 0), time.Value);
                // The minutes go from 47 to 40, and 23:40 minus 12 hours is 11:40; the second
                // 12-hour step would reach the previous day and must be refused.
                d.Click("btnMinutesTo0");
                d.Click("btn12HoursMinus");
                d.Click("btn12HoursMinus");
                Assert.Equal(new DateTime(2027, 1, 15, 11, 40, 0), time.Value);
                // The date picker, the trigger's begin date plus start time, and the combo item
                // text must all follow the time picker.
                Assert.Equal(time.Value, d.Get<DateTimePicker>("dateTimePickerDate").Value);
                Assert.Equal(time.Value, d.Form.Trigger.BeginDate + d.Form.Trigger.StartTime);
                Assert.Equal(new[] { "1:" + d.Form.Trigger }, Labels(d));
                DateTime before = DateTime.Now;
                // Reset is expected to keep the date and set the time to the current minute, so
                // the range runs from the current time without seconds to the moment after the
                // click.
                d.Click("btnReset");
                Assert.Equal(new DateTime(2027, 1, 15), time.Value.Date);
                Assert.InRange(time.Value.TimeOfDay, new TimeSpan(before.Hour, before.Minute, 0), DateTime.Now.TimeOfDay);
            }
        }

        [Fact]
        public void MethodRadios_WriteTheirParameters()
        {
            using (Dialog d = new Dialog())
            {
                // Each method radio must write its switch as the whole parameter string; shutdown
                // comes last, so the wake-up box is then checked as hidden with a method that has
                // no wake-up.
                foreach (string[] pair in new[] { new[] { "radioButtonReboot", "/reboot" }, new[] { "radioButtonHibernation", "/hibernation" },
                    new[] { "radioButtonStandBy", "/standby" }, new[] { "radioButtonWakeup", "/wakeup" }, new[] { "radioButtonShutDown", "/shutdown" } })
                {
                    d.Get<RadioButton>(pair[0]).PerformClick();
                    Assert.Equal(pair[1], d.Form.Task.Parameters);
                }
                Assert.False(d.Get<GroupBox>("groupBoxWakeUpTime").Visible);
                d.Get<RadioButton>("radioButtonSleepWakeUp").PerformClick();
                Assert.True(d.Get<GroupBox>("groupBoxWakeUpTime").Visible);
                // Choosing sleep-and-wake starts the wake-up time at zero minutes.
                Assert.Equal("/sleepwakeup=0", d.Form.Task.Parameters);
                // 1 day, 2 hours and 5 minutes = 1440 + 120 + 5 = 1565 minutes, which the saved
                // parameter must carry under the default name.
                d.Get<NumericUpDown>("numericUpDownDay").Value = 1;
                d.Get<NumericUpDown>("numericUpDownHour").Value = 2;
                d.Get<NumericUpDown>("numericUpDownMinute").Value = 5;
                d.Click("buttonSet");
            }
            Assert.Equal("/sleepwakeup=1565", Saved("ShutDownTask").Parameters);
        }

        [Fact]
        public void ScheduleCombo_RebuildsTheSelectedTrigger()
        {
            using (Dialog d = new Dialog())
            {
                ComboBox method = d.Get<ComboBox>("comboBoxMethod");
                // Method index 1 rebuilds the selected trigger as daily, and its interval then
                // follows numericUpDownDaily.
                method.SelectedIndex = 1;
                d.Get<NumericUpDown>("numericUpDownDaily").Value = 3;
                Assert.True(d.Get<GroupBox>("groupBoxDaily").Visible);
                Assert.Equal(TriggerType.TriggerTypeDaily, d.Form.Trigger.Type);
                Assert.Equal(3, d.Form.Trigger.Data.daily.DaysInterval);

                method.SelectedIndex = 2;
                d.Get<NumericUpDown>("numericUpDownWeekly").Value = 2;
                // Clearing these six boxes leaves Wednesday, flag value 8, as the only day.
                foreach (string day in new[] { "checkBoxSunday", "checkBoxMonday", "checkBoxTuesday", "checkBoxThursday", "checkBoxFriday", "checkBoxSaturday" })
                {
                    d.Get<CheckBox>(day).Checked = false;
                }
                Assert.Equal(DaysOfTheWeek.Wednesday, d.Form.Trigger.Data.weekly.DaysOfTheWeek);
                Assert.Equal(2, d.Form.Trigger.Data.weekly.WeeksInterval);
                CheckBox wednesday = d.Get<CheckBox>("checkBoxWednesday");
                // Unticking the last day is refused: a message box with this text appears,
                // Wednesday is ticked again, and the weekly trigger never holds no days.
                Assert.Equal(new[] { "週単位のタスクが無効です。曜日が1つ以上選択されていることを確認してください。" },
                    d.Modal(() => wednesday.Checked = false));
                Assert.True(wednesday.Checked);
                Assert.Equal(DaysOfTheWeek.Wednesday, d.Form.Trigger.Data.weekly.DaysOfTheWeek);

                method.SelectedIndex = 3;
                // Day 20 is stored as bit 19, so 1 << 19 = 524288.
                d.Get<NumericUpDown>("numericUpDownMonthly").Value = 20;
                Assert.Equal(TriggerType.TriggerTypeMonthlyDate, d.Form.Trigger.Type);
                Assert.Equal(1 << 19, d.Form.Trigger.Data.monthlyDate.Days);
                d.Get<RadioButton>("radioButtonMonthlyInterval").PerformClick();
                // Indexes 4 and 6 give LastWeek (5) and Sunday, the last entry of a weekday list
                // that runs from Monday.
                d.Get<ComboBox>("comboBoxMonthlyInterval01").SelectedIndex = 4;
                d.Get<ComboBox>("comboBoxMonthlyInterval02").SelectedIndex = 6;
                Assert.Equal(WhichWeek.LastWeek, d.Form.Trigger.Data.monthlyDOW.WhichWeek);
                Assert.Equal(DaysOfTheWeek.Sunday, d.Form.Trigger.Data.monthlyDOW.DaysOfTheWeek);
                // The combo item is expected to be refreshed to the rebuilt trigger's text.
                Assert.Equal(new[] { "1:" + d.Form.Trigger }, Labels(d));

                // Going back to index 0 makes the trigger run-once again and shows the run-once
                // box.
                method.SelectedIndex = 0;
                Assert.Equal(TriggerType.TriggerTypeOnce, d.Form.Trigger.Type);
                Assert.True(d.Get<GroupBox>("groupBoxAtOnce").Visible);
            }
        }

        [Fact]
        public void MonthPicker_SetsOrKeepsTheMonths()
        {
            using (Dialog d = new Dialog())
            {
                // A new monthly trigger starts with all twelve months, which the month form must
                // show ticked.
                d.Get<ComboBox>("comboBoxMethod").SelectedIndex = 3;
                string[] boxes = { "checkBoxJan", "checkBoxFeb", "checkBoxMar", "checkBoxApr", "checkBoxMay", "checkBoxJun", "checkBoxJul", "checkBoxAug", "checkBoxSep", "checkBoxOct", "checkBoxNov", "checkBoxDec" };
                // Runs inside the month form's modal loop: with no month ticked, OK is refused
                // with a message box and the form stays visible; with January and July ticked, OK
                // closes it.
                Action<Form> pickJanuaryAndJuly = form =>
                {
                    Assert.All(boxes, b => Assert.True(Dialog.Field<CheckBox>(form, b).Checked));
                    foreach (string b in boxes) Dialog.Field<CheckBox>(form, b).Checked = false;
                    Dialog.Field<Button>(form, "buttonOK").PerformClick();
                    Assert.True(form.Visible);
                    Dialog.Field<CheckBox>(form, "checkBoxJan").Checked = true;
                    Dialog.Field<CheckBox>(form, "checkBoxJul").Checked = true;
                    Dialog.Field<Button>(form, "buttonOK").PerformClick();
                };
                // Modal returns the texts in the order the forms opened: the month form's title
                // first, then the no-month message box.
                Assert.Equal(new[] { "実行する月の選択", "月単位のタスクが無効です。月が1つ以上選択されていることを確認してください。" },
                    d.Modal(() => d.Click("buttonMonthlySelect"), pickJanuaryAndJuly));
                MonthsOfTheYear months = MonthsOfTheYear.JANUARY | MonthsOfTheYear.JULY;
                Assert.Equal(months, d.Form.Trigger.Data.monthlyDate.Months);

                // The form must open with the trigger's current months ticked, and Cancel must
                // drop the unticked January, so the months stay January and July.
                Action<Form> untickAndCancel = form =>
                {
                    Assert.Equal(new[] { "checkBoxJan", "checkBoxJul" }, boxes.Where(b => Dialog.Field<CheckBox>(form, b).Checked));
                    Dialog.Field<CheckBox>(form, "checkBoxJan").Checked = false;
                    Dialog.Field<Button>(form, "buttonCancel").PerformClick();
                };
                d.Modal(() => d.Click("buttonMonthlySelect"), untickAndCancel);
                Assert.Equal(months, d.Form.Trigger.Data.monthlyDate.Months);
            }
        }

        [Fact]
        public void TriggerButtons_AddCopyDeleteAndLoad()
        {
            using (Dialog d = new Dialog())
            {
                Trigger first = d.Form.Trigger;
                // btnCreateTrigger is expected to append a copy of the selected trigger and select
                // it; the copy must be a separate object, so editing one leaves the other alone.
                d.Click("btnCreateTrigger");
                Assert.Equal(new[] { "1:" + first, "2:" + first }, Labels(d));
                Assert.Equal(1, d.Triggers.SelectedIndex);
                Assert.NotSame(first, d.Form.Task.Triggers[1]);

                // Changing the method rebuilds only the selected second trigger; the first stays
                // run-once.
                d.Get<ComboBox>("comboBoxMethod").SelectedIndex = 1;
                Assert.Equal(TriggerType.TriggerTypeOnce, d.Form.Task.Triggers[0].Type);
                // Selecting the first item again must show its own method.
                d.Triggers.SelectedIndex = 0;
                Assert.Equal(0, d.Get<ComboBox>("comboBoxMethod").SelectedIndex);

                // Deleting removes the selected first item, so the daily trigger becomes item 1.
                d.Click("btnDeleteTrigger");
                Assert.Equal(new[] { "1:" + d.Form.Task.Triggers[0] }, Labels(d));
                Assert.Equal(TriggerType.TriggerTypeDaily, d.Form.Task.Triggers[0].Type);
                d.Click("btnDeleteTrigger");
                // With no triggers left, the combo box shows a single placeholder item.
                Assert.Equal(new[] { "-未設定-" }, Labels(d));

                // With the list empty, btnCreateTrigger still adds one trigger and selects it; it
                // is expected to be daily, the schedule last shown.
                d.Click("btnCreateTrigger");
                Assert.Equal(new[] { "1:" + d.Form.Task.Triggers[0] }, Labels(d));
                Assert.Equal(TriggerType.TriggerTypeDaily, d.Form.Trigger.Type);
                Assert.Equal(0, d.Triggers.SelectedIndex);
            }
        }

        [Fact]
        public void SetApplyAndCancel_SaveOnlyWithATrigger()
        {
            using (Dialog d = new Dialog())
            {
                // Apply saves without closing; Cancel then closes the form and drops the unsaved
                // reboot change, so the file keeps /shutdown.
                d.Click("buttonApply");
                Assert.False(d.Form.IsDisposed);
                Assert.Equal("/shutdown", Saved("ShutDownTask").Parameters);
                d.Get<RadioButton>("radioButtonReboot").PerformClick();
                d.Click("buttonCancel");
                Assert.True(d.Form.IsDisposed);
            }
            Assert.Equal("/shutdown", Saved("ShutDownTask").Parameters);

            // Reopening by name loads the saved task; after its only trigger is deleted, Apply and
            // Set must both be refused with the same message box, and the form must stay open.
            using (Dialog d = new Dialog("ShutDownTask"))
            {
                d.Click("btnDeleteTrigger");
                string none = "トリガーが設定されていません。";
                Assert.Equal(new[] { none }, d.Modal(() => d.Click("buttonApply")));
                Assert.Equal(new[] { none }, d.Modal(() => d.Click("buttonSet")));
                Assert.False(d.Form.IsDisposed);
            }
            // Neither click wrote the file, so it still holds the one trigger from the first save.
            Assert.Equal(1, Saved("ShutDownTask").Triggers.Count);
        }
    }
}
