using PririRa.Utils;
using System;
using System.Xml;

namespace PririRa.Interfaces
{
    /// <summary>
    /// Interface for wellanalysissetup
    /// </summary>
    public interface IWellAnalysisSetup : IWellAnalysisSetupParameters
    {
        /// <summary>
        /// Each flag array holds one flag per dispensation in the dispensation order.
        /// </summary>
        bool[] NormalizationPeaks
        {
            get;
            set;
        }

        /// <summary>
        /// Flags for a blank failure.
        /// </summary>
        bool[] BlankFail
        {
            get;
            set;
        }

        /// <summary>
        /// Flags for a blank check.
        /// </summary>
        bool[] BlankCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Flags for quality peaks.
        /// </summary>
        bool[] QualityPeak
        {
            get;
            set;
        }

        /// <summary>
        /// Signal-to-noise limit for the template.
        /// </summary>
        decimal SignalToNoise_TemplateLimit
        {
            get;
            set;
        }


        /// <summary>
        /// Call to objet to set it to default settings.
        /// </summary>
        void ToDefault();


        /// <summary>
        /// Call to determine equity and inequity between objects
        /// implementing this interface. Setting IncludeDispOrder to false
        /// will make the method ignore the disporder in the comparison.
        /// </summary>
        /// <param name="wellSetup">interface to </param>
        /// <param name="IncludeDispOrder">setting it to false will make the method ignore the disporder when comparing.
        /// </param>
        /// <returns>true if setup maches, false otherwise</returns>
        bool Equal(IWellAnalysisSetup wellSetup, bool IncludeDispOrder);



        /// <summary>
        /// Sets the dispensation order.
        /// </summary>
        void SetDispOrder(string dispOrder);


        /// <summary>
        /// Will not call the EntryController to update all other paramters
        /// It is used when an unvalid dispensationorder is about to be saved
        /// when saving and updating the runcontroller
        /// </summary>
        /// <param name="dispOrder"></param>
        void SetDispOrderWithoutParameterCheck(string dispOrder);

        /// <summary>
        /// Dispensation order used for multi-series runs.
        /// </summary>
        string GetMultiShotDispensationOrder();

        /// <summary>
        /// Note on the setup.
        /// </summary>
        String Note
        {
            get;
            set;
        }

        /// <summary>
        /// Whether warnings the user has ignored are saved too.
        /// </summary>
        bool SaveIgnoredWarnings
        {
            get;
            set;
        }

        /// <summary>
        /// Type, MajorVersion and MinorVersion are the key a well setup uses to find this setup.
        /// </summary>
        string Type
        {
            get;
        }

        /// <summary>
        /// Major version of the setup.
        /// </summary>
        int MajorVersion
        {
            get;
        }

        /// <summary>
        /// Minor version of the setup.
        /// </summary>
        int MinorVersion
        {
            get;
        }

        /// <summary>
        /// XML namespace of the serialized setup.
        /// </summary>
        string Namespace
        {
            get;
        }
        /// <summary>
        /// Serializes the setup for storage in the run file.
        /// </summary>
        XmlElement ToXMLElement();

        /// <summary>
        /// When the setup was created.
        /// </summary>
        System.DateTime CreatedDate
        {
            get;
        }
    }
    /// <summary>
    /// Interface for parameters when using the Welanalysissetup.
    /// </summary>
    public interface IWellAnalysisSetupParameters
    {

        /// <summary>
        /// Reduction factor for A peaks.
        /// </summary>
        decimal APeakReductionFactor
        {
            get;
            set;
        }


        /// <summary>
        /// RLU cut-off that gives a check result.
        /// </summary>
        decimal RLUCutOffCheckValue
        {
            get;
            set;
        }


        /// <summary>
        /// For SNP with stringency level high/medium
        /// </summary>
        decimal RLUCutOffFailedValue
        {
            // RLU cut-off that gives a failed result.
            get;
            set;
        }

        /// <summary>
        /// Dispensation order the parameter arrays line up with.
        /// </summary>
        string GetDispOrder();

    }
}
