/*
 * Exposes a GT analysis setup for one well through several setup interfaces, keeping all of its
 * state in a GT_1_0_Wrapper that is built from an s2a string, a GTAnalysis or an XmlElement. Most
 * members pass straight through to that wrapper. The per-dispensation arrays are checked against
 * the length of the current dispensation order on every read and replaced with start values when
 * they differ. Changing the dispensation order either resets parameters to defaults or remaps the
 * existing arrays to the new order. ReferencePeaks is derived from the quality and normalization
 * arrays, and ToDefault rebuilds the wrapper while keeping s2a, dispensation order and
 * polymorphism names.
 */
#pragma warning disable 1591

namespace PririRa.BusinessLayer.Analysis.GT.GT_1_0
{
    using System;
    using System.Xml;

    using PririRa.DataLayer.Analysis.GT_1_0;
    using PririRa.Interfaces;

    using Utils = PririRa.Utils;

    internal class GTWellAnalysisSetup : IWellAnalysisSetup, IPolymorphismWellAnalysisSetup, IGTWellAnalysisSetup, IWellAnalysisSetupParameters, IPolymorphismWellAnalysisSetupParameters, IGTWellAnalysisSetupParameters
    {
        /// <summary>
        /// Holds every stored value of the setup; ToDefault replaces it with a fresh instance, so
        /// no reference to it should be kept outside this class.
        /// </summary>
        private GT_1_0_Wrapper wrapper;

        /// <summary>
        /// Taken from the local clock when the instance is built, so a setup loaded from XML or a
        /// GTAnalysis gets its load time here, not a stored value.
        /// </summary>
        private readonly DateTime createdDate = DateTime.Now;

        /// <summary>
        /// Only this constructor applies the general and polymorphism default parameters after
        /// building the wrapper.
        /// </summary>
        public GTWellAnalysisSetup(string s2a)
        {
            this.wrapper = new GT_1_0_Wrapper(s2a);

            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
        }

        private GTWellAnalysisSetup()
        { }

        /// <summary>
        /// Takes the parameters as the GTAnalysis holds them; no defaults are applied.
        /// </summary>
        public GTWellAnalysisSetup(GTAnalysis setup)
        {
            this.wrapper = new GT_1_0_Wrapper(setup);
        }

        /// <summary>
        /// Takes the parameters as the XML holds them; no defaults are applied.
        /// </summary>
        public GTWellAnalysisSetup(XmlElement xmlElement)
        {
            this.wrapper = new GT_1_0_Wrapper(xmlElement);
        }

        #region Interface

        #region IWellAnalysisSetup

