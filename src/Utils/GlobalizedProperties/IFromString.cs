namespace Quest.MaintenancePlan.Utils.GlobalizedProperties
{
	/// <summary>
	/// A property value that can be set from text; GlobalizedPropertyDescriptor keeps such a
	/// property editable while the value says it can.
	/// </summary>
	public interface IFromString
	{
		/// <summary>
		/// Whether the value can currently be set from text.
		/// </summary>
		bool CanFromString { get; }
	}
}
