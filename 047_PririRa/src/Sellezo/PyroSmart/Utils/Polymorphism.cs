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
        InDel = 3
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
        // Further names PririRa callers use.
        A, AQ, CpGMeth, CpN, CpNMeth, INDEL, Indel, Methylation, OtherFlag, Polymorphism_C_T, Q, SE,
        SNPFlag, Unknown, cpg
    }
    #endregion Enums
}
