/*
 * Holds independent read-write switches that choose which columns a text report includes and how
 * its headers are written. Nothing here links one switch to another.
 */
namespace PririRa.BusinessLayer.Preferences
{
    public interface ITextReportOptions
    {
        bool IncludeAssayNameColumn {
            get;
            set;
        }

	    bool IncludeSampleIDColumn
	    {
		    get;
		    set;
	    }

        bool IncludeWellNoteColumn
	    {
		    get;
		    set;
	    }

        bool IncludeWarningColumns
	    {
		    get;
		    set;
	    }
	
        bool IncludePositionNameColumns
	    {
		    get;
		    set;
	    }	
    	
        bool IncludeOriginalQualityColumns
	    {
		    get;
		    set;
	    }

        bool IncludeQualityColumns
	    {
		    get;
		    set;
	    }
	
        bool IncludeAnalysisVersionNumber
	    {
		    get;
		    set;
	    }
	
        bool UseCompleteHeaderNames
	    {
		    get;
		    set;
	    }

 	    bool UseAdditionalPositionHeader
	    {
		    get;
		    set;
	    }   
   }	
}
