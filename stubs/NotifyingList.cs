// Helper of the stand-ins (no outside library): a list that tells its owner when it changes.
using System;
using System.Collections.ObjectModel;

namespace Stubs
{
	/// <summary>An owner's list that tells it when it changes; BeginUpdate/EndUpdate batch the changes.</summary>
	public class NotifyingList<T> : Collection<T>
	{
		int updates;
		public event EventHandler Changed;
		public void BeginUpdate() { updates++; }
		public void EndUpdate() { if (updates > 0 && --updates == 0) OnChanged(); }
		public void AddRange(T[] items) { BeginUpdate(); try { foreach (T i in items) Add(i); } finally { EndUpdate(); } }
		protected void OnChanged() { if (updates == 0) Changed?.Invoke(this, EventArgs.Empty); }
		protected override void InsertItem(int index, T item) { base.InsertItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void SetItem(int index, T item) { base.SetItem(index, item); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }
	}
}
