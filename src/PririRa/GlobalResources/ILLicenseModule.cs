/*
 * Constructing it calls Startup.Initialize; before that, the static constructor hashes the
 * assembly's public key token with a fixed salt and loops calling Halt on mismatch.
 */
using Bootstrap;
using System;

internal class ILLicenseModule
{
    public ILLicenseModule()
    {
        Startup.Initialize();
    }

    static ILLicenseModule()
    {
        if (SecurityRuntime.RuntimeSupport.ComputeKeyHash(Convert.ToBase64String(typeof(ILLicenseModule).Assembly.GetName().GetPublicKeyToken()), "eQyZMMQNF") != "APdticl6EjzMck+JsgwvLQ0sGctQyuXOUCxNbhu6Y54=")
        {
            while (true)
            {
                SecurityRuntime.RuntimeSupport.Halt();
            }
        }
    }
}
