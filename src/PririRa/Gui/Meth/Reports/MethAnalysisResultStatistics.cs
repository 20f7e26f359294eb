/*
 * Builds a methylation statistics report for a run as one string, wrapping the text in markup
 * tokens supplied by a ReportFormat. The public GenerateStatistics keeps only wells that have a
 * latest analysis result. It writes a header covering the run, edited wells and the quality
 * legend. It then splits the wells into groups by setup name and, unless grouping by setup only,
 * by sample note. Each group goes to the overload taking a well array, which checks that all wells
 * share one S2A and one ordered list of position names. That overload then hands the results to
 * the dictionary overload, which computes per-position values and renders the table. Nothing is
 * kept between calls.
 */
using System;
using System.Collections.Generic;
using PririRa.BusinessLayer.Analysis.Meth.Meth_1_0;
using PririRa.Interfaces;
using PririRa.Gui.Base.Reports;
using PririRa.Gui.Base;
using PririRa.BusinessLayer.Analysis;
using MethAnalysis = PririRa.BusinessLayer.Analysis.Meth.Meth_1_0.Analysis;

namespace PririRa.Gui.Meth.Reports
{
  /// <summary>
  /// Static report builder with three GenerateStatistics overloads chained from the public one down
  /// to the table renderer.
  /// </summary>
  public class MethAnalysisResultStatistics
  {
    /// <summary>
    /// Returns the whole report document, from Doc_start to Doc_end; wells without a latest result
    /// are silently dropped before any grouping.
    /// </summary>
    public static string GenerateStatistics(MethAnalysisController controller, IRun run, int[] inWells, bool groupByOnlyAssaySetup, QualitiesToIncludeInReportFlag cpgsToIncludeInReport, ReportFormat reportFormat)
    {
      List<int> wells = new List<int>(0);
      foreach (int well in inWells)
      {
        // Only wells with a result take part, so later lookups of the latest result for these
        // wells are expected to succeed.
        if (MethAnalysis.GetLatestResult(run, well) != null) // Exclude wells w/out analysis result
        {
          wells.Add(well);
        }
      }

      int[] wellsWithHistory = wells.ToArray();

      // Create an array that holds the coresponding tab in which that well should be placed.
      List<string> tabs = new List<string>(10);
      foreach (int well in wellsWithHistory)
      {
        string tabName = run.GetWellSetupName(well);
        if (!tabs.Contains(tabName))
        {
          tabs.Add(tabName);
        }
      }
      // Create an array that holds all different Measurements:
      List<string> MeaNamesTmp = new List<string>(50);
      foreach (int well in wellsWithHistory)
      {
        string wellInfo = run.GetWellInfoSampleNote(well);
        if (!MeaNamesTmp.Contains(wellInfo))
        {
          MeaNamesTmp.Add(wellInfo);
        }
      }
      tabs.Sort();

      string newResults = string.Empty;
      newResults += reportFormat.Doc_start;
      newResults += reportFormat.H1_start_left;
      newResults += PririRa.Gui.Base.Properties.Resources.RunName + run.Name;
      newResults += reportFormat.NewLine;
      newResults += reportFormat.H1_end;
      newResults += reportFormat.B_start + reportFormat.Font_0;
      // Collects well names whose analysis setup was changed, as a comma-separated list.
      string paramEditedWells = "";
      foreach (int well in wellsWithHistory)
      {
        if (MethAnalysis.HasTheWellAnalysisSetupChanged(run, well, false))
        {
          paramEditedWells += (PririRa.Utils.PlateFormat.WellName(controller.RunDocument.PlateFormat, well) + ", ");
        }
      }
      if (paramEditedWells != "")
      {
        // Every entry was appended with ", ", so cutting two characters leaves a clean list, e.g.
        // "A1, B2, " becomes "A1, B2".
        paramEditedWells = paramEditedWells.Remove(paramEditedWells.Length - 2); // remove trailing ","
        string s = PririRa.Gui.Base.Properties.Resources.AssayParametersEditedInWells;
        // When any listed well name contains a colon, "Pos:" is appended to the message text
        // before the list.
        if (paramEditedWells.Contains(":"))
        {
          s += "Pos:";
        }
        newResults = newResults + s + " " + paramEditedWells + ".";
        newResults += reportFormat.NewLine;
      }
      // Same pattern as above, but for wells whose latest result reports IsEdited().
      string editedWells = "";
      foreach (int well in wellsWithHistory)
      {
        IMethylationWellAnalysisResult result = MethAnalysis.GetLatestResult(run, well);
        if (result != null)
        {
          if (result.IsEdited())
          {
            editedWells += (PririRa.Utils.PlateFormat.WellName(controller.RunDocument.PlateFormat, well) + ", ");
          }
        }
      }
      if (editedWells != "")
      {
        editedWells = editedWells.Remove(editedWells.Length - 2);// remove trailing ","
        string s = PririRa.Gui.Base.Properties.LocalizedUserMessages.QualityEdited;
        newResults = newResults + s + " " + editedWells;
        newResults += reportFormat.NewLine;
      }
      if (groupByOnlyAssaySetup)
      {
        newResults += Resources.GroupedBy + Resources.ANALYSIS_SETUP;
      }
      else
      {
        newResults += Resources.GroupedBy + Resources.GroupByTabAndMeasurementName;
      }
      newResults += reportFormat.Br;
      newResults += PririRa.Gui.Meth.Reports.Resources.BoxShowsMedian;
      // Each legend fragment is added only when its flag bit is fully set in
      // cpgsToIncludeInReport, matching the filter applied to the data later.
      if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Good) == QualitiesToIncludeInReportFlag.Good)
      {
        newResults += PririRa.Gui.Meth.Reports.Resources.WithoutOKForOk;
      }
      if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Unbrief) == QualitiesToIncludeInReportFlag.Unbrief)
      {
        newResults += PririRa.Gui.Meth.Reports.Resources.AndWithoutNotBriefForUnbrief;
      }
      if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Bad) == QualitiesToIncludeInReportFlag.Bad)
      {
        newResults += PririRa.Gui.Meth.Reports.Resources.AndWithoutBadForBad;
      }
      // Cuts everything from the last "/" onward. String.Remove throws when LastIndexOf returns
      // -1, so the text built so far must contain a slash.
      newResults = newResults.Remove(newResults.LastIndexOf("/"));
      newResults += reportFormat.NewLine;
      newResults += reportFormat.P_end + reportFormat.Font_end + reportFormat.B_end;

      // With no usable wells, tabs is also empty, so this message is followed only by Doc_end.
      if (wells.Count == 0)
      {
        newResults += reportFormat.H3_start;
        newResults += Resources.AllWellsUsedInAnalysisAreEmpty;
        newResults += reportFormat.NewLine;
        newResults += reportFormat.H3_end;
      }

      // Used only to put a NewLine before every tab section except the first.
      int tabCount = 0;
      foreach (string tab in tabs)
      {
        // Get all wells belonging to that tab
        List<int> wellsBelongingToThatTab = new List<int>();
        // Membership is decided by comparing the setup name again, so each well falls into exactly
        // one tab.
        foreach (int well in wellsWithHistory)
        {
          if (run.GetWellSetupName(well) == tab)
          {
            wellsBelongingToThatTab.Add(well);
          }
        }

        if (tabCount != 0)
        {
          newResults += reportFormat.NewLine;
        }
        tabCount++;

        // Write tab-name-row
        newResults += reportFormat.H1_start_left;
        newResults += Resources.Tab + tab;
        newResults += reportFormat.NewLine;
        newResults += reportFormat.H1_end;

        // Without grouping by setup only, each tab is split further into one sub-table per sample
        // note that has at least one well in the tab.
        if (!groupByOnlyAssaySetup)
        {
          // Get all measurement-names within that tab
          foreach (string Measure in MeaNamesTmp)
          {
            List<int> tmpMeaAll = new List<int>();
            // Get all wells of that tab with that measurement
            foreach (int well in wellsBelongingToThatTab)
            {
              if (run.GetWellInfoSampleNote(well) == Measure)
              {
                tmpMeaAll.Add(well);
              }
            }

            // Write Well info Header-Row
            if (tmpMeaAll.Count > 0)
            {
              newResults += reportFormat.H2_start;
              newResults += Resources.WellInfo + Measure;
              newResults += reportFormat.H2_end;

              // Each sub-group is validated and tabulated on its own, so an error text affects
              // only that sub-group's section.
              newResults += GenerateStatistics(run, tmpMeaAll.ToArray(), cpgsToIncludeInReport, reportFormat);
            }
          }
        }
        else
        {
          newResults += GenerateStatistics(run, wellsBelongingToThatTab.ToArray(), cpgsToIncludeInReport, reportFormat);
        }
      }
      newResults += reportFormat.Doc_end;

      return newResults;
    }

    /// <summary>
    /// Validates that the group can share one table; on the first failing well it returns a
    /// one-line error text instead of statistics. The first well sets the reference S2A and
    /// position names, and every later well must match them.
    /// </summary>
    private static string GenerateStatistics(IRun run, int[] wells, QualitiesToIncludeInReportFlag cpgsToIncludeInReport,
      ReportFormat reportFormat)
    {
      // to store correct result value for each Methylation Position
      Dictionary<int, IMethylationWellAnalysisResult> correctResults;
      // to store methylation setup for each Methylation Position
      Dictionary<int, IMethylationWellAnalysisSetup> setups;
      // for checking that all wells have the same S2A
      string setupS2A;
      // all Methylation Position names
      string[] posNames;
      int nrSites;

      correctResults = new Dictionary<int, IMethylationWellAnalysisResult>();
      // Re-reads the latest result per well; only non-null results enter the dictionary passed on
      // for the table.
      foreach (int i in wells)
      {
        IMethylationWellAnalysisResult result = MethAnalysis.GetLatestResult(run, i);
        if (result != null)
        {
          correctResults.Add(i, result);
        }
      }
      setups = new Dictionary<int, IMethylationWellAnalysisSetup>();
      setupS2A = string.Empty;
      posNames = new string[0];
      // -1 marks that no reference well has been seen yet.
      nrSites = -1;
      foreach (int well in wells)
      {
        // The setup is taken from the result and cast with "as", so a setup of another type also
        // yields null and the empty-wells message.
        IMethylationWellAnalysisSetup well_setup = correctResults[well].GetPolymorphismSetup() as IMethylationWellAnalysisSetup;
        if (well_setup == null)
        {
          return Resources.AllWellsUsedInAnalysisAreEmpty + reportFormat.NewLine;
        }
        string s2a = well_setup.GetS2A();
        if (string.IsNullOrEmpty(s2a))
        {
          return Resources.InconsistentSequenceType + reportFormat.NewLine;
        }
        // The first well's non-empty S2A becomes the reference that all others are compared
        // against.
        if (string.IsNullOrEmpty(setupS2A))
        {
          setupS2A = s2a;
        }
        if (setupS2A != s2a)
        {
          return Resources.ImpossibleToCreateStatisticsReportDifferentS2A + reportFormat.NewLine;
        }
        int nrPolymorphisms = well_setup.GetTotalNrPolymorphisms();
        string[] allPolymNames = new string[nrPolymorphisms];
        for (int i = 0; i < nrPolymorphisms; i++)
        {
          allPolymNames[i] = well_setup.GetPolymorphismName(i);
        }
        // The first well's count and names become the reference; later wells must have the same
        // count and the same name at each index, in order.
        if (nrSites == -1)
        {
          nrSites = nrPolymorphisms;
          posNames = allPolymNames;
        }
        if (nrPolymorphisms != nrSites)
        {
          return Resources.ImpossibleToCreateStatisticsReportDifferentMethsites + reportFormat.NewLine;
        }
        for (int i = 0; i < nrSites; i++)
        {
          if (allPolymNames[i] != posNames[i])
          {
            return Resources.ImpossibleToCreateStatisticsReportDifferentMethsiteNames + reportFormat.NewLine;
          }
        }
        setups.Add(well, well_setup);
      }
      // nrSites is the shared position count, which fixes the number of table columns.
      string statistics = GenerateStatistics(run, correctResults, cpgsToIncludeInReport, nrSites, reportFormat);
      return statistics;
    }

    /// <summary>
    /// Collects, per position index, the methylation values and well numbers that pass the quality
    /// filter. It then computes mean, min, max, sample standard deviation and count, and renders
    /// them as a table followed by the list of wells.
    /// </summary>
    private static string GenerateStatistics(IRun run, Dictionary<int, IMethylationWellAnalysisResult> results, QualitiesToIncludeInReportFlag cpgsToIncludeInReport, int nrSites, ReportFormat reportFormat)
    {
      // Outer index is the position number. Each well appends one empty list per quality entry,
      // but values only go into the list at polymNr, so entries past the first few stay empty.
      List<List<int>> usedWells = new List<List<int>>();
      List<List<decimal>> percentMethylations = new List<List<decimal>>();

      foreach (int key in results.Keys)
      {
        PririRa.Utils.Quality[] polymorphisms = results[key].GetQualityiesForAllDispensatedPolymorphisms();
        int polymNr = 0;
        foreach (PririRa.Utils.Quality quality in polymorphisms)
        {
          usedWells.Add(new List<int>());
          percentMethylations.Add(new List<decimal>());
          // The methylation value is read by position index, in step with the quality array;
          // positions with no value are skipped regardless of quality.
          decimal? percentMeth = results[key].GetPolymorphismMethylation(polymNr);
          if (percentMeth != null)
          {
            // Qualities other than Good, Unbrief and Bad fall through the switch and are never
            // counted.
            switch (quality)
            {
              case PririRa.Utils.Quality.Good:
                if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Good) == QualitiesToIncludeInReportFlag.Good)
                {
                  usedWells[polymNr].Add(key);
                  percentMethylations[polymNr].Add((decimal)percentMeth);
                }
                break;
              case PririRa.Utils.Quality.Unbrief:
                if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Unbrief) == QualitiesToIncludeInReportFlag.Unbrief)
                {
                  usedWells[polymNr].Add(key);
                  percentMethylations[polymNr].Add((decimal)percentMeth);
                }
                break;
              case PririRa.Utils.Quality.Bad:
                if ((cpgsToIncludeInReport & QualitiesToIncludeInReportFlag.Bad) == QualitiesToIncludeInReportFlag.Bad)
                {
                  usedWells[polymNr].Add(key);
                  percentMethylations[polymNr].Add((decimal)percentMeth);
                }
                break;
            }
          }
          polymNr++;
        }
      }

      // If no position kept any value, for example because every quality was filtered out, an
      // empty-wells notice is returned instead of a table.
      bool doucumentsUsed = false;
      foreach (List<int> posWellNrs in usedWells)
      {
        if (posWellNrs.Count != 0)
        {
          doucumentsUsed = true;
          break;
        }
      }
      if (!doucumentsUsed)
      {
        return reportFormat.H3_start + Resources.AllWellsUsedInAnalysisAreEmpty + reportFormat.H3_end + reportFormat.NewLine;
      }

      decimal[] medians = new decimal[nrSites];
      decimal[] max = new decimal[nrSites];
      decimal[] min = new decimal[nrSites];
      int[] wellIndexOfmax = new int[nrSites];
      int[] wellIndexOfmin = new int[nrSites];
      decimal[] stdAvv = new decimal[nrSites];
      int[] usedWellsCount = new int[nrSites];
      for (int iPos = 0; iPos < nrSites; iPos++)
      {
        // Guards against positions beyond the collected lists; such positions keep a count of 0
        // and show as empty cells.
        if (iPos < percentMethylations.Count)
        {
          usedWellsCount[iPos] = percentMethylations[iPos].Count;
          if (usedWellsCount[iPos] != 0)
          {
            max[iPos] = percentMethylations[iPos][0];
            min[iPos] = percentMethylations[iPos][0];
            wellIndexOfmin[iPos] = usedWells[iPos][0];
            wellIndexOfmax[iPos] = usedWells[iPos][0];
            stdAvv[iPos] = 0;
            // With a single value, mean, min and max all equal that value and the standard
            // deviation stays 0, which also avoids dividing by n-1 = 0.
            if (usedWellsCount[iPos] == 1)
            {
              medians[iPos] = percentMethylations[iPos][0];
            }
            else
            {
              // Accumulates the sum and tracks extremes with strict comparisons, so ties keep the
              // first well found.
              for (int i = 0; i < usedWellsCount[iPos]; i++)
              {
                medians[iPos] += percentMethylations[iPos][i];
                if (percentMethylations[iPos][i] < min[iPos])
                {
                  min[iPos] = percentMethylations[iPos][i];
                  wellIndexOfmin[iPos] = usedWells[iPos][i];
                }
                if (percentMethylations[iPos][i] > max[iPos])
                {
                  max[iPos] = percentMethylations[iPos][i];
                  wellIndexOfmax[iPos] = usedWells[iPos][i];
                }
              }

              // The value stored in medians is the sum divided by the count, i.e. the arithmetic
              // mean; e.g. 0.2, 0.4, 0.6 give 0.4.
              medians[iPos] = medians[iPos] / usedWellsCount[iPos];
              for (int i = 0; i < usedWellsCount[iPos]; i++)
              {
                decimal d = percentMethylations[iPos][i] - medians[iPos];
                stdAvv[iPos] += d * d;
              }

              // Sample variance with n-1: the squared deviations 0.04, 0 and 0.04 sum to 0.08,
              // which divided by 2 gives 0.04; the square root (via double) then gives 0.2.
              stdAvv[iPos] = stdAvv[iPos] / (usedWellsCount[iPos] - 1);
              stdAvv[iPos] = (decimal)Math.Pow(System.Convert.ToDouble(stdAvv[iPos]), 0.5);
            }
          }
        }
      }

      // add table-rows
      string tableHeader = string.Empty;
      tableHeader += reportFormat.Table_start;
      tableHeader += reportFormat.Tr_start;
      // Empty top-left cell, then one column per position, numbered from 1.
      tableHeader += reportFormat.Td_start + reportFormat.Td_end;

      for (int iPos = 0; iPos < nrSites; iPos++)
      {
        tableHeader += (reportFormat.Td_start + Resources.StatisticsPosition + (iPos + 1) + reportFormat.Td_end);
      }

      tableHeader += reportFormat.Tr_end;

      tableHeader += reportFormat.Tr_start + reportFormat.Td_start + Resources.Median + reportFormat.Td_end;
      for (int iPos = 0; iPos < nrSites; iPos++)
      {
        if (usedWellsCount[iPos] > 0)
        {
          // Values are scaled by 100 and rounded to two decimals away from zero, then formatted
          // with the resource format string in the invariant culture; e.g. 0.4 is shown from 40.
          tableHeader += reportFormat.Td_start + Math.Round(medians[iPos] * 100, 2, MidpointRounding.AwayFromZero).ToString(Resources.commaWithOneDigit, System.Globalization.CultureInfo.InvariantCulture) + reportFormat.Td_end;
        }
        else
        {
          tableHeader = tableHeader + reportFormat.Td_start + Resources.StatisticsEmpty + reportFormat.Td_end;
        }
      }

      tableHeader += reportFormat.Tr_end;

      tableHeader += reportFormat.Tr_start + reportFormat.Td_start + Resources.Max + reportFormat.Td_end;
      for (int iPos = 0; iPos < nrSites; iPos++)
      {
        if (usedWellsCount[iPos] > 0)
        {
          tableHeader += reportFormat.Td_start + Math.Round(max[iPos] * 100, 2, MidpointRounding.AwayFromZero).ToString(Resources.commaWithOneDigit, System.Globalization.CultureInfo.InvariantCulture) + reportFormat.Td_end;
        }
        else
        {
          tableHeader += reportFormat.Td_start + Resources.StatisticsEmpty + reportFormat.Td_end;
        }
      }

      tableHeader += reportFormat.Tr_end;

      tableHeader += reportFormat.Tr_start + reportFormat.Td_start + Resources.Min + reportFormat.Td_end;
      for (int iPos = 0; iPos < nrSites; iPos++)
      {
        if (usedWellsCount[iPos] > 0)
        {
          tableHeader += reportFormat.Td_start + Math.Round(min[iPos] * 100, 2, MidpointRounding.AwayFromZero).ToString(Resources.commaWithOneDigit, System.Globalization.CultureInfo.InvariantCulture) + reportFormat.Td_end;
        }
        else
        {
          tableHeader += reportFormat.Td_start + Resources.StatisticsEmpty + reportFormat.Td_end;
        }
      }

      tableHeader += reportFormat.Tr_end;

      tableHeader += reportFormat.Tr_start + reportFormat.Td_start + Resources.StandardDeviation + reportFormat.Td_end;
      for (int iPos = 0; iPos < nrSites; iPos++)
      {
        if (usedWellsCount[iPos] > 0)
        {
          tableHeader += reportFormat.Td_start + Math.Round(stdAvv[iPos] * 100, 2, MidpointRounding.AwayFromZero).ToString(Resources.commaWithOneDigit, System.Globalization.CultureInfo.InvariantCulture) + reportFormat.Td_end;
        }
        else
        {
          tableHeader += reportFormat.Td_start + Resources.StatisticsEmpty + reportFormat.Td_end;
        }
      }

      tableHeader += reportFormat.Tr_end;

      // The count row shows how many wells contributed per position, which can differ between
      // positions due to filtering and missing values.
      tableHeader += reportFormat.Tr_start + reportFormat.Td_start + Resources.NrOfWells + reportFormat.Td_end;
      for (int iPos = 0; iPos < nrSites; iPos++)
      {
        if (usedWellsCount[iPos] > 0)
        {
          tableHeader += reportFormat.Td_start + usedWellsCount[iPos] + reportFormat.Td_end;
        }
        else
        {
          tableHeader = tableHeader + reportFormat.Td_start + Resources.StatisticsEmpty + reportFormat.Td_end;
        }
      }

      tableHeader += reportFormat.Tr_end;
      tableHeader += reportFormat.Table_end;
      tableHeader += Resources.wellNumbersUsedWhenCalculatingMedian;
      int nrWellsUsed = 0;
      // Lists every well that had a result, including wells whose values were all filtered out,
      // separated by ItemSeparator.
      foreach (int wellNr in results.Keys)
      {
        if (nrWellsUsed > 0)
        {
          tableHeader += reportFormat.ItemSeparator;
        }
        tableHeader += (PririRa.Utils.PlateFormat.WellName(run.PlateFormat, wellNr));
        nrWellsUsed++;
      }
      tableHeader += reportFormat.NewLine;
      return tableHeader;
    }
  }
}
