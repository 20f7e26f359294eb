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

/// <summary>Hidden strings kept as properties named by their cipher text; each gives a placeholder.</summary>
internal static class DE
{
    internal static string EA7CEF2B22A6F497BDA40B9803B8B92FE8ADC439E9D320E34AC8CC4B2A592A3F0B2D273BB2E9418E53539907C8BC701B { get { return HiddenString.Placeholder("DE", 0); } }
    internal static string EB9E4E9B76B82E566E5A4A874B41B601E87E17D518ADB7C8796B3E5101307423A489FFD59F1833136EAD22FD17C7A614C78DED90566C216461342C73C333F2745 { get { return HiddenString.Placeholder("DE", 1); } }
    internal static string EB9E4E9B76B82E566E5A4A874B41B601E87E17D518ADB7C8796B3E5101307423A491E363DF26C0FF16E45BA78019E72D7FA0E4F5CCE9D80FC04C98906A9F223C2B { get { return HiddenString.Placeholder("DE", 2); } }
    internal static string EBAAA3464FEA2F0A16FBDB99698566FC17D3F516E6AD9B4235A3DBF1CFCBB33837B359736788233A2D0CB5A3BE11D92185A7382AD8E0613208AABC2410F51ABDF { get { return HiddenString.Placeholder("DE", 3); } }
}

internal static class N
{
    internal static string qZs5jQqfL6N3m { get { return HiddenString.Placeholder("N", 0); } }
}

internal static class NN
{
    internal static string qZs5jQqfL6N3m { get { return HiddenString.Placeholder("NN", 0); } }
}

internal static class HN
{
    internal static string qZs5jQqfL6N3m { get { return HiddenString.Placeholder("HN", 0); } }
}

internal static class LN
{
    internal static string qZs5jQqfL6N3m { get { return HiddenString.Placeholder("LN", 0); } }
}

internal static class P
{
    internal static string qZs5jQqfL6N3m { get { return HiddenString.Placeholder("P", 0); } }
}

internal static class Q
{
    internal static string qZs5jQqfL6N3m { get { return HiddenString.Placeholder("Q", 0); } }
}
