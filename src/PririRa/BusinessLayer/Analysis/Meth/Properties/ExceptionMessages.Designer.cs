using System;
using System.ComponentModel;
using System.Reflection;
using System.Resources;


namespace PririRa.BusinessLayer.Analysis.Meth.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ExceptionMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ExceptionMessages() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PririRa.BusinessLayer.Analysis.Meth.Properties.ExceptionMessages", typeof(ExceptionMessages).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unable to find {0} under the root node {1}.
        /// </summary>
        internal static string UnableToFindLabelUnderGivenRootNode {
            get {
                return ResourceManager.GetString("UnableToFindLabelUnderGivenRootNode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The node value extractor was ended without being started.
        /// </summary>
        internal static string IllegalToEndNodeValueExtractorWhichIsNotInstantiated {
            get {
                return ResourceManager.GetString("IllegalToEndNodeValueExtractorWhichIsNotInstantiated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The node value extractor needs a root node name and a node name.
        /// </summary>
        internal static string IllegalToHaveEmptyRootOrNodeNameWhenEndingExtractorSetup {
            get {
                return ResourceManager.GetString("IllegalToHaveEmptyRootOrNodeNameWhenEndingExtractorSetup", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The polymorphism type is not implemented.
        /// </summary>
        internal static string Analysis_UnimplementedPolymorphismType {
            get {
                return ResourceManager.GetString("Analysis_UnimplementedPolymorphismType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Another Polymorphism already uses this name.
        /// </summary>
        internal static string AnotherPolymorphismAlreadyusesThisName {
            get {
                return ResourceManager.GetString("AnotherPolymorphismAlreadyusesThisName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error when reading from the disk!.
        /// </summary>
        internal static string ErrorWhenReadingFromADSWFile {
            get {
                return ResourceManager.GetString("ErrorWhenReadingFromADSWFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency cannot exceed 100%.
        /// </summary>
        internal static string FrequencyExceedsOne {
            get {
                return ResourceManager.GetString("FrequencyExceedsOne", resourceCulture);
            }
        }
        
        internal static string FrequencylessThanZero {
            get {
                return ResourceManager.GetString("FrequencylessThanZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no variations with this pattern.
        /// </summary>
        internal static string NoAlleleWithThisPattern {
            get {
                return ResourceManager.GetString("NoAlleleWithThisPattern", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no CpGs in this region!.
        /// </summary>
        internal static string NoCpGAllele {
            get {
                return ResourceManager.GetString("NoCpGAllele", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no SNP- or AQ-region with this position!.
        /// </summary>
        internal static string NoMatchingPolymorphism {
            get {
                return ResourceManager.GetString("NoMatchingPolymorphism", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No polymorphism with this index exists!.
        /// </summary>
        internal static string NoPolymorphismWithThisIndexExists {
            get {
                return ResourceManager.GetString("NoPolymorphismWithThisIndexExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no region with this iterater!.
        /// </summary>
        internal static string NoRegionForThisDispensation {
            get {
                return ResourceManager.GetString("NoRegionForThisDispensation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no region with this Region Number!.
        /// </summary>
        internal static string NoRegionMatchedTheRegionNumber {
            get {
                return ResourceManager.GetString("NoRegionMatchedTheRegionNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no Region to after the undefined regions.
        /// </summary>
        internal static string NoRegionsAfterUndefinedRegions {
            get {
                return ResourceManager.GetString("NoRegionsAfterUndefinedRegions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no region with this position!.
        /// </summary>
        internal static string NoRegionWithThisPosition {
            get {
                return ResourceManager.GetString("NoRegionWithThisPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is not a CpG!.
        /// </summary>
        internal static string NotACpG {
            get {
                return ResourceManager.GetString("NotACpG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is not a CpN!.
        /// </summary>
        internal static string NotACpN {
            get {
                return ResourceManager.GetString("NotACpN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There must only be Sequence Regions in Theoretical Histograms!.
        /// </summary>
        internal static string OnlySequenceRegionsInTheoreticalHistograms {
            get {
                return ResourceManager.GetString("OnlySequenceRegionsInTheoreticalHistograms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only SNPs and conserved sequences are allowed in a conserved sequence!.
        /// </summary>
        internal static string OnlySNPsAndConservedSequences {
            get {
                return ResourceManager.GetString("OnlySNPsAndConservedSequences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In a SNP region only SNPs and conserved sequence region are allowed!.
        /// </summary>
        internal static string OnlySNPsOrConstantSequenceInSNPRegion {
            get {
                return ResourceManager.GetString("OnlySNPsOrConstantSequenceInSNPRegion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Polymorphism Index out of Bounds!.
        /// </summary>
        internal static string PolymorphismIndexoutOfBounds {
            get {
                return ResourceManager.GetString("PolymorphismIndexoutOfBounds", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The only supported variable positions are SNP and AQ!.
        /// </summary>
        internal static string TheOnlySupportedVariablePositionsAreSNPsAndAQs {
            get {
                return ResourceManager.GetString("TheOnlySupportedVariablePositionsAreSNPsAndAQs", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This operation is valid only for constant or variable positions!.
        /// </summary>
        internal static string TheRegionShouldBeVariableOrConstant {
            get {
                return ResourceManager.GetString("TheRegionShouldBeVariableOrConstant", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This Quality String is not allowed!.
        /// </summary>
        internal static string UnallowedQualityString {
            get {
                return ResourceManager.GetString("UnallowedQualityString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This result type is not allowed!.
        /// </summary>
        internal static string UnallowedResultType {
            get {
                return ResourceManager.GetString("UnallowedResultType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This stringency level is not allowed!.
        /// </summary>
        internal static string UnallowedStringencyLevel {
            get {
                return ResourceManager.GetString("UnallowedStringencyLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This warning severity is not allowed!.
        /// </summary>
        internal static string UnallowedWarningSeverity {
            get {
                return ResourceManager.GetString("UnallowedWarningSeverity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This warning type is not allowed!.
        /// </summary>
        internal static string UnallowedWarningType {
            get {
                return ResourceManager.GetString("UnallowedWarningType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unexpected Error when setting run characteristics!.
        /// </summary>
        internal static string UnexpectedErrorWhenSettingRunCharacteristics {
            get {
                return ResourceManager.GetString("UnexpectedErrorWhenSettingRunCharacteristics", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnings are only supported for variable regions!.
        /// </summary>
        internal static string WarningsOnlySupportedonVariableRegions {
            get {
                return ResourceManager.GetString("WarningsOnlySupportedonVariableRegions", resourceCulture);
            }
        }
    }
}
