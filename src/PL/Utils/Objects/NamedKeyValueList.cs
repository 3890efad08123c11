using System.Collections.Generic;
using System.ComponentModel;
using Quest.MaintenancePlan.PL.Core;

namespace Quest.MaintenancePlan.PL.Utils.Objects
{
	/// <summary>
	/// Named elements by their names, for lists and combos.
	/// </summary>
	public class NamedKeyValueList : List<NamedDescription>
	{
		public NamedKeyValueList(IEnumerable<ElementNamed> items)
		{
			foreach (ElementNamed item in items)
				Add(new NamedDescription(item.Name, item));
		}

		public BindingList<NamedDescription> ToBindingList()
		{
			return new BindingList<NamedDescription>(this);
		}
	}
}
