// Stand-in for the obfuscator's runtime (outside code, not shipped with the parts): the key check
// and start-up hooks the protected classes call. ComputeKeyHash hashes what it is given (SHA-256 of
// token + salt, base64), so it never yields the constants the checks expect; Halt throws.
using System;
using System.Security.Cryptography;
using System.Text;

namespace SecurityRuntime
{
    internal static class RuntimeSupport
    {
        internal static string ComputeKeyHash(string token, string salt)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(token + salt)));
            }
        }

        internal static void Halt()
        {
            throw new InvalidOperationException("Obfuscator runtime stand-in: the assembly key check failed.");
        }

        internal static string DecodeString(int id)
        {
            return HiddenString.Placeholder("RuntimeSupport", id);
        }
    }

    /// <summary>The placeholder every string-table stand-in returns: the table and the number.</summary>
    internal static class HiddenString
    {
        internal static string Placeholder(string table, int id)
        {
            return table + "_" + id;
        }
    }
}

namespace Bootstrap
{
    internal static class Startup
    {
        internal static void Initialize()
        {
        }
    }
}

namespace eOtPxjkx7eOpN6OWNT
{
    internal static class eN2eA6MAS88uLNn29r
    {
        internal static string ehW1jpG4h(string token, string salt)
        {
            return SecurityRuntime.RuntimeSupport.ComputeKeyHash(token, salt);
        }

        internal static void ce4DmfsmSrOT856tDgfrkMb()
        {
            SecurityRuntime.RuntimeSupport.Halt();
        }
    }
}
