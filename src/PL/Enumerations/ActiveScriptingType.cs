namespace Quest.MaintenancePlan.PL.Enumerations
{
	/// <summary>
	/// The language of an ActiveX script job step.
	/// </summary>
	public enum ActiveScriptingType
	{
		VBScript,
		JScript,
		Other,
	}
}
