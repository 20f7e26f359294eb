/// <summary>
/// On first use, hashes the assembly's public key token with a fixed salt and, if the result
/// differs, calls Halt in an endless loop.
/// </summary>
internal class AssemblyKeyCheck
{
    static AssemblyKeyCheck()
    {
        if (SecurityRuntime.RuntimeSupport.ComputeKeyHash(
            System.Convert.ToBase64String(typeof(AssemblyKeyCheck).Assembly.GetName().GetPublicKeyToken()),
            "eDhYFYJSN") != "Ri5vUgeRhxa6vwLRIKovgSVuBtjM8LOq1dSg0k2ICIc=")
        {
            while (true)
            {
                SecurityRuntime.RuntimeSupport.Halt();
            }
        }
    }
}
