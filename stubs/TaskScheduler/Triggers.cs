// Stands in for the TaskScheduler package's triggers (Microsoft.Win32.TaskScheduler) off Windows:
// the one-time, daily, weekly and monthly triggers that RunSnap uses, with the package's signatures.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskTriggerType { Event = 0, Time = 1, Daily = 2, Weekly = 3, Monthly = 4, MonthlyDOW = 5, Idle = 6, Registration = 7, Boot = 8, Logon = 9, SessionStateChange = 11, Custom = 12 }

    [Flags]
    public enum DaysOfTheWeek : short { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64, AllDays = 127 }

    [Flags]
    public enum MonthsOfTheYear : short
    {
        January = 1, February = 2, March = 4, April = 8, May = 16, June = 32, July = 64, August = 128,
        September = 256, October = 512, November = 1024, December = 2048, AllMonths = 4095
    }

    public abstract class Trigger
    {
        internal Trigger(TaskTriggerType triggerType)
        {
            TriggerType = triggerType;
        }

        public TaskTriggerType TriggerType { get; }

        public bool Enabled { get; set; } = true;

        public DateTime StartBoundary { get; set; }

        // The days and the interval of the recurrence, kept in the file with the trigger.
        internal int Days;
        internal short Interval = 1;

        /// <summary>Describes the trigger: its time and recurrence, e.g. "At 09:30 every day, starting 2025-01-31".</summary>
        public override string ToString()
        {
            // This stub gives a fixed English text in the invariant culture with a 24-hour time,
            // unlike the library, whose ToString builds a localized description from its resources
            // and the current culture.
            return string.Format(CultureInfo.InvariantCulture, "At {0:HH:mm} {1}", StartBoundary, Recurrence());
        }

        internal abstract string Recurrence();

        internal string Starting()
        {
            return string.Format(CultureInfo.InvariantCulture, ", starting {0:yyyy-MM-dd}", StartBoundary);
        }

        internal string Every(string unit)
        {
            return Interval == 1 ? "every " + unit : "every " + Interval + " " + unit + "s";
        }

        internal XElement Write()
        {
            return new XElement("Trigger", new XAttribute("Type", TriggerType), new XAttribute("Enabled", Enabled),
                new XAttribute("Start", StartBoundary), new XAttribute("Days", Days), new XAttribute("Interval", Interval));
        }

        internal static Trigger Read(XElement trigger)
        {
            Trigger read;
            switch ((TaskTriggerType)Enum.Parse(typeof(TaskTriggerType), (string)trigger.Attribute("Type")))
            {
                case TaskTriggerType.Daily:
                    read = new DailyTrigger();
                    break;
                case TaskTriggerType.Weekly:
                    read = new WeeklyTrigger();
                    break;
                case TaskTriggerType.Monthly:
                    read = new MonthlyTrigger();
                    break;
                default:
                    read = new TimeTrigger();
                    break;
            }
            read.Enabled = (bool)trigger.Attribute("Enabled");
            read.StartBoundary = (DateTime)trigger.Attribute("Start");
            read.Days = (int)trigger.Attribute("Days");
            read.Interval = (short)(int)trigger.Attribute("Interval");
            return read;
        }
    }

    public sealed class TimeTrigger : Trigger
    {
        public TimeTrigger() : base(TaskTriggerType.Time)
        {
        }

        public TimeTrigger(DateTime startBoundary) : this()
        {
            StartBoundary = startBoundary;
        }

        internal override string Recurrence()
        {
            return string.Format(CultureInfo.InvariantCulture, "on {0:yyyy-MM-dd}", StartBoundary);
        }
    }

    public sealed class DailyTrigger : Trigger
    {
        public DailyTrigger(short daysInterval = 1) : base(TaskTriggerType.Daily)
        {
            Interval = daysInterval;
        }

        internal override string Recurrence()
        {
            return Every("day") + Starting();
        }
    }

    public sealed class WeeklyTrigger : Trigger
    {
        public WeeklyTrigger(DaysOfTheWeek daysOfWeek = DaysOfTheWeek.Sunday, short weeksInterval = 1) : base(TaskTriggerType.Weekly)
        {
            Days = (int)daysOfWeek;
            Interval = weeksInterval;
        }

        internal override string Recurrence()
        {
            return "every " + ((DaysOfTheWeek)Days).ToString().Replace(", ", " and ") + " of " + Every("week") + Starting();
        }
    }

    public sealed class MonthlyTrigger : Trigger
    {
        // Days holds the day of the month, Interval the months of the year.
        public MonthlyTrigger(int dayOfMonth = 1, MonthsOfTheYear monthsOfYear = MonthsOfTheYear.AllMonths) : base(TaskTriggerType.Monthly)
        {
            Days = dayOfMonth;
            Interval = (short)monthsOfYear;
        }

        internal override string Recurrence()
        {
            MonthsOfTheYear months = (MonthsOfTheYear)Interval;
            return "on day " + Days + " of " + (months == MonthsOfTheYear.AllMonths ? "every month" : months.ToString()) + Starting();
        }
    }

    public sealed class TriggerCollection : IEnumerable<Trigger>
    {
        private readonly List<Trigger> _triggers = new List<Trigger>();

        /// <summary>
        /// In this stub the trigger is only kept in this list, unlike the library, whose Add also
        /// binds the trigger into the task definition that owns the collection.
        /// </summary>
        public TTrigger Add<TTrigger>(TTrigger unboundTrigger) where TTrigger : Trigger
        {
            _triggers.Add(unboundTrigger);
            return unboundTrigger;
        }

        public bool Remove(Trigger item)
        {
            return _triggers.Remove(item);
        }

        public IEnumerator<Trigger> GetEnumerator()
        {
            return _triggers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
