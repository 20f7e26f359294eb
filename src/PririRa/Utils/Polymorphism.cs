using System;

namespace PririRa.Utils
{
    #region Enums
    /// <summary>
    /// Identifies the Polymorphism type using combination of flags
    /// </summary>
    [Flags]
    public enum PolymorphismFlag : long
    {
        /// <summary>
        /// Unknown Polymorphism
        /// </summary>
        None = 0,

        /// <summary>
        /// CpG Polymorphism
        /// </summary>
        CpG = 1,

        /// <summary>
        /// SNP Polymorphism
        /// </summary>
        SNP = 2,

        /// <summary>
        /// InDel Polymorphism
        /// </summary>
        InDel = 4
    }

    /// <summary>
    /// Identifies the Polymorphism type
    /// </summary>
    public enum PolymorphismType : long
    {
        /// <summary>
        /// CpG Polymorphism
        /// </summary>
        CpG = 1,

        /// <summary>
        /// SNP Polymorphism
        /// </summary>
        SNP = 2,

        /// <summary>
        /// InDel Polymorphism
        /// </summary>
        InDel = 3,
        // The names the wrappers and the analyses give the same three types.
        Methylation = CpG, cpg = CpG, CpGMeth = CpG, Q = CpG, SE = SNP, INDEL = InDel, Indel = InDel,
        // Further names PririRa callers use.
        A = 4, AQ, CpN, CpNMeth, OtherFlag, Polymorphism_C_T, SNPFlag, Unknown
    }
    #endregion Enums
}