        /// <summary>
        /// Returns false at once when the other setup is not an IGTWellAnalysisSetup. Otherwise it
        /// compares the peak reduction factor, both RLU cut-off limits, both stringency values,
        /// s2a, the dispensation order only when IncludeDispOrder is set, the polymorphism count,
        /// each polymorphism's analyze flag, and the non-specific signal subtraction and reference
        /// peak arrays element by element. Other limits, blank arrays and the note are not
        /// compared. Reading the array properties can write start values into either wrapper when a
        /// stored length does not match its dispensation order.
        /// </summary>
        public bool Equal(IWellAnalysisSetup wellSetup, bool IncludeDispOrder)
        {
            IGTWellAnalysisSetup otherSetup = wellSetup as IGTWellAnalysisSetup;
            IGTWellAnalysisSetup thisSetup = this;

            if (otherSetup != null)
            {
                if (thisSetup.APeakReductionFactor != otherSetup.APeakReductionFactor)
                {
                    return false;
                }

                if (thisSetup.RLUCutOffCheckValue != otherSetup.RLUCutOffCheckValue)
                {
                    return false;
                }

                if (thisSetup.RLUCutOffFailedValue != otherSetup.RLUCutOffFailedValue)
                {
                    return false;
                }

                if (thisSetup.GenotypeStringencyValue != otherSetup.GenotypeStringencyValue)
                {
                    return false;
                }

                if (thisSetup.SNPSumDistanceStringencyValue != otherSetup.SNPSumDistanceStringencyValue)
                {
                    return false;
                }

                // String != in C# compares values, so two setups built from equal s2a text match
                // here.
                if (thisSetup.GetS2A() != otherSetup.GetS2A())
                {
                    return false;
                }

                if (IncludeDispOrder && thisSetup.GetDispOrder() != otherSetup.GetDispOrder())
                {
                    return false;
                }

                if (thisSetup.GetTotalNrPolymorphisms() != otherSetup.GetTotalNrPolymorphisms())
                {
                    return false;
                }

                if (thisSetup.GetTotalNrPolymorphisms() != otherSetup.GetTotalNrPolymorphisms())
                {
                    return false;
                }

                // Index-wise comparison is only reached after the counts matched, so both sides
                // hold the same number of polymorphisms.
                for (int i = 0; i < thisSetup.GetTotalNrPolymorphisms(); i++)
                {
                    if (thisSetup.GetAnalyzePolymorphism(i) != otherSetup.GetAnalyzePolymorphism(i))
                    {
                        return false;
                    }
                }

                if (thisSetup.NonSpecificSignalSubtraction.Length != otherSetup.NonSpecificSignalSubtraction.Length)
                {
                    return false;
                }

                for (int polymorphismNr = 0; polymorphismNr < thisSetup.NonSpecificSignalSubtraction.Length; polymorphismNr++)
                {
                    if (thisSetup.NonSpecificSignalSubtraction[polymorphismNr] != otherSetup.NonSpecificSignalSubtraction[polymorphismNr])
                    {
                        return false;
                    }
                }

                // Manual index into the other setup's array, advanced alongside the foreach over
                // this setup's reference peaks.
                int polymorphismNrT = 0;
                if (thisSetup.ReferencePeaks.Length != otherSetup.ReferencePeaks.Length)
                {
                    return false;
                }
                foreach (bool nspst in this.ReferencePeaks)
                {
                    if (nspst != otherSetup.ReferencePeaks[polymorphismNrT++])
                    {
                        return false;
                    }
                }


                return true;
            }

            return false;
        }

        public int GetTotalNrPolymorphisms()
        {
            return this.wrapper.GetTotalNrPolymorphisms();
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return this.wrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return this.wrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return this.wrapper.GetNrPolymorphismsInDispensation();
        }

        public void SetPolymorphismName(string name, int nr)
        {
            this.wrapper.SetPolymorphismName(name, nr);
        }
        
        /// <summary>
        /// When all parameters still hold their defaults, the new order is stored and the
        /// dispensation-order and polymorphism defaults are recomputed for it. Otherwise the
        /// existing per-dispensation choices are carried over to the new order. The multi-shot
        /// order is set to the same string in both branches.
        /// </summary>
        public void SetDispOrder(string dispOrder)
        {
            if (Analysis.HasTheParametersDefaultValues(this))
            {
                this.wrapper.SetDispOrder(dispOrder);
                this.wrapper.SetMultiShotDispOrder(dispOrder);

                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
                Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            }
            else
            {
                this.SetDispOrderWithoutParameterCheck(dispOrder);
                this.wrapper.SetMultiShotDispOrder(dispOrder);
            }
        }

