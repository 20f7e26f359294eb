namespace PririRa.Gui
{
    /// <summary>
    /// The assay types (analysis modes) of the built-in assay setups, as EntryChildFormBaseFactory
    /// knows them.
    /// </summary>
    public static class AnalysisModules
    {
        public const string AQ_MODE_XML = "AQ Sequencing";
        public const string GT_MODE_XML = "GT Sequencing";
        public const string CPG_MODE_XML = "Methylation";
        public const string SQA_MODE_XML = "SNP Analysis XL";
    }

    /// <summary>
    /// Indexes into the shortcut browser's image list for folders and the program's own nodes.
    /// </summary>
    public static class FileReader
    {
        public static class BitsUI
        {
            public enum FileTypeImage
            {
                PyroMarkLogo = 1,
                Folder = 8,
                ShortcutMissing = 12,
                FolderClosed = 24
            }
        }
    }

    /// <summary>
    /// Run type of a run file whose kind is not known.
    /// </summary>
    public static class Util
    {
        public enum RunType
        {
            UNKNOWN
        }
    }
}

namespace PririRa.Gui
{
    /// <summary>
    /// The analysis modes ChooseAnalysisForm returns, as AnalysisChildFormBaseFactory.CreateAnalysisControl
    /// knows them. The form pairs them with its buttons as btnAQ - CpGDef, btnSQA - GenotypingDef,
    /// btnSNP - MethylationDef, btnCpG - SequencingDef, so each holds the mode of its button.
    /// </summary>
    public static class AssayTypes
    {
        public const string AssayTypeCpGDef = "aq";
        public const string AssayTypeGenotypingDef = "sqa";
        public const string AssayTypeMethylationDef = "gt";
        public const string AssayTypeSequencingDef = "mA";
    }
}
