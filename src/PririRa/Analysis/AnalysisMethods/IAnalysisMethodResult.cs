/*
 * Base result that records the name and version of the analysis method.
 */
using System;

using PririRa.Analysis;

namespace PririRa.Analysis.AnalysisMethods
{
  public interface IAnalysisMethodResult
  {

    Version AnalysisMethodVersion { get; set; }
    String AnalysisMethodName { get; set; }

  }
}
