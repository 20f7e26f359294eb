/*
 * Supplies raw run data: intensities, time stamps, dispensation moments and the dispensation
 * order, plus a method that returns dispensation indexes.
 */
using PririRa.Analysis;

namespace PririRa.Analysis
{
  public interface IRunDataProvider
  {
    #region Methods

    int[] GetDispIndexes(); 

    #endregion

    #region Properties

    double[] Intensities { get; }
    int[] TimeStamps { get; }
    int[] DispMoments { get; }
    string DispensationOrder { get; } 

    #endregion
  }

}
