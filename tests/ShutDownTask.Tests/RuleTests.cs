/*
 * xUnit tests of single rules behind the dialog. Each test gets a fresh task folder from
 * TaskFolderTests, sets up state through the TaskScheduler classes or the form's controls, and
 * drives FormSet through Dialog. Each then checks both the controls and the task or trigger behind
 * them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TaskScheduler;
using Xunit;

namespace ShutDownTask.Tests
{
    /// <summary>The rules the dialog rests on.</summary>
    public class RuleTests : TaskFolderTests
    {
        [Fact]
        public void FirstTriggerMonthlyByWeekday_KeepsItsWeekAndWeekday()
        {
            // Saved before the dialog opens, so the dialog opened on the name Monthly has a task
            // to load.
            TaskScheduler.Task task = new ScheduledTasks().CreateTask("Monthly");
            task.Parameters = "/reboot";
            task.Triggers.Add(new MonthlyDOWTrigger(1, 2, DaysOfTheWeek.Friday, WhichWeek.ThirdWeek));
            task.Save();
            using (Dialog d = new Dialog("Monthly"))
            {
                // The week list is expected to show ThirdWeek (3) at index 2, one less than its
                // value, and Friday at index 4 because the weekday list starts at Monday.
                Assert.Equal(2, d.Get<ComboBox>("comboBoxMonthlyInterval01").SelectedIndex);
                Assert.Equal(4, d.Get<ComboBox>("comboBoxMonthlyInterval02").SelectedIndex);
                // The day-of-month box is expected to be disabled while a by-weekday trigger is
                // shown.
                Assert.False(d.Get<NumericUpDown>("numericUpDownMonthly").Enabled);
                // Opening the dialog must leave the loaded trigger's week and weekday as they were
                // saved.
                Assert.Equal(WhichWeek.ThirdWeek, d.Form.Task.Triggers[0].Data.monthlyDOW.WhichWeek);
                Assert.Equal(DaysOfTheWeek.Friday, d.Form.Task.Triggers[0].Data.monthlyDOW.DaysOfTheWeek);
            }
        }

        [Fact]
        public void TimeSteps_StayWithinTheDay_AndMinutesRoundDownToTens()
        {
            using (Dialog d = new Dialog())
            {
                DateTimePicker time = d.Get<DateTimePicker>("dateTimePickerTime");
                // At 23:55 every forward step would pass midnight, so each is expected to leave
                // the value alone rather than wrap into the next day.
                time.Value = new DateTime(2027, 1, 15, 23, 55, 0);
                foreach (string button in new[] { "btn5Minutes", "btn30Minutes", "btn1Hour", "btn12Hours" }) d.Click(button);
                Assert.Equal(new DateTime(2027, 1, 15, 23, 55, 0), time.Value);
                time.Value = new DateTime(2027, 1, 15, 23, 54, 0);
                // 23:54 plus five minutes is 23:59, which is still inside the day, so this step
                // goes through.
                d.Click("btn5Minutes");
                Assert.Equal(new DateTime(2027, 1, 15, 23, 59, 0), time.Value);

                // At 00:04 every backward step would reach the previous day, so none of them may
                // move the time.
                time.Value = new DateTime(2027, 1, 15, 0, 4, 0);
                foreach (string button in new[] { "btn5MinutesMinus", "btn30MinutesMinus", "btn1HourMinus", "btn12HoursMinus" }) d.Click(button);
                Assert.Equal(new DateTime(2027, 1, 15, 0, 4, 0), time.Value);
                // btnMinutesTo0 rounds the minutes down to tens, so 04 becomes 00.
                d.Click("btnMinutesTo0");
                Assert.Equal(new DateTime(2027, 1, 15, 0, 0, 0), time.Value);
                time.Value = new DateTime(2027, 1, 15, 0, 5, 0);
                // 00:05 minus five minutes lands exactly on 00:00, still the same day, so it is
                // allowed.
                d.Click("btn5MinutesMinus");
                Assert.Equal(new DateTime(2027, 1, 15, 0, 0, 0), time.Value);
            }
        }

        [Fact]
        public void WakeUpMinutes_SplitIntoDaysHoursAndMinutes()
        {
            using (Dialog d = new Dialog())
            {
                // The sleep-and-wake method is chosen first; SetWakeUpTimeToForm is then expected
                // to fill the three boxes and also rewrite the parameter.
                d.Get<RadioButton>("radioButtonSleepWakeUp").PerformClick();
                string[] boxes = { "numericUpDownDay", "numericUpDownHour", "numericUpDownMinute" };
                // 1440 minutes is one whole day, so 1 day, 0 hours and 0 minutes, while the
                // parameter keeps the raw minute count.
                d.Form.SetWakeUpTimeToForm(1440);
                Assert.Equal(new decimal[] { 1, 0, 0 }, boxes.Select(b => d.Get<NumericUpDown>(b).Value));
                Assert.Equal("/sleepwakeup=1440", d.Form.Task.Parameters);
                // 119 = 1 × 60 + 59, so 0 days, 1 hour and 59 minutes.
                d.Form.SetWakeUpTimeToForm(119);
                Assert.Equal(new decimal[] { 0, 1, 59 }, boxes.Select(b => d.Get<NumericUpDown>(b).Value));
                Assert.Equal("/sleepwakeup=119", d.Form.Task.Parameters);
            }
        }
    }
}
