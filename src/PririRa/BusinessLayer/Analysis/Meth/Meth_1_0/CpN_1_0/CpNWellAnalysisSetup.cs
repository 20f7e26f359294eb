/*
 * A well analysis setup for combined methylation and polymorphism analysis, backed by a
 * CpN_1_0_Wrapper that holds every stored setting. Most members only forward to the wrapper. The
 * per-dispensation arrays (normalization, quality, blank and bisulfite flags, and nonspecific
 * subtraction values) fix themselves when read: if their length no longer matches the dispensation
 * order, start values come from the static Analysis helpers and are written back to the wrapper.
 * SetDispOrder either resets parameters to defaults or maps the existing per-dispensation settings
 * onto the new order. ToDefault rebuilds the wrapper and keeps the sequences, direction,
 * dispensation order and polymorphism names.
 */
using System;
using System.Linq;
using PririRa.Analysis;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis;
using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Structure;
// using PririRa.Analysis.AnalysisSteps.MethylationAnalysis.Settings; (nothing here uses it)
using PririRa.DataLayer.Analysis;
using PririRa.DataLayer.Analysis.CpN_1_0;
// using PririRa.Analysis.AnalysisMethods.PolymorphismAnalysis.Structures; (nothing here uses it)
// using PririRa.Analysis.AnalysisSteps.PolymorphismAnalysis.Settings; (nothing here uses it)
using System.Xml;
// using PririRa.Analysis.AnalysisSteps.Settings; (nothing here uses it)
using PririRa.BusinessLayer.Analysis;
using PririRa.Interfaces;
using PririRa.Utils;
using SequenceDirection = PririRa.Utils.SequenceDirection;

namespace PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpN_1_0
{
    /// <summary>
    /// One object implements the setup interfaces and their parameter counterparts, so callers that
    /// hold any of these views read and write the same wrapper state.
    /// </summary>
    internal class CpNWellAnalysisSetup : IWellAnalysisSetup, IPolymorphismWellAnalysisSetup, IMethylationWellAnalysisSetup, IWellAnalysisSetupParameters, IPolymorphismWellAnalysisSetupParameters, IMethylationWellAnalysisSetupParameters
    {
        /// <summary>
        /// Name of the root element of the stored setup (the XmlRoot of CpNAnalysis).
        /// </summary>
        public const string TagName = "CpNAnalysis";

        /// <summary>
        /// Every setting is read from and written to this wrapper. ToDefault replaces it with a
        /// fresh instance, so it cannot be readonly.
        /// </summary>
        private CpN_1_0_Wrapper m_setupWrapper;
        /// <summary>
        /// Each constructor sets this to the current time. A setup loaded from the database or from
        /// XML therefore reports when the object was built, not a stored creation time.
        /// </summary>
        private readonly DateTime m_CreatedDate;

        /// <summary>
        /// Used when you load a new file.
        /// </summary>
        /// <param name="s2a"></param>
        public CpNWellAnalysisSetup(string s2a)
        {
            this.m_CreatedDate = DateTime.Now;
            // The wrapper must exist before the default setters below run, because they write
            // through this object's properties into it.
            m_setupWrapper = new CpN_1_0_Wrapper(s2a);
            
            // Only general and polymorphism parameters get defaults here. Dispensation-order
            // parameters are set later, when SetDispOrder receives an order.
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
        }

       /// <summary>
       /// Empty setup.
       /// </summary>
        private CpNWellAnalysisSetup()
        {
            // Only the creation date is set; m_setupWrapper is left unassigned.
            this.m_CreatedDate = DateTime.Now;
        }

        /// <summary>
        /// Loads a setup from DB into business object.
        /// </summary>
        /// <param name="setup"></param>
        public CpNWellAnalysisSetup(PririRa.DataLayer.Analysis.CpN_1_0.CpNAnalysis setup)
        {
            this.m_CreatedDate = DateTime.Now;
            // No defaults are applied, so the values stored in the database record stay as they
            // are.
            m_setupWrapper = new CpN_1_0_Wrapper(setup);
        }

        public CpNWellAnalysisSetup(XmlElement xmlElement)
        {
            this.m_CreatedDate = DateTime.Now;
            // As with the database constructor, the wrapper is filled from the XML element and no
            // defaults are applied.
            m_setupWrapper = new CpN_1_0_Wrapper(xmlElement);
        }        

        #region IWellAnalysisSetup Members        

