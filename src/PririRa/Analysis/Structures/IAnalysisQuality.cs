/*
 * Collects a Quality value and Warning objects through add methods, which take warnings one at a
 * time or as a list.
 */
using System.Collections.Generic;

using PririRa.Utils;

namespace PririRa.Analysis.Structures
{
  public interface IAnalysisQuality
  {
    Utils.Quality Quality { get; }
    List<Warning> Warnings { get; }
    void AddQuality(Utils.Quality quality);
    void AddWarning(Warning warning);
    void AddWarnings(List<Warning> warnings);
  }
}
