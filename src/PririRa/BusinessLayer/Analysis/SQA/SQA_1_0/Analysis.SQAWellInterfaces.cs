/*
 * Declares the contracts for a well analysis result and setup in this namespace. The result
 * interface keeps an original and a current version of the classification array, the base-called
 * sequence and the per-base quality list, with integer counts taken from those quality lists. The
 * setup interface adds a short display-order string on top of a parameter set of flags, a window
 * size and an integer array.
 */
namespace PririRa.BusinessLayer.Analysis.SQA.SQA_1_0
{
public interface ISQAWellAnalysisResult : global::PririRa.Interfaces.IWellAnalysisResult
{
int GetCurrentPassedBasesFromQualityList();
int GetCurrentUncertainBasesFromQualityList();
int GetCurrentFailedBasesFromQualityList();
int GetOriginalPassedBasesFromQualityList();
int GetOriginalUncertainBasesFromQualityList();
int GetOriginalFailedBasesFromQualityList();
global::System.Collections.Generic.List<string> GetOriginalQualityOfBaseCalledSequence();
global::System.Collections.Generic.List<string> GetCurrentQualityOfBaseCalledSequence();
void SetNormalizedSignalValues(decimal[] values);
/// <summary>
/// The setter takes a two-dimensional array, but the getter returns a one-dimensional array chosen
/// by an integer level.
/// </summary>
void SetDropOffFunctions(double[,] curves);
double[] GetDropOffFunctions(int level);
int[] GetOriginalClassification();
void SetOriginalClassification(int[] array);
string GetOriginalBaseCalledSequence();
int[] GetCurrentClassification();
void SetCurrentClassification(int[] array);
string GetCurrentBaseCalledSequence();
/// <summary>
/// The argument is optional and defaults to null, so callers may omit it.
/// </summary>
string GetCurrentBaseCalledSequenceForFasta(string baseCalledSequence = null);
global::System.Collections.Generic.List<string> GetQualityListForFasta(global::System.Collections.Generic.List<string> qualityList = null);

double NormAmp
{
get;
set;
}
decimal[] GetNormalizedSignalValues();
bool IsBaseCalledSeqChanged();
bool IsQualityChanged();


/// <summary>
/// The two edit-stamp setters take no arguments, so implementations must supply the date and editor
/// themselves. The matching date getters return a nullable DateTime.
/// </summary>
void SetOriginalQuality(global::System.Collections.Generic.List<string> qualityOfBaseCalledSequence); void SetCurrentQuality(global::System.Collections.Generic.List<string> qualityOfBaseCalledSequence); global::System.Nullable<global::System.DateTime> GetCurrentBaseCalledSequenceEditedDate(); string GetCurrentBaseCalledSequenceEditBy(); global::System.Nullable<global::System.DateTime> GetCurrentQualityEditedDate(); string GetCurrentQualityEditBy(); void SetCurrentQualityEditedDateAndEditedBy(); void SetCurrentBaseCalledSequenceEditedDateAndEditedBy();      }
public interface ISQAWellAnalysisSetup : global::PririRa.Interfaces.IWellAnalysisSetup, PririRa.BusinessLayer.Analysis.SQA.SQA_1_0.ISQAWellAnalysisSetupParameters, PririRa.Interfaces.IWellAnalysisSetupParameters
{void SetShortDispOrder(string shortDispOrder);
   string GetShortDispOrder();}
public interface ISQAWellAnalysisSetupParameters : PririRa.Interfaces.IWellAnalysisSetupParameters
{
int QualityControlWindow
{
get;
set;
}
bool Homopolymer
{
get;
set;
}
bool MinusShiftCompensation
{
get;
set;
}
bool PlusShiftCompensation
{
get;
set;
}
int[] KnownDisps
{
get;
set;
}
}
}