        public void ClearWarnings()
        {
            // Warnings live in the wrapper, so clearing them there is all that is needed.
            m_setupWrapper.ClearWarnings();
        }

        /// <summary>
        /// Compares the analysis parameters against another setup seen as
        /// IMethylationWellAnalysisSetup. If the cast with 'as' gives null (a null argument or
        /// another setup kind), no comparison runs and the result stays true.
        /// </summary>
        public bool Equal(IWellAnalysisSetup wellSetup, bool includeDispOrder)
        {
            // Most mismatches set this flag and let the remaining checks run. Only the array
            // length check further down returns at once.
            bool isEqual = true;
            IMethylationWellAnalysisSetup wi2 = wellSetup as IMethylationWellAnalysisSetup;
            IMethylationWellAnalysisSetup wi1 = this;

            if (wi2 != null)
            {
                if (wi1.APeakReductionFactor != wi2.APeakReductionFactor)
                {
                    isEqual = false;
                }
                if (wi1.RLUCutOffCheckValue != wi2.RLUCutOffCheckValue)
                {
                    isEqual = false;
                }
                if (wi1.RLUCutOffFailedValue != wi2.RLUCutOffFailedValue)
                {
                    isEqual = false;
                }
                if (wi1.SiteSumDistanceStringencyValue != wi2.SiteSumDistanceStringencyValue)
                {
                    isEqual = false;
                }

                if (wi1.SitePatternDistanceStringencyValue != wi2.SitePatternDistanceStringencyValue)
                {
                    isEqual = false;
                }

                if (wi1.BisulfiteTreatmentControlCheckLevel != wi2.BisulfiteTreatmentControlCheckLevel)
                {
                    isEqual = false;
                }
                if (wi1.BisulfiteTreatmentControlFailedLevel != wi2.BisulfiteTreatmentControlFailedLevel)
                {
                    isEqual = false;
                }
                if (wi1.SequenceBeforeBisulfiteTreatment != wi2.SequenceBeforeBisulfiteTreatment)
                {
                    isEqual = false;
                }
                // Directions are compared by their string form, not by enum value.
                if (wi1.SBBTDirection.ToString() != wi2.SBBTDirection.ToString())
                {
                    isEqual = false;
                }
                if (wi1.GetS2A() != wi2.GetS2A())
                {
                    isEqual = false;
                }
                // Callers can leave out the dispensation order, for example to compare setups that
                // differ only in their order.
                if (includeDispOrder)
                {
                    if (wi1.GetDispOrder() != wi2.GetDispOrder())
                    {
                        isEqual = false;
                    }
                }

                // If the polymorphism counts differ, the per-polymorphism loop is skipped.
                // Otherwise, for each index the analyze flag is checked first and then both
                // limits.
                if (wi1.GetTotalNrPolymorphisms() != wi2.GetTotalNrPolymorphisms())
                {
                    isEqual = false;
                }
                else
                {
                    for (int i = 0; i < wi1.GetTotalNrPolymorphisms(); i++)
                    {
                        if (wi1.GetAnalyzePolymorphism(i) != wi2.GetAnalyzePolymorphism(i))
                        {
                            isEqual = false;
                            break;
                        }
                        else
                        {
                            // The limits are nullable decimals compared with lifted !=. Two nulls
                            // count as equal, while null against 0.5 counts as unequal.
                            if (wi1.GetPolymorphismLowMethylationLimit(i) != wi2.GetPolymorphismLowMethylationLimit(i))
                            {
                                isEqual = false;
                                break;
                            }
                            if (wi1.GetPolymorphismHighMethylationLimit(i) != wi2.GetPolymorphismHighMethylationLimit(i))
                            {
                                isEqual = false;
                                break;
                            }
                        }
                    }
                }

                // The lengths are checked before the element loops, so indexing into wi2's arrays
                // with wi1's indexes cannot run out of range.
                if (wi1.NonSpecificSignalSubtraction.Length != wi2.NonSpecificSignalSubtraction.Length
                    || wi1.ReferencePeaks.Length != wi2.ReferencePeaks.Length
                    || wi1.BisulfiteTreatmentControls.Length != wi2.BisulfiteTreatmentControls.Length)
                {
                    return false;
                }
                // Decimal equality is by value, so 1.0 and 1.00 count as the same subtraction
                // value.
                for (int i = 0; i < wi1.NonSpecificSignalSubtraction.Length; i++)
                {
                    if (wi1.NonSpecificSignalSubtraction[i] != wi2.NonSpecificSignalSubtraction[i])
                    {
                        isEqual = false;
                        break;
                    }
                }
                int counter = 0;
                // ReferencePeaks is the OR of quality and normalization flags. For example,
                // quality [T,F] with normalization [F,T] equals quality [F,T] with normalization
                // [T,F], because both give [T,T].
                foreach (bool isRef1 in wi1.ReferencePeaks)
                {
                    if (isRef1 != wi2.ReferencePeaks[counter++])
                    {
                        isEqual = false;
                        break;
                    }
                }
                counter = 0;
                foreach (bool isBisControl in wi1.BisulfiteTreatmentControls)
                {
                    if (isBisControl != wi2.BisulfiteTreatmentControls[counter++])
                    {
                        isEqual = false;
                        break;
                    }
                }
            }

            return isEqual;
        }
               
