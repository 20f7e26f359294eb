/// <summary>
/// Empty internal class with no fields, members or behavior.
/// </summary>
internal class ILLicenseModule
{
}
