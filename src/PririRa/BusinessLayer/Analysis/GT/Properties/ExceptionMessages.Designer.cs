namespace PririRa.BusinessLayer.Analysis.GT.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PyroMark.BusinessLayer.Analysis.GT.Properties.ExceptionMessages", typeof(ExceptionMessages).Assembly);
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
        
        internal static string AnotherPolymorphismAlreadyusesThisName {
            get {
                return ResourceManager.GetString("AnotherPolymorphismAlreadyusesThisName", resourceCulture);
            }
        }
        
        internal static string ErrorWhenReadingFromADSWFile {
            get {
                return ResourceManager.GetString("ErrorWhenReadingFromADSWFile", resourceCulture);
            }
        }
        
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
        
        internal static string NoAlleleWithThisPattern {
            get {
                return ResourceManager.GetString("NoAlleleWithThisPattern", resourceCulture);
            }
        }
        
        internal static string NoMatchingPolymorphism {
            get {
                return ResourceManager.GetString("NoMatchingPolymorphism", resourceCulture);
            }
        }
        
        internal static string NoPolymorphismWithThisIndexExists {
            get {
                return ResourceManager.GetString("NoPolymorphismWithThisIndexExists", resourceCulture);
            }
        }
        
        internal static string NoRegionForThisDispensation {
            get {
                return ResourceManager.GetString("NoRegionForThisDispensation", resourceCulture);
            }
        }
        
        internal static string NoRegionMatchedTheRegionNumber {
            get {
                return ResourceManager.GetString("NoRegionMatchedTheRegionNumber", resourceCulture);
            }
        }
        
        internal static string NoRegionsAfterUndefinedRegions {
            get {
                return ResourceManager.GetString("NoRegionsAfterUndefinedRegions", resourceCulture);
            }
        }
        
        internal static string NoRegionWithThisPosition {
            get {
                return ResourceManager.GetString("NoRegionWithThisPosition", resourceCulture);
            }
        }
        
        internal static string OnlySequenceRegionsInTheoreticalHistograms {
            get {
                return ResourceManager.GetString("OnlySequenceRegionsInTheoreticalHistograms", resourceCulture);
            }
        }
        
        internal static string OnlySNPsAndConservedSequences {
            get {
                return ResourceManager.GetString("OnlySNPsAndConservedSequences", resourceCulture);
            }
        }
        
        internal static string OnlySNPsOrConstantSequenceInSNPRegion {
            get {
                return ResourceManager.GetString("OnlySNPsOrConstantSequenceInSNPRegion", resourceCulture);
            }
        }
        
        internal static string PolymorphismIndexoutOfBounds {
            get {
                return ResourceManager.GetString("PolymorphismIndexoutOfBounds", resourceCulture);
            }
        }
        
        internal static string TheOnlySupportedVariablePositionsAreSNPsAndInDels {
            get {
                return ResourceManager.GetString("TheOnlySupportedVariablePositionsAreSNPsAndInDels", resourceCulture);
            }
        }
        
        internal static string TheRegionShouldBeVariableOrConstant {
            get {
                return ResourceManager.GetString("TheRegionShouldBeVariableOrConstant", resourceCulture);
            }
        }
        
        internal static string UnallowedQualityString {
            get {
                return ResourceManager.GetString("UnallowedQualityString", resourceCulture);
            }
        }
        
        internal static string UnallowedResultType {
            get {
                return ResourceManager.GetString("UnallowedResultType", resourceCulture);
            }
        }
        
        internal static string UnallowedStringencyLevel {
            get {
                return ResourceManager.GetString("UnallowedStringencyLevel", resourceCulture);
            }
        }
        
        internal static string UnallowedWarningSeverity {
            get {
                return ResourceManager.GetString("UnallowedWarningSeverity", resourceCulture);
            }
        }
        
        internal static string UnallowedWarningType {
            get {
                return ResourceManager.GetString("UnallowedWarningType", resourceCulture);
            }
        }
        
        internal static string UnexpectedErrorWhenSettingRunCharacteristics {
            get {
                return ResourceManager.GetString("UnexpectedErrorWhenSettingRunCharacteristics", resourceCulture);
            }
        }
        
        internal static string WarningsOnlySupportedonVariableRegions {
            get {
                return ResourceManager.GetString("WarningsOnlySupportedonVariableRegions", resourceCulture);
            }
        }
    }
}
