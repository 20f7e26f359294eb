namespace PririRa.Utils
{
    /// <summary>
    /// Turns a polymorphism type into its flag, to collect the types of a region.
    /// </summary>
    public static class PolymorphismTypeExtensions
    {
        public static PolymorphismFlag ToPolymorphismFlag(this PolymorphismType type)
        {
            return (PolymorphismFlag)(long)type;
        }
    }
}
