namespace PririRa.Utils
{
    /// <summary>
    /// Characters that stand for ignored base calls in a base-called sequence (the bases in lower
    /// case).
    /// </summary>
    public static class SmartConstants
    {
        public const string PyroMarkBaseCallIgnoredCharA = "a";
        public const string PyroMarkBaseCallIgnoredCharC = "c";
        public const string PyroMarkBaseCallIgnoredCharG = "g";
        public const string PyroMarkBaseCallIgnoredCharT = "t";
    }
}
