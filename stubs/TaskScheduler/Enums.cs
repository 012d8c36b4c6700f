// Stand-in for the Windows Task Scheduler library: the enumerations its callers use.
using System;

namespace TaskScheduler
{
    public enum TriggerType
    {
        TriggerTypeOnce,
        TriggerTypeDaily,
        TriggerTypeWeekly,
        TriggerTypeMonthlyDate,
        TriggerTypeMonthlyDOW,
        TriggerTypeEvent,
        TriggerTypeRegistration,
        TriggerTypeLogon
    }

    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64
    }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        JANUARY = 1,
        FEBRUARY = 2,
        MARCH = 4,
        APRIL = 8,
        MAY = 16,
        JUNE = 32,
        JULY = 64,
        AUGUST = 128,
        SEPTEMBER = 256,
        OCTOBER = 512,
        NOVEMBER = 1024,
        DECEMBER = 2048
    }

    public enum WhichWeek : short
    {
        FirstWeek = 1,
        SecondWeek = 2,
        ThirdWeek = 3,
        FourthWeek = 4,
        LastWeek = 5
    }

    /// <summary>
    /// Only SystemRequired is defined here; the library's TaskFlags enumeration has further flags.
    /// </summary>
    [Flags]
    public enum TaskFlags
    {
        SystemRequired = 4096
    }
}
