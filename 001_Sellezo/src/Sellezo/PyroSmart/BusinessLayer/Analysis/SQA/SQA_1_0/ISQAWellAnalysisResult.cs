/*
 * Describes the SQA result for a well on top of the general well result. Original classification,
 * base-called sequence and quality counts from the analysis are kept beside current, editable
 * ones. The current sequence and quality also record an edit date and editor.
 * TransferAnalysisResult in Analysis fills the normalised signal values, drop-off curves, NormAmp
 * and the original values.
 */
using System;
using Sellezo.PyroSmart.Analysis.Structures;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;

namespace Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0
{
	public interface ISQAWellAnalysisResult : IWellAnalysisResult
	{
		double NormAmp { get; set; }
        int GetCurrentGoodBases();
        int GetCurrentUncertainBases();
        int GetCurrentFailedBases();
        int GetOriginalGoodBases();
        int GetOriginalUncertainBases();
        int GetOriginalFailedBases();
        int GetCurrentGoodDisp();
        int GetCurrentUncertainDisp();
        int GetCurrentFailedDisp();
        bool IsBaseCalledSeqChanged();
        bool IsQualityChanged();
        void SetNormalizedSignalValues(decimal[] values);
		void SetDropOffFunctions(double[,] curves);
		double[] GetDropOffFunctions(int level);
		int[] GetOriginalClassification();
		void SetOriginalClassification(int[] array);
		string GetOriginalBaseCalledSequence();
		int[] GetCurrentClassification();
		void SetCurrentClassification(int[] array);
		string GetCurrentBaseCalledSequence();
		decimal[] GetNormalizedSignalValues();
		/// <summary>
		/// Counts are ordered as good, check and failed bases, then good, check and failed
		/// dispensations; TransferAnalysisResult passes the method's uncertain counts as the check
		/// counts.
		/// </summary>
		void SetOriginalQuality(int goodBases, int checkBases, int failedBases, int goodDisp, int checkDisp, int failedDisp);
		void SetCurrentQuality(int goodBases, int checkBases, int failedBases, int goodDisp, int checkDisp, int failedDisp);
		Sellezo.PyroSmart.Utils.Quality GetOverallQuality(int NoGoodBases, int NoUncertainBases);
		DateTime? GetCurrentBaseCalledSequenceEditedDate();
		string GetCurrentBaseCalledSequenceEditBy();
		DateTime? GetCurrentQualityEditedDate();
		string GetCurrentQualityEditBy();
		void SetCurrentQualityEditedDateAndEditedBy();
		void SetCurrentBaseCalledSequenceEditedDateAndEditedBy();
	}
}
