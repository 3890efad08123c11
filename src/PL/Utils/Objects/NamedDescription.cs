using System;
using System.Drawing;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// A value with the name shown for it in lists, combos and radio groups.
	/// </summary>
	public class NamedDescription
	{
		public NamedDescription(string name, object value)
			: this(name, value, true)
		{
		}

		public NamedDescription(string name, object value, bool enabled)
		{
			Name = name;
			Value = value;
			Enabled = enabled;
		}

		public string Name { get; private set; }

		public object Value { get; private set; }

		public bool Enabled { get; private set; }

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// State flags of a menu entry.
	/// </summary>
	[Flags]
	public enum NamedDescriptionState
	{
		NDS_None = 0,
		NDS_Enabled = 1,
		NDS_Check = 2,
	}

	/// <summary>
	/// A context menu entry: an empty name stands for a separator.
	/// </summary>
	public class MenuDescription : NamedDescription
	{
		public MenuDescription(string name, object value, NamedDescriptionState state)
			: base(name, value)
		{
			State = state;
		}

		public Bitmap Bmp { get; set; }

		public NamedDescriptionState State { get; private set; }
	}
}
