/*
 * Builds a raw-data table for a run: a plate-ID row, a row of well names, a column-header row,
 * then one row per timestamp with four cells per used well (time, intensity, dispensation moment,
 * dispensation order). Each well's values are first copied into timestamp-by-well grids, and those
 * grids are then read back one timestamp row at a time. The constructor enables only CSV and
 * tab-delimited output. The table goes to format.ToTable, wrapped in the format's document start
 * and end text.
 */
using System.Collections.Generic;
using System.Text;
using PririRa.Utils;
using PririRa.Interfaces;
using PririRa.Gui.Base;

namespace PririRa.Gui.Base.Reports.Raw_Data_Report
{
    class Raw_Data_Report : ReportEngine
    {
        protected AnalysisPolymorphismController controller;

        public Raw_Data_Report(AnalysisPolymorphismController controller)
        {
            this.controller = controller;
            runName = controller.Name;
            reportName = "Raw Data Report";
            supportCsv = true;
            supportTabDelimited = true;
            supportHtml = false;
            supportPdf = false;
            CheckAnalysisResult = false;
        }

        protected override string GenerateReport()
        {
            return GenerateRawDataReport(format);
        }

        protected string GenerateRawDataReport(ReportFormat reportFormat)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(reportFormat.Doc_start);
            List<string[]> tableList = new List<string[]>();
            int[] usedWells = controller.GetUsedWells();
            long[] timestamps = controller.GetTimestamps();
            // Grid rows are timestamp indexes and columns are positions in usedWells. A per-well
            // array longer than the timestamp list would fall outside the grid.
            decimal[,] intensities = new decimal[timestamps.Length, usedWells.Length];
            long[,] moments = new long[timestamps.Length, usedWells.Length];
            string[,] orders = new string[timestamps.Length, usedWells.Length];
            string[] line = new string[2];
            line[0] = "PlateID";
            line[1] = controller.GetPlateId();
            tableList.Add(line);
            // Each well takes four cells, with its name in the first and the other three empty.
            // This keeps the name above the well's four data columns.
            line = new string[4 * usedWells.Length];
            // n is the well's position in usedWells, not its well number; for used wells {3, 7},
            // well 7 gets n = 1 and cells 4 to 7.
            int n = 0;
            foreach (int i in usedWells)
            {
                IWellData wellData = controller.RunDocument.GetWellData(i);
                line[n * 4] = PlateFormat.WellName(controller.RunDocument.PlateFormat, i);
                line[n * 4 + 1] = "";
                line[n * 4 + 2] = "";
                line[n * 4 + 3] = "";
                decimal[] i_values = controller.GetIntensities(i);
                int[] m_values = wellData.GetDispensationMoments();
                string o_values = wellData.GetDispensationOrder();
                for (int j = 0; j < i_values.Length; j++)
                {
                    intensities[j, n] = i_values[j];
                }
                for (int j = 0; j < m_values.Length; j++)
                {
                    moments[j, n] = m_values[j];
                }
                for (int j = 0; j < o_values.Length; j++)
                {
                    // Each character of the order string becomes one cell, so character j sits on
                    // the row of timestamp j.
                    orders[j, n] = o_values[j].ToString();
                }
                n++;
            }
            tableList.Add(line);
            line = new string[4 * usedWells.Length];
            for (int i = 0; i < usedWells.Length; i++)
            {
                line[i * 4] = "Time (sec)";
                line[i * 4 + 1] = "Intensity (AU)";
                line[i * 4 + 2] = "Dispensation Moment";
                line[i * 4 + 3] = "Dispensation Order";
            }
            tableList.Add(line);
            int tne = controller.GetTimestamps().Length;
            int wne = usedWells.Length;
            n = 0;
            for (int j = 0; j < tne; j++)
            {
                line = new string[4 * usedWells.Length];
                n = 0;
                for (int i = 0; i < wne; i++)
                {
                    line[n * 4] = timestamps[j].ToString();
                    // Formatting with the en-us culture always writes a period as the decimal
                    // separator, whatever the machine's culture is.
                    line[n * 4 + 1] = intensities[j, i].ToString(System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                    string temporaryMoments = moments[j, i].ToString();
                    // Unfilled moment cells default to 0 and are left blank, so a real moment of 0
                    // is also written as blank.
                    if (temporaryMoments != "0")
                    {
                        line[n * 4 + 2] = temporaryMoments;
                    }
                    string temporaryOrders = orders[j, i];
                    // Rows past the end of a well's order string still hold null and stay blank.
                    if (temporaryOrders != null)
                    {
                        line[n * 4 + 3] = temporaryOrders;
                    }
                    n++;
                }
                tableList.Add(line);
            }
            // Rows differ in length: the plate-ID row has 2 cells, and every other row has 4 per
            // well.
            format.ToTable(sb, tableList);
            sb.Append(reportFormat.Doc_end);
            return sb.ToString();
        }
    }
}
