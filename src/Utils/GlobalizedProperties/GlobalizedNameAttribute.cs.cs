using System;

namespace Quest.MaintenancePlan.Utils.GlobalizedProperties
{
	/// <summary>
	/// Attribute to define the globalized display name for a property.
	/// </summary>
	internal class GlobalizedNameAttribute : Attribute
	{
		/// <summary>
		/// The default value of the attribute.
		/// </summary>
		string resourceValue = "";

		/// <summary>
		/// Globalized Name Constructor
		/// </summary>
		/// <param name="value">The name value</param>
		public GlobalizedNameAttribute(String value)
		{
			// No AttributeUsage is declared here, so the defaults apply: any target, one per
			// member, inherited.
			resourceValue = value;
		}

		/// <summary>
		/// Gets or sets the name of the member attribute.
		/// </summary>
		public String Value
		{
			get
			{
				return resourceValue;
			}
			set
			{
				resourceValue = value;
			}
		}
	}
}
