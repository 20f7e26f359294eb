namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// Bases and bisulfite patterns of the Meth steps (stood nowhere; values read from their
    /// callers). A pattern is a dinucleotide, first base "p" second; forward, a CpG reads C/T then
    /// G after treatment (YG), reverse C then G/A (CR). Y and R are the two alleles CpG.IsCpG
    /// looks for in a treated CpG site: C and T.
    /// </summary>
    public static class Constants
    {
        public const string C = "C";
        public const string G = "G";
        public const string R = "T";
        public const string Y = "C";
        public const string cCpG = "CG";
        public const string cCpGSites = "CG";
        public const string cYpG = "CG";
        public const string cCpX = "YG";
        public const string cXpG = "CG";
        public const string cXpA = "CR";
        public const string cTpG = "TG";
        public const string cApG = "AG";
        public const string cCpT = "CT";
        public const string cYpA = "CA";
        public const string cYpX = "TA";
        public const string cSNPForward = @"\[C/T\]G";
        public const string cSNPReverse = @"C\[A/G\]";
        public const string cCYpCG = "C[";
        public const string cYT = "YT";
        public const string cCC = "CC";
        public const string cAY = "AY";
        public const string cGG = "GG";
    }
}
