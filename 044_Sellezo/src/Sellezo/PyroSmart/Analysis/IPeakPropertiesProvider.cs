using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis
{
    /// <summary>
    /// Interface that unifies PyrogramQPanalyze and PyrogramQuickPeaks
    /// </summary>
    public interface IPeakPropertiesProvider : ISignalValuesProvider
    {
        /// <summary>
        /// Returns the peak areas histogram
        /// </summary>
        Histogram PeakAreas
        {
            // This gives peak areas with the ES dispensations left out. The InclES variants keep
            // them, so their lengths can differ.
            get;
        }

        /// <summary>
        /// Returns the peak areas histogram where the ES dispensations are included
        /// </summary>
        Histogram PeakAreasInclES
        {
            get;
        }

        /// <summary>
        /// Returns the peak width histogram
        /// </summary>
        Histogram PeakWidths
        {
            get;
        }

        /// <summary>
        /// Returns the peak width histogram where the ES dispensations are included
        /// </summary>
        Histogram PeakWidthsInclES
        {
            get;
        }

        /// <summary>
        /// Returns the real peak level
        /// </summary>
        double RealPeakLevel
        {
            get;
        }

        /// <summary>
        /// Returns the real peak indexes
        /// </summary>
        int[] RealPeaks
        {
            // These are indexes of real peaks with ES dispensations left out. RealPeaksInclES
            // gives the same kind of indexes with them included.
            get;
        }

        /// <summary>
        /// Returns the real peak indexes where the ES dispensations are included
        /// </summary>
        int[] RealPeaksInclES
        {
            get;
        }

        /// <summary>
        /// Returns the signal to noise ratio histogram
        /// </summary>
        Histogram SignalToNoiseValues
        {
            get;
        }

        /// <summary>
        /// Returns the signal to noise ratio histogram where the ES dispensations are included
        /// </summary>
        Histogram SignalToNoiseValuesInclES
        {
            get;
        }

        /// <summary>
        /// Returns the height of the reagent peak or 0 if none exists.
        /// </summary>
        double ReagentPeakHeight
        {
            // A value of 0 means no reagent peak exists, so this is not a measured zero-height
            // peak.
            get;
        }

        /// <summary>
        /// Returns the signal to noise of the Y4A-peak suspect.
        /// </summary>
        double ReagentPeakSignalToNoise
        {
            // This gives the signal to noise of the suspected reagent peak.
            get;
        }

        /// <summary>
        /// This gives the width of the reagent peak.
        /// </summary>
        double ReagentPeakWidth
        {
            get;
        }

        /// <summary>
        /// This gives the area of the reagent peak.
        /// </summary>
        double ReagentPeakArea
        {
            get;
        }

        /// <summary>
        /// These are the signal values before modification, with ES dispensations left out.
        /// </summary>
        Histogram UnModifiedSignalValues
        {
            get;
        }

        /// <summary>
        /// These are the signal values before modification, with ES dispensations included.
        /// </summary>
        Histogram UnModifiedSignalValuesInclES
        {
            get;
        }
    }
}
