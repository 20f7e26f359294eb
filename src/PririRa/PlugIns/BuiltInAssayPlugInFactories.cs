namespace PririRa.PlugIns
{
    // The assay types of the built-in assay plug-ins (SNP, EP, sequencing display, methylation by
    // fluorescence). Their factories are not part of this program; PlugInManager only needs the
    // assay type names to match analysis plug-ins against them.

    public static class SnpAssayPlugInFactory
    {
        public const string AssayType = "SNP";
    }

    public static class EpAssayPlugInFactory
    {
        public const string AssayType = "EP";
    }

    public static class SequencingDisplayPlugInFactory
    {
        public const string AssayType = "SequencingDisplay";
    }

    public static class MethylFluorescenceAssayPlugInFactory
    {
        public const string AssayType = "MethylFluorescence";
    }
}
