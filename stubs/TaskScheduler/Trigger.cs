// Stand-in for the Windows Task Scheduler library: triggers and the trigger list. A trigger only
// describes when a task would run; nothing here runs it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace TaskScheduler
{
    public struct DailyData
    {
        public short DaysInterval;
    }

    public struct WeeklyData
    {
        public short WeeksInterval;
        public DaysOfTheWeek DaysOfTheWeek;
    }

    public struct MonthlyDateData
    {
        /// <summary>Bit n-1 stands for day n.</summary>
        public int Days;
        public MonthsOfTheYear Months;
    }

    public struct MonthlyDOWData
    {
        public WhichWeek WhichWeek;
        public DaysOfTheWeek DaysOfTheWeek;
        public MonthsOfTheYear Months;
    }

    /// <summary>The schedule of a trigger; only the part of its Type is used.</summary>
    public struct TriggerData
    {
        public DailyData daily;
        public WeeklyData weekly;
        public MonthlyDateData monthlyDate;
        public MonthlyDOWData monthlyDOW;
    }

    public abstract class Trigger : ICloneable
    {
        /// <summary>Every month, for the monthly triggers made without months.</summary>
        protected const MonthsOfTheYear AllMonths = (MonthsOfTheYear)0xFFF;

        private readonly TriggerType _Type;
        private DateTime _BeginDate;
        private TimeSpan _StartTime;
        protected TriggerData _Data;

        protected Trigger(TriggerType type, DateTime beginDate, TimeSpan startTime)
        {
            _Type = type;
            BeginDate = beginDate;
            _StartTime = startTime;
        }

        public TriggerType Type
        {
            get { return _Type; }
        }

        /// <summary>The first day the trigger runs; the time of day is dropped.</summary>
        public DateTime BeginDate
        {
            get { return _BeginDate; }
            set { _BeginDate = value.Date; }
        }

        public TimeSpan StartTime
        {
            get { return _StartTime; }
            set { _StartTime = value; }
        }

        public TriggerData Data
        {
            get { return _Data; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            string text = "At " + StartTime.ToString(@"hh\:mm");
            switch (Type)
            {
                case TriggerType.TriggerTypeOnce:
                    return text + " on " + Format(BeginDate);
                case TriggerType.TriggerTypeDaily:
                    text += " every " + _Data.daily.DaysInterval + " day(s)";
                    break;
                case TriggerType.TriggerTypeWeekly:
                    text += " every " + _Data.weekly.WeeksInterval + " week(s) on " + _Data.weekly.DaysOfTheWeek;
                    break;
                case TriggerType.TriggerTypeMonthlyDate:
                    List<string> days = new List<string>();
                    for (int day = 1; day <= 31; day++)
                    {
                        if ((_Data.monthlyDate.Days & (1 << (day - 1))) != 0) days.Add(day.ToString());
                    }
                    text += " on day " + string.Join(", ", days) + " of " + _Data.monthlyDate.Months;
                    break;
                case TriggerType.TriggerTypeMonthlyDOW:
                    text += " on the " + _Data.monthlyDOW.WhichWeek + " " + _Data.monthlyDOW.DaysOfTheWeek + " of " + _Data.monthlyDOW.Months;
                    break;
            }
            return text + ", starting " + Format(BeginDate);
        }

        private static string Format(DateTime date)
        {
            return date.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);
        }

        /// <summary>One line of a saved task: type, begin date, start time and the schedule.</summary>
        internal string ToLine()
        {
            return string.Join(";", Type, BeginDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), StartTime.ToString("c"),
                _Data.daily.DaysInterval, _Data.weekly.WeeksInterval, (int)_Data.weekly.DaysOfTheWeek,
                _Data.monthlyDate.Days, (int)_Data.monthlyDate.Months,
                (int)_Data.monthlyDOW.WhichWeek, (int)_Data.monthlyDOW.DaysOfTheWeek, (int)_Data.monthlyDOW.Months);
        }

        internal static Trigger FromLine(string line)
        {
            string[] f = line.Split(';');
            Trigger trigger;
            switch ((TriggerType)Enum.Parse(typeof(TriggerType), f[0]))
            {
                case TriggerType.TriggerTypeDaily: trigger = new DailyTrigger(0, 0, 1); break;
                case TriggerType.TriggerTypeWeekly: trigger = new WeeklyTrigger(0, 0, 0, 1); break;
                case TriggerType.TriggerTypeMonthlyDate: trigger = new MonthlyTrigger(0, 0, new int[0]); break;
                case TriggerType.TriggerTypeMonthlyDOW: trigger = new MonthlyDOWTrigger(0, 0, 0, WhichWeek.FirstWeek); break;
                default: trigger = new RunOnceTrigger(DateTime.Today); break;
            }
            trigger.BeginDate = DateTime.ParseExact(f[1], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            trigger.StartTime = TimeSpan.ParseExact(f[2], "c", CultureInfo.InvariantCulture);
            trigger._Data.daily.DaysInterval = short.Parse(f[3]);
            trigger._Data.weekly.WeeksInterval = short.Parse(f[4]);
            trigger._Data.weekly.DaysOfTheWeek = (DaysOfTheWeek)int.Parse(f[5]);
            trigger._Data.monthlyDate.Days = int.Parse(f[6]);
            trigger._Data.monthlyDate.Months = (MonthsOfTheYear)int.Parse(f[7]);
            trigger._Data.monthlyDOW.WhichWeek = (WhichWeek)int.Parse(f[8]);
            trigger._Data.monthlyDOW.DaysOfTheWeek = (DaysOfTheWeek)int.Parse(f[9]);
            trigger._Data.monthlyDOW.Months = (MonthsOfTheYear)int.Parse(f[10]);
            return trigger;
        }
    }

    public class RunOnceTrigger : Trigger
    {
        /// <summary>
        /// The time of day here keeps its seconds; the library's trigger keeps only the hour and
        /// minute.
        /// </summary>
        public RunOnceTrigger(DateTime runTime)
            : base(TriggerType.TriggerTypeOnce, runTime, runTime.TimeOfDay)
        {
        }
    }

    public class DailyTrigger : Trigger
    {
        public DailyTrigger(short hour, short minutes, short daysInterval)
            : base(TriggerType.TriggerTypeDaily, DateTime.Today, new TimeSpan(hour, minutes, 0))
        {
            _Data.daily.DaysInterval = daysInterval;
        }
    }

    public class WeeklyTrigger : Trigger
    {
        public WeeklyTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, short weeksInterval)
            : base(TriggerType.TriggerTypeWeekly, DateTime.Today, new TimeSpan(hour, minutes, 0))
        {
            _Data.weekly.DaysOfTheWeek = daysOfTheWeek;
            _Data.weekly.WeeksInterval = weeksInterval;
        }
    }

    public class MonthlyTrigger : Trigger
    {
        public MonthlyTrigger(short hour, short minutes, int[] days, MonthsOfTheYear months = AllMonths)
            : base(TriggerType.TriggerTypeMonthlyDate, DateTime.Today, new TimeSpan(hour, minutes, 0))
        {
            foreach (int day in days)
            {
                _Data.monthlyDate.Days |= 1 << (day - 1);
            }
            _Data.monthlyDate.Months = months;
        }
    }

    public class MonthlyDOWTrigger : Trigger
    {
        public MonthlyDOWTrigger(short hour, short minutes, DaysOfTheWeek daysOfTheWeek, WhichWeek whichWeek, MonthsOfTheYear months = AllMonths)
            : base(TriggerType.TriggerTypeMonthlyDOW, DateTime.Today, new TimeSpan(hour, minutes, 0))
        {
            _Data.monthlyDOW.DaysOfTheWeek = daysOfTheWeek;
            _Data.monthlyDOW.WhichWeek = whichWeek;
            _Data.monthlyDOW.Months = months;
        }
    }

    /// <summary>The triggers of a task, in order.</summary>
    public class TriggerList
    {
        private readonly List<Trigger> _Triggers = new List<Trigger>();

        public int Count
        {
            get { return _Triggers.Count; }
        }

        public Trigger this[int index]
        {
            get { return _Triggers[index]; }
            set { _Triggers[index] = value; }
        }

        public void Add(Trigger trigger)
        {
            _Triggers.Add(trigger);
        }

        public void RemoveAt(int index)
        {
            _Triggers.RemoveAt(index);
        }
    }
}
