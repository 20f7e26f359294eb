/*
 * Declares what one well's AQ analysis result exposes. It joins the polymorphism and general well
 * result contracts, and adds allele lookups and quantification warnings recorded per region.
 */
using PririRa.Analysis.Structures;
using PririRa.Interfaces;
using PririRa.Utils;
namespace PririRa.BusinessLayer.Analysis.AQ.AQ_1_0
{
	public interface IAQWellAnalysisResult : IPolymorphismWellAnalysisResult, IWellAnalysisResult
	{
		bool ExistsAllele(int polymorphismIndex, string allele);
		void AddQuantificationWarning(int regionNr, string message, int messageId, WarningSeverity severity, WarningType type);
		IRegionWarning[] GetQuantificationWarnings(int polymorphismIndex);
		IRegionWarning[] GetAllQuantificationWarnings(int polymorphismIndex);
		string[] GetPolymorphismAlleles(int nr);
	}
}
