/*
 * Holds the on/off switches that choose which columns and header styles a text report includes,
 * each exposed as a plain get/set property that implements ITextReportOptions on top of
 * ReportSettings. The constructor turns on every switch except includeOriginalQualityColumns.
 */
using PririRa.BusinessLayer.Preferences;

namespace PririRa.Gui.Base.Print
{
	public class TextReportSettings : ReportSettings, ITextReportOptions
	{
		private bool includeAssayNameColumn;

		private bool includeSampleIDColumn;

		private bool includeWellNoteColumn;

		private bool includeWarningColumns;

		private bool includePositionNameColumns;

		private bool includeQualityColumns;

		/// <summary>
		/// The constructor leaves this flag unset, so it keeps the bool default of false until a
		/// caller sets it; every other flag starts true.
		/// </summary>
		private bool includeOriginalQualityColumns;

		private bool useCompleteHeaderNames;

		private bool useAdditionalPositionHeader;

		private bool includeAnalysisVersionNumber;

		public bool IncludeAssayNameColumn
		{
			get
			{
				return includeAssayNameColumn;
			}
			set
			{
				includeAssayNameColumn = value;
			}
		}

		public bool IncludeSampleIDColumn
		{
			get
			{
				return includeSampleIDColumn;
			}
			set
			{
				includeSampleIDColumn = value;
			}
		}

		public bool IncludeWellNoteColumn
		{
			get
			{
				return includeWellNoteColumn;
			}
			set
			{
				includeWellNoteColumn = value;
			}
		}

		public bool IncludeWarningColumns
		{
			get
			{
				return includeWarningColumns;
			}
			set
			{
				includeWarningColumns = value;
			}
		}

		public bool IncludePositionNameColumns
		{
			get
			{
				return includePositionNameColumns;
			}
			set
			{
				includePositionNameColumns = value;
			}
		}

		public bool IncludeAnalysisVersionNumber
		{
			get
			{
				return includeAnalysisVersionNumber;
			}
			set
			{
				includeAnalysisVersionNumber = value;
			}
		}

		public bool IncludeQualityColumns
		{
			get
			{
				return includeQualityColumns;
			}
			set
			{
				includeQualityColumns = value;
			}
		}

		public bool IncludeOriginalQualityColumns
		{
			get
			{
				return includeOriginalQualityColumns;
			}
			set
			{
				includeOriginalQualityColumns = value;
			}
		}

		public bool UseCompleteHeaderNames
		{
			get
			{
				return useCompleteHeaderNames;
			}
			set
			{
				useCompleteHeaderNames = value;
			}
		}

		public bool UseAdditionalPositionHeader
		{
			get
			{
				return useAdditionalPositionHeader;
			}
			set
			{
				useAdditionalPositionHeader = value;
			}
		}

		/// <summary>
		/// The base constructor runs before these assignments, so nothing in ReportSettings can see
		/// the flags as true while it is being constructed.
		/// </summary>
		public TextReportSettings()
			: base()
		{
			includeAssayNameColumn = true;
			includeSampleIDColumn = true;
			includeWellNoteColumn = true;
			includeWarningColumns = true;
			includePositionNameColumns = true;
			includeQualityColumns = true;
			useCompleteHeaderNames = true;
			useAdditionalPositionHeader = true;
			includeAnalysisVersionNumber = true;
		}
	}
}
