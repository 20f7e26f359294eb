/*
 * Holds ten on/off choices that decide which columns and header styles a text report includes,
 * extending the shared ReportSettings and meeting the ITextReportOptions contract. Each property
 * simply reads or writes its own backing field, with no checks and no side effects. A new instance
 * has every choice switched on except the original quality columns, so callers only need to turn
 * off what they do not want.
 */
namespace Sellezo.PyroSmart.Gui.Base.Print
{
	public class TextReportSettings : ReportSettings, Sellezo.PyroSmart.BusinessLayer.Preferences.ITextReportOptions
	{
		public bool IncludeAssayNameColumn
		{
			get { return _include_assay_name_column; }
			set { _include_assay_name_column = value; }
		}

		public bool IncludeSampleIDColumn
		{
			get { return _include_sample_id_column; }
			set { _include_sample_id_column = value; }
		}

		public bool IncludeWellNoteColumn
		{
			get { return _include_well_note_column; }
			set { _include_well_note_column = value; }
		}

		public bool IncludeWarningColumns
		{
			get { return _include_warning_columns; }
			set { _include_warning_columns = value; }
		}

		public bool IncludePositionNameColumns
		{
			get { return _include_position_name_columns; }
			set { _include_position_name_columns = value; }
		}

		/// <summary>
		/// This property is backed by _version_number, which does not follow the naming pattern of
		/// the other fields.
		/// </summary>
		public bool IncludeAnalysisVersionNumber
		{
			get { return _version_number; }
			set { _version_number = value; }
		}

		public bool IncludeQualityColumns
		{
			get { return _include_quality_columns; }
			set { _include_quality_columns = value; }
		}

		public bool IncludeOriginalQualityColumns
		{
			get { return _include_original_quality_columns; }
			set { _include_original_quality_columns = value; }
		}

		public bool UseCompleteHeaderNames
		{
			get { return _use_complete_header_names; }
			set { _use_complete_header_names = value; }
		}

		public bool UseAdditionalPositionHeader
		{
			get { return _use_additional_position_header; }
			set { _use_additional_position_header = value; }
		}

		private bool _include_assay_name_column = true;
		private bool _include_sample_id_column = true;
		private bool _include_well_note_column = true;
		private bool _include_warning_columns = true;
		private bool _include_position_name_columns = true;
		/// <summary>
		/// This is the only flag that starts false, so original quality columns are left out unless
		/// a caller enables them.
		/// </summary>
		private bool _include_original_quality_columns = false;
		private bool _include_quality_columns = true;
		private bool _use_complete_header_names = true;
		private bool _use_additional_position_header = true;
		private bool _version_number = true;
	}
}