        public string Note
        {
            get
            {
                return m_setupWrapper.GetNote();
            }
            set
            {
                m_setupWrapper.SetNote(value);
            }
        }

        /// <summary>
        /// A fixed value, whatever the wrapper holds.
        /// </summary>
        public WellAnalysisSetupType SetupType
        {
            get
            {
                return WellAnalysisSetupType.MethylationAndPolymorphism;
            }
        }

        #endregion

        #region IMethylationWellAnalysisSetup Members
        public string SequenceBeforeBisulfiteTreatment
        {
            get
            {
                return m_setupWrapper.GetSequenceBeforeBisulfiteTreatment();
            }
            set
            {
                m_setupWrapper.SetSequenceBeforeBisulfiteTreatment(value);
            }
        }

        public string BisulfiteTreatmentControl
        {
            // A read-only string built by ArrayFunctions.BooleanArray2StringValue from
            // BisulfiteTreatmentControls. It goes through that getter, so reading it can rewrite
            // the stored controls when their length is out of step.
            get { return ArrayFunctions.BooleanArray2StringValue(this.BisulfiteTreatmentControls, "to do"); }
        }

        public SequenceDirection SBBTDirection
        {
            get
            {
                return m_setupWrapper.GetSbbtDirection();
            }
            set
            {
                m_setupWrapper.SetSbbtDirection(value);
            }
        }

        public int GetTotalNrPolymorphisms()
        {
            return m_setupWrapper.GetTotalNrPolymorphisms();
        }

        /// <summary>
        /// Methylation sites are counted as the wrapper's CpN sites. The CpG-named region members
        /// below likewise return CpN data.
        /// </summary>
        public int GetTotalNrOfMethylationSites()
        {
            return m_setupWrapper.GetTotalNrCpNs();
        }

        public int[] GetIndexesForPolymorphismsInRegion(int regionNr)
        {
            return m_setupWrapper.GetIndexesForPolymorphismsInRegion(regionNr);
        }

        public int[] GetIndexesForCpGsInRegion(int regionNr)
        {
            return m_setupWrapper.GetIndexesForCpNsInRegion(regionNr);
        }

        public int GetNrCpGsInRegion(int regionNr)
        {
            return m_setupWrapper.GetNrCpNsInRegion(regionNr);
        }

        public int GetNrPolymorphismsInRegion(int regionNr)
        {
            return m_setupWrapper.GetNrPolymorphismsInRegion(regionNr);
        }

        public int GetNrPolymorphismsInDispensation()
        {
            return m_setupWrapper.GetNrPolymorphismsInDispensation();
        }

        public void SetPolymorphismName(string name, int nr)
        {
            m_setupWrapper.SetPolymorphismName(name, nr);
        }

        /// <summary>
        /// If the parameters are still at their defaults and S2A is set, the new order is stored
        /// and the order-dependent and polymorphism parameters are reset to defaults. Otherwise the
        /// current per-dispensation settings are carried over to the new order. Both paths store
        /// the same string as the multi-shot order.
        /// </summary>
        public void SetDispOrder(string dispOrder)
        {
            if (Analysis.HasTheParametersDefaultValues(this) && (string.IsNullOrEmpty(this.GetS2A()) == false))
            {
                // The order is stored before the defaults are applied, so the default arrays are
                // built for the new order's length.
                m_setupWrapper.SetDispOrder(dispOrder);
                m_setupWrapper.SetMultiShotDispOrder(dispOrder);                
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
                Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            }
            else
            {
                SetDispOrderWithoutParameterCheck(dispOrder);
                m_setupWrapper.SetMultiShotDispOrder(dispOrder);                
            }

        }

