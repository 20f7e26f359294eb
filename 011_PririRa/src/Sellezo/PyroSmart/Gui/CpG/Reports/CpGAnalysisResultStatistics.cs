/*
 * Builds a CpG methylation statistics report for the chosen wells of a run, returned as one string
 * whose markup comes entirely from the ReportFormat passed in. The public GenerateStatistics keeps
 * only wells that have a latest analysis result. It writes a run header with notes on edited
 * wells, the grouping and the included qualities, then splits the wells by assay setup name and,
 * unless grouping only by assay, by sample note. Each group goes to the four-argument overload,
 * which checks that its wells agree on sequence to analyze and variable positions and returns a
 * plain message if they do not. That overload passes the results on to the five-argument overload,
 * which gathers values per position, computes mean, min, max, standard deviation and count, and
 * renders them as a table followed by the wells included.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Sellezo.PyroSmart.Gui.Base;
using Sellezo.PyroSmart.Gui.Base.AnalysisMethodInterface;
using Sellezo.PyroSmart.Gui.Base.Reports;
using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.Analysis;
using Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.BusinessLayer.Samples;
using Sellezo.PyroSmart.BusinessLayer.Utils;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.CpG.Reports
{
    /// <summary>
    /// Stateless holder of static report builders; the three GenerateStatistics overloads call each
    /// other top-down and share no fields.
    /// </summary>
    public class CpGAnalysisResultStatistics
    {
        /// <summary>
        /// Returns the whole report document, from Doc_start to Doc_end, even when no well has a
        /// result; in that case it holds the header and a "No analysis available" heading.
        /// </summary>
        public static String GenerateStatistics( 
            CpGAnalysisController controller,
            IRun run, 
            Int32[] inWells,
            Boolean groupByOnlyAssaySetup,
            QualitiesToIncludeInReportFlag cpgsToIncludeInReport,
            ReportFormat reportFormat )
        {
            // Wells without a latest result are dropped here, so every later step, including the
            // edit notes and the group splits, sees only analysed wells.
            List<Int32> wells = new List<Int32>(0);
            foreach ( Int32 well in inWells )
            {
                if ( Analysis.GetLatestResult( run, well ) != null )
                {
                    wells.Add( well );
                }
            }
            Int32[] _wells = wells.ToArray();

			// Only add assay setups with well included in print first
			List<String> assaySetups= new List<String>(10);
            // Assay names are collected once each, in first-seen order, and sorted below so assay
            // sections appear alphabetically.
            foreach (Int32 well in _wells)
            {
                String tmp = run.GetWellSetupName(well);
                if (!assaySetups.Contains(tmp))
                {
                    assaySetups.Add(tmp);
                }
            }

			// Only add sample notes with well included in print
			List<String> sampleNotes = new List<String>( 50 );
			// Sample notes are collected across all assays in first-seen order and are not sorted;
			// each assay section later skips the notes that have no well in that assay.
			foreach ( Int32 well in _wells )
			{
				String tmp = run.GetWellInfoSampleNote( well );
				if ( !sampleNotes.Contains( tmp ) )
				{
					sampleNotes.Add( tmp );
				}
			}

            // List.Sort on strings uses the default culture-sensitive comparer, so the section
            // order can depend on the current culture.
            assaySetups.Sort();
            

            // The report is built by repeated string concatenation, with the section order fixed
            // by the order of these appends.
            String statistics = String.Empty;
            statistics += reportFormat.Doc_start;
            statistics += reportFormat.H1_start_left;
            statistics += "Run: " + run.Name;
            statistics += reportFormat.NewLine;
            statistics += reportFormat.H1_end;

            statistics += reportFormat.B_start + reportFormat.Font_0;
            
            {
                // Add note if assay parameters were edited in wells
                String editText = "";
                foreach ( Int32 well in _wells )
                {
                    // Each well whose analysis setup differs from its assay setup is named here;
                    // the third argument is passed as false.
                    if ( Sellezo.PyroSmart.BusinessLayer.Analysis.CpG.CpG_1_0.Analysis.HasTheWellAnalysisSetupChanged( run, well, false ) )
                    {
                        editText += Sellezo.PyroSmart.Utils.PlateFormat.WellName( controller.RunDocument.PlateFormat, well ) + ", ";
                    }
                }
                if ( editText != "" )
                {
                    // Cuts the trailing ", " left by the last well name, e.g. "A1, B2, " becomes
                    // "A1, B2".
                    editText = editText.Remove( editText.Length - 2 );

                    String noteText = Base.Properties.Resources.AssayParametersEditedInWells;
                    // A comma left after trimming means two or more wells, so "s" is appended to
                    // the resource text for a plural, e.g. "A1, B2" gives a plural and "A1" does
                    // not.
                    if ( editText.Contains( "," ) )
                    {
                        noteText += "s";
                    }

                    statistics += noteText + ": " + editText + '.';
                    statistics += reportFormat.NewLine;
                }
            }

            {
                // Add note if quality was edited in wells
                String editText = "";
                foreach ( Int32 well in _wells )
                {
                    // The result is read again rather than kept from the first filter; the null
                    // check still guards the IsEdited call.
                    ICpGWellAnalysisResult result = Analysis.GetLatestResult( run, well );
                    if ( result != null && result.IsEdited() )
                    {
                        editText += Sellezo.PyroSmart.Utils.PlateFormat.WellName( controller.RunDocument.PlateFormat, well ) + ", ";
                    }
                }
                if ( editText != "" )
                {
                    editText = editText.Remove( editText.Length - 2 );

                    // Unlike the parameter note, this one gets no plural ending or final period,
                    // only a space before the well list.
                    String noteText = Base.Properties.LocalizedUserMessages.QualityEdited;
                    statistics += noteText + " ";
                    statistics += editText;
                    statistics += reportFormat.NewLine;
                }
            }
            
            // The grouping line only describes the report; the actual split happens in the assay
            // loop below, driven by the same flag.
            if ( groupByOnlyAssaySetup )
            {
                statistics += "Group by: Assay";
            }
            else
            {
                statistics += "Group by: Assay and Sample ID";
            }
            statistics += reportFormat.Br;
            statistics += "Qualities included: ";
            // Each flag is tested on its own, so any combination of the three qualities can be
            // listed; with none set the line ends right after "Qualities included: ".
            if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Passed ) == QualitiesToIncludeInReportFlag.Passed )
            {
                statistics += "Passed, ";
            }
            if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Check) == QualitiesToIncludeInReportFlag.Check)
            {
                statistics += "Check, ";
            }
            if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Failed) == QualitiesToIncludeInReportFlag.Failed)
            {
                statistics += "Failed, ";
            }

            // Drops the trailing ", " after the final quality name, when one was written.
            if ( statistics.EndsWith( ", " ) )
            {
                statistics = statistics.Remove( statistics.Length - 2 );
            }
            statistics += reportFormat.NewLine;
            statistics += reportFormat.P_end + reportFormat.Font_end + reportFormat.B_end;
          
            // With no wells left, assaySetups is empty too, so the loop below adds nothing and
            // this heading is the only body text.
            if ( wells.Count == 0 )
            {
                statistics += reportFormat.H3_start;
                statistics += "No analysis available on chosen wells.";
                statistics += reportFormat.NewLine;
                statistics += reportFormat.H3_end;
            }
            
            // Counts the sections already written so that a NewLine separates assay sections but
            // is not placed before the first one.
            Int32 assaySetupCount = 0;
            foreach ( String assaySetupName in assaySetups )
            {
                List<Int32> assaySetupWells = new List<Int32>();
                foreach ( Int32 well in _wells )
                {
                    // String.Equals here is an ordinal comparison, so assay names that differ only
                    // in case form separate sections.
                    if ( String.Equals( run.GetWellSetupName( well ), assaySetupName ) )
                    {
                        assaySetupWells.Add( well );
                    }
                }

				if ( assaySetupCount != 0 )
				{
					statistics += reportFormat.NewLine;
				}
                assaySetupCount++;

                statistics += reportFormat.H1_start_left;
                statistics += "Assay: " + assaySetupName;
                statistics += reportFormat.NewLine;
                statistics += reportFormat.H1_end;

                // Per-sample grouping produces one statistics table for each pair of assay and
                // sample note that has wells; otherwise one table covers the whole assay.
                if ( !groupByOnlyAssaySetup )
                {
                    foreach ( String sampleNote in sampleNotes )
                    {
                        List<Int32> sampleWells = new List<Int32>();
                        foreach ( Int32 well in assaySetupWells )
                        {
                            // String == compares by value, so wells share a sample section only
                            // when their notes match exactly.
                            if ( run.GetWellInfoSampleNote( well ) == sampleNote )
                            {
                                sampleWells.Add( well );
                            }
                        }

                        // Sample notes gathered from other assays yield no wells here and so write
                        // no heading.
                        if ( sampleWells.Count > 0 )
                        {
                            statistics += reportFormat.H2_start;
                            statistics += "Sample: " + sampleNote;
                            statistics += reportFormat.H2_end;
                            statistics += GenerateStatistics( run, 
                                sampleWells.ToArray(), 
                                cpgsToIncludeInReport,
                                reportFormat );
                        }
                    }
                }
                else
                {
                    statistics += GenerateStatistics( run,  
                        assaySetupWells.ToArray(),
                        cpgsToIncludeInReport,
                        reportFormat );
                }
            }
            statistics += reportFormat.Doc_end;
            return statistics;
        }

        /// <summary>
        /// Checks that all wells in one group can share a table: each needs a CpG setup with a
        /// non-empty sequence to analyze, the same sequence as the first well, and the same count
        /// and names of variable positions. The first failing well ends the check and a plain
        /// message is returned in place of the table.
        /// </summary>
        private static String GenerateStatistics(
            IRun run, 
            Int32[] wells,
            QualitiesToIncludeInReportFlag cpgsToIncludeInReport,
            ReportFormat reportFormat )
        {
            String statistics;

            // Only wells with a latest result are kept; the caller has already filtered on that,
            // so every well here is expected to have an entry.
            Dictionary<Int32, ICpGWellAnalysisResult> results = new Dictionary<Int32, ICpGWellAnalysisResult>();
            foreach ( Int32 well in wells )
            {
                ICpGWellAnalysisResult result = Analysis.GetLatestResult( run, well );
                if ( result != null )
                {
                    results.Add( well, result );
                }
            }

            Dictionary<Int32, ICpGWellAnalysisSetup> setups = new Dictionary<Int32, ICpGWellAnalysisSetup>();
            
            String s2a = String.Empty;
            String[] firstVarNames = new String[0];
            // -1 marks that no well has been checked yet; the first well then fixes both the
            // position count and the reference names.
            Int32 nrSites = -1;
            foreach ( Int32 well in wells )
            {
                // The as cast gives null when the setup is not a CpG setup, which is reported as
                // missing setup information.
                ICpGWellAnalysisSetup setup = results[well].GetPolymorphismSetup() as ICpGWellAnalysisSetup;
                if ( setup == null )
                {
                    return "Statistics couldn't be calculated since one or more wells are missing CpG Analysis Setup information.";
                }

                String localS2a = setup.GetS2A();
                if ( String.IsNullOrEmpty( localS2a ) )
                {
                    return "Statistics couldn't be calculated since one or more wells are missing Sequence To Analyze information.";
                }

                // s2a is empty only before the first well, since an empty localS2a has already
                // returned, so the first well's sequence becomes the reference.
                if ( String.IsNullOrEmpty( s2a ) )
                {
                    s2a = localS2a;
                }
                if ( s2a != localS2a )
                {
                    return "Statistics couldn't be calculated since one or more wells don't share the same Sequence To Analyze information.";
                }

                Int32 localNrSites = setup.GetTotalNrPolymorphisms();
                String[] varNames = new String[localNrSites];
                for ( Int32 iSite = 0; iSite < localNrSites; iSite++ )
                {
                    varNames[iSite] = setup.GetPolymorphismName( iSite );
                }

				if ( nrSites == -1 )
				{
					nrSites = localNrSites;
					firstVarNames = varNames;
				}

                if ( localNrSites != nrSites )
                {
                    return "Statistics couldn't be calculated since one or more wells don't share the same number of variable positions.";
                }
                
                // Names are compared position by position against the first well, e.g.
                // ["Pos1","Pos2"] against ["Pos1","PosX"] fails at index 1.
                for ( Int32 iSite = 0; iSite < nrSites; iSite++ )
                {
                    if ( varNames[iSite] != firstVarNames[iSite] )
                    {
                        return "Statistics couldn't be calculated since one or more wells don't share the same name of one or more of the variable positions.";
                    }
                }

                setups.Add( well, setup );
            }

			// nrSites is the shared position count checked above; it sizes the statistics arrays
			// and the table columns.
			statistics = GenerateStatistics( run, results, cpgsToIncludeInReport, nrSites, reportFormat );
			return statistics;
        }


        /// <summary>
        /// Buckets each well's methylation values by position index, keeping only values whose
        /// quality is selected in the flags, then computes per-position statistics and writes them
        /// as a five-row table; values are fractions and are shown multiplied by 100.
        /// </summary>
        private static String GenerateStatistics(
            IRun run, 
            Dictionary<Int32, ICpGWellAnalysisResult> results,
            QualitiesToIncludeInReportFlag cpgsToIncludeInReport,
            Int32 nrSites,
            ReportFormat reportFormat )
        {
            // Create table with all values for each site (different wells)
            List<List<Int32>> wellsAtSiteN = new List<List<Int32>>(); // (Contents: Well numbers)
            List<List<Decimal>> cpgsAtSiteN = new List<List<Decimal>>(); //(Contents: Decimal values)

            // Quality index and methylation index are the same site counter, so the nth quality
            // decides whether the nth value is kept.
            foreach ( Int32 well in results.Keys )
            {
                Quality[] qualities = results[well].GetQualityiesForAllDispensatedPolymorphisms();
                Int32 site = 0;
                foreach ( Quality quality in qualities)
                {
                    wellsAtSiteN.Add( new List<Int32>() );
                    cpgsAtSiteN.Add( new List<Decimal>() );

                    Decimal? cpg = results[well].GetPolymorphismMethylation( site );
                    // A site with no methylation value is skipped for statistics but still
                    // advances the site counter below.
                    if ( cpg != null ) // only handle wells with cpg data
                    {
                        switch ( quality )
                        {
                            case Quality.Passed:
                                if ( ( cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Passed ) == QualitiesToIncludeInReportFlag.Passed )
                                {
                                    wellsAtSiteN[site].Add( well );
                                    cpgsAtSiteN[site].Add( (Decimal)cpg );
                                }
                                break;
                            // Quality.Checked is gated by the Check flag; qualities not listed in
                            // this switch are never included.
                            case Quality.Checked:
                                if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Check ) == QualitiesToIncludeInReportFlag.Check )
                                {
                                    wellsAtSiteN[site].Add( well );
                                    cpgsAtSiteN[site].Add( (Decimal)cpg );
                                }
                                break;
                            case Quality.Failed:
                                if ( ( cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Failed ) == QualitiesToIncludeInReportFlag.Failed )
                                {
                                    wellsAtSiteN[site].Add( well );
                                    cpgsAtSiteN[site].Add( (Decimal)cpg );
                                }
                                break;

                        }
                    }
                    site++;
                }
            }


            // Check that values exist for site
            Boolean anyValues = false;
            // If no position received any value, no table is written and a heading message is
            // returned instead.
            foreach ( List<Int32> wellsAtSite in wellsAtSiteN )
            {
                if ( wellsAtSite.Count != 0 )
                {
                    anyValues = true;
                }
            }
            if ( !anyValues )
            {
                return reportFormat.H3_start + "No matching results available on chosen assay. Unable to calculate statistics." + reportFormat.H3_end + reportFormat.NewLine;
            }

            // Calculate mean, max, min, std
            Decimal[] mean = new Decimal[nrSites];
            Decimal[] max = new Decimal[nrSites];
            Decimal[] min = new Decimal[nrSites];
            Int32[] minWell = new Int32[nrSites];
            Int32[] maxWell = new Int32[nrSites];
            Decimal[] std = new Decimal[nrSites];
            Int32[] nrValues = new Int32[nrSites];

            // Positions with no values keep the array defaults of zero, and the rows below show
            // "-" for them by testing nrValues.
            for ( Int32 iSite = 0; iSite < nrSites; iSite++ )
            {
                // Guards positions for which no bucket list was created, for example when no well
                // returned any qualities; such positions keep a count of zero.
                if ( iSite < cpgsAtSiteN.Count )
                {
                    nrValues[iSite] = cpgsAtSiteN[iSite].Count;
                    if ( nrValues[iSite] != 0 )
                    {
                        max[iSite] = cpgsAtSiteN[iSite][0];
                        min[iSite] = cpgsAtSiteN[iSite][0];
                        maxWell[iSite] = wellsAtSiteN[iSite][0];
                        minWell[iSite] = wellsAtSiteN[iSite][0];
                        std[iSite] = 0;
                        // A single value gives mean, min and max equal to it and a standard
                        // deviation of 0, avoiding the n-1 division by zero below.
                        if ( nrValues[iSite] == 1 )
                        {
                            mean[iSite] = cpgsAtSiteN[iSite][0];
                        }
                        else
                        {
                            // Min and max use strict comparisons, so on ties the earliest well in
                            // result order keeps the min or max well.
                            for ( Int32 i = 0; i < nrValues[iSite]; i++ )
                            {
                                // mean starts at the array default of 0 and holds the running sum
                                // until the division below.
                                mean[iSite] += cpgsAtSiteN[iSite][i];
                                if ( cpgsAtSiteN[iSite][i] < min[iSite] )
                                {
                                    min[iSite] = cpgsAtSiteN[iSite][i];
                                    minWell[iSite] = wellsAtSiteN[iSite][i];
                                }
                                if ( cpgsAtSiteN[iSite][i] > max[iSite] )
                                {
                                    max[iSite] = cpgsAtSiteN[iSite][i];
                                    maxWell[iSite] = wellsAtSiteN[iSite][i];
                                }
                            }
                            mean[iSite] = mean[iSite] / nrValues[iSite];
                            // Sample standard deviation with divisor n-1, e.g. 0.10, 0.20 and 0.30
                            // give mean 0.20, squared differences summing to 0.02, 0.02/2 = 0.01,
                            // root 0.1, shown as 10.00.
                            for ( Int32 i = 0; i < nrValues[iSite]; i++ )
                            {
                                Decimal diff = cpgsAtSiteN[iSite][i] - mean[iSite];
                                std[iSite] += diff * diff;
                            }
                            std[iSite] = std[iSite] / ( nrValues[iSite] - 1 );
                            // Decimal has no square root, so the variance goes through double and
                            // Math.Pow with exponent 0.5 and is cast back.
                            std[iSite] = (Decimal)Math.Pow( Convert.ToDouble( std[iSite] ), 0.5 );
                        }
                    }
                }
            }


            // Generate HTML for table showing statistics
            String statistics = String.Empty;
            statistics += reportFormat.Table_start;

            //  Table row: Referrence to specific site names (in table columns)
            statistics += reportFormat.Tr_start;
            statistics += reportFormat.Td_start + reportFormat.Td_end;
            for ( Int32 i = 0; i < nrSites; i++ )
            {
                // Column headers number positions from 1, while the arrays use 0-based indexes.
                statistics += reportFormat.Td_start + "Pos. " + ( i + 1 ) + reportFormat.Td_end;
            }
            statistics += reportFormat.Tr_end;

            // Table row: Mean
            statistics += reportFormat.Tr_start;
            statistics += reportFormat.Td_start + "Mean:" + reportFormat.Td_end;
            for ( Int32 i = 0; i < nrSites; i++ )
            {
                if ( nrValues[i] > 0 )
                {
                    // Scales to percent and rounds half away from zero to two places, e.g. 0.12345
                    // becomes 12.345 and then 12.35; the invariant culture keeps "." as the
                    // decimal point.
                    statistics += reportFormat.Td_start + Decimal.Round( mean[i] * 100, 2, MidpointRounding.AwayFromZero ).ToString( "0.00", System.Globalization.CultureInfo.InvariantCulture ) + reportFormat.Td_end;
                }
                else
                {
                    statistics += reportFormat.Td_start + "-" + reportFormat.Td_end;
                }
            }
            statistics += reportFormat.Tr_end;

            // Table row: Min
            statistics += reportFormat.Tr_start;
            statistics += reportFormat.Td_start + "Min.:" + reportFormat.Td_end;
            for ( Int32 i = 0; i < nrSites; i++ )
            {
                if ( nrValues[i] > 0 )
                {
                    statistics += reportFormat.Td_start + Decimal.Round( min[i] * 100, 2, MidpointRounding.AwayFromZero ).ToString( "0.00", System.Globalization.CultureInfo.InvariantCulture ) + reportFormat.Td_end;
                }
                else
                {
                    statistics += reportFormat.Td_start + "-" + reportFormat.Td_end;
                }
            }
            statistics += reportFormat.Tr_end;

            // Table row: Max
            statistics += reportFormat.Tr_start;
            statistics += reportFormat.Td_start + "Max.:" + reportFormat.Td_end;
            for ( Int32 i = 0; i < nrSites; i++ )
            {
                if ( nrValues[i] > 0 )
                {
                    statistics += reportFormat.Td_start + Decimal.Round( max[i] * 100, 2, MidpointRounding.AwayFromZero ).ToString( "0.00", System.Globalization.CultureInfo.InvariantCulture ) + reportFormat.Td_end;
                }
                else
                {
                    statistics += reportFormat.Td_start + "-" + reportFormat.Td_end;
                }
            }
            statistics += reportFormat.Tr_end;

            // Table row: Std
            statistics += reportFormat.Tr_start;
            statistics += reportFormat.Td_start + "Std. Dev.:" + reportFormat.Td_end;
            for ( Int32 i = 0; i < nrSites; i++ )
            {
                if ( nrValues[i] > 0 )
                {
                    // The standard deviation is scaled by 100 like the other rows, so it is in the
                    // same percent units as the mean.
                    statistics += reportFormat.Td_start + Decimal.Round( std[i] * 100, 2, MidpointRounding.AwayFromZero ).ToString( "0.00", System.Globalization.CultureInfo.InvariantCulture ) + reportFormat.Td_end;
                }
                else
                {
                    statistics += reportFormat.Td_start + "-" + reportFormat.Td_end;
                }
            }
            statistics += reportFormat.Tr_end;

            // Table row: Nr values
            statistics += reportFormat.Tr_start;
            statistics += reportFormat.Td_start + "No. Values:" + reportFormat.Td_end;
            for ( Int32 i = 0; i < nrSites; i++ )
            {
                if ( nrValues[i] > 0 )
                {
                    statistics += reportFormat.Td_start + nrValues[i] + reportFormat.Td_end;
                }
                else
                {
                    // Positions without values show "0" here instead of "-", so the count row
                    // always shows a number.
                    statistics += reportFormat.Td_start + "0" + reportFormat.Td_end;
                }
            }
            statistics += reportFormat.Tr_end;

            statistics += reportFormat.Table_end;

            // List of wells that are included in statistics
            statistics += "Wells Included: ";
            Int32 wellCount = 0;
            // Lists every well that has a result, including wells whose values were all filtered
            // out by quality.
            foreach ( Int32 well in results.Keys )
            {
                if ( wellCount > 0 )
                {
                    // The separator goes between names only, never before the first one.
                    statistics += reportFormat.ItemSeparator;
                }
                statistics += Utils.PlateFormat.WellName( run.PlateFormat, well );
                wellCount++;
            }
            statistics += reportFormat.NewLine;

            return statistics;
        }
    }
}
