/*
 * Result contract for an SQA run, combining pyrogram characterisation results with general
 * analysis results. It adds a called sequence with per-position quality strings, a classification
 * histogram, drop-off data, a normalisation amplitude, and warnings.
 */
using System.Collections.Generic;
using System.Resources;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CalculateQuality;
using PririRa.Analysis.AnalysisSteps.SQAAnalysis.CompensateAndClassify;
using PririRa.Analysis.Structures;
using PririRa.Utils;

namespace PririRa.Analysis.AnalysisMethods.SQAAnalysis
{
	public interface ISQAAnalysisMethodResult : IPyrogramCharacterisationMethodResult, IAnalysisMethodResult
	{
		string BasecalledSequence { get; }

		Histogram Classification { get; }

		double[,] DropOffFunctions { get; }

		double NormAmp { get; }

		/// <summary>
		/// These three signal accessors are methods that return decimal arrays, while NormAmp and
		/// the drop-off data are doubles.
		/// </summary>
		decimal[] GetNormalizedSignalValues();

		decimal[] GetCompensatedSignalValues();

		decimal[] GetCompensatedSignalValuesWithDropOff();

		List<string> QualityOfBaseCalledSequence { get; }

		List<Warning> WarningMessages { get; }
	}
}
