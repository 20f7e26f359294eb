/*
 * Declares an analysis contract that can check a sequence string before using it to build a new
 * polymorphism well setup.
 */
using PririRa.Interfaces;

namespace PririRa.BusinessLayer.Analysis
{
    public interface IApplicationAnalysisWithS2A : IApplicationAnalysis
    {
        bool ValidateSequenceToAnalyze(string sequenceToAnalyze);
        IPolymorphismWellAnalysisSetup GetNewSetup(string sequenceToAnalyze);
    }
}
