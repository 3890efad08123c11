/*
 * Keeps every kind of schedule at once, each in its own part made with Own, while
 * ScheduleTypeValue and ScheduleSubTypeValue pick which parts count. Description reads only the
 * chosen parts into a sentence. AgentSchedule turns the same parts into the name, value pairs of
 * sp_add_jobschedule, packing dates as yyyymmdd and times as hhmmss integers. A change in a part
 * reaches OnOwnedChanged, which raises Description. The enums carry the agent's own numbers, so
 * their values go to the server unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml.Serialization;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// When a schedule starts, in the order of the schedule dialog's pages.
	/// </summary>
	public enum ScheduleType
	{
		/// <summary>
		/// The order gives each value its number, and ScheduleTypeIndex casts between that number
		/// and the value, so reordering these changes which dialog page maps to which type.
		/// </summary>
		AutoStart,
		OnIdle,
		Recurring,
		OneTime,
	}

	/// <summary>
	/// How a recurring schedule repeats, in the order of the dialog's pages.
	/// </summary>
	public enum ScheduleSubType
	{
		/// <summary>
		/// ScheduleSubTypeIndex casts to and from these numbers, and ScheduleSubTypeList lists them
		/// in this order.
		/// </summary>
		Daily,
		Weekly,
		Monthly,
	}

	/// <summary>
	/// The week of the month of a relative monthly schedule, as the agent numbers it.
	/// </summary>
	public enum FreqRelativeInterval
	{
		First = 1,
		Second = 2,
		Third = 4,
		Fourth = 8,
		Last = 16,
	}

	/// <summary>
	/// The day of a relative monthly schedule, as the agent numbers it.
	/// </summary>
	public enum RelativeDay
	{
		Sunday = 1,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday,
		Day,
		Weekday,
		WeekendDay,
	}

	/// <summary>
	/// The unit of a repeat within a day, as the agent numbers it.
	/// </summary>
	public enum FreqSubDayType
	{
		Seconds = 2,
		Minutes = 4,
		Hours = 8,
	}

	/// <summary>
	/// A subplan's schedule: its type, the parts each type reads and a readable description.
	/// </summary>
	[EditUI("ScheduleEditUI")]
	public class CoreSchedule : ElementNamed
	{
		private bool isEnabled = true;
		private ScheduleType scheduleType = ScheduleType.Recurring;
		private ScheduleSubType scheduleSubType = ScheduleSubType.Weekly;

		/// <summary>
		/// The one-time part starts on today's date at midnight, because DateTime.Today has a zero
		/// time. The schedule itself defaults to recurring weekly.
		/// </summary>
		public CoreSchedule()
		{
			DateTime today = DateTime.Today;
			OneTime = Own(new ScheduleOneTime { ActiveStartDate = today, ActiveStartTimeOfDay = today });
			Daily = Own(new ScheduleRecurs());
			Weekly = Own(new ScheduleWeekly());
			Monthly = Own(new FrequencyOccursMonthly());
			DailyFrequency = Own(new DailyFrequency());
			Duration = Own(new Duration());
		}

		public bool IsEnabled
		{
			get { return isEnabled; }
			set { Set(ref isEnabled, value, "IsEnabled"); }
		}

		public ScheduleType ScheduleTypeValue
		{
			get { return scheduleType; }
			set
			{
				// Changed raises the index and Description only when Set reports that the value
				// really changed.
				if (Set(ref scheduleType, value, "ScheduleTypeValue"))
					Changed("ScheduleTypeIndex");
			}
		}

		[Browsable(false), XmlIgnore]
		public int ScheduleTypeIndex
		{
			// The index is the enum's number, so page 2 of the dialog is Recurring.
			get { return (int)scheduleType; }
			set { ScheduleTypeValue = (ScheduleType)value; }
		}

		[Browsable(false)]
		public NamedDescription[] ScheduleTypeList
		{
			get
			{
				return new[]
				{
					new NamedDescription("Start automatically when the agent starts", ScheduleType.AutoStart),
					new NamedDescription("Start whenever the CPUs become idle", ScheduleType.OnIdle),
					new NamedDescription("Recurring", ScheduleType.Recurring),
					new NamedDescription("One time", ScheduleType.OneTime),
				};
			}
		}

		public ScheduleSubType ScheduleSubTypeValue
		{
			get { return scheduleSubType; }
			set
			{
				if (Set(ref scheduleSubType, value, "ScheduleSubTypeValue"))
					Changed("ScheduleSubTypeIndex");
			}
		}

		[Browsable(false), XmlIgnore]
		public int ScheduleSubTypeIndex
		{
			get { return (int)scheduleSubType; }
			set { ScheduleSubTypeValue = (ScheduleSubType)value; }
		}

		[Browsable(false)]
		public NamedDescription[] ScheduleSubTypeList
		{
			// The list comes from EnumList, so the entries follow the enum's numbers and their
			// text is the value names.
			get { return FrequencyOccursMonthly.EnumList(typeof(ScheduleSubType)); }
		}

		[Browsable(false)]
		public ScheduleOneTime OneTime { get; private set; }

		[Browsable(false)]
		public ScheduleRecurs Daily { get; private set; }

		[Browsable(false)]
		public ScheduleWeekly Weekly { get; private set; }

		[Browsable(false)]
		public FrequencyOccursMonthly Monthly { get; private set; }

		[Browsable(false)]
		public DailyFrequency DailyFrequency { get; private set; }

		[Browsable(false)]
		public Duration Duration { get; private set; }

		/// <summary>
		/// The schedule in words, for its type.
		/// </summary>
		public string Description
		{
			get
			{
				// AutoStart, OnIdle and OneTime return here; only Recurring falls through to the
				// sub-type sentence.
				switch (scheduleType)
				{
					case ScheduleType.AutoStart:
						return "Start automatically when the agent starts.";
					case ScheduleType.OnIdle:
						return "Start whenever the CPUs become idle.";
					case ScheduleType.OneTime:
						return string.Format("Occurs on {0} at {1}.", OneTime.ActiveStartDate.ToString("d"), OneTime.ActiveStartTimeOfDay.ToString("T"));
				}
				string occurs;
				switch (scheduleSubType)
				{
					case ScheduleSubType.Daily:
						occurs = string.Format("every {0} day(s)", Daily.RecursEvery);
						break;
					case ScheduleSubType.Weekly:
						occurs = string.Format("every {0} week(s) on {1}", Weekly.RecursEvery, Weekly.DaysOfWeekSelector.Description);
						break;
					// Monthly is the only sub-type left, so default handles it.
					default:
						// The two monthly forms keep separate counts: RecursEvery for the day form
						// and TheRecursEvery for the relative form. The relative text uses the
						// enum names, as in "on the First Monday".
						occurs = Monthly.IsOfDay
							? string.Format("every {0} month(s) on day {1} of that month", Monthly.RecursEvery, Monthly.Day)
							: string.Format("every {0} month(s) on the {1} {2} of that month", Monthly.TheRecursEvery, Monthly.FreqRelativeIntervals, Monthly.DaysOfMonth);
						break;
				}
				// The short-date and long-time formats follow the current culture. With an end
				// date the sentence gains " until" and the end date.
				string start = Duration.ActiveStartDate.ToString("d");
				return string.Format("Occurs {0} {1}. Schedule will be used starting on {2}{3}.", occurs, DailyFrequency.Description, start,
				                     Duration.IsEndDate ? " until " + Duration.ActiveEndDate.ToString("d") : string.Empty);
			}
		}

		public override string ToString()
		{
			return Description;
		}

		/// <summary>
		/// The schedule as the agent's sp_add_jobschedule takes it, in name, value pairs.
		/// </summary>
		internal object[] AgentSchedule()
		{
			// Values a type does not use stay 0; AutoStart, for example, sends interval, factor
			// and relative as 0.
			int type = 0, interval = 0, factor = 0, relative = 0;
			bool recurring = scheduleType == ScheduleType.Recurring;
			switch (scheduleType)
			{
				// These are the agent's @freq_type codes: 1 once, 4 daily, 8 weekly, 16 monthly,
				// 32 relative monthly, 64 at agent start and 128 on idle.
				case ScheduleType.AutoStart: type = 64; break;
				case ScheduleType.OnIdle: type = 128; break;
				case ScheduleType.OneTime: type = 1; break;
				default:
					switch (scheduleSubType)
					{
						case ScheduleSubType.Daily: type = 4; interval = Daily.RecursEvery; break;
						// For weekly, the interval is the days mask and the factor is the number
						// of weeks.
						case ScheduleSubType.Weekly: type = 8; interval = Weekly.DaysOfWeekSelector.Mask; factor = Weekly.RecursEvery; break;
						default:
							// The day form sends the day number as the interval. The relative form
							// sends the RelativeDay number as the interval, TheRecursEvery as the
							// factor and the week bits as relative.
							if (Monthly.IsOfDay) { type = 16; interval = Monthly.Day; factor = Monthly.RecursEvery; }
							else { type = 32; interval = (int)Monthly.DaysOfMonth; factor = Monthly.TheRecursEvery; relative = (int)Monthly.FreqRelativeIntervals; }
							break;
					}
					break;
			}
			// Only a recurring schedule that repeats within a day counts as "every". All other
			// schedules send subday type 1 and interval 0.
			bool every = recurring && !DailyFrequency.OnceAt;
			// recurring is false for AutoStart and OnIdle as well as OneTime, so those also send
			// the one-time part's date and time.
			DateTime startDate = recurring ? Duration.ActiveStartDate : OneTime.ActiveStartDate;
			// Non-recurring schedules use the one-time time. Recurring "every" schedules use the
			// window start, and recurring "once" schedules use the once-at time.
			DateTime startTime = !recurring ? OneTime.ActiveStartTimeOfDay : every ? DailyFrequency.ActiveStartTimeOfDay : DailyFrequency.ActiveStartTimeOnceAt;
			// The array alternates name and value. QueryHelper.AddJobSchedule appends it after the
			// job id, name and enabled pairs. With no end date, or on a non-recurring schedule,
			// the end date is 99991231. Without "every", the end time is 235959.
			return new object[]
			{
				"@freq_type", type, "@freq_interval", interval, "@freq_recurrence_factor", factor, "@freq_relative_interval", relative,
				"@freq_subday_type", every ? (int)DailyFrequency.FreqSubDayTypes : 1, "@freq_subday_interval", every ? DailyFrequency.RecursEvery : 0,
				"@active_start_date", AgentDate(startDate), "@active_end_date", recurring && Duration.IsEndDate ? AgentDate(Duration.ActiveEndDate) : 99991231,
				"@active_start_time", AgentTime(startTime), "@active_end_time", every ? AgentTime(DailyFrequency.ActiveEndTimeOfDay) : 235959,
			};
		}

		private static int AgentDate(DateTime date)
		{
			// The year fills the digits above 10000 and the month and day take two digits each,
			// giving yyyymmdd; the time of day is ignored.
			return date.Year * 10000 + date.Month * 100 + date.Day;
		}

		private static int AgentTime(DateTime time)
		{
			// A time of 14:05:09 gives 140000 + 500 + 9 = 140509; the date part is ignored.
			return time.Hour * 10000 + time.Minute * 100 + time.Second;
		}

		/// <summary>
		/// Description is raised with each type change, because the sentence depends on both types.
		/// </summary>
		private void Changed(string propertyName)
		{
			OnPropertyChanged(propertyName);
			OnPropertyChanged("Description");
		}

		/// <summary>
		/// Any change inside an owned part can change the sentence, so Description is raised.
		/// </summary>
		protected override void OnOwnedChanged()
		{
			OnPropertyChanged("Description");
		}
	}

	/// <summary>
	/// The date and time of a one-time schedule.
	/// </summary>
	public class ScheduleOneTime : Element
	{
		private DateTime activeStartDate;
		private DateTime activeStartTimeOfDay;

		public DateTime ActiveStartDate
		{
			get { return activeStartDate; }
			// Only the date is kept here; the time lives in ActiveStartTimeOfDay, whose date
			// AgentSchedule ignores.
			set { Set(ref activeStartDate, value.Date, "ActiveStartDate"); }
		}

		public DateTime ActiveStartTimeOfDay
		{
			get { return activeStartTimeOfDay; }
			set { Set(ref activeStartTimeOfDay, value, "ActiveStartTimeOfDay"); }
		}
	}

	/// <summary>
	/// A repeat every so many days, weeks or months.
	/// </summary>
	public class ScheduleRecurs : Element
	{
		private int recursEvery = 1;

		public int RecursEvery
		{
			get { return recursEvery; }
			// The value is clamped to 1 up to RecursMaxValue, so 0 becomes 1 and 250 becomes 100.
			// DailyFrequency lowers the maximum by overriding it.
			set { Set(ref recursEvery, Math.Max(1, Math.Min(value, RecursMaxValue)), "RecursEvery"); }
		}

		[Browsable(false)]
		public virtual int RecursMaxValue
		{
			get { return 100; }
		}
	}

	/// <summary>
	/// A weekly repeat on chosen days.
	/// </summary>
	public class ScheduleWeekly : ScheduleRecurs
	{
		public ScheduleWeekly()
		{
			// The selector is owned, so changes to it come back through OnOwnedChanged below.
			DaysOfWeekSelector = Own(new DaysOfWeekSelector());
		}

		public DaysOfWeekSelector DaysOfWeekSelector { get; private set; }

		protected override void OnOwnedChanged()
		{
			OnPropertyChanged("DaysOfWeekSelector");
		}
	}

	/// <summary>
	/// A monthly repeat, on a day of the month or on a relative day ("the first Monday").
	/// </summary>
	public class FrequencyOccursMonthly : ScheduleRecurs
	{
		/// <summary>
		/// When ofDay is true, the schedule runs on day number Day; when it is false, it runs on a
		/// relative day such as "First Monday".
		/// </summary>
		private bool ofDay = true;
		private int day = 1;
		private int theRecursEvery = 1;
		private FreqRelativeInterval freqRelativeIntervals = FreqRelativeInterval.First;
		private RelativeDay daysOfMonth = RelativeDay.Monday;

		public static NamedDescription[] FreqOccursOfDayList
		{
			get { return new[] { new NamedDescription("Day", true), new NamedDescription("The", false) }; }
		}

		public static NamedDescription[] FreqIntervalsList
		{
			get { return EnumList(typeof(FreqRelativeInterval)); }
		}

		public static NamedDescription[] DaysOfMonthList
		{
			get { return EnumList(typeof(RelativeDay)); }
		}

		public bool OfDay
		{
			get { return ofDay; }
			set
			{
				// IsOfDay and TheDay are read from ofDay, so both are raised whenever it changes.
				if (Set(ref ofDay, value, "OfDay"))
				{
					OnPropertyChanged("IsOfDay");
					OnPropertyChanged("TheDay");
				}
			}
		}

		[Browsable(false)]
		public bool IsOfDay
		{
			get { return ofDay; }
		}

		[Browsable(false)]
		public bool TheDay
		{
			get { return !ofDay; }
		}

		public int Day
		{
			get { return day; }
			// The value is clamped to 1 through 31, so 0 becomes 1 and 40 becomes 31.
			set { Set(ref day, Math.Max(1, Math.Min(value, DayMaxValue)), "Day"); }
		}

		[Browsable(false)]
		public int DayMaxValue
		{
			get { return 31; }
		}

		public int TheRecursEvery
		{
			get { return theRecursEvery; }
			// This uses the inherited maximum of 100, the same as RecursEvery.
			set { Set(ref theRecursEvery, Math.Max(1, Math.Min(value, RecursMaxValue)), "TheRecursEvery"); }
		}

		public FreqRelativeInterval FreqRelativeIntervals
		{
			get { return freqRelativeIntervals; }
			set { Set(ref freqRelativeIntervals, value, "FreqRelativeIntervals"); }
		}

		public RelativeDay DaysOfMonth
		{
			get { return daysOfMonth; }
			set { Set(ref daysOfMonth, value, "DaysOfMonth"); }
		}

		/// <summary>
		/// Enum.GetValues yields the values in the order of their numbers, and each entry's text is
		/// the value's name.
		/// </summary>
		internal static NamedDescription[] EnumList(Type type)
		{
			List<NamedDescription> list = new List<NamedDescription>();
			foreach (object value in Enum.GetValues(type))
				list.Add(new NamedDescription(value.ToString(), value));
			return list.ToArray();
		}
	}

	/// <summary>
	/// When in a day a recurring schedule runs: once at a time, or every so often between two
	/// times.
	/// </summary>
	public class DailyFrequency : ScheduleRecurs
	{
		private bool onceAt = true;
		/// <summary>
		/// By default the schedule runs once at midnight. The "every" window defaults to every hour
		/// from 00:00:00 to 23:59:59, which is tomorrow minus one second.
		/// </summary>
		private DateTime activeStartTimeOnceAt = DateTime.Today;
		private FreqSubDayType freqSubDayTypes = FreqSubDayType.Hours;
		private DateTime activeStartTimeOfDay = DateTime.Today;
		private DateTime activeEndTimeOfDay = DateTime.Today.AddDays(1).AddSeconds(-1);

		public static NamedDescription[] FreqOccursOnceAtList
		{
			get { return new[] { new NamedDescription("Occurs once at", true), new NamedDescription("Occurs every", false) }; }
		}

		public static NamedDescription[] FreqSubDayTypesList
		{
			get { return FrequencyOccursMonthly.EnumList(typeof(FreqSubDayType)); }
		}

		public bool OnceAt
		{
			get { return onceAt; }
			set
			{
				if (Set(ref onceAt, value, "OnceAt"))
				{
					OnPropertyChanged("IsAt");
					OnPropertyChanged("IsEvery");
				}
			}
		}

		[Browsable(false)]
		public bool IsAt
		{
			get { return onceAt; }
		}

		[Browsable(false)]
		public bool IsEvery
		{
			get { return !onceAt; }
		}

		public DateTime ActiveStartTimeOnceAt
		{
			get { return activeStartTimeOnceAt; }
			set { Set(ref activeStartTimeOnceAt, value, "ActiveStartTimeOnceAt"); }
		}

		public FreqSubDayType FreqSubDayTypes
		{
			get { return freqSubDayTypes; }
			set
			{
				// The maximum depends on the unit, so a change of unit also raises RecursMaxValue.
				if (Set(ref freqSubDayTypes, value, "FreqSubDayTypes"))
					OnPropertyChanged("RecursMaxValue");
			}
		}

		public override int RecursMaxValue
		{
			// Hours allow up to 24; Seconds and Minutes allow up to 60.
			get { return freqSubDayTypes == FreqSubDayType.Hours ? 24 : 60; }
		}

		public DateTime ActiveStartTimeOfDay
		{
			get { return activeStartTimeOfDay; }
			set { Set(ref activeStartTimeOfDay, value, "ActiveStartTimeOfDay"); }
		}

		public DateTime ActiveEndTimeOfDay
		{
			get { return activeEndTimeOfDay; }
			set { Set(ref activeEndTimeOfDay, value, "ActiveEndTimeOfDay"); }
		}

		[Browsable(false)]
		public string Description
		{
			get
			{
				// The unit text is the enum name in lower case, for example "every 2 hours
				// between" the window start and end.
				return onceAt
					? "at " + activeStartTimeOnceAt.ToString("T")
					: string.Format("every {0} {1} between {2} and {3}", RecursEvery, freqSubDayTypes.ToString().ToLower(CultureInfo.CurrentCulture),
					                activeStartTimeOfDay.ToString("T"), activeEndTimeOfDay.ToString("T"));
			}
		}
	}

	/// <summary>
	/// The dates between which a recurring schedule is used.
	/// </summary>
	public class Duration : Element
	{
		/// <summary>
		/// By default there is no end date, so IsEndDate is false and AgentSchedule sends 99991231.
		/// </summary>
		private DateTime activeStartDate = DateTime.Today;
		private bool noEndDate = true;
		private DateTime activeEndDate = DateTime.Today;

		public static NamedDescription[] DurationEndDateList
		{
			get { return new[] { new NamedDescription("End date", false), new NamedDescription("No end date", true) }; }
		}

		public DateTime ActiveStartDate
		{
			get { return activeStartDate; }
			set { Set(ref activeStartDate, value.Date, "ActiveStartDate"); }
		}

		public bool NoEndDate
		{
			get { return noEndDate; }
			set
			{
				// IsEndDate is the inverse of this value, so it is raised with it.
				if (Set(ref noEndDate, value, "NoEndDate"))
					OnPropertyChanged("IsEndDate");
			}
		}

		[Browsable(false)]
		public bool IsEndDate
		{
			get { return !noEndDate; }
		}

		public DateTime ActiveEndDate
		{
			get { return activeEndDate; }
			set { Set(ref activeEndDate, value.Date, "ActiveEndDate"); }
		}
	}
}
