#region Using Directives

using System.Runtime.InteropServices;

#endregion

namespace PririRa.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
    /// <summary>
    /// Entry points of the natively compiled routines; each library must be initialized before its
    /// calculation and terminated afterwards.
    /// </summary>
    internal static class NativeMethods
    {
        #region MCR

        #region MatlabCalculateAlleleFrequences

        /// <summary>
        /// Initializes the MatlabCalculateAlleleFrequences.
        /// </summary>
        [DllImport("MatlabCalculateAlleleFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCalculateAlleleFrequencesInitialize();

        /// <summary>
        /// Terminates the MatlabCalculateAlleleFrequences.
        /// </summary>
        [DllImport("MatlabCalculateAlleleFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCalculateAlleleFrequencesTerminate();

        /// <summary>
        /// Performs the calculation of the frequencies.
        /// </summary>
        /// <param name="outfAlleleFrequencies">The calculated allele frequencies.</param>
        /// <param name="outfDeviation">The deviated value.</param>
        /// <param name="infTheoreticalAlternatives">The theoretical alternatives.</param>
        /// <param name="infMeasuredValues">The measured values.</param>
        /// <returns>The result.</returns>
        [DllImport("MatlabCalculateAlleleFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr mlfCalculateAlleleFrequences(ref System.IntPtr outfAlleleFrequencies, ref System.IntPtr outfDeviation, System.IntPtr infTheoreticalAlternatives, System.IntPtr infMeasuredValues);

        #endregion

        #region MatlabCalculateInDelFrequences

        /// <summary>
        /// Initializes the MatlabCalculateInDelFrequences.
        /// </summary>
        [DllImport("MatlabCalculateInDelFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCalculateInDelFrequencesInitialize();

        /// <summary>
        /// Terminates the MatlabCalculateInDelFrequences.
        /// </summary>
        [DllImport("MatlabCalculateInDelFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void MatlabCalculateInDelFrequencesTerminate();

        /// <summary>
        /// Performs the calculation of the frequencies.
        /// </summary>
        /// <param name="outfAlleleFrequencies">The allele frequencies.</param>
        /// <param name="outfDeviation">The deviation.</param>
        /// <param name="infTheoreticalAlternatives">The theoretical alternatives.</param>
        /// <param name="infMeasuredValues">The measured values.</param>
        /// <param name="infScaleFactors">The scale factors.</param>
        /// <returns>The result.</returns>
        [DllImport("MatlabCalculateInDelFrequences.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr mlfCalculateInDelFrequences(ref System.IntPtr outfAlleleFrequencies, ref System.IntPtr outfDeviation, System.IntPtr infTheoreticalAlternatives, System.IntPtr infMeasuredValues, System.IntPtr infScaleFactors);
        #endregion

        #region MatlabCalculateMatrixRank

        /// <summary>
        /// Initializes the MatlabCalculateMatrixRank.
        /// </summary>
        [DllImport("MatlabCalculateMatrixRank.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr MatlabCalculateMatrixRankInitialize();

        /// <summary>
        /// Terminates the MatlabCalculateMatrixRank.
        /// </summary>
        [DllImport("MatlabCalculateMatrixRank.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr MatlabCalculateMatrixRankTerminate();

        /// <summary>
        /// Performs the calculation of the rank.
        /// </summary>
        /// <param name="infTheoreticalAlternatives">The theoretical alternatives.</param>
        /// <returns>The result.</returns>
        [DllImport("MatlabCalculateMatrixRank.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern System.IntPtr mlfCalculateMatrixRank(System.IntPtr infTheoreticalAlternatives);
        #endregion

        #endregion
    }
}