        /// <summary>
        /// Stores a new dispensation order and keeps the per-dispensation settings by mapping them
        /// from the old order to the new one. Analysis helpers compute the mapping from S2A and
        /// both orders. With no previous order there is nothing to map, and the dispensation-order
        /// parameters get their defaults.
        /// </summary>
        public void SetDispOrderWithoutParameterCheck(string dispOrder)
        {
            // The old order is read before the wrapper changes. The mapping helpers need it, and
            // the current arrays must still match its length.
            string oldDispensationOrder = this.GetDispOrder();
            // Variables
            bool[] normPeak = null;
            bool[] qualityPeak = null;
            decimal[] nsContr = null;
            bool[] bisUGControl = null;

            // The old arrays are read through the getters, which first fix their length against
            // the old order. This has to happen before the order changes: afterwards the getters
            // would see a length mismatch and replace the arrays with start values. BlankFail and
            // BlankCheck are not mapped, so they are regenerated the next time they are read.
            if (!string.IsNullOrEmpty(oldDispensationOrder))
            {
                // Store old values

                normPeak = Analysis.NewNormalizationPeakValues(this.GetS2A(),
                                                                oldDispensationOrder,
                                                                dispOrder,
                                                                this.NormalizationPeaks);

                qualityPeak = Analysis.NewQualityPeakValues(this.GetS2A(),
                                                            oldDispensationOrder,
                                                            dispOrder,
                                                            this.QualityPeak);

                nsContr = Analysis.NewNonSpecificSignalSubtractionValues(this.GetS2A(),
                                                            oldDispensationOrder,
                                                            dispOrder,
                                                            this.NonSpecificSignalSubtraction);

                // The bisulfite controls also depend on the sequence before bisulfite treatment,
                // which is passed along with both orders.
                bisUGControl = Analysis.NewBisulfiteTreatmentControls(this.GetS2A(),
                                                            this.SequenceBeforeBisulfiteTreatment,
                                                            oldDispensationOrder,
                                                            dispOrder,
                                                            this.BisulfiteTreatmentControls);
            }


            // The order is stored only when S2A is not empty.
            if (!string.IsNullOrEmpty(this.GetS2A()))
            {
                m_setupWrapper.SetDispOrder(dispOrder);
            }


            // The setters write the mapped arrays straight into the wrapper, with no length check.
            if (!string.IsNullOrEmpty(oldDispensationOrder))
            {
                // Fill old values in again, try to save original settings ....
                this.NormalizationPeaks = normPeak;
                this.QualityPeak = qualityPeak;
                this.NonSpecificSignalSubtraction = nsContr;
                this.BisulfiteTreatmentControls = bisUGControl;
            }
            else
            {
                // There are no old values to carry over, so the arrays start from defaults for the
                // new order.
                Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
            }
        }

        public string GetMultiShotDispensationOrder()
        {
            return m_setupWrapper.GetMultiShotDispensationOrder();
        }

        public string GetDispOrder()
        {
            return m_setupWrapper.GetDispOrder();
        }

        public string GetPolymorphismName(int nr)
        {
            return m_setupWrapper.GetPolymorphismName(nr);
        }

        public PolymorphismType GetPolymorphismType(int polymorphismNr)
        {
            return m_setupWrapper.GetPolymorphismType(polymorphismNr);
        }

        public string GetPolymorphismPattern(int nr)
        {
            return m_setupWrapper.GetPolymorphismPattern(nr);
        }

        public string[] GetPolymorphismAlleles(int nr)
        {

            return m_setupWrapper.GetPolymorphismAlleles(nr);
        }

        public PolymorphismFlag[] GetPolymorphismFlagForAllRegions()
        {
            return m_setupWrapper.GetPolymorphismFlagForAllRegions();
        }

        public string GetS2A()
        {
            return m_setupWrapper.GetS2A();
        }

        public XmlElement ToXMLElement()
        {
            return m_setupWrapper.ToXMLElement();
        }

