using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Objects;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// What the time stamp of a backup file name holds.
	/// </summary>
	public enum SuffixType
	{
		DateTime,
		Date
	}

	/// <summary>
	/// The time stamp a backup task adds to the names of the files it makes: year, month and day
	/// in the chosen forms, a divider between the parts and, if chosen, the time. FormatDate is
	/// the whole choice as a .NET date format, the form the task stores.
	/// </summary>
	[EditUI("CustomSuffixEditUI")]
	public class CustomSuffix : Element
	{
		public const string DefaultFormat = "yyyy_MM_dd_HHmmss";
		private const string TimeFormat = "HHmmss";

		private SuffixType suffixType;
		private string fmtDay, fmtMonth, fmtYear, charDivider;
		private bool useCharDivider;

		public CustomSuffix()
		{
			SetToDefault();
		}

		#region Parts
		public SuffixType SuffixType
		{
			get { return suffixType; }
			set { Set(ref suffixType, value, "SuffixType"); }
		}

		public string FmtDay
		{
			get { return fmtDay; }
			set { Set(ref fmtDay, value, "FmtDay"); }
		}

		public string FmtMonth
		{
			get { return fmtMonth; }
			set { Set(ref fmtMonth, value, "FmtMonth"); }
		}

		public string FmtYear
		{
			get { return fmtYear; }
			set { Set(ref fmtYear, value, "FmtYear"); }
		}

		public bool UseCharDivider
		{
			get { return useCharDivider; }
			set { Set(ref useCharDivider, value, "UseCharDivider"); }
		}

		public string CharDivider
		{
			get { return charDivider; }
			set { Set(ref charDivider, value, "CharDivider"); }
		}
		#endregion

		#region Lists
		[XmlIgnore]
		public NamedDescription[] ListSuffixType
		{
			get { return new[] { new NamedDescription("Date and time", SuffixType.DateTime), new NamedDescription("Date", SuffixType.Date) }; }
		}

		[XmlIgnore]
		public NamedDescription[] ListDay
		{
			get { return Samples("dd", "d"); }
		}

		[XmlIgnore]
		public NamedDescription[] ListMonth
		{
			get { return Samples("MM", "M", "MMM"); }
		}

		[XmlIgnore]
		public NamedDescription[] ListYear
		{
			get { return Samples("yyyy", "yy"); }
		}

		[XmlIgnore]
		public NamedDescription[] ListCharDivider
		{
			get { return new[] { "_", "-", "." }.Select(d => new NamedDescription(d, d)).ToArray(); }
		}

		private static NamedDescription[] Samples(params string[] formats)
		{
			DateTime sample = new DateTime(2008, 1, 5);
			return formats.Select(f => new NamedDescription(sample.ToString(f.Length == 1 ? "%" + f : f, CultureInfo.InvariantCulture), f)).ToArray();
		}
		#endregion

		/// <summary>
		/// The name the stamp goes into at {0}; null shows the stamp alone.
		/// </summary>
		[XmlIgnore]
		public string Display { get; set; }

		/// <summary>
		/// The parts as one .NET date format, e.g. yyyy_MM_dd_HHmmss; setting it reads the parts
		/// back, an empty value gives the default.
		/// </summary>
		[XmlIgnore]
		public string FormatDate
		{
			get
			{
				string divider = useCharDivider ? charDivider : string.Empty;
				string date = fmtYear + divider + fmtMonth + divider + fmtDay;
				return suffixType == SuffixType.DateTime ? date + divider + TimeFormat : date;
			}
			set
			{
				if (string.IsNullOrEmpty(value))
					value = DefaultFormat;
				BeginEdit();
				try
				{
					string divider = ListCharDivider.Select(d => (string)d.Value).FirstOrDefault(value.Contains);
					UseCharDivider = divider != null;
					if (divider != null)
						CharDivider = divider;
					SuffixType = value.Contains(TimeFormat) ? SuffixType.DateTime : SuffixType.Date;
					foreach (Match part in Regex.Matches(value.Replace(TimeFormat, string.Empty), "y+|M+|d+"))
					{
						if (part.Value[0] == 'y')
							FmtYear = part.Value;
						else if (part.Value[0] == 'M')
							FmtMonth = part.Value;
						else
							FmtDay = part.Value;
					}
				}
				finally
				{
					EndEdit();
				}
			}
		}

		public void SetToDefault()
		{
			BeginEdit();
			try
			{
				SuffixType = SuffixType.DateTime;
				FmtYear = "yyyy";
				FmtMonth = "MM";
				FmtDay = "dd";
				UseCharDivider = true;
				CharDivider = "_";
			}
			finally
			{
				EndEdit();
			}
		}

		/// <summary>
		/// The stamp of a moment.
		/// </summary>
		public string Expand(DateTime time)
		{
			return time.ToString(FormatDate, CultureInfo.InvariantCulture);
		}

		public override string ToString()
		{
			string stamp = Expand(DateTime.Now);
			return Display == null ? stamp : string.Format(Display, stamp);
		}
	}
}
