/*
 * Parameters an analysis method receives: a run name and a well number.
 */
using System;

namespace PririRa.Analysis.AnalysisMethods
{
  public interface IAnalysisMethodParameters
  {
    String RunName { get;set; }
    int WellNr { get;set; }
  }
}
