using System.Collections.Generic;
using System.IO;
using PririRa.Utils;

namespace PririRa.Gui
{
    /// <summary>
    /// Translates between the assay types of the setups (AnalysisModules), the analysis modes of
    /// the analysis windows ("aq", "gt", "mA", "sqa") and the names shown to the user.
    /// </summary>
    public static class AssayTypeConversion
    {
        private static readonly Dictionary<string, string> ViewNames = new Dictionary<string, string>
        {
            { "aq", "AQ" }, { "AQ", "AQ" }, { AnalysisModules.AQ_MODE_XML, "AQ" },
            { "gt", "SNP" }, { "GT", "SNP" }, { "SNP", "SNP" }, { AnalysisModules.GT_MODE_XML, "SNP" },
            { "mA", "CpG" }, { "cpg", "CpG" }, { "CpG", "CpG" }, { "Meth", "CpG" }, { AnalysisModules.CPG_MODE_XML, "CpG" },
            { "sqa", "SQA" }, { "SQA", "SQA" }, { AnalysisModules.SQA_MODE_XML, "SQA" }
        };

        private static readonly Dictionary<string, string> Modes = new Dictionary<string, string>
        {
            { "AQ", "aq" }, { AnalysisModules.AQ_MODE_XML, "aq" },
            { "SNP", "gt" }, { "GT", "gt" }, { AnalysisModules.GT_MODE_XML, "gt" },
            { "CpG", "mA" }, { "Meth", "mA" }, { AnalysisModules.CPG_MODE_XML, "mA" },
            { "SQA", "sqa" }, { AnalysisModules.SQA_MODE_XML, "sqa" }
        };

        private static readonly Dictionary<string, string> AssayTypes = new Dictionary<string, string>
        {
            { "aq", AnalysisModules.AQ_MODE_XML }, { "gt", AnalysisModules.GT_MODE_XML },
            { "mA", AnalysisModules.CPG_MODE_XML }, { "cpg", AnalysisModules.CPG_MODE_XML }, { "sqa", AnalysisModules.SQA_MODE_XML }
        };

        private static string Look(Dictionary<string, string> map, string key)
        {
            string value;
            return key != null && map.TryGetValue(key, out value) ? value : key;
        }

        /// <summary>The name shown for an assay type or analysis mode (AQ, SNP, CpG, SQA); others unchanged.</summary>
        public static string ConvertAssayTypeForViews(this string assayType)
        {
            return Look(ViewNames, assayType);
        }

        /// <summary>The description of an analysis mode, as the shortcut browser passes it on.</summary>
        public static string ConvertFromAssayType(string assayType)
        {
            return Look(ViewNames, assayType);
        }

        /// <summary>The analysis mode of an assay type.</summary>
        public static string ConvertFromAssayTypeToModeType(string assayType)
        {
            return Look(Modes, assayType);
        }

        /// <summary>The assay type of an analysis mode.</summary>
        public static string ConvertToAssayType(string mode)
        {
            return Look(AssayTypes, mode);
        }

        public static string AssayTypeFlagToAssayType(AssayTypeFlag flag)
        {
            switch (flag)
            {
                case AssayTypeFlag.AQ: return AnalysisModules.AQ_MODE_XML;
                case AssayTypeFlag.SNP: case AssayTypeFlag.GT: return AnalysisModules.GT_MODE_XML;
                case AssayTypeFlag.CpG: case AssayTypeFlag.Meth: case AssayTypeFlag.Methylation:
                case AssayTypeFlag.MethylationAssay: case AssayTypeFlag.AssayType_Meth: return AnalysisModules.CPG_MODE_XML;
                case AssayTypeFlag.SQA: case AssayTypeFlag.sqa: return AnalysisModules.SQA_MODE_XML;
                default: return flag.ToString();
            }
        }
    }

    /// <summary>
    /// An analysis mode read from its name, with the assay type it belongs to.
    /// </summary>
    public class AssayMode
    {
        private AssayMode(string mode)
        {
            AssayType = AssayTypeConversion.ConvertToAssayType(mode);
        }

        public string AssayType { get; private set; }

        public static AssayMode FromString(string mode)
        {
            return new AssayMode(mode);
        }
    }

    /// <summary>
    /// The title of a child window: its mode, then the file it shows.
    /// </summary>
    public static class ChildFormTitle
    {
        public static string Title(string mode, string source)
        {
            return string.IsNullOrEmpty(source) ? mode : mode + " - " + Path.GetFileName(source);
        }
    }
}
