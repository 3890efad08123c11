using System;

namespace Quest.MaintenancePlan.Utils.GlobalizedProperties
{
	/// <summary>
	/// Attribute to specify a globalized description on a property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property,AllowMultiple = false,Inherited=true)]
	internal class GlobalizedDescriptionAttribute : Attribute
	{
		/// <summary>
		/// The default value of the attribute.
		/// </summary>
		string resourceValue = "";

		/// <summary>
		/// Globalized Description Constructor
		/// </summary>
		/// <param name="value">The description value</param>
		public GlobalizedDescriptionAttribute(String value)
		{
			// Stored as given. The attribute is allowed once per property and is inherited by
			// overriding properties.
			resourceValue = value;
		}

		/// <summary>
		/// Gets or sets the description of the member attribute.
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