        /// <summary>
        /// If the stored array's length differs from the dispensation order's length, start values
        /// are generated from S2A and the order and saved. Example: order "ACGTA" (5) with 4 stored
        /// flags gives 5 fresh start values, and the old flags are lost. So reading this property
        /// can write to the wrapper.
        /// </summary>
        public bool[] NormalizationPeaks
        {
            get
            {
                bool[] correctValues = m_setupWrapper.GetNormalizationPeaks();
                if (correctValues.Length != this.GetDispOrder().Length)
                {
                    correctValues = Analysis.NormalizationPeakStartValues(this.GetS2A(), this.GetDispOrder());
                    m_setupWrapper.SetNormalizationPeaks(correctValues);
                }
                
                // The result is read back from the wrapper, not returned from the local variable.
                return m_setupWrapper.GetNormalizationPeaks();
            }
            set
            {
                m_setupWrapper.SetNormalizationPeaks(value);
            }
        }
        /// <summary>
        /// Same repair as NormalizationPeaks. The start values here also depend on
        /// SequenceBeforeBisulfiteTreatment, so changing that sequence does not rebuild the array
        /// unless the lengths differ.
        /// </summary>
        public bool[] BisulfiteTreatmentControls
        {
            get
            {
                bool[] correctValues = m_setupWrapper.GetBisulfiteControls();
                if (correctValues.Length != this.GetDispOrder().Length)
                {
                    correctValues = Analysis.BisulfitTreatmentControlStartValues(this.GetS2A(), this.SequenceBeforeBisulfiteTreatment, this.GetDispOrder());
                    m_setupWrapper.SetBisulfiteControls(correctValues);
                }
                return m_setupWrapper.GetBisulfiteControls();
            }
            set
            {
                m_setupWrapper.SetBisulfiteControls(value);
            }
        }

