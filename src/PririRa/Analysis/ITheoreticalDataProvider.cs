/*
 * Supplies the Sequence to be analysed.
 */
using PririRa.Analysis;

namespace PririRa.Analysis
{
  public interface ITheoreticalDataProvider
  {
    PririRa.Analysis.Structures.Sequence SequenceToAnalyze { get; }
  }
}
