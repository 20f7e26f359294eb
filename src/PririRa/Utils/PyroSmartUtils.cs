#pragma warning disable 1591
namespace PririRa.Utils
{
    
    
    /// <summary>
    /// MetyhlationLevelFlag
    /// </summary>
    [System.Flags()]
    public enum MetyhlationLevelFlag : short
    {
        
        /// <summary>
        /// Value: Unknown
        /// </summary>
        Unknown = 0,
        
        /// <summary>
        /// Value: Low
        /// </summary>
        Low = 1,
        
        /// <summary>
        /// Value: Normal
        /// </summary>
        Normal = 2,
        
        /// <summary>
        /// Value: High
        /// </summary>
        High = 4,
        // Further names PririRa callers use.
        NoMethylation, None, UndefinedLimits
    }
    
    /// <summary>
    /// ResultType
    /// </summary>
    public enum ResultType : int
    {
        
        /// <summary>
        /// Value: None
        /// </summary>
        None = 0,
        
        /// <summary>
        /// Value: Individual
        /// </summary>
        Individual = 1,
        
        /// <summary>
        /// Value: Average
        /// </summary>
        Average = 2,
        // Further names PririRa callers use.
        OUTOFPHASE,
        // Further names PririRa callers use.
        Frequency, Copynumber, Analyzed, Skipped, Methylation, Genotyping, NoResultType, Multi,
        Single, NotSet,
        // Further names PririRa callers use.
        Auto, IN_PHASE, OnlyOiCalculated
    }
    
    /// <summary>
    /// SequenceDirection
    /// </summary>
    public enum SequenceDirection : int
    {
        
        /// <summary>
        /// Value: Unknown
        /// </summary>
        Unknown = 0,
        
        /// <summary>
        /// Value: Forward
        /// </summary>
        Forward = 1,
        
        /// <summary>
        /// Value: Reverse
        /// </summary>
        Reverse = 2,
        
        /// <summary>
        /// Value: Unresolvable
        /// </summary>
        Unresolvable = 3,
        // Further names PririRa callers use.
        Right, Left,
        // Further names PririRa callers use.
        Reversed, ForwardOrReversed, None,
        // Further names PririRa callers use.
        Undefined, Conflicting, Both, Invalid
    }
    
    /// <summary>
    /// StringencyValue
    /// </summary>
    public enum StringencyValue : int
    {
        
        /// <summary>
        /// Value: Low
        /// </summary>
        Low = 0,
        
        /// <summary>
        /// Value: Normal
        /// </summary>
        Normal = 1,
        
        /// <summary>
        /// Value: High
        /// </summary>
        High = 2,
        // Further names PririRa callers use.
        Average, Lenient, Loose, Medium, S1_0, Strict, Stringent
    }
    
    /// <summary>
    /// WellAnalysisSetupType
    /// </summary>
    public enum WellAnalysisSetupType : int
    {
        
        /// <summary>
        /// Value: CpG
        /// </summary>
        CpG = 0,
        
        /// <summary>
        /// Value: CpN
        /// </summary>
        CpN = 1,
        
        /// <summary>
        /// Value: AQ
        /// </summary>
        AQ = 2,
        
        /// <summary>
        /// Value: SNP
        /// </summary>
        SNP = 3,
        
        /// <summary>
        /// Value: GT
        /// </summary>
        GT = 4,
        // Further names PririRa callers use.
        MethylationAnalysis, MethylationAndPolymorphism
    }
}

namespace PririRa.Utils.XmlDiffPatch
{
    
    
    /// <summary>
    /// TriStateBool
    /// </summary>
    internal enum TriStateBool : int
    {
        
        /// <summary>
        /// Value: Yes
        /// </summary>
        Yes = 0,
        
        /// <summary>
        /// Value: No
        /// </summary>
        No = 1,
        
        /// <summary>
        /// Value: DontKnown
        /// </summary>
        DontKnown = 2,
    }
    
    /// <summary>
    /// XmlDiffAlgorithm
    /// </summary>
    public enum XmlDiffAlgorithm : int
    {
        
        /// <summary>
        /// Value: Auto
        /// </summary>
        Auto = 0,
        
        /// <summary>
        /// Value: Fast
        /// </summary>
        Fast = 1,
        
        /// <summary>
        /// Value: Precise
        /// </summary>
        Precise = 2,
    }
    
    /// <summary>
    /// XmlDiffDescriptorType
    /// </summary>
    internal enum XmlDiffDescriptorType : int
    {
        
        /// <summary>
        /// Value: Move
        /// </summary>
        Move = 0,
        
        /// <summary>
        /// Value: PrefixChange
        /// </summary>
        PrefixChange = 1,
        
        /// <summary>
        /// Value: NamespaceChange
        /// </summary>
        NamespaceChange = 2,
    }
}
#pragma warning restore 1591
