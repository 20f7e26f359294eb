namespace PririRa.Utils
{
    /// <summary>
    /// Turns a polymorphism type into its flag, to collect the types of a region.
    /// </summary>
    public static class PolymorphismTypeExtensions
    {
        public static PolymorphismFlag ToPolymorphismFlag(this PolymorphismType type)
        {
            // Each of the three types has a bit of its own; the type values (InDel = 3) are not
            // bits, so they are not cast.
            switch (type)
            {
                case PolymorphismType.CpG: return PolymorphismFlag.CpG;
                case PolymorphismType.SNP: return PolymorphismFlag.SNP;
                case PolymorphismType.InDel: return PolymorphismFlag.InDel;
                default: return PolymorphismFlag.None;
            }
        }
    }
}
