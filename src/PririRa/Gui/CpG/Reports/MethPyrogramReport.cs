using System;

using PririRa.Analysis.AnalysisSteps;
using PririRa.Interfaces;
using PririRa.Utils;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.CpG_1_0;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base;
using PririRa.Gui.UserControls.PyroPlot;

namespace PririRa.Gui.CpG.Reports
{
	/// <summary>
	/// Derived pyrogram report, including dna results compatibility.
	/// </summary>
	public class MethPyrogramReport : BasePyrogramReport
	{

        #region Protected member variables
        /// <summary>
        /// sbbtArray
        /// </summary>
        protected string[] sbbtArray;
        #endregion

		/// <summary>
		/// A methylation pyrogram report of the controller's run, drawn with the passed pyrogram.
		/// </summary>
		public MethPyrogramReport(AnalysisPolymorphismController controller, PyrogramControl pyrogramControl)
			: base(controller, pyrogramControl, "Meth")
		{
		}

		#region Protected methods
		/// <summary>
		/// Retrieves the page layout based on the passed arguments.
		/// </summary>
		/// <param name="wellIndex">Container wellIndex to calculate page layout for.</param>
		/// <param name="nOfTableColumnsOnPage">The n of table columns on page.</param>
		/// <returns>Int that represents the page layout.</returns>
		protected override int GetSequenceRowCount(int wellIndex, int nOfTableColumnsOnPage)
		{
			int sequenceRowCount = base.GetSequenceRowCount(wellIndex, nOfTableColumnsOnPage);

			// Wells without a methylation result get one row, not the base row count.
			IMethylationWellAnalysisResult result = GetAnalysisresult(_run, wellIndex, this.Type) as IMethylationWellAnalysisResult;
			if (result != null)
			{
				string sbbt = GetApplicationSpecificSequence(wellIndex, _run);

				// Rows needed for the sequence before bisulfite treatment are its width in points
				// divided by the column width, rounded up: width 250 with column width 100 adds 3
				// rows.
				float widthSbbt = textFont_8.BaseFont.GetWidthPoint(sbbt, textFont_8.Size);
				int xSize = GetXSize(nOfTableColumnsOnPage);

				int sequenceRows = (int)Math.Ceiling((double)(widthSbbt / (float)xSize));

				return sequenceRowCount + sequenceRows;

			}

			return 1;
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Returns the sequence before sbbt
		/// </summary>
		/// <param name="wellNr"></param>
		/// <param name="run"></param>
		/// <returns></returns>
		public override string GetApplicationSpecificSequence(int wellNr, IRun run)
		{
			string sbbt = string.Empty;
			// Uses the latest analysis result for the well; the run argument is not read.
			IMethylationWellAnalysisResult result = controller.GetLatestAnalysisResult(wellNr) as IMethylationWellAnalysisResult;
			if (result != null)
			{
				// A result without a sequence before bisulfite treatment shows a fixed message
				// instead of an empty line.
				if (string.IsNullOrEmpty(result.GetSequenceBeforeBisulfiteTreatment()))
				{
					sbbt = "NO alleles found";
				}
				else
				{
					sbbt = "Before bisulfite treatment: " + result.GetSequenceBeforeBisulfiteTreatment();
				}
			}
			return sbbt;

		}
		#endregion
	}
}
