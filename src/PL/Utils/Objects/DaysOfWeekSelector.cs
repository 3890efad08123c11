using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Quest.MaintenancePlan.PL.Core;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// The days a weekly schedule runs on, one property per day, kept as the agent's day mask
	/// (Sunday 1, Monday 2 ... Saturday 64).
	/// </summary>
	public class DaysOfWeekSelector : Element
	{
		private int mask = 1 << (int)DayOfWeek.Sunday;

		public bool Monday { get { return Get(DayOfWeek.Monday); } set { Put(DayOfWeek.Monday, value); } }

		public bool Tuesday { get { return Get(DayOfWeek.Tuesday); } set { Put(DayOfWeek.Tuesday, value); } }

		public bool Wednesday { get { return Get(DayOfWeek.Wednesday); } set { Put(DayOfWeek.Wednesday, value); } }

		public bool Thursday { get { return Get(DayOfWeek.Thursday); } set { Put(DayOfWeek.Thursday, value); } }

		public bool Friday { get { return Get(DayOfWeek.Friday); } set { Put(DayOfWeek.Friday, value); } }

		public bool Saturday { get { return Get(DayOfWeek.Saturday); } set { Put(DayOfWeek.Saturday, value); } }

		public bool Sunday { get { return Get(DayOfWeek.Sunday); } set { Put(DayOfWeek.Sunday, value); } }

		/// <summary>
		/// The agent's day mask.
		/// </summary>
		[Browsable(false)]
		public int Mask
		{
			get { return mask; }
		}

		/// <summary>
		/// The day property names with the names the user sees.
		/// </summary>
		[Browsable(false)]
		public Hashtable DaysOfWeekHash
		{
			get
			{
				Hashtable hash = new Hashtable();
				foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
					hash[day.ToString()] = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day);
				return hash;
			}
		}

		[Browsable(false)]
		public bool ShortestDayNames
		{
			get { return false; }
		}

		/// <summary>
		/// The chosen days, Monday first.
		/// </summary>
		[Browsable(false)]
		public string Description
		{
			get
			{
				List<string> names = new List<string>();
				for (int i = 1; i <= 7; i++)
				{
					DayOfWeek day = (DayOfWeek)(i % 7);
					if (Get(day))
						names.Add(CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(day));
				}
				return string.Join(", ", names.ToArray());
			}
		}

		private bool Get(DayOfWeek day)
		{
			return (mask & (1 << (int)day)) != 0;
		}

		private void Put(DayOfWeek day, bool value)
		{
			Set(ref mask, value ? mask | (1 << (int)day) : mask & ~(1 << (int)day), day.ToString());
		}
	}
}
