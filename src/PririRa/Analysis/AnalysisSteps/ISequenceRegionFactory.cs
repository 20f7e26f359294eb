/*
 * Builds a SequenceRegion of a given RegionType from a sequence and a dispensation order string,
 * and is told whether dispensation has finished.
 */
using System;

using PririRa.Analysis;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps
{
  public interface ISequenceRegionFactory
  {   
    SequenceRegion CreateRegion(Sequence sequenceToAnalyze, String dispensationOrder, RegionType type, Boolean dispensationFinished);
  }
}
