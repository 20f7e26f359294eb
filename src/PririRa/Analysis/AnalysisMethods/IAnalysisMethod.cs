/*
 * Contract for a versioned analysis step that takes input data, parameters and a result object,
 * and returns a result.
 */
using System;

using PririRa.Analysis;

namespace PririRa.Analysis.AnalysisMethods
{
  public interface IAnalysisMethod
  {
    IAnalysisMethodResult Run(IAnalysisMethodInData inData, IAnalysisMethodParameters parameters, IAnalysisMethodResult analysisMethodResult);
    Version Version {get;}
  }
}