        /// <summary>
        /// Remaps the normalization, quality and non-specific subtraction arrays from the old order
        /// to the new one without touching other parameters. The remapped values are computed
        /// before the wrapper receives the new order, because the property getters used to read
        /// them compare array length with the current order and would otherwise replace the stored
        /// values with start values. With no previous order, the dispensation-order defaults are
        /// applied instead. The blank arrays are not remapped; their getters regenerate them on the
        /// next read if their length no longer matches.
        /// </summary>
        public void SetDispOrderWithoutParameterCheck(string dispOrder)
        {
            string oldDispOrder = this.GetDispOrder();

            bool[] normalization = null;
            bool[] quality = null;
            decimal[] nonSpecificSignalSubtraction = null;

            // Same test as on oldDispOrder, since GetDispOrder reads the wrapper; both empty and
            // null count as no previous order.
            if (!string.IsNullOrEmpty(this.wrapper.GetDispOrder()))
            {
                normalization = Analysis.NewNormalizationPeakValues(this.GetS2A(), oldDispOrder, dispOrder, this.NormalizationPeaks);
                quality = Analysis.NewQualityPeakValues(this.GetS2A(), oldDispOrder, dispOrder, this.QualityPeak);
                nonSpecificSignalSubtraction = Analysis.NewNonSpecificSignalSubtractionValues(this.GetS2A(), oldDispOrder, dispOrder, this.NonSpecificSignalSubtraction);
            }


            this.wrapper.SetDispOrder(dispOrder);

            if (!string.IsNullOrEmpty(oldDispOrder))
            {
                this.NormalizationPeaks = normalization;
                this.QualityPeak = quality;
                this.NonSpecificSignalSubtraction = nonSpecificSignalSubtraction;
            }
            else
            {
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
            }
        }

        public string GetMultiShotDispensationOrder()
        {
            return this.wrapper.GetMultiShotDispensationOrder();
        }

        public string GetDispOrder()
        {
            return this.wrapper.GetDispOrder();
        }

        public string GetPolymorphismName(int nr)
        {
            return this.wrapper.GetPolymorphismName(nr);
        }

        public Utils.PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            return this.wrapper.GetPolymorphismType(polymorphismNr);
        }

        public string GetPolymorphismPattern(int nr)
        {
            return this.wrapper.GetPolymorphismPattern(nr);
        }

        public void ClearWarnings()
        {
            this.wrapper.ClearWarnings();
        }

        public string[] GetPolymorphismAlleles(int nr)
        {
            return this.wrapper.GetPolymorphismAlleles(nr);
        }

