using System;

namespace PririRa.Utils
{
    #region Enums
    /// <summary>
    /// Identifies the kind of assay
    /// </summary>
    public enum AssayType
    {
        /// <summary>
        /// Unknown
        /// </summary>
        None,

        /// <summary>
        /// Represents a CpG assay (methylation studies)
        /// </summary>
        CpG,

        /// <summary>
        /// Represents an AQ assay (quantification)
        /// </summary>
        AQ,

        /// <summary>
        /// Represents a SNP assay
        /// </summary>
        SNP,

        /// <summary>
        /// Represents a SeqAli assay
        /// </summary>
        SQA,

        /// <summary>
        /// Represents a InDel assay
        /// </summary>
        IND,

        /// <summary>
        /// Represents a Methylated DNA assay
        /// </summary>
        NOA,

        /// <summary>
        /// Represents a plug-in assay (e.g. SARS-CoV-2)
        /// </summary>
        PLUGIN
    }

    /// <summary>
    /// Represents the flag (string) that is returned by the assay in the request_message.log
    /// Used to identify the TechType.
    /// </summary>
    [Flags]
    public enum AssayTypeFlag
    {
        /// <summary>
        /// Unknown
        /// </summary>
        None,
        /// <summary>
        /// Represents a CpG assay (methylation studies)
        /// </summary>
        CpG,

        /// <summary>
        /// Represents an AQ assay (quantification)
        /// </summary>
        AQ,

        /// <summary>
        /// Represents a SNP assay
        /// </summary>
        SNP,

        /// <summary>
        /// Represents a SeqAli assay
        /// </summary>
        SQA,

        /// <summary>
        /// Represents a InDel assay
        /// </summary>
        IND,

        /// <summary>
        /// Represents a Methylated DNA assay
        /// </summary>
        NOA,

        /// <summary>
        /// Represents a plug-in assay (e.g. SARS-CoV-2)
        /// </summary>
        PLUGIN,
        // Further names PririRa callers use.
        AssayTypePolymorphism, AssayType_Meth, GT, Meth, Methylation, MethylationAssay, POLYMORPHISM,
        sqa
    }
    #endregion Enums
}
