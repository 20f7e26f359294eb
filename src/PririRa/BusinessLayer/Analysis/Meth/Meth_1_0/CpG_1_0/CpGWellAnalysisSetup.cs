/*
 * Wraps a CpG methylation setup record and exposes it through the methylation, polymorphism and
 * project-file interfaces, passing most members straight to the wrapper held in m_CpGInternal. The
 * per-dispensation arrays (normalization, quality, blank, non-specific subtraction and
 * bisulfite-control flags) are re-seeded with start values from the Analysis helpers whenever
 * their length no longer matches the dispensation order. Changing the dispensation order either
 * resets the dependent parameters to defaults or remaps the user's per-dispensation choices from
 * the old order to the new one. Equal compares two setups field by field, and ToDefault rebuilds
 * the wrapper from the same sequence while keeping the sequence data, the dispensation order and
 * the polymorphism names.
 */
using System;
using System.Xml;
using PririRa.Analysis.AnalysisSteps;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
// using PyroSmart.DataLayer; (nothing here uses it)
using PririRa.Interfaces;
using PririRa.Utils;
using SequenceDirection = PririRa.Utils.SequenceDirection;
using PririRa.Analysis.Structures;
using PririRa.DataLayer.Analysis;
using PririRa.DataLayer.Analysis.CpG_1_0;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0
{
  class CpGWellAnalysisSetup : IMethylationWellAnalysisSetup
  {
    /// <summary>
    /// Holds every stored setting. Each constructor except the private one assigns it, and
    /// ToDefault replaces it with a fresh instance.
    /// </summary>
    private CpG_1_0_Wrapper m_CpGInternal;    

    /// <summary>
    /// Set to the construction time in every constructor, including the XML and record
    /// constructors. It records when this object was built, not when the stored setup was made.
    /// </summary>
    private readonly DateTime m_CreatedDate;

    /// <summary>
    /// Builds a new setup from the S2A string. The analysis and polymorphism parameters are then
    /// filled with defaults, so these Analysis calls must run after the wrapper exists.
    /// </summary>
    public CpGWellAnalysisSetup( String s2a )
    {      
      m_CreatedDate = DateTime.Now;      

      m_CpGInternal = new CpG_1_0_Wrapper( s2a );

      Analysis.SetTheAnalysisParametersToDefaultValues( this );
      Analysis.SetThePolymorphismAnalysisParametersToDefaultValues( this );
    }


    /// <summary>
    /// Sets only the creation time and leaves the wrapper unassigned.
    /// </summary>
    private CpGWellAnalysisSetup()
    {
      m_CreatedDate = DateTime.Now;
    }

    /// <summary>
    /// Takes every value from the given record. Unlike the S2A constructor, no defaults are
    /// applied.
    /// </summary>
    public CpGWellAnalysisSetup( PririRa.DataLayer.Analysis.CpG_1_0.CpGAnalysis setup )
    {
      m_CreatedDate = DateTime.Now;      
      m_CpGInternal = new CpG_1_0_Wrapper( setup );
    }

    /// <summary>
    /// Loads the setup from XML. No defaults are applied, so every value comes from the element.
    /// </summary>
    public CpGWellAnalysisSetup( XmlElement xmlElement )
    {
      m_CreatedDate = DateTime.Now;
      m_CpGInternal = new CpG_1_0_Wrapper( xmlElement );
    }

    public void ClearWarnings()
    {
      m_CpGInternal.ClearWarnings();
    }

    /// <summary>
    /// Returns false as soon as any compared field differs. The dispensation order is compared only
    /// when includeDispOrder is true. Reading the array properties of either setup may rewrite
    /// their stored arrays with start values when lengths don't match the current dispensation
    /// order.
    /// </summary>
    public bool Equal( IWellAnalysisSetup wellSetup, bool includeDispOrder )
    {
      bool isEqual = true;

      IMethylationWellAnalysisSetup cpgSetup = wellSetup as IMethylationWellAnalysisSetup;
      IMethylationWellAnalysisSetup cpgSetup2 = this;

      if ( cpgSetup != null )
      {
        if ( cpgSetup2.APeakReductionFactor != cpgSetup.APeakReductionFactor )
        {
          isEqual = false;
        }

        if ( cpgSetup2.RLUCutOffCheckValue != cpgSetup.RLUCutOffCheckValue )
        {
          isEqual = false;
        }

        if ( cpgSetup2.RLUCutOffFailedValue != cpgSetup.RLUCutOffFailedValue )
        {
          isEqual = false;
        }

        if ( cpgSetup2.SiteSumDistanceStringencyValue != cpgSetup.SiteSumDistanceStringencyValue )
        {
          isEqual = false;
        }

        if ( cpgSetup2.SitePatternDistanceStringencyValue != cpgSetup.SitePatternDistanceStringencyValue )
        {
          isEqual = false;
        }

        if ( cpgSetup2.BisulfiteTreatmentControlCheckLevel != cpgSetup.BisulfiteTreatmentControlCheckLevel )
        {
          isEqual = false;
        }

        if ( cpgSetup2.BisulfiteTreatmentControlFailedLevel != cpgSetup.BisulfiteTreatmentControlFailedLevel )
        {
          isEqual = false;
        }

        if ( cpgSetup2.SequenceBeforeBisulfiteTreatment != cpgSetup.SequenceBeforeBisulfiteTreatment )
        {
          isEqual = false;
        }

        // Directions are compared through their string form rather than by value.
        if ( cpgSetup2.SBBTDirection.ToString() != cpgSetup.SBBTDirection.ToString() )
        {
          isEqual = false;
        }

        // String operators in C# compare contents, so two separately built but identical S2A
        // strings count as equal.
        if ( cpgSetup2.GetS2A() != cpgSetup.GetS2A() )
        {
          isEqual = false;
        }

        if ( includeDispOrder )
        {
          if ( cpgSetup2.GetDispOrder() != cpgSetup.GetDispOrder() )
          {
            isEqual = false;
          }
        }

        // Per-polymorphism settings are compared only when both setups have the same count. A
        // mismatch on any index stops that loop, but the later checks still run.
        if ( cpgSetup2.GetTotalNrPolymorphisms() != cpgSetup.GetTotalNrPolymorphisms() )
        {
          isEqual = false;
        }
        else
        {
          for ( int nr = 0; nr < cpgSetup2.GetTotalNrPolymorphisms(); ++nr )
          {
            if ( cpgSetup2.GetAnalyzePolymorphism( nr ) != cpgSetup.GetAnalyzePolymorphism( nr ) )
            {
              isEqual = false;
              break;
            }

            // Nullable decimals compare equal when both are null. A null against any value counts
            // as different.
            decimal? val1 = cpgSetup2.GetPolymorphismLowMethylationLimit( nr );
            decimal? val2 = cpgSetup.GetPolymorphismLowMethylationLimit( nr );
            if ( val1 != val2 )
            {
              isEqual = false;
              break;
            }

            val1 = cpgSetup2.GetPolymorphismHighMethylationLimit( nr );
            val2 = cpgSetup.GetPolymorphismHighMethylationLimit( nr );
            if ( val1 != val2 )
            {
              isEqual = false;
              break;
            }
          }
        }

        // Differing lengths end the comparison at once with false, skipping the reference-peak and
        // bisulfite-control checks below.
        if ( cpgSetup2.NonSpecificSignalSubtraction.Length == cpgSetup.NonSpecificSignalSubtraction.Length )
        {
          for ( int i = 0; i < cpgSetup2.NonSpecificSignalSubtraction.Length; ++i )
          {
            if ( cpgSetup2.NonSpecificSignalSubtraction[ i ] != cpgSetup.NonSpecificSignalSubtraction[ i ] )
            {
              isEqual = false;
              break;
            }
          }
        }
        else
        {
          isEqual = false;
          return false;
        }

        // Walks this setup's flags by index into the other setup's array, so the other array is
        // expected to be at least as long.
        int dispNr = 0;
        foreach ( bool refPeak in this.ReferencePeaks )
        {
          if ( refPeak != cpgSetup.ReferencePeaks[ dispNr++ ] )
          {
            isEqual = false;
            break;
          }
        }

        dispNr = 0;
        foreach ( bool bsControl in this.BisulfiteTreatmentControls )
        {
          if ( bsControl != cpgSetup.BisulfiteTreatmentControls[ dispNr++ ] )
          {
            isEqual = false;
            break;
          }
        }
      }

      return isEqual;
    }

    #region IWellAnalysisSetup Members    

    public string Note
    {
      get { return m_CpGInternal.Note; }
      set { m_CpGInternal.Note = value; }
    }
    

    public WellAnalysisSetupType SetupType
    {
      get { return WellAnalysisSetupType.MethylationAnalysis; }
    }    

    #endregion    

    #region IMethylationWellAnalysisSetup Members

    public string SequenceBeforeBisulfiteTreatment
    {
      get { return m_CpGInternal.SequenceBeforeBisulfiteTreatment; }
      set { m_CpGInternal.SequenceBeforeBisulfiteTreatment = value; }
    }

    /// <summary>
    /// Built on each read from BisulfiteTreatmentControls joined with commas, so reading it can
    /// also trigger the re-seeding done by that getter.
    /// </summary>
    public string BisulfiteTreatmentControl
    {
      get
      {
        return ArrayFunctions.BooleanArray2StringValue( BisulfiteTreatmentControls, "," );
      }
    }

    public SequenceDirection SBBTDirection
    {
      get { return m_CpGInternal.SBBTDirection; }
      set { m_CpGInternal.SBBTDirection = value; }
    }  

    public int GetTotalNrPolymorphisms()
    {
      return m_CpGInternal.GetTotalNrPolymorphisms();
    }

    public int GetTotalNrOfMethylationSites()
    {
      return m_CpGInternal.GetTotalNrMethylationSites();
    }

    public int[] GetIndexesForPolymorphismsInRegion( int regionNr )
    {
      return m_CpGInternal.GetIndexesForPolymorphismsInRegion( regionNr );
    }

    public int[] GetIndexesForCpGsInRegion( int regionNr )
    {
      return m_CpGInternal.GetIndexesForMethylationSitesInRegion( regionNr );
    }

    public int GetNrCpGsInRegion( int regionNr )
    {
      return m_CpGInternal.GetNrMethylationSitesInRegion( regionNr );
    }

    public int GetNrPolymorphismsInRegion( int regionNr )
    {
      return m_CpGInternal.GetNrPolymorphismsInRegion( regionNr );
    }

    public int GetNrPolymorphismsInDispensation()
    {
      return m_CpGInternal.GetNrPolymorphismsInDispensation();
    }

    public void SetPolymorphismName( string name, int nr )
    {
      m_CpGInternal.SetPolymorphismName( name, nr );
    }

    /// <summary>
    /// When every parameter still has its default and an S2A is present, the new order is stored
    /// and the dependent parameters are reset to defaults, since there are no user choices to keep.
    /// Otherwise the existing per-dispensation choices are carried over to the new order. Both
    /// paths also store the order as the multi-shot order.
    /// </summary>
    public void SetDispOrder( string dispOrder )
    {
      if ( Analysis.HasTheParametersDefaultValues( this ) && !String.IsNullOrEmpty( GetS2A() ) )
      {
        m_CpGInternal.SetDispOrder( dispOrder );
        m_CpGInternal.SetMultiShotDispOrder( dispOrder );
        Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues( this );
        Analysis.SetThePolymorphismAnalysisParametersToDefaultValues( this );
      }
      else
      {
        SetDispOrderWithoutParameterCheck( dispOrder );
        m_CpGInternal.SetMultiShotDispOrder( dispOrder );
      }
    }

    /// <summary>
    /// The old arrays must be read before the wrapper gets the new order. Their getters compare
    /// lengths against the current order, so reading them afterwards would replace the user's
    /// values with start values before they could be remapped.
    /// </summary>
    public void SetDispOrderWithoutParameterCheck( string dispOrder )
    {
      string oldDispOrder = GetDispOrder();
      bool[] normalizationPeaks = null;
      bool[] qualityPeaks = null;
      decimal[] nonSpecificSignalSubtractions = null;
      bool[] bisulfiteTreatmentControls = null;

      // With no previous order there is nothing to remap, and the arrays are left null here.
      if ( !String.IsNullOrEmpty( oldDispOrder ) )
      {
        normalizationPeaks = Analysis.NewNormalizationPeakValues( GetS2A(), oldDispOrder, dispOrder, NormalizationPeaks );
        qualityPeaks = Analysis.NewQualityPeakValues( GetS2A(), oldDispOrder, dispOrder, QualityPeak );
        nonSpecificSignalSubtractions = Analysis.NewNonSpecificSignalSubtractionValues( GetS2A(), oldDispOrder, dispOrder, NonSpecificSignalSubtraction );
        bisulfiteTreatmentControls = Analysis.NewBisulfiteTreatmentControls( GetS2A(), SequenceBeforeBisulfiteTreatment, oldDispOrder, dispOrder, BisulfiteTreatmentControls );
      }

      // With an empty S2A the wrapper keeps its old order, but the remapped arrays below are still
      // assigned.
      if ( !String.IsNullOrEmpty( GetS2A() ) )
      {
        m_CpGInternal.SetDispOrder( dispOrder );
      }

      if ( !String.IsNullOrEmpty( oldDispOrder ) )
      {
        NormalizationPeaks = normalizationPeaks;
        QualityPeak = qualityPeaks;
        NonSpecificSignalSubtraction = nonSpecificSignalSubtractions;
        BisulfiteTreatmentControls = bisulfiteTreatmentControls;
      }
      else
      {
        // The first order ever set gets default per-dispensation parameters instead of remapped
        // ones.
        Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues( this );
      }
  
    }

    public string GetMultiShotDispensationOrder()
    {
      return m_CpGInternal.GetMultiShotDispensationOrder();
    }

    public string GetDispOrder()
    {
      return m_CpGInternal.GetDispOrder();
    }       
    
    public string GetPolymorphismName( int nr )
    {
      return m_CpGInternal.GetPolymorphismName( nr );
    }

    public PolymorphismType GetPolymorphismType( int polymorphismNr )
    {
      return m_CpGInternal.GetPolymorphismType( polymorphismNr );
    }

    public string GetPolymorphismPattern( int nr )
    {
      return m_CpGInternal.GetPolymorphismPattern( nr );
    }

    public string[] GetPolymorphismAlleles( int nr )
    {
      return m_CpGInternal.GetPolymorphismAlleles( nr );
    }

    public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
    {
      return m_CpGInternal.GetPolymorphismFlagForAllRegions();
    }

    public string GetS2A()
    {
      return m_CpGInternal.GetS2A();
    }

    public XmlElement ToXMLElement()
    {
      return m_CpGInternal.ToXMLElement();
    }

    /// <summary>
    /// Start values are computed from S2A and the current order and written back, so a read can
    /// change stored state. For example, with a 4-letter order and a stored array of length 0, the
    /// getter stores and returns a new 4-element array.
    /// </summary>
    public bool[] NormalizationPeaks
    {
      get
      {
        bool[] normalizationPeaks = m_CpGInternal.NormalizationPeaks;
        if ( normalizationPeaks.Length != GetDispOrder().Length )
        {
          normalizationPeaks = Analysis.NormalizationPeakStartValues( GetS2A(), GetDispOrder() );
          m_CpGInternal.NormalizationPeaks = normalizationPeaks;
        }
        return m_CpGInternal.NormalizationPeaks;
      }
      set { m_CpGInternal.NormalizationPeaks = value; }
    }

    /// <summary>
    /// The wrapper's member is spelled BisulfitTreatmentControls. This getter re-seeds it like the
    /// others, but its start values also depend on the sequence before bisulfite treatment.
    /// </summary>
    public bool[] BisulfiteTreatmentControls
    {
      get
      {
        bool[] bsControls = m_CpGInternal.BisulfitTreatmentControls;
        if ( bsControls.Length != GetDispOrder().Length )
        {
          bsControls = Analysis.BisulfitTreatmentControlStartValues( GetS2A(), SequenceBeforeBisulfiteTreatment, GetDispOrder() );
          m_CpGInternal.BisulfitTreatmentControls = bsControls;
        }
        return m_CpGInternal.BisulfitTreatmentControls;
      }
      set { m_CpGInternal.BisulfitTreatmentControls = value; }
    }

    /// <summary>
    /// Same length check and re-seeding as NormalizationPeaks. Equal also relies on the returned
    /// length matching the order length.
    /// </summary>
    public decimal[] NonSpecificSignalSubtraction
    {
      get
      {
        decimal[] s2s = m_CpGInternal.NonSpecificSignalSubtraction;
        if ( s2s.Length != GetDispOrder().Length )
        {
          s2s = Analysis.NonSpecificSignalSubtractionStartValues( GetS2A(), GetDispOrder() );
          m_CpGInternal.NonSpecificSignalSubtraction = s2s;
        }
        return m_CpGInternal.NonSpecificSignalSubtraction;
      }
      set { m_CpGInternal.NonSpecificSignalSubtraction = value; }
    }

    /// <summary>
    /// Re-seeds from the blank-check limit start values when the stored length differs from the
    /// order length.
    /// </summary>
    public bool[] BlankFail
    {
      get
      {
        bool[] blankChecks = m_CpGInternal.BlankFail;
        if ( blankChecks.Length != GetDispOrder().Length )
        {
          blankChecks = Analysis.BlankCheckLimitStartValues( GetS2A(), GetDispOrder() );
          m_CpGInternal.BlankFail = blankChecks;
        }
        return m_CpGInternal.BlankFail;
      }
      set { m_CpGInternal.BlankFail = value; }
    }

    /// <summary>
    /// Re-seeds from the blank-pass limit start values, despite the property name, when the length
    /// differs.
    /// </summary>
    public bool[] BlankCheck
    {
      get
      {
        bool[] blankLimits = m_CpGInternal.BlankCheck;
        if ( blankLimits.Length != GetDispOrder().Length )
        {
          blankLimits = Analysis.BlankPassLimitStartValues( GetS2A(), GetDispOrder() );
          m_CpGInternal.BlankCheck = blankLimits;
        }
        return m_CpGInternal.BlankCheck;
      }
      set { m_CpGInternal.BlankCheck = value; }
    }

    /// <summary>
    /// Re-seeds from the quality-peak start values when the stored length differs from the order
    /// length.
    /// </summary>
    public bool[] QualityPeak
    {
      get
      {
        bool[] qualityPeaks = m_CpGInternal.QualityPeak;
        if ( qualityPeaks.Length != GetDispOrder().Length )
        {
          qualityPeaks = Analysis.QualityPeakStartValues( GetS2A(), GetDispOrder() );
          m_CpGInternal.QualityPeak = qualityPeaks;
        }
        return m_CpGInternal.QualityPeak;
      }
      set { m_CpGInternal.QualityPeak = value; }
    }

    /// <summary>
    /// A dispensation is a reference peak when it is either a quality peak or a normalization peak.
    /// For example, quality [T,F,F] and normalization [F,F,T] give [T,F,T]. This value is derived
    /// and has no storage of its own.
    /// </summary>
    public bool[] ReferencePeaks
    {
      get
      {
        bool[] tmp_q = QualityPeak;
        bool[] tmp_n = NormalizationPeaks;
        int l = GetDispOrder().Length;
        bool[] tmpReturn = new bool[ l ];
        for ( int i = 0; i < l; ++i )
        {
          tmpReturn[ i ] = tmp_q[ i ] || tmp_n[ i ];
        }
        return tmpReturn;
      }
      // A value whose length differs from the dispensation order is ignored without notice. Each
      // flagged position becomes a quality peak only where the order allows quality peaks, and a
      // normalization peak only where it allows normalization. A position allowed for both
      // therefore becomes both.
      set
      {
        if ( value.Length != GetDispOrder().Length )
        {
          return;
        }

        bool[] q = QualityPeak;
        bool[] n = NormalizationPeaks;

        bool[] enableQ = Analysis.EnableDispensationsForQualityPeak( GetS2A(), GetDispOrder() );
        bool[] enableN = Analysis.EnableDispensationsForSelectionAsNormalizationPeak( GetS2A(), GetDispOrder() );

        for ( int i = 0; i < value.Length; ++i )
        {
          q[ i ] = enableQ[ i ] && value[ i ];
          n[ i ] = enableN[ i ] && value[ i ];
        }

        // Assigning back through the setters stores the updated arrays in the wrapper.
        QualityPeak = q;
        NormalizationPeaks = n;
      }
    }

    public decimal APeakReductionFactor
    {
      get
      {
        return m_CpGInternal.APeakReductionFactor;
      }
      set
      {
        m_CpGInternal.APeakReductionFactor = value;
      }
    }

    public decimal BisulfiteTreatmentControlCheckLevel
    {
      get { return m_CpGInternal.BisulfiteTreatmentControlCheckLevel; }
      set { m_CpGInternal.BisulfiteTreatmentControlCheckLevel = value; }
    }

    public decimal BisulfiteTreatmentControlFailedLevel
    {
      get { return m_CpGInternal.BisulfiteTreatmentControlFailedLevel; }
      set { m_CpGInternal.BisulfiteTreatmentControlFailedLevel = value; }
    }

    public decimal RLUCutOffCheckValue
    {
      get
      {
        return m_CpGInternal.RLUCutOffCheckValue;
      }
      set
      {
        m_CpGInternal.RLUCutOffCheckValue = value;
      }
    }

    public decimal RLUCutOffFailedValue
    {
      get
      {
        return m_CpGInternal.RLUCutOffFailedValue;
      }
      set
      {
        m_CpGInternal.RLUCutOffFailedValue = value;
      }
    }

    public int MaximalNrCheckedOrFailedForPassedQuality
    {
      get { return m_CpGInternal.MaximalNrCheckedOrFailedForPassedQuality; }
      set { m_CpGInternal.MaximalNrCheckedOrFailedForPassedQuality = value; }
    }

    public int MaximalNrFailedForCheckedQuality
    {
      get { return m_CpGInternal.MaximalNrFailedForCheckedQuality; }
      set { m_CpGInternal.MaximalNrFailedForCheckedQuality = value; }
    }

    #endregion

    #region IPolymorphismWellAnalysisSetup Members        

    public decimal SignalToNoise_TemplateLimit
    {
      get { return m_CpGInternal.SignalToNoise_TemplateLimit; }
      set { m_CpGInternal.SignalToNoise_TemplateLimit = value; }
    }

    public decimal SignalToNoise_PolymorphismCheckLimit
    {
      get { return m_CpGInternal.SignalToNoise_PolymorphismCheckLimit; }
      set { m_CpGInternal.SignalToNoise_PolymorphismCheckLimit = value; }
    }

    public decimal SignalToNoise_PolymorphismFailedLimit
    {
      get { return m_CpGInternal.SignalToNoise_PolymorphismFailedLimit; }
      set { m_CpGInternal.SignalToNoise_PolymorphismFailedLimit = value; }
    }

    public void SetAnalyzePolymorphism( int polymorphismNr, bool analyze )
    {
      m_CpGInternal.SetAnalyzePolymorphism( polymorphismNr, analyze );
    }

    public bool GetAnalyzePolymorphism( int polymorphismNr )
    {
      return m_CpGInternal.GetAnalyzePolymorphism( polymorphismNr );
    }

    public int[] GetAnalyzePolymorphisms()
    {
      return m_CpGInternal.GetAnalyzePolymorphisms();
    }

    public Nullable<decimal> GetPolymorphismLowMethylationLimit( int polymorphismNr )
    {
      return m_CpGInternal.GetPolymorphismLowMethylationLimit( polymorphismNr );
    }

    public Nullable<decimal> GetPolymorphismHighMethylationLimit( int polymorphismNr )
    {
      return m_CpGInternal.GetPolymorphismHighMethylationLimit( polymorphismNr );
    }

    public void SetPolymorphismLowMethylationLimit( int polymorphismNr, decimal limit )
    {
      m_CpGInternal.SetPolymorphismLowMethylationLimit( polymorphismNr, limit );
    }

    public void SetPolymorphismHighMethylationLimit( int polymorphismNr, decimal limit )
    {
      m_CpGInternal.SetPolymorphismHighMethylationLimit( polymorphismNr, limit );
    }

    public bool GetIgnoreHighPreSequencingSignal()
    {
      return m_CpGInternal.IgnoreHighPreSequencingSignal;
    }

    public void SetIgnoreHighPreSequencingSignal( bool value )
    {
      m_CpGInternal.IgnoreHighPreSequencingSignal = value;
    }

    public bool SaveIgnoredWarnings
    {
      get { return m_CpGInternal.SaveIgnoredWarnings; }
      set { m_CpGInternal.SaveIgnoredWarnings = value; }
    }

    public bool GetIgnoreLowSignalToNoiseRatio()
    {
      return m_CpGInternal.IgnoreLowSignalToNoiseRatio;
    }

    public void SetIgnoreLowSignalToNoiseRatio( bool value )
    {
      m_CpGInternal.IgnoreLowSignalToNoiseRatio = value;
    }

    public bool GetIgnoreInitialBaselineDrift()
    {
      return m_CpGInternal.IgnoreInitialBaselineDrift;
    }

    public void SetIgnoreInitialBaselineDrift( bool value )
    {
      m_CpGInternal.IgnoreInitialBaselineDrift = value;
    }

    public bool GetIgnorePossibleDispensationErrors()
    {
      return m_CpGInternal.IgnorePossibleDispensationErrors;
    }

    public void SetIgnorePossibleDispensationErrors( bool value )
    {
      m_CpGInternal.IgnorePossibleDispensationErrors = value;
    }

    public bool GetIgnoreWidePeaks()
    {
      return m_CpGInternal.IgnoreWidePeaks;
    }

    public void SetIgnoreWidePeaks( bool value )
    {
      m_CpGInternal.IgnoreWidePeaks = value;
    }
    
    public StringencyLevel StringencyLevel
    {
      get { return m_CpGInternal.StringencyLevel; }
      set { m_CpGInternal.StringencyLevel = value; }
    }

    public StringencyValue SitePatternDistanceStringencyValue
    {
      get
      {
        // The second semicolon is an empty statement and has no effect.
        return m_CpGInternal.SitePatternDistanceStringencyValue; ;
      }
      set
      {
        m_CpGInternal.SitePatternDistanceStringencyValue = value;
      }
    }

    public StringencyValue SiteSumDistanceStringencyValue
    {
      get
      {
        return m_CpGInternal.SiteSumDistanceStringencyValue;
      }
      set
      {
        m_CpGInternal.SiteSumDistanceStringencyValue = value;
      }
    }

    #endregion

    #region IProjectFile Members    

    /// <summary>
    /// Always returns the time this object was built (see m_CreatedDate).
    /// </summary>
    public DateTime CreatedDate
    {
      get { return m_CreatedDate; }
    }   

    /// <summary>
    /// These constants identify the setup kind and its format version, 1.0.
    /// </summary>
    public string Type
    {
      get { return "Meth"; }
    }

    public int MajorVersion
    {
      get { return 1; }
    }

    public int MinorVersion
    {
      get { return 0; }
    }

    public string Namespace
    {
      get { return @"http://www.pyrosequencing.com/pyrosmart/Analysis"; }
    }

    #endregion

    public DispensationRegionType[] RegionTypes()
    {
      return m_CpGInternal.RegionTypes();
    }

    public int[] WhatRegionIsTheDispensationPartOf()
    {
      return m_CpGInternal.WhatRegionIsTheDispensationPartOf();
    }

    public int AnalyzableDispensationOrderLength()
    {
      return m_CpGInternal.AnalyzableDispensationOrderLength();
    }

    public int GetNrRegions()
    {
      return m_CpGInternal.GetNrRegions();
    }

    public int[] WhatDispensationsArePartOfThisRegion( int regionNr )
    {
      return m_CpGInternal.WhatDispensationsArePartOfThisRegion( regionNr );
    }

    /// <summary>
    /// Builds a new sequence object from the current S2A on each call, so the caller gets no shared
    /// instance.
    /// </summary>
    public Sequence GetSequenceToAnalyze()
    {
      return new CpGSequence( GetS2A() );
    }

    /// <summary>
    /// Rebuilds the setup from the same S2A while keeping the sequence before treatment, its
    /// direction, the dispensation order and the polymorphism names. Every analysis parameter
    /// returns to its default. The old wrapper is kept only so the names can be copied from it at
    /// the end.
    /// </summary>
    public void ToDefault()
    {      
      string s2a = GetS2A();
      // These locals share names with properties, which is why the restoring assignments below are
      // qualified with this.
      string SequenceBeforeBisulfiteTreatment = this.SequenceBeforeBisulfiteTreatment;
      SequenceDirection SBBTDirection = this.SBBTDirection;
      string dispOrder = GetDispOrder();
     

      CpG_1_0_Wrapper oldCpG = m_CpGInternal;

      m_CpGInternal = new CpG_1_0_Wrapper( s2a );

      if ( !String.IsNullOrEmpty( dispOrder ) )
      {
        // Goes through the public SetDispOrder so the new wrapper also gets the multi-shot order
        // and derived values. Any values this produces are overwritten by SetParametersToDefault
        // afterwards.
        SetDispOrder( dispOrder );
      }

      this.SequenceBeforeBisulfiteTreatment = SequenceBeforeBisulfiteTreatment;
      this.SBBTDirection = SBBTDirection;      

      // Runs after the order is set, because the dispensation-order defaults are computed from the
      // current order.
      SetParametersToDefault();

      RestoreVariablePosition( oldCpG );
    }

    /// <summary>
    /// Resets the analysis, polymorphism and dispensation-order parameters. The last of these needs
    /// a dispensation order already stored.
    /// </summary>
    private void SetParametersToDefault()
    {
      Analysis.SetTheAnalysisParametersToDefaultValues( this );
      Analysis.SetThePolymorphismAnalysisParametersToDefaultValues( this );
      Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues( this );
    }

    /// <summary>
    /// Copies each polymorphism name from the old wrapper to the same index in the current one.
    /// Names are matched by position only, for indexes 0 up to the old count minus one.
    /// </summary>
    private void RestoreVariablePosition( CpG_1_0_Wrapper oldWrapper )
    {
      int totalVar = oldWrapper.GetTotalNrPolymorphisms();

      for ( int i = 0; i < totalVar; ++i )
      {
        string name = oldWrapper.GetPolymorphismName( i );
        m_CpGInternal.SetPolymorphismName( name, i );        
      }
    }
  }
}
