namespace PririRa.Analysis.AnalysisSteps.MethylationAnalysis
{
    /// <summary>
    /// Bases, IUPAC codes and bisulfite patterns of the Meth steps (stood nowhere). A pattern is a
    /// dinucleotide: its first base (C, T, A or the IUPAC Y/R) "p" its second; forward, a
    /// methylated CpG reads C/T (YG) after treatment, reverse C then G/A (CR).
    /// </summary>
    public static class Constants
    {
        public const string C = "C";
        public const string G = "G";
        public const string R = "R";
        public const string Y = "Y";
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
