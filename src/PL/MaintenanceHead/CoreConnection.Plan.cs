using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Quest.MaintenancePlan.PL.Core;
using Quest.MaintenancePlan.PL.Utils;
using Quest.MaintenancePlan.PL.Utils.Exceptions;

namespace Quest.MaintenancePlan.PL.MaintenanceHead
{
	/// <summary>
	/// A connection's plan side: its name in the plan's connection list and its dialog.
	/// </summary>
	[EditUI("ConnectionEditUI")]
	public partial class CoreConnection : ElementNamed
	{
	}

	/// <summary>
	/// The connections of a plan; the first is the local server's. Names are unique.
	/// </summary>
	[EditUI("ConnectionsEditUI")]
	public class ConnectionList : Element, IEnumerable<CoreConnection>
	{
		public int Count
		{
			get { return AllowedItems.Count; }
		}

		public CoreConnection this[string name]
		{
			get { return this.FirstOrDefault(c => c.CompareByName(name) == 0); }
		}

		protected internal override void Attach(Element child)
		{
			CoreConnection connection = (CoreConnection)child;
			if (this.Any(c => c.CompareByName(connection.Name) == 0))
				throw new MaintenancePlanException(string.Format("The plan already has a connection named '{0}'.", connection.Name));
			base.Attach(child);
		}

		public IEnumerator<CoreConnection> GetEnumerator()
		{
			return AllowedItems.Cast<CoreConnection>().GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
