namespace PririRa.Utils
{
    /// <summary>
    /// Separators in result strings that list several results.
    /// </summary>
    public static class ResultStringSeparators
    {
        /// <summary>Between the genotypes of a list (a genotype itself holds "/", as in "A/G").</summary>
        public const string GenotypesSeparator = ", ";
    }
}
