using PririRa.Gui.Base;

namespace PririRa.Gui.GT.AnalysisGui
{
    using Analysis = PririRa.BusinessLayer.Analysis.GT.GT_1_0.Analysis;

    /// <summary>
    /// The 24-well SNP overview: the plain 24-well overview, asking the GT analysis whether a
    /// well's setup changed since its analysis.
    /// </summary>
    public class Q24GTAnalysisOverview : Q24AnalysisOverview
    {
        protected override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr, false);
        }
    }

    /// <summary>
    /// The overview that the plain 96-well overview decorates in the SNP screen, with the same
    /// check.
    /// </summary>
    public class GTBaseAnalysisOverView : BaseAnalysisOverView
    {
        public override bool HasTheWellAnalysisSetupChanged(int wellNr)
        {
            return Analysis.HasTheWellAnalysisSetupChanged(_controller.RunDocument, wellNr, false);
        }
    }
}
