/*
 * Holds the inputs for the quality step. The constructor gathers them once from three providers
 * plus a normalization amplitude, and CallCheckPyrogramQuality later reads them through
 * properties. The constructor rejects null providers but stores whatever arrays, histograms and
 * values they return without checking them. Every property except Timestamps has a setter, so
 * callers can replace values after construction.
 */
namespace PririRa.Analysis.AnalysisSteps.CalculateQuality
{
  #region Using Directives
  using PririRa.Analysis.Structures;
  #endregion

  /// <summary>
  /// analysis function "CalculateQuality" type class
  /// </summary>
  public class CalculateQualityInData : IAnalysisStepInData
  {
    /// <summary>
    /// Reads the step's inputs from the run data, the filtered pyrogram and the peak properties.
    /// </summary>
    public CalculateQualityInData(IRunDataProvider analysisInData, IFilteredPyrogramProvider filteredPyrogram,
        IPeakPropertiesProvider peakProperties, double normAmp)
    {
      // Only the providers are checked for null; the values they return are stored unchecked.
      if (analysisInData == null)
        throw new System.ArgumentNullException("analysisInData");
      if (filteredPyrogram == null)
        throw new System.ArgumentNullException("filteredPyrogram");
      if (peakProperties == null)
        throw new System.ArgumentNullException("peakProperties");
      m_signalToNoiseValues = peakProperties.SignalToNoiseValues;
      // peakProperties must also implement ISignalValuesProvider; otherwise this cast throws
      // InvalidCastException.
      m_signalValues = ((ISignalValuesProvider)peakProperties).SignalValues;
      m_baselineDriftValues = filteredPyrogram.BaselineDriftValues;
      m_filteredIntensities = filteredPyrogram.FilteredIntensities;
      m_timestamps = analysisInData.TimeStamps;
      m_reagentPeakHeight = peakProperties.ReagentPeakHeight;
      m_realPeaks = peakProperties.RealPeaks;
      m_peakWidths = peakProperties.PeakWidths;
      // CallCheckPyrogramQuality requires this array to have the same length as DispensationOrder,
      // or it fails.
      m_dispensationIndexes = analysisInData.GetDispIndexes();
      m_dispensationOrder = analysisInData.DispensationOrder;
      m_normAmp = normAmp;
      m_noiseValue = filteredPyrogram.NoiseValue;
      m_realPeakLevel = peakProperties.RealPeakLevel;
    }

    #region Properties

    public Histogram SignalToNoiseValues
    {
      get { return m_signalToNoiseValues; }
      set { m_signalToNoiseValues = value; }
    }
    protected Histogram m_signalToNoiseValues; // histogram containing SN values for detected peaks

    public Histogram SignalValues
    {
      get { return m_signalValues; }
      set { m_signalValues = value; }
    }
    protected Histogram m_signalValues;

    public Histogram BaselineDriftValues
    {
      get { return m_baselineDriftValues; }
      set { m_baselineDriftValues = value; }
    }
    protected Histogram m_baselineDriftValues;

    public double ReagentPeakHeight
    {
      get { return m_reagentPeakHeight; }
      set { m_reagentPeakHeight = value; }
    }
    protected double m_reagentPeakHeight;

    /// <summary>
    /// CallCheckPyrogramQuality only requires this to be non-empty; the peak classification it
    /// sends to MATLAB comes from its detectedPeaks argument instead.
    /// </summary>
    public int[] RealPeaks
    {
      get { return m_realPeaks; }
      set { m_realPeaks = value; }
    }

    protected int[] m_realPeaks;

    public Histogram PeakWidths
    {
      get { return m_peakWidths; }
      set { m_peakWidths = value; }
    }
    protected Histogram m_peakWidths;

    public double[] FilteredIntensities
    {
      get { return m_filteredIntensities; }
      set { m_filteredIntensities = value; }
    }
    protected double[] m_filteredIntensities;

    /// <summary>
    /// Read-only, set only by the constructor, and passed to MATLAB without the empty check applied
    /// to the other arrays.
    /// </summary>
    public int[] Timestamps
    {
      get { return m_timestamps; }
    }
    protected int[] m_timestamps;

    /// <summary>
    /// When DispensationOrder starts with "ES", the wrapper sends this array to MATLAB without its
    /// first two entries.
    /// </summary>
    public int[] DispensationIndexes
    {
      get { return m_dispensationIndexes; }
      set { m_dispensationIndexes = value; }
    }
    protected int[] m_dispensationIndexes;

    public string DispensationOrder
    {
      get { return m_dispensationOrder; }
      set { m_dispensationOrder = value; }
    }
    protected string m_dispensationOrder;

    /// <summary>
    /// Sent to the native check as a scalar along with NoiseValue.
    /// </summary>
    public double NormAmp
    {
      get { return m_normAmp; }
      set { m_normAmp = value; }
    }
    protected double m_normAmp;

    public double NoiseValue
    {
      get { return m_noiseValue; }
      set { m_noiseValue = value; }
    }
    protected double m_noiseValue;

    public double RealPeakLevel
    {
      get { return m_realPeakLevel; }
      set { m_realPeakLevel = value; }
    }
    protected double m_realPeakLevel;

    #endregion
  }
}
