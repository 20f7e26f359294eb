/*
 * Builds a raw data table for every used well of a run, in CSV or tab-delimited form. Each well
 * takes a block of four columns: timestamp, intensity, dispensation timestamp and substance. The
 * table starts with a PlateId row, then a row of well names, one per block, then a header row,
 * then one row per run timestamp. Per-well values are first gathered into arrays indexed by row
 * and well column, then written out row by row and handed to ReportFormat.ToTable. For two wells,
 * every row after the first holds 8 cells.
 */
#region Namespace Inclusions
using System.Text;
using System.Collections.Generic;
using Sellezo.PyroSmart.Analysis;
using System.Globalization;
using Sellezo.PyroSmart.Analysis_AQ;
using Sellezo.PyroSmart.Utils;
#endregion

namespace Sellezo.PyroSmart.Gui.Base.Reports.Raw_Data_Report
{
    class Raw_Data_Report : ReportEngine
    {
        protected AnalysisPolymorphismController controller;

        /// <summary>
        /// Only CSV and tab-delimited output are offered for this report.
        /// </summary>
        public Raw_Data_Report(AnalysisPolymorphismController controller)
        {
            this.controller = controller;
            this.runName = controller.Name;
            this.reportName = "Raw Data Report";
            this.supportCsv = true;
            this.supportTabDelimited = true;
            this.supportHtml = false;
            this.supportPdf = false; 
            CheckAnalysisResult = false;
        }

        protected override string GenerateReport()
        {
            // Uses the format chosen in the base class.
            return GenerateRawDataReport(format);
        }

        protected string GenerateRawDataReport(ReportFormat reportFormat)
        {
            StringBuilder b = new StringBuilder();

            b.Append(reportFormat.Doc_start);

            List<string[]> rd = new List<string[]>();

            // For first loop to get our result
            int[] wells = controller.GetUsedWells();
            // The length of this array sets the number of data rows in the report.
            long[] timestamps = controller.GetTimestamps();

            // intensity values, dispensation moments and substances per well
            decimal[,] intensityValues = new decimal[timestamps.Length, wells.Length];
            // All three arrays are indexed [row, well column]; entries a well does not fill stay 0
            // or null and come out blank later.
            long[,] moment = new long[timestamps.Length, wells.Length];
            string[,] substance = new string[timestamps.Length, wells.Length];
            // The first row has only two cells, while later rows have 4 × wells.Length cells;
            // ToTable writes each row at its own width.
            string[] row = new string[2]; row[0] = "PlateId"; row[1] = controller.GetPlateId();
            rd.Add(row);

            // dispensation order for wells and initiate row
            row = new string[4 * wells.Length];
            int column = 0;
            foreach (int well in wells)
            {
                var wellData = controller.RunDocument.GetWellData(well);
                // The well name goes in the first column of the well's block; the other three are
                // left blank.
                row[(column * 4)] = PlateFormat.WellName(controller.RunDocument.PlateFormat, well);
                row[(column * 4) + 1] = "";
                row[(column * 4) + 2] = "";
                row[(column * 4) + 3] = "";

                // get intensity values, dispensation moments and substances for the well
               decimal[] intensities = controller.GetIntensities(well);
                var dispensationOrderByTimestamp = wellData.GetDispensationMoments();
                var dispensationOrder = wellData.GetDispensationOrder();
                for (int i = 0; i < intensities.Length; i++)
                {
                    intensityValues[i, column] = intensities[i];
                }
                // Dispensation moments and substances are stored by their position in the
                // dispensation order, not by the timestamp row. So row r shows the well's r-th
                // dispensation.
                for (int i = 0; i < dispensationOrderByTimestamp.Length; i++)
                {
                    moment[i, column] = dispensationOrderByTimestamp[i];
                }
                for (int i = 0; i < dispensationOrder.Length; i++)
                {
                    substance[i, column] = dispensationOrder[i].ToString();
                }
                column++;
            }

            rd.Add(row);

            row = new string[4 * wells.Length];
            for (int c = 0; c < wells.Length; c++)
            {
                row[(c * 4)] = "TimeStamp";
                row[(c * 4) + 1] = "Intensity";
                row[(c * 4) + 2] = "Dispensation TimeStamp";
                row[(c * 4) + 3] = "Substance";
            }
            rd.Add(row);
            for (int r = 0; r < controller.GetTimestamps().Length; r++)
            {
                row = new string[4 * wells.Length];
                column = 0;
                for (int c = 0; c < wells.Length; c++)
                {
                    row[(column * 4)] = timestamps[r].ToString();
                    // en-US culture keeps a dot as the decimal separator, e.g. 12.5 rather than
                    // 12,5, on any machine culture.
                    row[(column * 4) + 1] = intensityValues[r, c].ToString(CultureInfo.GetCultureInfo("en-US"));
                    string stamp = moment[r, c].ToString();
                    // Rows beyond the well's number of dispensations hold 0 and are left blank.
                    if (stamp != "0")
                        row[(column * 4) + 2] = stamp;
                    if (substance[r, c] != null)
                        row[(column * 4) + 3] = substance[r, c];
                    column++;
                }
                rd.Add(row);
            }

            // Null or empty cells are written by ToTable as a single space.
            format.ToTable(b, rd);

            b.Append(reportFormat.Doc_end);
            return b.ToString();
        }
    }
}