        /// <summary>
        /// Same length repair, using the start values from NonSpecificSignalSubtractionStartValues.
        /// </summary>
        public decimal[] NonSpecificSignalSubtraction
        {
            get
            {
                decimal[] correctValues = m_setupWrapper.GetNonSpecificSignalSubtraction();
                if (correctValues.Length != this.GetDispOrder().Length)
                {
                    correctValues = Analysis.NonSpecificSignalSubtractionStartValues(this.GetS2A(), this.GetDispOrder());
                    m_setupWrapper.SetNonSpecificSignalSubtraction(correctValues);
                }
                return m_setupWrapper.GetNonSpecificSignalSubtraction();
            }
            set
            {
                m_setupWrapper.SetNonSpecificSignalSubtraction(value);
            }
        }
        /// <summary>
        /// Same length repair, using the start values from BlankCheckLimitStartValues.
        /// </summary>
        public bool[] BlankFail
        {
            get
            {
                bool[] correctValues = m_setupWrapper.GetBlankFail();
                if (correctValues.Length != this.GetDispOrder().Length)
                {
                    correctValues = Analysis.BlankCheckLimitStartValues(this.GetS2A(), this.GetDispOrder());
                    m_setupWrapper.SetBlankFail(correctValues);
                }
                return m_setupWrapper.GetBlankFail();
            }
            set
            {
                m_setupWrapper.SetBlankFail(value);
            }
        }
        /// <summary>
        /// Same length repair, using the start values from BlankPassLimitStartValues.
        /// </summary>
        public bool[] BlankCheck
        {
            get
            {
                bool[] correctValues = m_setupWrapper.GetBlankCheck();
                if (correctValues.Length != this.GetDispOrder().Length)
                {
                    correctValues = Analysis.BlankPassLimitStartValues(this.GetS2A(), this.GetDispOrder());
                    m_setupWrapper.SetBlankCheck(correctValues);
                }
                return m_setupWrapper.GetBlankCheck();
            }
            set
            {
                m_setupWrapper.SetBlankCheck(value);
            }
        }
        /// <summary>
        /// Same length repair, using the start values from QualityPeakStartValues.
        /// </summary>
        public bool[] QualityPeak
        {
            get
            {
                bool[] correctValues = m_setupWrapper.GetQualityPeaks();
                if (correctValues.Length != this.GetDispOrder().Length)
                {
                    correctValues = Analysis.QualityPeakStartValues(this.GetS2A(), this.GetDispOrder());
                    m_setupWrapper.SetQualityPeaks(correctValues);
                }
                return m_setupWrapper.GetQualityPeaks();
            }
            set
            {
                m_setupWrapper.SetQualityPeaks(value);
            }
        }
        /// <summary>
        /// A combined view: a dispensation counts as a reference peak if it is a quality peak or a
        /// normalization peak. Example: quality [T,F,F] and normalization [F,T,F] give [T,T,F].
        /// </summary>
        public bool[] ReferencePeaks
        {
            get
            {
                // The repairing getters make both arrays match the dispensation order's length, so
                // indexing up to dispLength stays in range.
                bool[] referencePeaks = this.QualityPeak;
                bool[] normalizationPeaks = this.NormalizationPeaks;
                int dispLength = this.GetDispOrder().Length;
                bool[] ret = new bool[dispLength];
                for (int i = 0; i < dispLength; i++)
                {
                    ret[i] = referencePeaks[i] || normalizationPeaks[i];
                }
                return ret;
            }
            // Each true entry is set as a quality peak and/or normalization peak only where the
            // Analysis helpers allow that role. A false entry clears both. Example: value[i]=true
            // with enableQuality[i]=false and enableNorm[i]=true marks the position as
            // normalization only.
            set
            {
                bool[] referencePeaks = this.QualityPeak;
                bool[] normalizationPeaks = this.NormalizationPeaks;
                bool[] enableQuality = Analysis.EnableDispensationsForQualityPeak(this.GetS2A(), this.GetDispOrder());
                bool[] enableNorm = Analysis.EnableDispensationsForSelectionAsNormalizationPeak(this.GetS2A(), this.GetDispOrder());
                // The loop runs over value.Length, so value must not be longer than the
                // dispensation order. Positions past value.Length keep their current flags.
                for (int i = 0; i < value.Length; i++)
                {
                    referencePeaks[i] = enableQuality[i] && value[i];
                    normalizationPeaks[i] = enableNorm[i] && value[i];
                }
                // The changed arrays are written back to the wrapper through the setters.
                this.QualityPeak = referencePeaks;
                this.NormalizationPeaks = normalizationPeaks;
            }
        }
        public decimal APeakReductionFactor
        {
            get
            {
                return m_setupWrapper.GetAPeakReductionFactor();
            }
            set
            {
                m_setupWrapper.SetAPeakReductionFactor(value);
            }
        }
        public decimal BisulfiteTreatmentControlCheckLevel
        {
            get
            {
                return m_setupWrapper.GetBisulfiteTreatmentControlCheckLevel();
            }
            set
            {
                m_setupWrapper.SetBisulfiteTreatmentControlCheckLevel(value);
            }
        }
        public decimal BisulfiteTreatmentControlFailedLevel
        {
            get
            {
                return m_setupWrapper.GetBisulfiteTreatmentControlFailLevel();
            }
            set
            {
                m_setupWrapper.SetBisulfiteTreatmentControlFailLevel(value);
            }
        }
        public decimal RLUCutOffCheckValue
        {
            get
            {
                return m_setupWrapper.GetRluCutOffCheckLimit();
            }
            set
            {
                m_setupWrapper.SetRluCutOffCheckLimit(value);
            }
        }
        public decimal RLUCutOffFailedValue
        {
            get
            {
                return m_setupWrapper.GetRluCutOffFailedLimit();
            }
            set
            {
                m_setupWrapper.SetRluCutOffFailedLimit(value);
            }
        }
        /// <summary>
        /// These two counts are stored in the wrapper under its MaximumNr names.
        /// </summary>
        public int MaximalNrCheckedOrFailedForPassedQuality
        {
            get
            {
                return m_setupWrapper.GetMaximumNrCheckedOrFailedForPassedQuality();
            }
            set
            {
                m_setupWrapper.SetMaximumNrCheckedOrFailedForPassedQuality(value);
            }
        }
        public int MaximalNrFailedForCheckedQuality
        {
            get
            {
                return m_setupWrapper.GetMaximumNrFailedForCheckedQuality();
            }
            set
            {
                m_setupWrapper.SetMaximumNrFailedForCheckedQuality(value);
            }
        }
        /// <summary>
        /// The three signal-to-noise limits are stored under the wrapper's TemplateLimit,
        /// PolymorphismCheckLimit and PolymorphismFailedLimit settings.
        /// </summary>
        public decimal SignalToNoise_TemplateLimit
        {
            get
            {
                return m_setupWrapper.GetTemplateLimitSignalToNoise();
            }
            set
            {
                m_setupWrapper.SetTemplateLimitSignalToNoise(value);
            }
        }
        public decimal SignalToNoise_PolymorphismCheckLimit
        {
            get
            {
                return m_setupWrapper.GetPolymorphismCheckLimitSignalToNoise();
            }
            set
            {
                m_setupWrapper.SetPolymorphismCheckLimitSignalToNoise(value);
            }
        }
        public decimal SignalToNoise_PolymorphismFailedLimit
        {
            
            get
            {
                return m_setupWrapper.GetPolymorphismFailedLimitSignalToNoise();
            }
            set
            {
                m_setupWrapper.SetPolymorphismFailedLimitSignalToNoise(value);
            }

        }
        public void SetAnalyzePolymorphism(int polymorphismNr, bool analyze)
        {
            m_setupWrapper.SetAnalyzePolymorphism(polymorphismNr, analyze);
        }
        public bool GetAnalyzePolymorphism(int polymorphismNr)
        {
            return m_setupWrapper.GetAnalyzePolymorphism(polymorphismNr);
        }
        public int[] GetAnalyzePolymorphisms()
        {
            return m_setupWrapper.GetAnalyzePolymorphisms();
        }

