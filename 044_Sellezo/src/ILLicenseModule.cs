/// <summary>
/// Empty internal class whose only member is a parameterless constructor.
/// </summary>
internal class ILLicenseModule
{
	#region ILLicenseModule Implementation

	public ILLicenseModule(){}

	#endregion // ILLicense Implementation
}
