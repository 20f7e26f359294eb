/*
 * Scans drop-sensor records and turns drop-quality problems into a DropSensorResult holding
 * warnings. Records with a positive dispensation number each give their own warning when their
 * quality is not okay. All other records are grouped per substance into runs of closely spaced
 * dispensations, with bad, suspect and total counts kept for each run. The runs are then judged in
 * time order, and each one that fails gets one summary warning. The per-record warnings are
 * appended after all summaries.
 */
using System;
using System.Collections.Generic;
using PririRa.Analysis.Structures;
using PririRa.Analysis.AnalysisMethods;
using PririRa.Interfaces;
using PririRa.Analysis;
using PririRa.Utils;
using PririRa.GlobalResources;
using System.Text.RegularExpressions;

namespace PririRa.Analysis.AnalysisSteps
{
    /// <summary>
    /// The getter hands out the live list, so Examine adds warnings to it directly.
    /// </summary>
    public class DropSensorResult : IDropSensorResults
    {
        List<Warning> m_Warnings = new List<Warning>();
        public List<Warning> Warnings {
            get { return m_Warnings; }
        }
    }

    public class DropSensorDataAnalysis : BaseAnalysisStep
    {
        /// <summary>
        /// Counts for one run of one substance's dispensations; LastMoment both decides when a run
        /// ends and orders the runs.
        /// </summary>
        class ReagentStats
        {
            public string Substance;
            public int BadCount;
            public int SuspectCount;
            public int TotalCount;
            public long LastMoment;

            public ReagentStats(string sub)
            {
                Substance = sub;
            }
        }

        private const double SUSPECT_DROP_THRESHOLD = 0.2;
        /// <summary>
        /// Largest gap allowed between two records of one substance within one run, in the units of
        /// Moment.
        /// </summary>
        private const Int64 DISPENSATION_TIME_LIMIT = 2500;

        public static IDropSensorResults Examine(IAnalysisMethodInData data)
        {
            DropSensorResult result = new DropSensorResult();
            List<ReagentStats> allReagentStats = new List<ReagentStats>();
            Dictionary<string, ReagentStats> reagentToStats = new Dictionary<string, ReagentStats>();
            List<Warning> warnings = new List<Warning>();

            foreach (IDropSensorData dsd in data.DropSensorData)
            {
                // Records with a positive dispensation number never reach the run statistics
                // below.
                if (0 < dsd.DispensationNumber)
                {
                    if (DropQuality.okay != dsd.Quality)
                    {
                        warnings.Add(new Warning(String.Format("{0} drop detected on {1} at dispensation {2}", dsd.Quality, dsd.Substance, dsd.DispensationNumber), (int)WarningMessageServices.AnalysisWarning.DropProblemSeenInDetail, WarningType.overall_analysis, WarningSeverity.mildWarning));
                    }
                    continue;
                }

                // A gap above the limit closes the old run and starts a new one; moments 1000,
                // 2000 and 5000 give runs of two and one. Each run has TotalCount of at least 1,
                // so the later division is never by zero.
                if (!reagentToStats.ContainsKey(dsd.Substance))
                {
                    reagentToStats[dsd.Substance] = new ReagentStats(dsd.Substance);
                }
                else if (dsd.Moment - reagentToStats[dsd.Substance].LastMoment > DISPENSATION_TIME_LIMIT)
                {
                    allReagentStats.Add(reagentToStats[dsd.Substance]);
                    reagentToStats[dsd.Substance] = new ReagentStats(dsd.Substance);
                }

                if (DropQuality.bad == dsd.Quality)
                {
                    reagentToStats[dsd.Substance].BadCount++;
                }
                if (DropQuality.suspect == dsd.Quality)
                {
                    reagentToStats[dsd.Substance].SuspectCount++;
                }
                reagentToStats[dsd.Substance].TotalCount++;
                reagentToStats[dsd.Substance].LastMoment = dsd.Moment;
            }

            // AddRange for sorting pupose
            allReagentStats.AddRange(reagentToStats.Values);
            // Runs left open at the end are added here, then everything is sorted so the enzyme
            // check below follows time order.
            allReagentStats.Sort(delegate(ReagentStats x, ReagentStats y)
            {
                return x.LastMoment.CompareTo(y.LastMoment);
            });

            // Once an "E" run is met, this stays true for that run and every later one.
            bool enzymeFound = false;
            bool isBad;
            bool isSuspect;
            foreach (ReagentStats stats in allReagentStats)
            {
                if ("E" == stats.Substance)
                {
                    enzymeFound = true;
                }
                isBad = 0 < stats.BadCount;
                // && binds before ||. Before any enzyme run, a run is suspect only above a 0.2
                // ratio: 1 of 4 (0.25) counts, but 1 of 5 (0.2) does not. For enzyme-phase runs,
                // runs with bad drops, or substances matching P followed by digits, a single
                // suspect drop is enough.
                isSuspect = !enzymeFound && (double)stats.SuspectCount / (double)stats.TotalCount > SUSPECT_DROP_THRESHOLD
                    || (enzymeFound || isBad || Regex.IsMatch(stats.Substance, "P\\d+")) && 0 < stats.SuspectCount;

                if (isBad && isSuspect)
                {
                    result.Warnings.Add(new Warning(String.Format("{0} no drops and {1} suspect drops detected out of {2} dispensations of {3}", stats.BadCount, stats.SuspectCount, stats.TotalCount, stats.Substance), (int)WarningMessageServices.AnalysisWarning.DropProblemsDetected, WarningType.overall_analysis, WarningSeverity.mildWarning));
                }
                else if (isBad)
                {
                    result.Warnings.Add(new Warning(String.Format("{0} no drops detected out of {1} dispensations of {2}", stats.BadCount, stats.TotalCount, stats.Substance), (int)WarningMessageServices.AnalysisWarning.DropProblemNoDrops, WarningType.overall_analysis, WarningSeverity.mildWarning));
                }
                else if (isSuspect)
                {
                    result.Warnings.Add(new Warning(String.Format("{0} suspect drops detected out of {1} dispensations of {2}", stats.SuspectCount, stats.TotalCount, stats.Substance), (int)WarningMessageServices.AnalysisWarning.DropProblemSuspectDrops, WarningType.overall_analysis, WarningSeverity.mildWarning));
                }
            }

            // Per-record detail warnings go after the run summaries.
            result.Warnings.AddRange(warnings);

            return result;
        }
    }
        
}
