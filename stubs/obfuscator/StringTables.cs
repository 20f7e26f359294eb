// Stand-ins for the obfuscator's string tables (outside code, not shipped with the parts). The
// protected classes look their strings up by number; these return a placeholder made from the
// table and the number, never the hidden text.
using SecurityRuntime;

namespace ResourceHelpers
{
    internal static class StringLookup
    {
        internal static string GetString(int id) { return HiddenString.Placeholder("StringLookup", id); }

        internal static string eJKM41ujm(int id) { return HiddenString.Placeholder("StringLookup", id); }

        internal static class StringTable
        {
            internal static string eJKM41ujm(int id) { return HiddenString.Placeholder("StringLookup.StringTable", id); }
        }
    }
}

namespace IntegrityGuard2
{
    internal static class StringTable
    {
        internal static string Get(int id) { return HiddenString.Placeholder("IntegrityGuard2", id); }

        internal static string GetString(int id) { return HiddenString.Placeholder("IntegrityGuard2", id); }
    }
}

namespace Guard
{
    internal static class StringTable
    {
        internal static string eJKM41ujm(int id) { return HiddenString.Placeholder("Guard", id); }

        internal static string GetString(int id) { return HiddenString.Placeholder("Guard", id); }
    }
}

namespace KeyVerification
{
    internal static class IntegrityGuard
    {
        internal static string GetString(int id) { return HiddenString.Placeholder("KeyVerification", id); }

        internal static string ReadString(int id) { return HiddenString.Placeholder("KeyVerification", id); }
    }
}

namespace LicenseGuard
{
    internal static class ProtectionChecks
    {
        internal static string eJKM41ujm(int id) { return HiddenString.Placeholder("LicenseGuard", id); }
    }
}

namespace Integrity
{
    internal static class AssemblyVerifier
    {
        internal static string GetString(int id) { return HiddenString.Placeholder("AssemblyVerifier", id); }
    }
}

namespace LicenseValidator
{
    internal static class ResourceStrings
    {
        internal static string GetString(int id) { return HiddenString.Placeholder("ResourceStrings", id); }
    }
}

namespace IntegrityServices
{
    internal static class IntegrityChecker
    {
        internal static string eJKM41ujm(int id) { return HiddenString.Placeholder("IntegrityChecker", id); }
    }
}

namespace Checks
{
    internal static class Validator
    {
        internal static string GetString(int id) { return HiddenString.Placeholder("Validator", id); }
    }
}

/// <summary>Takes the hidden string as hex text; gives a placeholder made from a hash of it.</summary>
internal static class superstring
{
    internal static string d(string hidden)
    {
        using (System.Security.Cryptography.SHA256 sha = System.Security.Cryptography.SHA256.Create())
        {
            byte[] hash = sha.ComputeHash(System.Text.Encoding.ASCII.GetBytes(hidden));
            return HiddenString.Placeholder("superstring", System.BitConverter.ToInt32(hash, 0) & int.MaxValue);
        }
    }
}
