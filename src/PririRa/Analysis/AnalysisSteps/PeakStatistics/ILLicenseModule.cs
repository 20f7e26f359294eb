/*
 * Declares an empty class with no members, fields or behavior.
 */
namespace PririRa.Analysis.AnalysisSteps.PeakStatistics
{
    class ILLicenseModule{}
}