        /// <summary>
        /// The nullable results of these getters are what Equal compares with lifted inequality.
        /// </summary>
        public decimal? GetPolymorphismLowMethylationLimit(int polymorphismNr)
        {
            return m_setupWrapper.GetPolymorphismLowMethylationLimit(polymorphismNr);
        }

        public decimal? GetPolymorphismHighMethylationLimit(int polymorphismNr)
        {
            return m_setupWrapper.GetPolymorphismHighMethylationLimit(polymorphismNr);
        }
        public void SetPolymorphismLowMethylationLimit(int polymorphismNr, decimal limit)
        {
            m_setupWrapper.SetPolymorphismLowMethylationLimit(polymorphismNr, limit);
        }
        public void SetPolymorphismHighMethylationLimit(int polymorphismNr, decimal limit)
        {
            m_setupWrapper.SetPolymorphismHighMethylationLimit(polymorphismNr, limit);
        }

        /// <summary>
        /// This flag is stored in the wrapper's IgnoreHighPreSequencingSignal setting. The getter
        /// and setter below use that same setting.
        /// </summary>
        public bool GetAllowNegativeValues()
        {
            return m_setupWrapper.GetIgnoreHighPreSequencingSignal();
        }

        public void SetAllowNegativeValues(bool value)
        {
            m_setupWrapper.SetIgnoreHighPreSequencingSignal(value);
        }

        public bool SaveIgnoredWarnings
        {
            get
            {
                return m_setupWrapper.GetSaveIgnoredWarnings();
            }
            set
            {
                m_setupWrapper.SetSaveIgnoredWarnings(value);
            }
        }

        /// <summary>
        /// The value is stored in the wrapper's IgnoreLowSignalToNoiseRatio setting.
        /// </summary>
        public bool GetSkipPolymorphismCheck()
        {
            return m_setupWrapper.GetIgnoreLowSignalToNoiseRatio();
        }

        public void SetSkipPolymorphismCheck(bool value)
        {
            m_setupWrapper.SetIgnoreLowSignalToNoiseRatio(value);
        }

        /// <summary>
        /// The value is stored in the wrapper's IgnoreInitialBaselineDrift setting.
        /// </summary>
        public bool GetUseLowSignalFilter()
        {
            return m_setupWrapper.GetIgnoreInitialBaselineDrift();
        }

        public void SetUseLowSignalFilter(bool value)
        {
            m_setupWrapper.SetIgnoreInitialBaselineDrift(value);
        }

        /// <summary>
        /// The value is stored in the wrapper's IgnorePossibleDispensationErrors setting.
        /// </summary>
        public bool GetIncludeRegionBoundaries()
        {
            return m_setupWrapper.GetIgnorePossibleDispensationErrors();
        }

        public void SetIncludeRegionBoundaries(bool value)
        {
            m_setupWrapper.SetIgnorePossibleDispensationErrors(value);
        }

        /// <summary>
        /// The value is stored in the wrapper's IgnoreWidePeaks setting.
        /// </summary>
        public bool GetReportUnusedSites()
        {
            return m_setupWrapper.GetIgnoreWidePeaks();
        }

        public void SetReportUnusedSites(bool value)
        {
            m_setupWrapper.SetIgnoreWidePeaks(value);
        }
        #endregion

        #region IWellAnalysisSetupParameters Members


        public StringencyLevel StringencyLevel
        {
            get
            {
                return m_setupWrapper.GetStringencyLevel();
            }
            set
            {
                m_setupWrapper.SetStringencyLevel(value);
            }
        }

        /// <summary>
        /// The site pattern and sum stringencies are the wrapper's CpN pattern and CpN sum
        /// stringencies. Equal compares both.
        /// </summary>
        public StringencyValue SitePatternDistanceStringencyValue
        {
            get
            {
                return m_setupWrapper.GetCpNPatternStringency();
            }
            set
            {
                m_setupWrapper.SetCpNPatternStringency(value);
            }
        }
        public StringencyValue SiteSumDistanceStringencyValue
        {
            get
            {
                return m_setupWrapper.GetCpNSumStringency();
            }
            set
            {
                m_setupWrapper.SetCpNSumStringency(value);
            }
        }

