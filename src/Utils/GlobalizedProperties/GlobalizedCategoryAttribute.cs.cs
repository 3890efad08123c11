using System;

namespace Quest.MaintenancePlan.Utils.GlobalizedProperties
{
	/// <summary>
	/// Attribute to define category on globalized attributes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,AllowMultiple = false,Inherited=true)]
	public class GlobalizedCategoryAttribute : Attribute
	{
		/// <summary>
		/// The default value of the attribute.
		/// </summary>
		string resourceValue = "";

		/// <summary>
		/// Globalized Category Constructor
		/// </summary>
		/// <param name="value">The category value</param>
		public GlobalizedCategoryAttribute(String value)
		{
			// Stored as given. The attribute is allowed once per property and is inherited by
			// overriding properties.
			resourceValue = value;
		}

		/// <summary>
		/// Gets or sets the category of the member attribute.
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