        public Utils.PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return this.wrapper.GetPolymorphismFlagForAllRegions();
        }

        public string GetS2A()
        {
            return this.wrapper.GetS2A();
        }

        public XmlElement ToXMLElement()
        {
            return this.wrapper.ToXMLElement();
        }

        #endregion

        #region IGTWellAnalysisSetup

        /// <summary>
        /// Kept in step with the dispensation order: one flag per dispensation. If the stored
        /// array's length differs from the order length, start values derived from s2a and the
        /// order replace it and are written back, and the stored copy is returned.
        /// </summary>
        public bool[] NormalizationPeaks
        {
            get
            {
                bool[] normalization = this.wrapper.GetNormalizationPeaks();

                if (normalization.Length != this.GetDispOrder().Length)
                {
                    normalization = Analysis.NormalizationPeakStartValues(this.GetS2A(), this.GetDispOrder());
                    this.wrapper.SetNormalizationPeaks(normalization);
                }

                return this.wrapper.GetNormalizationPeaks();
            }
            set
            {
                this.wrapper.SetNormalizationPeaks(value);
            }
        }

        /// <summary>
        /// Same length rule as NormalizationPeaks: regenerated from s2a and the dispensation order
        /// when its length differs from the order length.
        /// </summary>
        public decimal[] NonSpecificSignalSubtraction
        {
            get
            {
                decimal[] nonSpecificSignalSubtraction = this.wrapper.GetNonSpecificSignalSubtraction();

                if (nonSpecificSignalSubtraction.Length != this.GetDispOrder().Length)
                {
                    nonSpecificSignalSubtraction = Analysis.NonSpecificSignalSubtractionStartValues(this.GetS2A(), this.GetDispOrder());
                    this.wrapper.SetNonSpecificSignalSubtraction(nonSpecificSignalSubtraction);
                }

                return this.wrapper.GetNonSpecificSignalSubtraction();
            }
            set
            {
                this.wrapper.SetNonSpecificSignalSubtraction(value);
            }
        }

        /// <summary>
        /// Regenerated with the blank check limit start values when its length differs from the
        /// dispensation order length.
        /// </summary>
        public bool[] BlankFail
        {
            get
            {
                bool[] blank = this.wrapper.GetBlankFail();

                if (blank.Length != this.GetDispOrder().Length)
                {
                    blank = Analysis.BlankCheckLimitStartValues(this.GetS2A(), this.GetDispOrder());
                    this.wrapper.SetBlankFail(blank);
                }

                return this.wrapper.GetBlankFail();
            }
            set
            {
                this.wrapper.SetBlankFail(value);
            }
        }

        /// <summary>
        /// Regenerated with the blank pass limit start values when its length differs from the
        /// dispensation order length.
        /// </summary>
        public bool[] BlankCheck
        {
            get
            {
                bool[] blank = this.wrapper.GetBlankCheck();

                if (blank.Length != this.GetDispOrder().Length)
                {
                    blank = Analysis.BlankPassLimitStartValues(this.GetS2A(), this.GetDispOrder());
                    this.wrapper.SetBlankCheck(blank);
                }

                return this.wrapper.GetBlankCheck();
            }
            set
            {
                this.wrapper.SetBlankCheck(value);
            }
        }

        /// <summary>
        /// Regenerated with the quality peak start values when its length differs from the
        /// dispensation order length.
        /// </summary>
        public bool[] QualityPeak
        {
            get
            {
                bool[] quality = this.wrapper.GetQualityPeaks();

                if (quality.Length != this.GetDispOrder().Length)
                {
                    quality = Analysis.QualityPeakStartValues(this.GetS2A(), this.GetDispOrder());
                    this.wrapper.SetQualityPeaks(quality);
                }

                return this.wrapper.GetQualityPeaks();
            }
            set
            {
                this.wrapper.SetQualityPeaks(value);
            }
        }

        /// <summary>
        /// Not stored itself: each dispensation counts as a reference peak when it is a quality
        /// peak or a normalization peak. For quality [T,F,F] and normalization [F,F,T] the result
        /// is [T,F,T]. Both source getters first bring their arrays to the order length, so
        /// indexing up to nrDisp stays inside them.
        /// </summary>
        public bool[] ReferencePeaks
        {
            get
            {
                bool[] quality = this.QualityPeak;
                bool[] normalization = this.NormalizationPeaks;

                int nrDisp = this.GetDispOrder().Length;

                bool[] result = new bool[nrDisp];

                for (int i = 0; i < nrDisp; i++)
                {
                    result[i] = quality[i] || normalization[i];                    
                }

                return result;
            }
            // Splits the value back into the two stored arrays, marking a dispensation only where
            // the value is true and that dispensation is enabled for the role. With value [T,T,F],
            // quality-enabled [T,F,T] and normalization-enabled [F,T,T], quality becomes [T,F,F]
            // and normalization [F,T,F]; reading ReferencePeaks then gives [T,T,F]. The loop runs
            // over value's length, so value is expected to have one entry per dispensation.
            set
            {
                bool[] quality = this.QualityPeak;
                bool[] normalization = this.NormalizationPeaks;

                bool[] usePeakForQuality = Analysis.EnableDispensationsForQualityPeak(this.GetS2A(), this.GetDispOrder());
                bool[] normalizationPeak = Analysis.EnableDispensationsForSelectionAsNormalizationPeak(this.GetS2A(), this.GetDispOrder());
                for (int i = 0; i < value.Length; i++)
                {
                    quality[i] = usePeakForQuality[i] && value[i];
                    normalization[i] = normalizationPeak[i] && value[i];
                }

                this.QualityPeak = quality;
                this.NormalizationPeaks = normalization;
            }
        }

        /// <summary>
        /// Compared in Equal, together with the two RLU cut-off limits below.
        /// </summary>
        public decimal APeakReductionFactor
        {
            get
            {
                return this.wrapper.GetAPeakReductionFactor();
            }
            set
            {
                this.wrapper.SetAPeakReductionFactor(value);
            }
        }

        public decimal RLUCutOffCheckValue
        {
            get
            {
                return this.wrapper.GetRluCutOffCheckLimit();
            }
            set
            {
                this.wrapper.SetRluCutOffCheckLimit(value);
            }
        }


        public decimal RLUCutOffFailedValue
        {
            get
            {
                return this.wrapper.GetRluCutOffFailedLimit();
            }
            set
            {
                this.wrapper.SetRluCutOffFailedLimit(value);
            }
        }

        /// <summary>
        /// Count limits for the quality verdict, stored in the wrapper; Equal does not compare
        /// them.
        /// </summary>
        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            get
            {
                return this.wrapper.GetMaximumNrCheckedOrFailedForPassedQuality();
            }
            set
            {
                this.wrapper.SetMaximumNrCheckedOrFailedForPassedQuality(value);
            }
        }

        public int MaximalNrFailedForCheckedQuality
        {
            get
            {
                return this.wrapper.GetMaximumNrFailedForCheckedQuality();
            }
            set
            {
                this.wrapper.SetMaximumNrFailedForCheckedQuality(value);
            }
        }

        /// <summary>
        /// Signal-to-noise limits stored in the wrapper; Equal does not compare them.
        /// </summary>
        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                return this.wrapper.GetTemplateLimit();
            }
            set
            {
                this.wrapper.SetTemplateLimit(value);
            }
        }

        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get
            {
                return this.wrapper.GetPolymorphismCheckLimit();
            }
            set
            {
                this.wrapper.SetPolymorphismCheckLimit(value);
            }
        }

        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            get
            {
                return this.wrapper.GetPolymorphismFailedLimit();
            }
            set
            {
                this.wrapper.SetPolymorphismFailedLimit(value);
            }
        }

        #endregion

        #region IPolymorphismWellAnalysisSetup

        /// <summary>
        /// Index runs over the polymorphisms counted by GetTotalNrPolymorphisms; Equal compares
        /// these flags for each index.
        /// </summary>
        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            this.wrapper.SetAnalyzePolymorphism(polymorphismNr, analyze);
        }

        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            return this.wrapper.GetAnalyzePolymorphism(polymorphismNr);
        }

        public int[] GetAnalyzePolymorphisms()
        {
            return this.wrapper.GetAnalyzePolymorphisms();
        }

        #endregion

        #region IWellAnalysisSetupParameters

        /// <summary>
        /// Read and written through the wrapper's high pre-sequencing signal flag.
        /// </summary>
        public bool ShowDispensationWarnings
        {
            get
            {
                return this.wrapper.GetIgnoreHighPreSequencingSignal();
            }
            set
            {
                this.wrapper.SetIgnoreHighPreSequencingSignal(value);
            }
        }

        public bool SaveIgnoredWarnings
        {
            get
            {
                return this.wrapper.GetSaveIgnoredWarnings();
            }
            set
            {
                this.wrapper.SetSaveIgnoredWarnings(value);
            }
        }

        /// <summary>
        /// Read and written through the wrapper's low signal-to-noise ratio flag.
        /// </summary>
        public bool UseNormalizationPeaks
        {
            get
            {
                return this.wrapper.GetIgnoreLowSignalToNoiseRatio();
            }
            set
            {
                this.wrapper.SetIgnoreLowSignalToNoiseRatio(value);
            }
        }

        /// <summary>
        /// Read and written through the wrapper's initial baseline drift flag.
        /// </summary>
        public bool RequireSignalCheck
        {
            get
            {
                return this.wrapper.GetIgnoreInitialBaselineDrift();
            }
            set
            {
                this.wrapper.SetIgnoreInitialBaselineDrift(value);
            }
        }

        /// <summary>
        /// Read and written through the wrapper's possible dispensation errors flag.
        /// </summary>
        public bool ExcludeFailedWells
        {
            get
            {
                return this.wrapper.GetIgnorePossibleDispensationErrors();
            }
            set
            {
                this.wrapper.SetIgnorePossibleDispensationErrors(value);
            }
        }

        /// <summary>
        /// Read and written through the wrapper's wide peaks flag.
        /// </summary>
        public bool EnableQualityCheck
        {
            get
            {
                return this.wrapper.GetIgnoreWidePeaks();
            }
            set
            {
                this.wrapper.SetIgnoreWidePeaks(value);
            }
        }
        public Utils.StringencyLevel StringencyLevel
        {
            get
            {
                return this.wrapper.GetStringencyLevel();
            }
            set
            {
                this.wrapper.SetStringencyLevel(value);
            }
        }

        public string Note
        {
            get
            {
                return this.wrapper.GetNote();
            }
            set
            {
                this.wrapper.SetNote(value);
            }
        }

        /// <summary>
        /// Compared in Equal, as is SNPSumDistanceStringencyValue.
        /// </summary>
        public Utils.StringencyValue GenotypeStringencyValue
        {
            get
            {
                return this.wrapper.GetGenotypeStringency();
            }
            set
            {
                this.wrapper.SetGenotypeStringency(value);
            }
        }

        public Utils.StringencyValue SNPSumDistanceStringencyValue
        {
            get
            {
                return this.wrapper.GetSumStringency();
            }
            set
            {
                this.wrapper.SetSumStringency(value);
            }
        }

        #endregion


        #region IWellAnalysisSteps

        public DateTime CreatedDate
        {
            get { return this.createdDate; }
        }

        /// <summary>
        /// Type name and major and minor version below are fixed values identifying this setup
        /// format.
        /// </summary>
        public string Type
        {
            get { return "GT"; }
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
            // Equals the namespace this class is declared in.
            get { return "PririRa.BusinessLayer.Analysis.GT.GT_1_0"; }
        }

        #endregion

        #endregion

        #region GTAnalysisMethod Call interface

        public Utils.DispensationRegionType[] RegionTypes()
        {
            return this.wrapper.RegionTypes();
        }

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return this.wrapper.WhatRegionIsTheDispensationPartOf();
        }

        public int AnalyzableDispensationOrderLength()
        {
            return this.wrapper.AnalyzableDispensationOrderLength();
        }

        public int GetNrRegions()
        {
            return this.wrapper.GetNrRegions();
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return this.wrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }

        /// <summary>
        /// Builds a new Sequence from the current s2a on each call, so callers get a separate
        /// object every time.
        /// </summary>
        public PririRa.Analysis.Structures.Sequence GetSequenceToAnalyze()
        {
            return new PririRa.Analysis.Structures.Sequence(this.GetS2A());
        }

        #endregion

        #region GTAnalysisMethodLocal

        /// <summary>
        /// Rebuilds the setup from its s2a so every stored parameter starts over, then puts back
        /// what identifies the well's assay. The dispensation order is reapplied through
        /// SetDispOrder on the fresh wrapper before the defaults are set, because the
        /// dispensation-order defaults depend on it. An empty or null order is left unset.
        /// Polymorphism names are then copied from the old wrapper.
        /// </summary>
        public void ToDefault()
        {
            string s2a = this.GetS2A();
            string dispOrder = this.GetDispOrder();

            // Kept so the polymorphism names can be restored after the wrapper is replaced.
            GT_1_0_Wrapper oldWrapper = this.wrapper;

            this.wrapper = new GT_1_0_Wrapper(s2a);
            if (!string.IsNullOrEmpty(dispOrder))
            {
                this.SetDispOrder(dispOrder);
            }

            // Applied after the order is set, so the dispensation-order defaults are computed for
            // that order.
            this.SetParametersToDefault();
            RestoreVariablePosition(oldWrapper);
        }

        /// <summary>
        /// Applies the general, polymorphism and dispensation-order defaults in that order.
        /// </summary>
        private void SetParametersToDefault()
        {
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
        }

        /// <summary>
        /// Copies each name by index, from 0 up to the old wrapper's polymorphism count, into the
        /// new wrapper at the same index.
        /// </summary>
        private void RestoreVariablePosition(GT_1_0_Wrapper oldWrapper)
        {
            int maxPolymorphismNr = oldWrapper.GetTotalNrPolymorphisms();

            for (int i = 0; i < maxPolymorphismNr; i++)
            {
                string name = oldWrapper.GetPolymorphismName(i);
                this.wrapper.SetPolymorphismName(name, i);
            }
        }

        #endregion
    }
}
