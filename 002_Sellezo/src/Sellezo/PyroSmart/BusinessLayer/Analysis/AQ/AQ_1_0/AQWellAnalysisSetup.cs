/*
 * Holds the AQ 1.0 analysis settings for one well and delegates every stored value to an
 * AQ_1_0_Wrapper, while the static Analysis helpers supply default values and remap
 * per-dispensation arrays. Constructors build the wrapper from an S2A string, an AQAnalysis or an
 * XmlElement, and only the string constructor also applies default analysis and polymorphism
 * parameters. The per-dispensation array properties repair themselves on read: when a stored
 * array's length differs from the dispensation order's length, it is replaced with start values
 * and written back. Changing the dispensation order either resets parameters to defaults or
 * carries existing peak and subtraction choices over to the new order. ToDefault rebuilds the
 * wrapper from the current S2A and dispensation order.
 */
using System;
using System.Xml;

using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.DataLayer.Analysis.AQ_1_0;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.AQ.AQ_1_0
  {
  internal class AQWellAnalysisSetup : IAQWellAnalysisSetup
    {
    /// <summary>
    /// Every setting lives in this wrapper. ToDefault replaces it, and it stays null when the
    /// private parameterless constructor is used.
    /// </summary>
    AQ_1_0_Wrapper _wrapper = null;
    /// <summary>
    /// Set in every constructor to the time this object was built. It is not read from XML or from
    /// an AQAnalysis, and ToDefault keeps it.
    /// </summary>
    readonly DateTime _createdDate;

    /// <summary>
    /// The wrapper is created before the default setters run, because those helpers receive this
    /// object and all of its members go through _wrapper.
    /// </summary>
    public AQWellAnalysisSetup(System.String s2a)
      {
      _createdDate=DateTime.Now;
      _wrapper = new AQ_1_0_Wrapper(s2a);
      Analysis.SetTheAnalysisParametersToDefaultValues(this);
      Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
      }

    AQWellAnalysisSetup()
      {
      _createdDate=DateTime.Now;
      }

    /// <summary>
    /// No defaults are applied here, so the values are whatever the wrapper takes from the given
    /// AQAnalysis.
    /// </summary>
    public AQWellAnalysisSetup(AQAnalysis setup)
      {
      _createdDate=DateTime.Now;
      _wrapper = new AQ_1_0_Wrapper(setup);
      }

    /// <summary>
    /// No defaults are applied here either; the values come from the XML element as the wrapper
    /// reads it.
    /// </summary>
    public AQWellAnalysisSetup(XmlElement xmlElement)
      {
      _createdDate=DateTime.Now;
      _wrapper = new AQ_1_0_Wrapper(xmlElement);
      }

    /// <summary>
    /// Compares only the values tested below. For example, BlankCheck, BlankFail, the Ignore flags
    /// and StringencyLevel take no part. The dispensation order counts only when IncludeDispOrder
    /// is true.
    /// </summary>
    public bool Equal(IWellAnalysisSetup wellSetup, bool IncludeDispOrder)
      {
      bool equal=true;
      IAQWellAnalysisSetup setup;
      if ((setup=wellSetup as IAQWellAnalysisSetup) != null)
        {
        if (APeakReductionFactor != setup.APeakReductionFactor)
          equal=false;
        if (RLUCutOffCheckValue != setup.RLUCutOffCheckValue)
          equal=false;
        if (RLUCutOffFailedValue != setup.RLUCutOffFailedValue)
          equal=false;
        if (this.SNPSumDistanceStringencyValue != setup.SNPSumDistanceStringencyValue)
          equal=false;
        if (this.SNPPatternDistanceStringencyValue != setup.SNPPatternDistanceStringencyValue)
          equal=false;
        if (GetS2A() != setup.GetS2A())
          equal=false;
        
        if (IncludeDispOrder && GetDispOrder() != setup.GetDispOrder())
          equal=false;

        if (GetTotalNrPolymorphisms() != setup.GetTotalNrPolymorphisms())
          {
          equal=false;
          }
        else
          {
          // The counts are known to be equal here, so every polymorphism index is valid for both
          // setups.
          for (int polNr=0; polNr < GetTotalNrPolymorphisms(); polNr++)
            {
            if(GetAnalyzePolymorphism(polNr) != setup.GetAnalyzePolymorphism(polNr))
              {
              equal=false;
              break;
              }
            }
          }
        if (NonSpecificSignalSubtraction.Length != setup.NonSpecificSignalSubtraction.Length)
          equal=false;
        else
        for (int i=0; i < NonSpecificSignalSubtraction.Length; i++)
          {
          if(NonSpecificSignalSubtraction[i] != setup.NonSpecificSignalSubtraction[i])
            {
            equal=false;
            break;
            }
          }
        // nrMatches is the index into the other setup's ReferencePeaks. The length test stops the
        // loop from reading past its end when that array is shorter.
        int nrMatches=0;
          foreach (bool r in ReferencePeaks)
            {
              if (nrMatches >= setup.ReferencePeaks.Length || r != setup.ReferencePeaks[nrMatches])
                {
                  equal=false;
                  break;
                }
              nrMatches++;
            }
        
        }
      return equal;
      }
    public int GetTotalNrPolymorphisms()
      {
      return _wrapper.GetTotalNrPolymorphisms();
      }


    public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
      {
      return _wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
      }

    public int GetNrPolymorphismsInRegion(int regionNr)
      {
      return _wrapper.GetNrPolymorphismsInRegion(regionNr);
      }

    public int GetNrPolymorphismsInDispensation()
      {
      return _wrapper.GetNrPolymorphismsInDispensation();
      }


    public void SetPolymorphismName(string name, int nr)
      {
      _wrapper.SetPolymorphismName(name,nr);
      }

    /// <summary>
    /// While every parameter still has its default value, the new order simply gets fresh
    /// dispensation-order and polymorphism defaults. Once any parameter has been edited, the
    /// existing choices are remapped onto the new order instead.
    /// </summary>
    public void SetDispOrder(string dispOrder)
      {
      if (Analysis.HasTheParametersDefaultValues(this))
        {
        _wrapper.SetDispOrder(dispOrder);
        Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
        Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
        }
      else
        SetDispOrderWithoutParameterCheck(dispOrder);
      }

    /// <summary>
    /// The remapped arrays must be computed before the new order is stored. After that, the array
    /// getters would compare the old arrays against the new order's length and replace them with
    /// start values.
    /// </summary>
    public void SetDispOrderWithoutParameterCheck(string dispOrder)
      {
      string currentDispOrder=this.GetDispOrder();
      bool [] normalizationPeaks=null;
      bool [] qualityPeak=null;
      decimal [] nonSpecificSignalSubtractionValues=null;

      if ( !String.IsNullOrEmpty(_wrapper.GetDispOrder()) )
        {
        // Reading NormalizationPeaks, QualityPeak and NonSpecificSignalSubtraction here goes
        // through their getters, which first fit each array to the current order.
        normalizationPeaks = Analysis.NewNormalizationPeakValues(this.GetS2A(), currentDispOrder,dispOrder,NormalizationPeaks);
        qualityPeak = Analysis.NewQualityPeakValues(this.GetS2A(), currentDispOrder,dispOrder,QualityPeak);
        nonSpecificSignalSubtractionValues = Analysis.NewNonSpecificSignalSubtractionValues(this.GetS2A(), currentDispOrder,dispOrder,NonSpecificSignalSubtraction);
        }

      _wrapper.SetDispOrder(dispOrder);

      // currentDispOrder was captured before the change and equals the wrapper's old order, so
      // this branch matches the one above. With no previous order the remapped arrays stay null,
      // and defaults are built for the new order instead.
      if ( !String.IsNullOrEmpty(currentDispOrder) )
        {
        NormalizationPeaks = normalizationPeaks;
        QualityPeak = qualityPeak;
        NonSpecificSignalSubtraction = nonSpecificSignalSubtractionValues;
        }
      else
        Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
      }

    public string GetDispOrder()
      {
      return _wrapper.GetDispOrder();
      }

    public string GetPolymorphismName(int nr)
      {
      return _wrapper.GetPolymorphismName(nr);
      }

    public PolymorphismType GetPolymorphismType(int polymorphismNr)
      {
      return _wrapper.GetPolymorphismType(polymorphismNr);
      }

    public string GetPolymorphismPattern(int nr)
      {
      return _wrapper.GetPolymorphismPattern(nr);
      }

    public string[] GetPolymorphismAlleles(int nr)
      {
      return _wrapper.GetPolymorphismAlleles(nr);
      }

    public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
      {
      return _wrapper.GetPolymorphismFlagForAllRegions();
      }

    public String GetS2A()
      {
      return _wrapper.GetS2A();
      }

    public XmlElement ToXMLElement()
      {
      return _wrapper.ToXMLElement();
      }

    /// <summary>
    /// When the stored array's length does not match the dispensation order's length, it is rebuilt
    /// from NormalizationPeakStartValues and written back, so later reads return the stored copy.
    /// For example, a 4-letter order with a stored 3-element array triggers the rebuild. The setter
    /// stores the value without any length check.
    /// </summary>
    public bool[] NormalizationPeaks
      {
      get
        {
        bool[] normalizationPeaks=_wrapper.NormalizationPeaks;
        if (normalizationPeaks.Length != GetDispOrder().Length)
          {
          normalizationPeaks=Analysis.NormalizationPeakStartValues(GetS2A(), GetDispOrder());
          _wrapper.NormalizationPeaks = normalizationPeaks;
          }
        return _wrapper.NormalizationPeaks;
        }
      set
        {
        _wrapper.NormalizationPeaks=value;
        }
      }

    /// <summary>
    /// Same length repair as NormalizationPeaks, here using
    /// NonSpecificSignalSubtractionStartValues.
    /// </summary>
    public decimal[] NonSpecificSignalSubtraction
      {
      get
        {
        decimal[] nonSpecificSignalSubtraction=_wrapper.NonSpecificSignalSubtraction;
        if (nonSpecificSignalSubtraction.Length != GetDispOrder().Length)
          {
          nonSpecificSignalSubtraction = Analysis.NonSpecificSignalSubtractionStartValues(GetS2A(), GetDispOrder());
          _wrapper.NonSpecificSignalSubtraction = nonSpecificSignalSubtraction;
          }
        return _wrapper.NonSpecificSignalSubtraction;
        }
      set
        {
        _wrapper.NonSpecificSignalSubtraction = value;
        }
      }

    /// <summary>
    /// Same length repair, here rebuilt from BlankCheckLimitStartValues.
    /// </summary>
    public bool[] BlankFail
      {
      get
        {
        bool[] blankFail=_wrapper.BlankFail;
        if (blankFail.Length != GetDispOrder().Length)
          {
          blankFail=Analysis.BlankCheckLimitStartValues(GetS2A(), GetDispOrder());
          _wrapper.BlankFail=blankFail;
          }
        return _wrapper.BlankFail;
        }
      set
        {
        _wrapper.BlankFail=value;
        }
      }

    /// <summary>
    /// Same length repair, here rebuilt from BlankPassLimitStartValues.
    /// </summary>
    public bool[] BlankCheck
      {
      get
        {
        bool[] blankCheck=_wrapper.BlankCheck;
        if (blankCheck.Length != GetDispOrder().Length)
          {
          blankCheck=Analysis.BlankPassLimitStartValues(GetS2A(), GetDispOrder());
          _wrapper.BlankCheck=blankCheck;
          }
        return _wrapper.BlankCheck;
        }
      set
        {
        _wrapper.BlankCheck=value;
        }
      }

    /// <summary>
    /// Same length repair, here rebuilt from QualityPeakStartValues.
    /// </summary>
    public bool[] QualityPeak
      {
      get
        {
        bool[] qualityPeak=_wrapper.QualityPeak;
        if (qualityPeak.Length != GetDispOrder().Length)
          {
          qualityPeak=Analysis.QualityPeakStartValues(GetS2A(), GetDispOrder());
          _wrapper.QualityPeak=qualityPeak;
          }
        return _wrapper.QualityPeak;
        }
      set
        {
        _wrapper.QualityPeak=value;
        }
      }

    /// <summary>
    /// Derived rather than stored: a dispensation counts as a reference peak when it is a quality
    /// peak or a normalization peak. For example, quality [T,F,F] and normalization [F,T,F] give
    /// [T,T,F]. The getters called above first fit both arrays to the order's length, so indexing
    /// up to nrDisps stays in range.
    /// </summary>
    public bool[] ReferencePeaks
      {
      get
        {
        bool[] qualityPeak=this.QualityPeak;
        bool[] normalizationPeaks=this.NormalizationPeaks;
        int nrDisps=GetDispOrder().Length;
        bool[] referencePeaks=new bool[nrDisps];
        for (int i=0; i < nrDisps; i++)
          referencePeaks[i] = qualityPeak[i] || normalizationPeaks[i];
        return referencePeaks;
        }
      // Each true entry becomes a quality peak and/or a normalization peak only where Analysis
      // enables that dispensation for the role, and a false entry clears both. For example, true
      // with quality enabled and normalization disabled gives quality=true, normalization=false.
      // The loop runs over value.Length, so value must be no longer than the stored arrays.
      set
        {
        bool[] qualityPeak=this.QualityPeak;
        bool[] normalizationPeaks=this.NormalizationPeaks;

        bool[] enableForQualityPeak = Analysis.EnableDispensationsForQualityPeak(this.GetS2A(), GetDispOrder());
        bool[] enableForNormalizationPeak = Analysis.EnableDispensationsForSelectionAsNormalizationPeak(this.GetS2A(), GetDispOrder());

        for (int i=0; i < value.Length; i++)
          {
          qualityPeak[i] = enableForQualityPeak[i] && value[i];
          normalizationPeaks[i] = enableForNormalizationPeak[i] && value[i];
          }

        // The arrays are written back through the setters so the wrapper holds the changed values.
        this.QualityPeak=qualityPeak;
        this.NormalizationPeaks=normalizationPeaks;
        }
      }

    /// <summary>
    /// This scalar property and the ones after it, up to SNPSumDistanceStringencyValue, only read
    /// and write the wrapper, with no range check at this level.
    /// </summary>
    public decimal APeakReductionFactor
      {
      get
        {
        return _wrapper.APeakReductionFactor;
        }
      set
        {
        _wrapper.APeakReductionFactor=value;
        }
      }

    public decimal RLUCutOffCheckValue
      {
      get
        {
        return _wrapper.RLUCutOffCheckValue;
        }
      set
        {
        _wrapper.RLUCutOffCheckValue=value;
        }
      }

    public decimal RLUCutOffFailedValue
      {
      get
        {
        return _wrapper.RLUCutOffFailedValue;
        }
      set
        {
        _wrapper.RLUCutOffFailedValue=value;
        }
      }

    public int MaximalNrCheckedOrFailedForPassedQuality
      {
      get
        {
        return _wrapper.MaximalNrCheckedOrFailedForPassedQuality;
        }
      set
        {
        _wrapper.MaximalNrCheckedOrFailedForPassedQuality = value;
        }
      }

    public int MaximalNrFailedForCheckedQuality
      {
      get
        {
        return _wrapper.MaximalNrFailedForCheckedQuality;
        }
      set
        {
        _wrapper.MaximalNrFailedForCheckedQuality = value;
        }
      }

    public decimal SignalToNoise_TemplateLimit
      {
      get
        {
        return _wrapper.SignalToNoise_TemplateLimit;
        }
      set
        {
        _wrapper.SignalToNoise_TemplateLimit = value;
        }
      }

    public decimal SignalToNoise_PolymorphismCheckLimit
      {
      get
        {
        return _wrapper.SignalToNoise_PolymorphismCheckLimit;
        }
      set
        {
        _wrapper.SignalToNoise_PolymorphismCheckLimit = value;
        }
      }

    public decimal SignalToNoise_PolymorphismFailedLimit
      {
      get
        {
        return _wrapper.SignalToNoise_PolymorphismFailedLimit;
        }
      set
        {
        _wrapper.SignalToNoise_PolymorphismFailedLimit = value;
        }
      }

    public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
      {
      _wrapper.SetAnalyzePolymorphism(polymorphismNr, analyze);
      }

    public bool GetAnalyzePolymorphism(int polymorphismNr)
      {
      return _wrapper.GetAnalyzePolymorphism(polymorphismNr);
      }

    public int[] GetAnalyzePolymorphisms()
      {
      return _wrapper.GetAnalyzePolymorphisms();
      }

    public bool IgnoreHighPreSequencingSignal
      {
      get
        {
        return _wrapper.IgnoreHighPreSequencingSignal;
        }
      set
        {
        _wrapper.IgnoreHighPreSequencingSignal = value;
        }
      }

    public bool SaveIgnoredWarnings
      {
      get
        {
        return _wrapper.SaveIgnoredWarnings;
        }
      set
        {
        _wrapper.SaveIgnoredWarnings = value;
        }
      }
    public bool IgnoreLowSignalToNoiseRatio
      {
      get
        {
        return _wrapper.IgnoreLowSignalToNoiseRatio;
        }
      set
        {
        _wrapper.IgnoreLowSignalToNoiseRatio = value;
        }
      }

    public bool IgnoreInitialBaselineDrift
      {
      get
        {
        return _wrapper.IgnoreInitialBaselineDrift;
        }
      set
        {
        _wrapper.IgnoreInitialBaselineDrift = value;
        }
      }

    public bool IgnorePossibleDispensationErrors
      {
      get
        {
        return _wrapper.IgnorePossibleDispensationErrors;
        }
      set
        {
        _wrapper.IgnorePossibleDispensationErrors = value;
        }
      }

    public bool IgnoreWidePeaks
      {
      get
        {
        return _wrapper.IgnoreWidePeaks;
        }
      set
        {
        _wrapper.IgnoreWidePeaks = value;
        }
      }

    public StringencyLevel StringencyLevel
      {
      get
        {
        return _wrapper.StringencyLevel;
        }
      set
        {
        _wrapper.StringencyLevel = value;
        }
      }

    public String Note
      {
      get
        {
        return _wrapper.Note;
        }
      set
        {
        _wrapper.Note = value;
        }
      }

    public StringencyValue SNPPatternDistanceStringencyValue
      {
      get
        {
        return _wrapper.SNPPatternDistanceStringencyValue;
        }
      set
        {
        _wrapper.SNPPatternDistanceStringencyValue = value;
        }
      }

    public StringencyValue SNPSumDistanceStringencyValue
      {
      get
        {
        return _wrapper.SNPSumDistanceStringencyValue;
        }
      set
        {
        _wrapper.SNPSumDistanceStringencyValue = value;
        }
      }

    /// <summary>
    /// Reports when this object was built, not when the stored setup was first made.
    /// </summary>
    public DateTime CreatedDate
      {
      get { return _createdDate; }
      }


    /// <summary>
    /// Type, MajorVersion, MinorVersion and Namespace are constants that identify this setup as the
    /// AQ 1.0 format.
    /// </summary>
    public string Type
      {
      get
        {
        return "AQ";
        }
      }

    public int MajorVersion
      {
      get
        {
        return 1;
        }
      }

    public int MinorVersion
      {
      get
        {
        return 0;
        }
      }

    public string Namespace
      {
      get
        {
        return "AQ 1_0";
        }
      }

    /// <summary>
    /// The region and dispensation queries below pass straight through to the wrapper, which works
    /// them out from its S2A and dispensation order.
    /// </summary>
    public DispensationRegionType[] RegionTypes()
      {
      return _wrapper.RegionTypes();
      }

	 public int[] WhatRegionIsTheDispensationPartOf()
		 {
    return _wrapper.WhatRegionIsTheDispensationPartOf();
		 }

	 public int AnalyzableDispensationOrderLength()
		 {
    return _wrapper.AnalyzableDispensationOrderLength();
		 }

	 public int GetNrRegions()
		 {
    return _wrapper.GetNrRegions();
		 }

    public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
      {
      return _wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
      }


    /// <summary>
    /// The S2A and order are captured first because the new wrapper is built from the S2A alone and
    /// would lose the order. SetParametersToDefault then runs whichever branch SetDispOrder took,
    /// so the result always ends with default parameters. When the order is empty, SetDispOrder is
    /// skipped.
    /// </summary>
    public void ToDefault()
      {
      string currentS2A=GetS2A();
      string currentDispOrder=GetDispOrder();
      _wrapper = new AQ_1_0_Wrapper(currentS2A);
      if (!String.IsNullOrEmpty(currentDispOrder) )
        SetDispOrder(currentDispOrder);
      SetParametersToDefault();
      }

    /// <summary>
    /// The wrapper constructor does not apply defaults, so all three groups are set here: analysis,
    /// then polymorphism, then dispensation-order parameters.
    /// </summary>
    void SetParametersToDefault()
      {
      Analysis.SetTheAnalysisParametersToDefaultValues(this);
      Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
      Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
      }
    }
  }