        /// <summary>
        /// Set by the constructors to construction time; it is not stored in the wrapper.
        /// </summary>
        public DateTime CreatedDate
        {
            get
            {
                return m_CreatedDate;
            }
        }
        #endregion

        #region IAnalysisSetup Members


        /// <summary>
        /// Type, major and minor version, and namespace are constants that describe this kind of
        /// setup, not the stored content.
        /// </summary>
        public string Type
        {
            get
            {
                return "Meth";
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
                return 0; ;
            }
        }

        public string Namespace
        {
            get
            {
                return "PririRa.Analysis.AnalysisMethods.MethylationAnalysis.CpN_1_0";
            }
        }

        #endregion

        #region IAnalysisSetup Members


        /// <summary>
        /// The region layout comes from the wrapper, and each call asks it again.
        /// </summary>
        public DispensationRegionType[] RegionTypes()
        {
            return m_setupWrapper.RegionTypes();
        }

        public int[] WhatRegionIsTheDispensationPartOf()
        {
            return m_setupWrapper.WhatRegionIsTheDispensationPartOf();
        }

        public int AnalyzableDispensationOrderLength()
        {
            return m_setupWrapper.AnalyzableDispensationOrderLength();
        }

        public int GetNrRegions()
        {
            return m_setupWrapper.GetNrRegions();
        }

        public int[] WhatDispensationsArePartOfThisRegion(int regionNr)
        {
            return m_setupWrapper.WhatDispensationsArePartOfThisRegion(regionNr);
        }

        /// <summary>
        /// Function to get the sequence
        /// </summary>
        /// <returns></returns>
        public Sequence GetSequenceToAnalyze()
        {
            // Each call builds a new CpNSequence from the current S2A.
            return new CpNSequence(this.GetS2A());
        }

        #endregion
         
        
        /// <summary>
        /// Rebuilds the setup from S2A and keeps the dispensation order, the sequence before
        /// bisulfite treatment, its direction and the polymorphism names. Every other parameter
        /// goes back to its default.
        /// </summary>
        public void ToDefault()
        {
            // These values are read before the wrapper is replaced, because every getter reads
            // from the current wrapper.
            string s2a = this.GetS2A();
            string sbbt = this.SequenceBeforeBisulfiteTreatment;
            SequenceDirection dir = this.SBBTDirection;
            string dispOrder = this.GetDispOrder();

            // The old wrapper is kept only so the polymorphism names can be copied back at the
            // end.
            CpN_1_0_Wrapper oldWrapper = this.m_setupWrapper;
            this.m_setupWrapper = new CpN_1_0_Wrapper(s2a);
            if (!string.IsNullOrEmpty(dispOrder))
            {
                // SetDispOrder runs on the fresh wrapper. Whichever branch it takes,
                // SetParametersToDefault below resets all three parameter groups afterwards.
                this.SetDispOrder(dispOrder);
            }
            this.SequenceBeforeBisulfiteTreatment = sbbt;
            this.SBBTDirection = dir;
            // Defaults are applied after the sequence and direction are restored, so the default
            // calls see the restored values.
            this.SetParametersToDefault();
            RestoreVariablePosition(oldWrapper);

        }

        /// <summary>
        /// The three default groups are applied in order: general analysis, polymorphism, then
        /// dispensation order.
        /// </summary>
        private void SetParametersToDefault()
        {
            Analysis.SetTheAnalysisParametersToDefaultValues(this);
            Analysis.SetThePolymorphismAnalysisParametersToDefaultValues(this);
            Analysis.SetTheDispensationOrderAnalysisParametersToDefaultValues(this);
            
        }
        /// <summary>
        /// Copies only the polymorphism names, matched by index. The loop is bounded by the old
        /// wrapper's count, and analyze flags and limits keep the defaults just set.
        /// </summary>
        private void RestoreVariablePosition(CpN_1_0_Wrapper oldWrapper)
        {
            int nrVariablePositions = oldWrapper.GetTotalNrPolymorphisms();

            for (int i = 0; i < nrVariablePositions; i++)
            {
                string name = oldWrapper.GetPolymorphismName(i);
                this.m_setupWrapper.SetPolymorphismName(name, i);
            }

        }



       
    }
}
