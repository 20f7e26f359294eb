/// <summary>
/// Empty internal class with only a parameterless constructor that does nothing.
/// </summary>
internal class ILLicenseModule
{
  public ILLicenseModule()
  {
  } // ILLicenseModule.ILLicenseModule()
}
