using System;
using System.Collections;
using System.Collections.Generic;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// An entry of a checked list: a database or a table, whether it is checked and whether the
	/// user may change that.
	/// </summary>
	public class StateDescriptor
	{
		[Flags]
		public enum States
		{
			None = 0,
			/// <summary>Chosen before, but the server no longer has it.</summary>
			Deleted = 1,
			/// <summary>The server can't work on it (offline, restoring).</summary>
			Error = 2,
		}

		private bool isChecked;

		public StateDescriptor(string name, object descriptor, bool isChecked, bool canModifyState, States state)
		{
			Name = name;
			Descriptor = descriptor;
			this.isChecked = isChecked;
			CanModifyState = canModifyState;
			State = state;
		}

		public string Name { get; private set; }

		/// <summary>
		/// The DatabaseDescription or TableDescription; null for a deleted database.
		/// </summary>
		public object Descriptor { get; private set; }

		public bool CanModifyState { get; private set; }

		public States State { get; private set; }

		/// <summary>
		/// Changing it tells the list the entry belongs to.
		/// </summary>
		public bool Checked
		{
			get { return isChecked; }
			set
			{
				if (isChecked == value || !CanModifyState)
					return;
				isChecked = value;
				if (Owner != null)
					Owner.OnChanged();
			}
		}

		internal StateDescriptorList Owner { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}

	/// <summary>
	/// The entries of a checked list, in their order; it tells its owner when a check or the order
	/// changes.
	/// </summary>
	public class StateDescriptorList : List<StateDescriptor>
	{
		private readonly Action<StateDescriptorList> changed;

		public StateDescriptorList(IEnumerable<StateDescriptor> items, Action<StateDescriptorList> changed)
			: base(items)
		{
			this.changed = changed;
			foreach (StateDescriptor item in this)
				item.Owner = this;
		}

		/// <summary>
		/// The names of the checked entries, in list order.
		/// </summary>
		public ArrayList Names
		{
			get { return new ArrayList(FindAll(i => i.Checked).ConvertAll(i => i.Name)); }
		}

		public bool MoveUp(int index)
		{
			return Swap(index, index - 1);
		}

		public bool MoveDown(int index)
		{
			return Swap(index, index + 1);
		}

		public bool SelectAll()
		{
			return CheckAll(true);
		}

		public bool DeselectAll()
		{
			return CheckAll(false);
		}

		internal void OnChanged()
		{
			if (changed != null)
				changed(this);
		}

		private bool Swap(int index, int other)
		{
			if (index < 0 || other < 0 || index >= Count || other >= Count)
				return false;
			StateDescriptor item = this[index];
			this[index] = this[other];
			this[other] = item;
			OnChanged();
			return true;
		}

		private bool CheckAll(bool value)
		{
			List<StateDescriptor> items = FindAll(i => i.CanModifyState && i.Checked != value);
			if (items.Count == 0)
				return false;
			foreach (StateDescriptor item in items)
				item.Owner = null;
			foreach (StateDescriptor item in items)
			{
				item.Checked = value;
				item.Owner = this;
			}
			OnChanged();
			return true;
		}
	}
}
