/*
 * Renders a well's base-called sequence into a PDF table cell, coloured by how certain each
 * stretch of bases is. AddSequenceCell asks CountBasesDeletedIncluded for the character lengths of
 * the good and uncertain stretches and treats whatever is left as low quality. It then puts a
 * space after every tenth character and splits the spaced string into three chunks with different
 * backgrounds inside one phrase.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.Analysis.SQA.SQA_1_0;
using Sellezo.PyroSmart.Utilities;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Sellezo.PyroSmart.GuiUtils;
using Microsoft.Win32;
using Sellezo.PyroSmart.Gui.SQA.SQAPlot;
using Sellezo.PyroSmart.Interfaces;
using Sellezo.PyroSmart.BusinessLayer.Stage.SQACaptureFlow_1_0;
namespace Sellezo.PyroSmart.Gui.SQA.Reports
{
    class SQAReportHelper
    {
        /// <summary>
        /// Adds one borderless, top-left aligned cell to the table; when result is null, no cell is
        /// added at all.
        /// </summary>
        public static void AddSequenceCell(ISQAWellAnalysisResult result, PdfPTable table)
        {
            if (result != null)
            {
                string basecalledSequenceString = result.GetCurrentBaseCalledSequence();

                Font courierMonoSpaceFont = FontFactory.GetFont("Courier", 8f, Font.NORMAL);
                // Backgrounds: light blue for good bases, yellow (set below) for uncertain bases
                // and red for the rest.
                Color highColor = new Color(188, 211, 254);
                Color lowColor = new Color(255, 100, 100);

                //deleted bases are marked with '-' in the sequence but are not counted in the number of bases,
                //so they have to be counted too to pick the correct part of the sequence
                int x = CountBasesDeletedIncluded(0, result.GetCurrentGoodBases(), basecalledSequenceString);
                // y is counted from where the good stretch ends, and z takes every remaining
                // character, so x + y + z is the full string length.
                int y = CountBasesDeletedIncluded(x, result.GetCurrentUncertainBases(), basecalledSequenceString);
                int z = basecalledSequenceString.Length - (x + y);

                StringBuilder nSeq = new StringBuilder(basecalledSequenceString.Length + 40);

                // Spaces go after indices 9, 19, 29 and so on. The step grows by ten each time it
                // is reached, and within each block of ten only the index equal to the step
                // divides evenly, which gives groups of ten.
                int lineBreakStep = 9;

                // Each limit starts as its segment's length and grows by one for every space
                // inserted inside that segment, so the three substrings below still meet end to
                // end. Example: 25 characters with x=12, y=8 and z=5 get spaces after indices 9
                // and 19, giving high 13, moderate 9 and low 5, and chunks (0,13), (13,9) and
                // (22,5).
                int highLimit = x;
                int moderateLimit = y;
                int lowLimit = z;

                //insert
                for (int i = 0; i < basecalledSequenceString.Length; i++)
                {
                    nSeq.Append(basecalledSequenceString[i]);
                    if (i % lineBreakStep == 0 && i != 0)
                    {
                        nSeq.Append(" ");
                        lineBreakStep += 10;
                        if (i < x)
                        {
                            //adjust high limit
                            highLimit++;
                        }
                        else if (i >= x && i < (x + y))
                        {
                            //adjust moderate limit
                            moderateLimit++;
                        }
                        else if (i >= (x + y))
                        {
                            //adjust low limit
                            lowLimit++;
                        }
                    }
                }

                // Substring takes a start and a length, so each later chunk starts at the sum of
                // the lengths before it.
                Chunk highChunk = new Chunk(nSeq.ToString().Substring(0, highLimit), courierMonoSpaceFont);
                highChunk.SetBackground(highColor);
                Chunk moderateChunk = new Chunk(nSeq.ToString().Substring(highLimit, moderateLimit), courierMonoSpaceFont);
                moderateChunk.SetBackground(Color.YELLOW);
                Chunk lowChunk = new Chunk(nSeq.ToString().Substring(highLimit + moderateLimit, lowLimit), courierMonoSpaceFont);
                lowChunk.SetBackground(lowColor);

                Phrase p = new Phrase();
                p.Add(highChunk);
                p.Add(moderateChunk);
                p.Add(lowChunk);

                PdfPCell cell = new PdfPCell(p);
                cell.VerticalAlignment = Element.ALIGN_TOP;
                cell.HorizontalAlignment = Element.ALIGN_LEFT;
                cell.Border = 0;// Rectangle.NO_BORDER;

                table.AddCell(cell);
            }
        }

        /// <summary>
        /// Returns how many characters from startIndex are needed to cover nOfbases bases, with
        /// each '-' adding one extra character. Example: for "AC-GT" from index 0 with 3 bases, the
        /// loop stops at i=3 on G and returns 4, which covers "AC-G". It returns 0 when startIndex
        /// is at or past the end or when nOfbases is 0.
        /// </summary>
        private static int CountBasesDeletedIncluded(int startIndex, int nOfbases, string basecalledSequenceString)
        {
            int nOfCharToPickFromSubtringForGoodBases_Deleted = 0;

            if (startIndex < basecalledSequenceString.Length)
            {
                if (nOfbases != 0)
                {
                    string[] s = new string[] { basecalledSequenceString.Substring(startIndex) };
                    int count = 0;

                    //if there are delete bases, they will be in the basecalled string but not counted to nOfbases. So we have to count them to pick the correct substring
                    int i = 0;
                    for (; i < s[0].Length; i++)
                    {
                        if (s[0][i] != '-')
                        {
                            count++;
                        }

                        if (count == nOfbases)
                        {
                            break;
                        }
                    }

                    // i is the index of the character that completed the count, so adding one
                    // turns it into a length.
                    nOfCharToPickFromSubtringForGoodBases_Deleted = (i + 1);
                }
            }

            return nOfCharToPickFromSubtringForGoodBases_Deleted;
        }
    }
}
