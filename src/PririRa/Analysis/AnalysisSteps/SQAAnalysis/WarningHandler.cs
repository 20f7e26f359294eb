/*
 * Collects the SQA warnings raised during an analysis in 24 message slots, each with its own
 * counter. AddWarning maps a byte and bit number to a slot, appends dispensation numbers to that
 * slot's text by slot-specific rules and raises its counter. NrOfWarnings and GetWarning look only
 * at slots whose counter is above zero, numbered in slot order. Both constructors fill in the slot
 * texts before any warning can be added.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace PririRa.Analysis.AnalysisSteps.SQAAnalysis
{
    public class WarningHandler
    {
        #region Constants
        // Includes all the warnings listed in the customer manual
        private const int NR_OF_MESSAGES = 24;
        #endregion Constants

        #region Fields
        private List<string> warningMessages = new List<string>();
        /// <summary>
        /// Accumulates every dispensation text appended to slot 16 across calls, so that slot 17
        /// can take it over later.
        /// </summary>
        private StringBuilder spuriousPeaksString = new StringBuilder();
        private StringBuilder dispensationNumberString = new StringBuilder();
        private int maxDispensationWarnings = 10;// default value assigned here for unit test purposes
        /// <summary>
        /// warningCount[i] is how many times slot i was reported; warningMessages[i] is that slot's
        /// text, which grows as dispensation numbers are appended.
        /// </summary>
        private int[] warningCount = new int[NR_OF_MESSAGES];
        #endregion Fields

        #region Constructors
        public WarningHandler()
        {
            InitializeWarnings();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the slot texts are filled in before
        /// the limit is replaced.
        /// </summary>
        public WarningHandler(int maxDispensationWarnings) : this()
        {
            this.maxDispensationWarnings = maxDispensationWarnings;
        }
        #endregion Constructors

        #region Methods
        /// <summary>
        /// Example: byteNr 3 and bitNr 1 give (3-1)*8 + 0 = 16, the SpuriousPeaks slot; byteNr 1 to
        /// 3 with bitNr 1 to 8 cover slots 0 to 23. An out-of-range slot or a dispNr of 0 or less
        /// is ignored entirely, and no counter rises.
        /// </summary>
        public void AddWarning(int byteNr, int bitNr, int dispNr)
        {
            int maxNrOfDispensations = maxDispensationWarnings;
            // transform byteNr-bitNr to an integer index (bit indexes start at 1)
            int warningMessageIndex = (byteNr - 1) * 8 + (bitNr - 1);

            if ((warningMessageIndex >= 0) && (warningMessageIndex < NR_OF_MESSAGES) && (dispNr > 0))
            {
                // Add dispensation number to the dispNr string
                dispensationNumberString = new StringBuilder();
                // Only some of the Warning messages should be followed by dispensation number(s)
                if (warningMessageIndex > 11)
                {
                    // Slots 16 to 19 and 23 list several dispensation numbers, other slots above
                    // 11 show only the first one, and slots 0 to 11 get no numbers although their
                    // counters still rise.
                    if (((warningMessageIndex > 15) && (warningMessageIndex < 20)) || warningMessageIndex == 23)
                    {
                        // If no SpuriousPeaks or LowSignalToNoise, MissingPeaksInFirstCycle and MissingPeaksInCycleDetected shares bit (Error D and W)
                        if ((warningMessageIndex == 17) && (warningCount[warningMessageIndex] == 0) && (warningCount[16] > 0))
                        {
                            // This runs at most once, on the first report of slot 17 after slot 16
                            // was reported: slot 16's collected numbers and count move to slot 17,
                            // and slot 16 drops to 0, so it stops counting as a warning although
                            // its text stays. Example: slot 16 got 5 and then 8, giving the text
                            // "5, 8" and a count of 2; slot 17 with dispNr 12 then appends "5, 8,
                            // 12" and reaches a count of 3.
                            dispensationNumberString.Append(spuriousPeaksString.ToString());
                            warningCount[warningMessageIndex] += warningCount[16];
                            warningCount[16] = 0;
                        }
                        // Only the first dispensations will show in the warning
                        if (warningCount[warningMessageIndex] < maxNrOfDispensations)
                        {
                            // Warning messages except first in list
                            if (warningCount[warningMessageIndex] > 0)
                            {
                                dispensationNumberString.Append(", ");
                            }
                            dispensationNumberString.Append(dispNr);
                        }
                        else if (warningCount[warningMessageIndex] == maxNrOfDispensations)
                        {
                            // With a limit of 10, reports 1 to 10 each add a number, report 11
                            // adds "...", and later reports add nothing while the counter keeps
                            // rising.
                            dispensationNumberString.Append("...");
                        }
                    }
                    // only the first dispensation number shown in general warnings
                    else if (warningCount[warningMessageIndex] < 1)
                    {
                        dispensationNumberString.Append(dispNr);
                    }
                }
                // Reason for separation: Special treatment if non-detected dispensations between the last spurious peak and a dispensation showing dispensation error
                if (warningMessageIndex == 16)// SpuriousPeaks general warning
                {
                    spuriousPeaksString.Append(dispensationNumberString.ToString());
                }

                warningMessages[warningMessageIndex] = warningMessages[warningMessageIndex] + dispensationNumberString.ToString();
                ++warningCount[warningMessageIndex];
            }
        }

        /// <summary>
        /// Counts the distinct slots reported at least once, not the total number of reports.
        /// </summary>
        public int NrOfWarnings()
        {
            int nbrOfWarnings = 0;

            for (int i = 0; i < NR_OF_MESSAGES; ++i)
            {
                if (warningCount[i] > 0)
                {
                    ++nbrOfWarnings;
                }
            }

            return nbrOfWarnings;
        }

        /// <summary>
        /// warnNr is a zero-based position among the reported slots: if only slots 2, 9 and 16 were
        /// reported, warnNr 1 returns slot 9's text. A negative or too large warnNr returns an
        /// empty string.
        /// </summary>
        public string GetWarning(int warnNr)
        {
            string warningMessage = string.Empty;
            int warnMessageIndex = -1;

            // Transform the "user"/running-index to array index i, and get the wanted string warning message
            if (warnNr >= 0)
            {
                for (int i = 0; i < NR_OF_MESSAGES; ++i)
                {
                    if (warningCount[i] > 0)
                    {
                        ++warnMessageIndex;
                    }
                    if (warnMessageIndex == warnNr)
                    {
                        warningMessage = warningMessages[i];
                        // Add dot last in each warning/error character string
                        if (string.IsNullOrEmpty(warningMessage) || warningMessage[warningMessage.Length - 1] == '.')
                        {
                            break;
                        }

                        // A period is added only to non-empty text that does not already end in
                        // one; the empty texts of slots 0, 1, 3 and 4 come back empty even though
                        // NrOfWarnings counts those slots.
                        warningMessage += '.';
                        break;
                    }
                }
            }

            return warningMessage;
        }

        /// <summary>
        /// Adds exactly 24 entries in slot order, so the list positions match the warningCount
        /// indexes.
        /// </summary>
        private void InitializeWarnings()
        {
            // Generate strings: 1-3 informations
            warningMessages.Add(string.Empty);
            warningMessages.Add(string.Empty);
            warningMessages.Add(Properties.SQAWarningMessages.MissingPeaksInFirstCycle);

            // 4-5 information
            warningMessages.Add(string.Empty);
            warningMessages.Add(string.Empty);

            // SQA warnings
            warningMessages.Add(Properties.SQAWarningMessages.BasecallingNotConsistentWithRefPeaks);		//6
            warningMessages.Add(Properties.SQAWarningMessages.LargeOverallPeakHeightVariation);			//7
            warningMessages.Add(Properties.SQAWarningMessages.VeryLargeOverallPeakHeightVariation);		//8
            warningMessages.Add(Properties.SQAWarningMessages.LowSignalToNoise);						//9
            warningMessages.Add(Properties.SQAWarningMessages.VeryLowSignalToNoise);					//10
            warningMessages.Add(Properties.SQAWarningMessages.WidePeaks);								//11
            warningMessages.Add(Properties.SQAWarningMessages.VeryWidePeaks);							//12
            warningMessages.Add(Properties.SQAWarningMessages.LowSignalToNoiseFromDisp);				//13
            warningMessages.Add(Properties.SQAWarningMessages.VeryLowSignalToNoiseFromDisp);			//14
            warningMessages.Add(Properties.SQAWarningMessages.WidePeaksFromDisp);						//15
            warningMessages.Add(Properties.SQAWarningMessages.VeryWidePeaksFromDisp);					//16
            warningMessages.Add(Properties.SQAWarningMessages.SpuriousPeaks);							//17
            warningMessages.Add(Properties.SQAWarningMessages.ManySpuriousPeaks);						//18
            warningMessages.Add(Properties.SQAWarningMessages.DispensationError);						//19
            warningMessages.Add(string.Empty);	// Missing peaks in cycle detected		//20
            warningMessages.Add(Properties.SQAWarningMessages.LargeLocalPeaksHeightVariation);			//21
            warningMessages.Add(Properties.SQAWarningMessages.VeryLargeLocalPeaksHeightVariation);		//22
            warningMessages.Add(Properties.SQAWarningMessages.OverlaidSequence);					//23
            warningMessages.Add(Properties.SQAWarningMessages.NoPeaksBasecalledInCycle);				//24
        }
        #endregion Methods
    }
}
