using System;
using System.Configuration;
using System.Threading;
using System.Collections.Generic;

namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis
{
    [SettingsGroupName("SQAApplicationScopedParametersPyro4")]
    [SettingsProviderAttribute("System.Configuration.LocalFileSettingsProvider")]
    public class SQAApplicationScopedParametersPyro4 : ApplicationSettingsBase
    {
        #region Constructor & Singelton

        private static object _syncObject = new object();

        public SQAApplicationScopedParametersPyro4()
        {
        }

        #endregion

        #region Properties
        //Used to hold the "global" (static) instance of this settings class.
        private static SQAApplicationScopedParametersPyro4 _value = null;

        public static SQAApplicationScopedParametersPyro4 Value
        {
            get
            {
                if (SQAApplicationScopedParametersPyro4._value == null)
                {
                    //lock so parallel thread can wait for creation of object.
                    System.Threading.Monitor.Enter(_syncObject);

                    //Second check if _value is still null (we were waiting to exit sync)
                    if (SQAApplicationScopedParametersPyro4._value == null)
                    {
                        try
                        {
                            //create new object.
                            SQAApplicationScopedParametersPyro4._value = new SQAApplicationScopedParametersPyro4();
                        }
                        finally
                        {
                            //end synchronization
                            System.Threading.Monitor.Exit(_syncObject);
                        }
                    }
                    else
                    {
                        System.Threading.Monitor.Exit(_syncObject);
                    }
                }

                return SQAApplicationScopedParametersPyro4._value;
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("2")]
        public Int32 PlusShiftCompLevel
        {
            get
            {
                return ((Int32)(this["PlusShiftCompLevel"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("2")]
        public Int32 MinusShiftCompLevel
        {
            get
            {
                return ((Int32)(this["MinusShiftCompLevel"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("50")]
        public Int32 NrOfUsedDisps
        {
            get
            {
                return ((Int32)(this["NrOfUsedDisps"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean PlusShiftCompOn
        {
            get
            {
                return ((Boolean)(this["PlusShiftCompOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean MinusShiftCompOn
        {
            get
            {
                return ((Boolean)(this["MinusShiftCompOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean RestartCompOn
        {
            get
            {
                return ((Boolean)(this["RestartCompOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean ReAnalyzeWithKnownBases
        {
            get
            {
                return ((Boolean)(this["ReAnalyzeWithKnownBases"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("3")]
        public Int32 MinusShiftMultiplicity
        {
            get
            {
                return ((Int32)(this["MinusShiftMultiplicity"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.02</double>")]
        public Double ShiftPeakLimit
        {
            get
            {
                return ((Double)(this["ShiftPeakLimit"]));
            }
        }

        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.04</double>")]
        public Double MaxMinusShiftPercentage
        {
            get
            {
                return ((Double)(this["MaxMinusShiftPercentage"]));
            }
        }

        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.02</double>")]
        public Double MinMinusShiftPercentage
        {
            get
            {
                return ((Double)(this["MinMinusShiftPercentage"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.02</double>")]
        public Double MaxPlusShiftPercentage
        {
            get
            {
                return ((Double)(this["MaxPlusShiftPercentage"]));
            }
        }

        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.01</double>")]
        public Double MinPlusShiftPercentage
        {
            get
            {
                return ((Double)(this["MinPlusShiftPercentage"]));
            }
        }

        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<double>0.03</double>")]
        public Double MaxRestartPercentage
        {
            get
            {
                return ((Double)(this["MaxRestartPercentage"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>10</double>")]
        public Double BlankWeight
        {
            get
            {
                return ((Double)(this["BlankWeight"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.7</double>")]
        public Double OnePeakLimit
        {
            get
            {
                return ((Double)(this["OnePeakLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("1")]
        public Int32 WindowStep
        {
            get
            {
                return ((Int32)(this["WindowStep"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("5")]
        public Int32 HighPeakFactor
        {
            get
            {
                return ((Int32)(this["HighPeakFactor"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("10")]
        public Int32 GroupingWindowSize
        {
            get
            {
                return ((Int32)(this["GroupingWindowSize"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("10")]
        public Int32 MaxPeakMult
        {
            get
            {
                return ((Int32)(this["MaxPeakMult"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("40")]
        public Int32 NrOfDispsFirstInterval
        {
            get
            {
                return ((Int32)(this["NrOfDispsFirstInterval"]));
            }
        }        

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.25</double>")]
        public Double ShiftPercentage
        {
            get
            {
                return ((Double)(this["ShiftPercentage"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>1.0</double><double>2.0</double><double>3.0</double><double>3.95</double><double>4.9</double></ArrayOfDouble>")]
        public List<double> ClassificationLevels
        {
            get
            {
                return ((List<double>)(this["ClassificationLevels"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.25</double>")]
        public Double InsufficientDataWarningPercentage
        {
            get
            {
                return ((Double)(this["InsufficientDataWarningPercentage"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>2.5</double>")]
        public Double AnalyzableTemplateSNLimit
        {
            get
            {
                return ((Double)(this["AnalyzableTemplateSNLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.String)]
        [DefaultSettingValueAttribute("5")]
        public Int32 MinNoOfPeaksAllowed
        {
            get
            {
                return ((Int32)(this["MinNoOfPeaksAllowed"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>100</double>")]
        public Double SPFFailLimit
        {
            get
            {
                return ((Double)(this["SPFFailLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>1.3</double>")]
        public Double SinglePeakSPFFactor
        {
            get
            {
                return ((Double)(this["SinglePeakSPFFactor"]));
            }
        }
        

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.6</double>")]
        public Double SPFCheckLimit
        {
            get
            {
                return ((Double)(this["SPFCheckLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>0.01</double>")]
        public Double OverallBaselineDriftCheckLimit
        {
            get
            {
                return ((Double)(this["OverallBaselineDriftCheckLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [SettingsSerializeAsAttribute(SettingsSerializeAs.Xml)]
        [DefaultSettingValueAttribute("<double>1.7976931348623157E+308</double>")]
        public Double OverallBaselineDriftFailLimit
        {
            get
            {
                return ((Double)(this["OverallBaselineDriftFailLimit"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("False")]
        public Boolean StringentHomopolymerScoringOn
        {
            get
            {
                return ((Boolean)(this["StringentHomopolymerScoringOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean WidePeaksWarningOn
        {
            get
            {
                return ((Boolean)(this["WidePeaksWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean SpuriousPeaksWarningOn
        {
            get
            {
                return ((Boolean)(this["SpuriousPeaksWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean DispErrorWarningOn
        {
            get
            {
                return ((Boolean)(this["DispErrorWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean RPHWarningOn
        {
            get
            {
                return ((Boolean)(this["RPHWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean InitialBaselineWarningOn
        {
            get
            {
                return ((Boolean)(this["InitialBaselineWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean PeakHeightVarWarningOn
        {
            get
            {
                return ((Boolean)(this["PeakHeightVarWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean SPFWarningOn
        {
            get
            {
                return ((Boolean)(this["SPFWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean SNWarningOn
        {
            get
            {
                return ((Boolean)(this["SNWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("True")]
        public Boolean BackgroundWarningOn
        {
            get
            {
                return ((Boolean)(this["BackgroundWarningOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("False")]
        public Boolean WarningDetectionOn
        {
            get
            {
                return ((Boolean)(this["WarningDetectionOn"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double></ArrayOfDouble>")]
        public List<double> DefaultUpperSFPLimits
        {
            get
            {
                return ((List<double>)(this["DefaultUpperSFPLimits"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.83</double><double>0.83</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double><double>0.7</double></ArrayOfDouble>")]
        public List<double> DefaultLowerSFPLimits
        {
            get
            {
                return ((List<double>)(this["DefaultLowerSFPLimits"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.7</double><double>0.7</double><double>0.7</double><double>0.65</double><double>0.55</double><double>0.40</double><double>0.40</double></ArrayOfDouble>")]
        public List<double> AdjustedUpperSFPLimits
        {
            get
            {
                return ((List<double>)(this["AdjustedUpperSFPLimits"]));
            }
        }

        [ApplicationScopedSettingAttribute()]
        [DefaultSettingValueAttribute("<ArrayOfDouble xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><double>0.83</double><double>0.83</double><double>0.7</double><double>0.65</double><double>0.55</double><double>0.40</double><double>0.40</double></ArrayOfDouble>")]
        public List<double> AdjustedLowerSFPLimits
        {
            get
            {
                return ((List<double>)(this["AdjustedLowerSFPLimits"]));
            }
        }
        #endregion
    }
}
