/*
 * Adds one settable flag, IncludeCheckQualityInStatistics, to the text report control.
 */
using PririRa.Gui.Base.Print;

namespace PririRa.Gui.Meth.Reports
{
  public class MethAnalysisResultReportControl : TextReportControl
  {
    public bool IncludeCheckQualityInStatistics { get; set; }
  }
}
