using System;
using System.Resources;
using System.Text;
using PririRa.GlobalResources.Analysis;
using PririRa.GlobalResources.AnalysisAQ;
using PririRa.GlobalResources.AnalysisGT;
using PririRa.GlobalResources.AnalysisMeth;
using PririRa.GlobalResources.AnalysisSQA;
using PririRa.GlobalResources.General;

namespace PririRa.GlobalResources
{
    /// <summary>Retrieve fixed PririRa software messages from the resource files.</summary>
    public static class WarningMessageServices
    {
        /// <summary>Put around the list of dispensations that a check or fail warning names.</summary>
        public const string CHECK_WARNING_INIT_STRING = " (";
        public const string CHECK_WARNING_END_STRING = ")";
        public const string FAIL_WARNING_INIT_STRING = " (";
        public const string FAIL_WARNING_END_STRING = ")";

        /// <summary>
        /// Gets the analysis warning message for the sequence quality analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning.
        /// The string "No info available..." is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningMessage(AnalysisWarning warningName)
        {
            // The enum value is used directly as the resource ID, so each member must keep its
            // number within the block for its table, and a renumbered member reads a different
            // entry.
            return
                GetMessageFromId(AnalysisWarningMessages.ResourceManager, (int) warningName);
        }

        /// <summary>
        /// Gets the analysis warning description for the sequence quality analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. explanation why the warning is triggered).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningDescription(AnalysisWarning warningName)
        {
            // A missing entry yields NoInfoAvailable from the shared lookup, not an empty string.
            return
                GetMessageFromId(AnalysisWarningDescriptions.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning solution for the sequence quality analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. recommendations on possible actions
        /// to solve the indicated problem).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningSolution(AnalysisWarning warningName)
        {
            // A missing entry yields NoInfoAvailable. CombineMessageAndSolution treats that as no
            // solution.
            return
                GetMessageFromId(AnalysisWarningSolutions.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning message (issue description + recommendation) for the sequence quality analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <param name="endOfMessage">Optional string added after the main analysis warning message (prior to the solution)</param>
        /// <returns>Message corresponding to the analysis warning
        /// (empty string by default if the analysis warning message and description are not available)</returns>
        public static string GetMessageCombinedWithSolution(AnalysisWarning warningName, string endOfMessage = null)
        {
            // The description table is not used here. Only the message and solution are combined.
            string analysisWarningMessage = GetAnalysisWarningMessage(warningName);
            string analysisWarningSolution = GetAnalysisWarningSolution(warningName);
            // If the message is undefined, the result is empty even when a solution exists.
            return CombineMessageAndSolution(analysisWarningMessage, analysisWarningSolution, endOfMessage);
        }

        /// <summary>
        /// Gets the analysis warning message for the Assay Quality (AQ) analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning.
        /// The string "No info available..." is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningMessage(AnalysisWarningAQ warningName)
        {
            // The AQ values lie between 2000 and 2999, the same block GetMessageFromId(int) routes
            // to this table.
            return
                GetMessageFromId(AnalysisWarningMessagesAQ.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning description for the Assay Quality (AQ) analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. explanation why the warning is triggered).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningDescription(AnalysisWarningAQ warningName)
        {
            return
                GetMessageFromId(AnalysisWarningDescriptionsAQ.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning solution for the Assay Quality (AQ) analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. recommendations on possible actions
        /// to solve the indicated problem).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningSolution(AnalysisWarningAQ warningName)
        {
            return
                GetMessageFromId(AnalysisWarningSolutionsAQ.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning message (issue description + recommendation) for the Assay Quality (AQ) analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <param name="endOfMessage">Optional string added after the main analysis warning message (prior to the solution)</param>
        /// <returns>Message corresponding to the analysis warning
        /// (empty string by default if the analysis warning message and description are not available)</returns>
        public static string GetMessageCombinedWithSolution(AnalysisWarningAQ warningName, string endOfMessage = null)
        {
            // The same rules as the general overload: the solution is shown only when the message
            // is defined.
            string analysisWarningMessage = GetAnalysisWarningMessage(warningName);
            string analysisWarningSolution = GetAnalysisWarningSolution(warningName);
            return CombineMessageAndSolution(analysisWarningMessage, analysisWarningSolution, endOfMessage);
        }

        /// <summary>
        /// Gets the analysis warning message for the genotyping sequence analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning.
        /// The string "No info available..." is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningMessage(AnalysisWarningGT warningName)
        {
            // The GT values lie between 3000 and 3999, matching the GT block in the ID routing.
            return
                GetMessageFromId(AnalysisWarningMessagesGT.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning description for the genotyping sequence analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. explanation why the warning is triggered).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningDescription(AnalysisWarningGT warningName)
        {
            return
                GetMessageFromId(AnalysisWarningDescriptionsGT.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning solution for the genotyping sequence analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. recommendations on possible actions
        /// to solve the indicated problem).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningSolution(AnalysisWarningGT warningName)
        {
            return
                GetMessageFromId(AnalysisWarningSolutionsGT.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning message (issue description + recommendation) for the genotyping analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <param name="endOfMessage">Optional string added after the main analysis warning message (prior to the solution)</param>
        /// <returns>Message corresponding to the analysis warning
        /// (empty string by default if the analysis warning message and description are not available)</returns>
        public static string GetMessageCombinedWithSolution(AnalysisWarningGT warningName, string endOfMessage = null)
        {
            // The same rules as the general overload.
            string analysisWarningMessage = GetAnalysisWarningMessage(warningName);
            string analysisWarningSolution = GetAnalysisWarningSolution(warningName);
            return CombineMessageAndSolution(analysisWarningMessage, analysisWarningSolution, endOfMessage);
        }

        /// <summary>
        /// Gets the analysis warning message for the methylation analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning.
        /// The string "No info available..." is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningMessage(AnalysisWarningMeth warningName)
        {
            // The Meth values lie between 4000 and 4999, matching the Meth block in the ID
            // routing.
            return
                GetMessageFromId(AnalysisWarningMessagesMeth.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning description for the methylation analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. explanation why the warning is triggered).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningDescription(AnalysisWarningMeth warningName)
        {
            return
                GetMessageFromId(AnalysisWarningDescriptionsMeth.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning solution for the methylation analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. recommendations on possible actions
        /// to solve the indicated problem).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningSolution(AnalysisWarningMeth warningName)
        {
            return
                GetMessageFromId(AnalysisWarningSolutionsMeth.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning message (issue description + recommendation) for the methylation analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <param name="endOfMessage">Optional string added after the main analysis warning message (prior to the solution)</param>
        /// <returns>Message corresponding to the analysis warning
        /// (empty string by default if the analysis warning message and description are not available)</returns>
        public static string GetMessageCombinedWithSolution(AnalysisWarningMeth warningName, string endOfMessage = null)
        {
            // The same rules as the general overload.
            string analysisWarningMessage = GetAnalysisWarningMessage(warningName);
            string analysisWarningSolution = GetAnalysisWarningSolution(warningName);
            return CombineMessageAndSolution(analysisWarningMessage, analysisWarningSolution, endOfMessage);
        }

        /// <summary>
        /// Gets the analysis warning message for the sequence quality (SQA) analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning.
        /// The string "No info available..." is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningMessage(AnalysisWarningSQA warningName)
        {
            // The SQA values lie between 5000 and 5999, matching the SQA block in the ID routing.
            return
                GetMessageFromId(AnalysisWarningMessagesSQA.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning description for the sequence quality (SQA) analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. explanation why the warning is triggered).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningDescription(AnalysisWarningSQA warningName)
        {
            return
                GetMessageFromId(AnalysisWarningDescriptionsSQA.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Gets the analysis warning solution for the sequence quality (SQA) analysis.
        /// </summary>
        /// <param name="warningName">Name of the analysis warning.</param>
        /// <returns>Message corresponding to the analysis warning (e.g. recommendations on possible actions
        /// to solve the indicated problem).
        /// An empty string is returned by default if the message cannot be retrieved.</returns>
        public static string GetAnalysisWarningSolution(AnalysisWarningSQA warningName)
        {
            // A missing entry yields NoInfoAvailable from the shared lookup.
            return
                GetMessageFromId(AnalysisWarningSolutionsSQA.ResourceManager, (int)warningName);
        }

        /// <summary>
        /// Get the message with the given ID from the appropriate resource file.
        /// </summary>
        /// <param name="id">Message ID.</param>
        /// <returns>Message with the given ID.</returns>
        public static string GetMessageFromId(int id)
        {
            // Each block of a thousand IDs belongs to one analysis table, matching the enum
            // numbering: 1000–1999 general, 2000–2999 AQ, 3000–3999 GT, 4000–4999 Meth, 5000–5999
            // SQA. For example, 2005 is read from the AQ messages. A new enum needs its own block
            // here and in the two methods below.
            if (id >= 1000 && id < 2000)
                return GetMessageFromId(AnalysisWarningMessages.ResourceManager, id);

            if (id >= 2000 && id < 3000)
                return GetMessageFromId(AnalysisWarningMessagesAQ.ResourceManager, id);

            if (id >= 3000 && id < 4000)
                return GetMessageFromId(AnalysisWarningMessagesGT.ResourceManager, id);

            if (id >= 4000 && id < 5000)
                return GetMessageFromId(AnalysisWarningMessagesMeth.ResourceManager, id);

            if (id >= 5000 && id < 6000)
                return GetMessageFromId(AnalysisWarningMessagesSQA.ResourceManager, id);

            // IDs outside every block, such as negatives or 6000 and up, return NoInfoAvailable
            // here. The description and solution lookups return MessageNotFound instead, but
            // IsMessageDefined rejects both.
            return GeneralStrings.NoInfoAvailable;
        }

        /// <summary>
        /// Get the analysis warning description with the given ID from the appropriate resource file.
        /// </summary>
        /// <param name="id">Message ID.</param>
        /// <returns>Message with the given ID.</returns>
        public static string GetDescriptionFromId(int id)
        {
            // The same ID blocks as GetMessageFromId, applied to the description tables. An ID
            // inside a block but without an entry gives NoInfoAvailable, while an ID outside every
            // block gives MessageNotFound.
            if (id >= 1000 && id < 2000)
                return GetMessageFromId(AnalysisWarningDescriptions.ResourceManager, id);

            if (id >= 2000 && id < 3000)
                return GetMessageFromId(AnalysisWarningDescriptionsAQ.ResourceManager, id);

            if (id >= 3000 && id < 4000)
                return GetMessageFromId(AnalysisWarningDescriptionsGT.ResourceManager, id);

            if (id >= 4000 && id < 5000)
                return GetMessageFromId(AnalysisWarningDescriptionsMeth.ResourceManager, id);

            if (id >= 5000 && id < 6000)
                return GetMessageFromId(AnalysisWarningDescriptionsSQA.ResourceManager, id);

            // This differs from the message lookup's fallback, so callers should test with
            // IsMessageDefined rather than compare against one fixed string.
            return GeneralStrings.MessageNotFound;
        }

        /// <summary>
        /// Get the analysis warning solution with the given ID from the appropriate resource file.
        /// </summary>
        /// <param name="id">Message ID.</param>
        /// <returns>Message with the given ID.</returns>
        public static string GetSolutionFromId(int id)
        {
            // The same ID blocks as GetMessageFromId, applied to the solution tables.
            if (id >= 1000 && id < 2000)
                return GetMessageFromId(AnalysisWarningSolutions.ResourceManager, id);

            if (id >= 2000 && id < 3000)
                return GetMessageFromId(AnalysisWarningSolutionsAQ.ResourceManager, id);

            if (id >= 3000 && id < 4000)
                return GetMessageFromId(AnalysisWarningSolutionsGT.ResourceManager, id);

            if (id >= 4000 && id < 5000)
                return GetMessageFromId(AnalysisWarningSolutionsMeth.ResourceManager, id);

            if (id >= 5000 && id < 6000)
                return GetMessageFromId(AnalysisWarningSolutionsSQA.ResourceManager, id);

            return GeneralStrings.MessageNotFound;
        }

        /// <summary>
        /// Get the message with the given ID from the given resource file.
        /// </summary>
        /// <param name="resourceManager">Resource manager containing resources about the relevant PririRa component.</param>
        /// <param name="id">Message ID.</param>
        /// <returns>Message with the given ID.</returns>
        private static string GetMessageFromId(ResourceManager resourceManager, int id)
        {
            // The key is the MessageId prefix followed by the decimal ID, so the resource entry
            // names must follow that pattern (for example, 5000 reads the entry for ID5000).
            // GetString gives null for a missing key, and that case is treated like an empty
            // entry.
            string temp = resourceManager.GetString(GeneralStrings.MessageId + id);
            if (!String.IsNullOrEmpty(temp)) return temp;

            // Every missing or empty entry ends up as NoInfoAvailable, whichever table was asked,
            // so the description and solution lookups return this text too, not an empty string.
            // IsMessageDefined treats it as undefined.
            return GeneralStrings.NoInfoAvailable;
        }

        /// <summary>
        /// Check if the given message is not empty and is defined (does not start with "Message not found",
        /// which is the string returned in case the message is not found in the resource files).
        /// </summary>
        /// <param name="message">Message</param>
        /// <returns>True if the message is different from an empty string or "Message not found", false otherwise.</returns>
        public static bool IsMessageDefined(string message)
        {
            // MessageNotFound is matched as a prefix, so longer texts that begin with it also
            // count as undefined. NoInfoAvailable must match exactly. A null message returns false
            // and never throws.
            if (String.IsNullOrEmpty(message) || message.StartsWith(GeneralStrings.MessageNotFound)
                || message.Equals(GeneralStrings.NoInfoAvailable))
                return false;

            return true;
        }

        /// <summary>
        /// Split a message [string] at the blank spaces when it reaches the metric length (e.g. for 
        /// providing warning-messages on a display with the preferred spiltting of lines).
        /// </summary>
        /// <param name="recommendations">Message which is to be splitted into pieces which met the 
        /// metric length.</param>
        /// <returns>Message with splitted lines.</returns>
        private static string SplitTooLongLines(string recommendations, string linePrefix = null)
        {
            var result = new StringBuilder();
            var lineBuilder = new StringBuilder();
            // This is the length above which the pending pieces are flushed as a line, counting
            // the trailing space but not the prefix.
            int metriclength = 95;
            if (linePrefix == null)
                linePrefix = string.Empty;

            // Wrapping happens at the blank spaces between words. A single word longer than 95
            // characters stays long. Empty pieces are dropped.
            string[] pieces = recommendations.Split(
                new[] { " " },
                StringSplitOptions.RemoveEmptyEntries);
            foreach (var piece in pieces)
            {
                // The length includes the trailing space added after each piece. Example: after a
                // 60-character piece the builder holds 61 characters, and a following 40-character
                // piece gives 101, which is over 95, so the first line is flushed and the
                // 40-character piece starts a new line. A 30-character piece would give 91 and
                // join the same line, separated by a space.
                if ((lineBuilder.Length + piece.Length) > metriclength)
                {
                    // The prefix is written at the start of every output line, not only the first,
                    // so each wrapped line of a solution stays indented.
                    result.Append(linePrefix);
                    // Only spaces are trimmed. This removes the separator appended after the last
                    // piece on the line.
                    result.Append(lineBuilder.ToString().TrimEnd(' '));
                    result.Append(Environment.NewLine);
                    lineBuilder.Clear();
                    lineBuilder.Append(piece);
                    lineBuilder.Append(" ");
                }
                else
                {
                    lineBuilder.Append(piece);
                    lineBuilder.Append(" ");
                }
            }
            // The last pending line is flushed without a trailing newline, so callers add their
            // own line breaks between blocks.
            result.Append(linePrefix);
            result.Append(lineBuilder.ToString().TrimEnd(' '));
            // Only trailing spaces are removed. A tab prefix stays, even when the input had no
            // non-empty lines and nothing else was written.
            return result.ToString().TrimEnd(' ');
        }

        /// <summary>
        /// Combine message and solution into the analysis warning message.
        /// </summary>
        /// <param name="analysisWarningMessage">Issue description: What is the problem?</param>
        /// <param name="analysisWarningSolution">Recommendation: How to solve the problem?</param>
        /// <param name="endOfMessage">Optional string added after the main analysis warning message (prior to the solution)</param>
        /// <returns>Combined message (string) of the given issue description and recommendation</returns>
        private static string CombineMessageAndSolution(string analysisWarningMessage, string analysisWarningSolution, string endOfMessage = null)
        {
            // Check if the strings are valid (i.e. they are not empty and they are different from "Message not found",
            // which is the string returned in case the message is not found in the resource files)
            if (!IsMessageDefined(analysisWarningSolution) && !IsMessageDefined(analysisWarningMessage))
                return string.Empty;

            // If both messages are valid (non-empty not "Message not found" string), combine them.
            if (IsMessageDefined(analysisWarningSolution) && IsMessageDefined(analysisWarningMessage))
            {
                // Each solution line is wrapped and indented on its own, so one output block is
                // produced per line in the solution resource.
                string[] solutionMessages = analysisWarningSolution.Split(
                    new[] { Environment.NewLine },
                    StringSplitOptions.RemoveEmptyEntries);

                // The extra text is appended before wrapping, so it takes part in the line-length
                // check with the rest of the message.
                if (!string.IsNullOrEmpty(endOfMessage))
                {
                    // Check if the warning message ends with a dot (.) or the the
                    // end of message starts with a dot (.)

                    if (analysisWarningMessage.EndsWith(".") ||
                        endOfMessage.StartsWith(".") ||
                        analysisWarningMessage.EndsWith(":") ||
                        endOfMessage.StartsWith(":"))
                    {
                        // When the message already ends with "." or ":", or the extra text starts
                        // with one of them, the two are joined directly, with no space added.
                        analysisWarningMessage = analysisWarningMessage + endOfMessage;
                    }
                    else
                    {
                        // Otherwise a sentence break is inserted. Example: "Peak low" and "See
                        // log" become "Peak low. See log".
                        analysisWarningMessage = analysisWarningMessage + ". " + endOfMessage;
                    }
                }

                // The warning text is wrapped without a prefix, and every solution block below it
                // starts on a new line with a tab prefix.
                var messageBuilder = new StringBuilder(SplitTooLongLines(analysisWarningMessage));
                foreach (var sol in solutionMessages)
                {
                    // The newline comes before each solution, so the result never ends with a line
                    // break.
                    messageBuilder.Append(Environment.NewLine);
                    messageBuilder.Append(SplitTooLongLines(sol, "\t"));
                }
                return messageBuilder.ToString();
            }
            // If only the warning message is valid, keep it as the analysis warning message.
            if (IsMessageDefined(analysisWarningMessage))
            {
                // With no usable solution, only the wrapped warning is returned and endOfMessage
                // is not appended.
                return SplitTooLongLines(analysisWarningMessage);
            }
            // This is reached when only the solution is defined: a solution without its warning
            // text is never shown.
            return string.Empty;
        }

        /// <summary>
        /// Names of the analysis warnings defined in the resource file AnalysisWarningMessages.resx (in the project GlobalResources).
        /// </summary>
        public enum AnalysisWarning
        {
            /// <summary>
            /// Failed Dispensation Error
            /// </summary>
            FailedDispensationError = 1000,
            /// <summary>
            /// Failed Mean Peak Width
            /// </summary>
            FailedMeanPeakWidth = 1001,
            /// <summary>
            /// Failed Missing Peaks In Cycle
            /// </summary>
            FailedMissingPeaksInCycle = 1002,
            /// <summary>
            /// Failed Peak Height Dev In Var Pos Quality
            /// </summary>
            FailedPeakHeightDevInVarPosQuality = 1003,
            /// <summary>
            /// Failed Overall Baseline Drift
            /// </summary>
            FailedOverallBaselineDrift = 1004,
            /// <summary>
            /// Failed Overall Reference Peak Pattern
            /// </summary>
            FailedOverallReferencePeakPattern = 1005,
            /// <summary>
            /// Failed Peak Height
            /// </summary>
            FailedPeakHeight = 1006,
            /// <summary>
            /// Failed Quality Drop-Off Score
            /// </summary>
            FailedQDropOffScore = 1007,
            /// <summary>
            /// Failed Quality Window Reference Peak Pattern
            /// </summary>
            FailedQWinReferencePeakPattern = 1008,
            /// <summary>
            /// Failed Reference Light Unit
            /// </summary>
            FailedRLUValue = 1009,
            /// <summary>
            /// Failed Signal To Noise In Polymorphism
            /// </summary>
            FailedSignalToNoiseInPolymorphism = 1010,
            /// <summary>
            /// Failed Template Quality
            /// </summary>
            FailedTemplateNoise = 1014,
            /// <summary>
            /// Homopolymer In InDel Analysis Warning
            /// </summary>
            HomopolymerInInDelAnalysisWarning = 1015,
            /// <summary>
            /// Homopolymer in InDel Constraint Error
            /// </summary>
            HomopolymerinInDelContraintError = 1016,
            /// <summary>
            /// Invalid Sequence Error
            /// </summary>
            InvalidSequenceError = 1018,
            /// <summary>
            /// Long Dispensation Order Warning
            /// </summary>
            LongDispOrderWarning = 1019,
            /// <summary>
            /// Long InDel Out Of Phase Stretch
            /// </summary>
            LongInDelOutOfPhaseStretch = 1020,
            /// <summary>
            /// Long Out Of Phase Stretch
            /// </summary>
            LongOutOfPhaseStretch = 1021,
            /// <summary>
            /// Many Failed Surrounding Spacer File
            /// </summary>
            ManyFailedSurrSpf = 1022,
            /// <summary>
            /// Many Uncertain Surrounding Spacer File
            /// </summary>
            ManyUncertainSurrSpf = 1023,
            /// <summary>
            /// Not In Phase At End Error
            /// </summary>
            NotInPhaseAtEndfPhaseConstraintError = 1024,
            /// <summary>
            /// Out Of Phase Dispensation Order Error
            /// </summary>
            OutOfPhaseDispOrderError = 1025,
            /// <summary>
            /// Out Of Phase Error
            /// </summary>
            OutOfPhaseError = 1026,
            /// <summary>
            /// Reference Peaks Analysis Warning
            /// </summary>
            RefPeaksAnalysisWarning = 1027,
            /// <summary>
            /// Reference Peaks Constraint Error
            /// </summary>
            RefPeaksConstraintError = 1028,
            /// <summary>
            /// Uncertain Dispensation Error
            /// </summary>
            UncertainDispensationError = 1029,
            /// <summary>
            /// Uncertain Mean Peak Width
            /// </summary>
            UncertainMeanPeakWidth = 1031,
            /// <summary>
            /// Uncertain Peak Height Dev In Var Pos Quality
            /// </summary>
            UncertainPeakHeightDevInVarPosQuality = 1033,
            /// <summary>
            /// Uncertain Overall Baseline Drift
            /// </summary>
            UncertainOverallBaselineDrift = 1034,
            /// <summary>
            /// Uncertain Overall Reference Peak Pattern
            /// </summary>
            UncertainOverallReferencePeakPattern = 1035,
            /// <summary>
            /// Uncertain Peak Height
            /// </summary>
            UncertainPeakHeight = 1036,
            /// <summary>
            /// Uncertain Quality Drop-Off Score
            /// </summary>
            UncertainQDropOffScore = 1037,
            /// <summary>
            /// Uncertain Quality Window Reference Peak Pattern
            /// </summary>
            UncertainQWinReferencePeakPattern = 1038,
            /// <summary>
            /// Uncertain Reference Light Unit
            /// </summary>
            UncertainRLUValue = 1039,
            /// <summary>
            /// Uncertain Signal To Noise In Polymorphism
            /// </summary>
            UncertainSignalToNoiseInPolymorphism = 1040,
            /// <summary>
            /// Uncertain Template Noise
            /// </summary>
            UncertainTemplateNoise = 1044,
            // Further warnings the analysis steps give.
            Analysis_InDelInHomopolymer = 1045,
            Analysis_OutOfPhaseTooLong = 1046,
            DropProblemNoDrops = 1047,
            DropProblemSeenInDetail = 1048,
            DropProblemSuspectDrops = 1049,
            DropProblemsDetected = 1050,
            FailedPatternQuality = 1051,
            FailedPatternQualityShort = 1052,
            GENERAL_BASELINE_DRIFT_WARNING = 1053,
            GENERAL_DISPENSATION_CAL_WARNING = 1054,
            GENERAL_MISSING_CYCLEPEAK_WARNING = 1055,
            GENERAL_NORMALIZATION_WARNING = 1056,
            GENERAL_PEAK_WIDTH_WARNING = 1057,
            GENERAL_QDROPOFF_WARNING = 1058,
            GENERAL_QNORM_WARNING = 1059,
            GENERAL_REFERENCE_PATTERN_QUALITY_WARNING = 1060,
            GENERAL_RLUCUTOFF_WARNING = 1061,
            GENERAL_SIGNAL_TO_NOISE_RATIO_WARNING = 1062,
            GENERAL_SURROUNDING_QUALITY_WARNING_MANY_CYCLES = 1063,
            GENERAL_TEMPLATE_NOISE_WARNING = 1064,
            Generic_InvalidPatternForm = 1065,
            HighPatternDeviation = 1066,
            HighPatternDeviationAtSampleSeq = 1067,
            NoDispensationOrderFound = 1068,
            NotEnoughConstantPeaksInTemplate = 1069,
            REFERENCE_PATTERN_QUALITY_WARNING = 1070,
            SequenceToLongOutOfPhase = 1071,
            TooMuchNucleotideHomopolymers = 1072,
            ToomuchVariationToCallDispensation = 1073,
            VAR_POS_BASELINE_DRIFT_WARNING = 1074,
            VAR_POS_DISPENSATION_CAL_WARNING = 1075,
            VAR_POS_INDEL_HOMOPOLYMER_WARNING = 1076,
            VAR_POS_MEAN_PEAK_WIDTH_WARNING = 1077,
            VAR_POS_NORMALIZATION_WARNING = 1078,
            VAR_POS_NR_OF_REFERENCE_PEAKS_WARNING = 1079,
            VAR_POS_QDROPOFF_WARNING = 1080,
            VAR_POS_QNORM_WARNING = 1081,
            VAR_POS_REFERENCE_PATTERN_QUALITY_WARNING = 1082,
            VAR_POS_RLUCUTOFF_WARNING = 1083,
            VAR_POS_SIGNAL_TO_NOISE_RATIO_WARNING = 1084,
            VAR_POS_SURROUNDING_QUALITY_WARNING = 1085,
            VAR_POS_SURROUNDING_QUALITY_WARNING_MANY_CYCLES = 1086,
            VAR_POS_TEMPLATE_NOISE_WARNING = 1087,
            WRN_1019_DISPORDER_EXCEEDS_LENGTH_LIMIT = 1088
        }
        /// <summary>
        /// Names of the sequence quality analysis warnings defined in the resource file
        /// AnalysisWarningMessagesAQ.resx (in the project GlobalResources).
        /// </summary>
        public enum AnalysisWarningAQ
        {
            /// <summary>
            /// Deselected By User
            /// </summary>
            DeselectedByUser = 2000,
            /// <summary>
            /// Failed Pattern Quality (has to be parsed)
            /// </summary>
            FailedPatternQuality = 2001,
            /// <summary>
            /// Insufficient Data (has to be parsed)
            /// </summary>
            InsufficientData = 2002,
            /// <summary>
            /// Insufficient Data (General Error Message)
            /// </summary>
            InsufficientDataGeneral = 2003,
            /// <summary>
            /// Lack of Terminal Info Constraint Error
            /// </summary>
            LackOfTerminalInfoConstraintError = 2004,
            /// <summary>
            /// Lack of Terminal Info in Varying Position Constraint Error
            /// </summary>
            LackOfTerminalInfoInVarPosConstraintError = 2005,
            /// <summary>
            /// Not in Phase at End Constraint Error
            /// </summary>
            NotInPhaseAtEndfPhaseConstraintError = 2006,
            /// <summary>
            /// Not Supported (General Error Message)
            /// </summary>
            NotSupportedGeneral = 2007,
            /// <summary>
            /// Not Supported (To Many Polymerases Error Message)
            /// </summary>
            NotSupportedToManyPolys = 2008,
            /// <summary>
            /// Uncertain Pattern Quality (has to be parsed)
            /// </summary>
            UncertainPatternQuality = 2009,
            // Further warnings the analysis steps give.
            MoreThanOneVariationInOutOfPhase = 2010,
            NotImplementedInPart = 2011,
            ProblemsInDefineRegions = 2012,
            ProblemsInTheDispensationOrder = 2013
        }
        /// <summary>
        /// Names of the genotype analysis warnings defined in the resource file
        /// AnalysisWarningMessagesGT.resx (in the project GlobalResources).
        /// </summary>
        public enum AnalysisWarningGT
        {
            /// <summary>
            /// Ambiguous Genotype - Assay Setup
            /// </summary>
            AmbiguousGenotype_AssaySetup = 3000,
            /// <summary>
            /// Ambiguous Genotype - Pattern
            /// </summary>
            AmbiguousGenotypePattern_Analysis = 3001,
            /// <summary>
            /// Deselected By User
            /// </summary>
            DeselectedByUser = 3002,
            /// <summary>
            /// Uncertain Genotyping in Analysis
            /// </summary>
            UncertainGenotyping = 3003,
            /// <summary>
            /// Failed Genotyping in Analysis
            /// </summary>
            FailedGenotyping = 3004,
            /// <summary>
            /// Homopolymer in InDel Constraint Error
            /// </summary>
            HomopolymerinInDelContraintError = 3008,
            /// <summary>
            /// Insufficient Data (Placeholder, has to be parsed)
            /// </summary>
            InsufficientData = 3009,
            /// <summary>
            /// Insufficient Data - General Error Message 
            /// </summary>
            InsufficientDataGeneral = 3010,
            /// <summary>
            /// Lack of Terminal Info Constraint Error
            /// </summary>
            LackOfTerminalInfoConstraintError = 3011,
            /// <summary>
            /// Lack of Terminal Info in Varying Position Constraint Error
            /// </summary>
            LackOfTerminalInfoInVarPosConstraintError = 3012,
            /// <summary>
            /// Long InDel Out Of Phase Stretch
            /// </summary>
            LongInDelOutOfPhaseStretch = 3013,
            /// <summary>
            /// Long Out Of Phase Stretch
            /// </summary>
            LongOutOfPhaseStretch = 3014,
            /// <summary>
            /// Not in Phase at End Constraint Error
            /// </summary>
            NotInPhaseAtEndfPhaseConstraintError = 3015,
            /// <summary>
            /// Not Supported (General Error Message)
            /// </summary>
            NotSupportedGeneral = 3016,
            // Further warnings the analysis steps give.
            GENO_MISM = 3017,
            LOGIC_ERROR = 3018,
            UNKPOS_INPHASE = 3019,
            UNKPOS_OUTOFPHASE = 3020,
            invalidGenotype = 3021,
            multipleGenotypesAchievable = 3022,
            toCheckGenotype = 3023
        }
        /// <summary>
        /// Names of the methylation analysis warnings defined in the resource file
        /// AnalysisWarningMessagesMeth.resx (in the library GlobalResources).
        /// </summary>
        public enum AnalysisWarningMeth
        {
            /// <summary>
            /// An SBBT Forward/C/T conversion issue in the methylation method parameters
            /// </summary>
            CannotResolveDirConstraintError = 4000,
            /// <summary>
            /// An SBBT Reverse/G/A conversion issue in the methylation method parameters
            /// </summary>
            MethNotBiallelicConstraintError = 4001,
            /// <summary>
            /// Deselected By User
            /// </summary>
            DeselectedByUser = 4005,
            /// <summary>
            /// An issue with the completeness of the bisulfite conversion (bisulfite control)
            /// </summary>
            FailedBisulfiteControl = 4006,
            /// <summary>
            /// Failed Pattern Quality
            /// </summary>
            FailedPatternQuality = 4008,
            /// <summary>
            /// Insufficient Data (Placeholder, has to be parsed)
            /// </summary>
            InsufficientData = 4010,
            /// <summary>
            /// Insufficient Data - General Error Message
            /// </summary>
            InsufficientDataGeneral = 4011,
            /// <summary>
            /// Lack of Terminal Info Constraint Error
            /// </summary>
            LackOfTerminalInfoConstraintError = 4012,
            /// <summary>
            /// Lack of Terminal Info in Varying Position Constraint Error
            /// </summary>
            LackOfTerminalInfoInVarPosConstraintError = 4013,
            /// <summary>
            /// An SBBT Forward/C/T conversion issue in the sequence to analyze
            /// </summary>
            MethSbbtForwardCTConversionConstraintError = 4014,
            /// <summary>
            /// An SBBT Reverse/G/A conversion issue in the sequence to analyze
            /// </summary>
            MethSbbtReverseGAConversionConstraintError = 4015,
            /// <summary>
            /// Not in Phase at End Constraint Error
            /// </summary>
            NotInPhaseAtEndfPhaseConstraintError = 4016,
            /// <summary>
            /// Not Supported (General Error Message)
            /// </summary>
            NotSupportedGeneral = 4017,
            /// <summary>
            /// Not Supported (To Many Polymerases Error Message)
            /// </summary>
            NotSupportedToManyPolys = 4018,
            /// <summary>
            /// An issue with the completeness of the bisulfite conversion (bisulfite control)
            /// </summary>
            UncertainBisulfiteControl = 4020,
            /// <summary>
            /// Uncertain Pattern Quality
            /// </summary>
            UncertainPatternQuality = 4022,
            /// <summary>
            /// No valid bisulfite control for bisulfite control sequence
            /// </summary>
            NotValidBC = 4024,
            // Further warnings the analysis steps give.
            AnyCpNSNPContainsNoAlleles = 4025,
            AnyMixedRegionContainsTooManySNPs = 4026,
            BisulfitSequenceIsNotPure = 4027,
            BisulfiteControlNotPermitted = 4028,
            BisulfiteConversionWarn4006 = 4029,
            BisulfiteConversionWarn4020 = 4030,
            CpG_InvalidCpGLinks_Forward = 4031,
            CpG_InvalidCpGLinks_Reverse = 4032,
            CpNWrongAlleles = 4033,
            InPhaseRegionContainsUnknownNucleotides = 4034,
            METH_ForwardSBBTSequenceContainsReverseMethylation = 4035,
            METH_NotAnalyzable_InsufficientData = 4036,
            METH_NotAnalyzable_NoMethylationSite = 4037,
            METH_NotAnalyzable_WrongTemplate = 4038,
            METH_OnlyOIcalculationIsPossible = 4039,
            METH_ReverseSBBTSequenceContainsForwardMethylation = 4040,
            NoCompleteCpNInRegionAnalysisRetain = 4041,
            NoFormalizedCpGTHVariantConstraint = 4042,
            OneOrMoreSNPInForwardSBBTSequenceContainsWarningSite = 4043,
            OneOrMoreSNPInReverseSBBTSequenceContainsWarningSite = 4044,
            RetainingCompleteCpNAsConserved = 4045,
            RetainingDetection = 4046,
            SequenceConstraintViolation = 4047,
            UnknownNucleotidesInOutOfPhaseGaps = 4048
        }
        /// <summary>
        /// Names of the sequence quality analysis warnings defined in the resource file
        /// AnalysisWarningMessagesSQA.resx (in the project GlobalResources).
        /// </summary>
        public enum AnalysisWarningSQA
        {
            /// <summary>
            /// Basecalling not consistent with reference peaks
            /// </summary>
            BasecallingNotConsistentWithRefPeaks = 5000,
            /// <summary>
            /// Dispensation problems
            /// </summary>
            DispensationError = 5001,
            /// <summary>
            /// Failed RLU value
            /// </summary>
            FailedRLUValue = 5003,
            /// <summary>
            /// High substrate peak height
            /// </summary>
            InfoHighSubstratePeakHeight = 5005,
            /// <summary>
            /// Insufficient data
            /// </summary>
            InsufficientData = 5006,
            /// <summary>
            /// Large local peaks' height variation
            /// </summary>
            LargeLocalPeaksHeightVariation = 5007,
            /// <summary>
            /// Large overall peaks' height variation
            /// </summary>
            LargeOverallPeakHeightVariation = 5008,
            /// <summary>
            /// High noise
            /// </summary>
            HighNoise = 5010,
            /// <summary>
            /// Missing peaks in first cycle when basecalling
            /// </summary>
            MissingPeaksInFirstCycle = 5013,
            /// <summary>
            /// No peaks basecalled in dispensations
            /// </summary>
            NoPeaksBasecalledInCycle = 5014,
            /// <summary>
            /// Messages about overlaid sequences
            /// </summary>
            OverlaidSequence = 5015,
            /// <summary>
            /// SPF warning
            /// </summary>
            SPFWarning = 5016,
            /// <summary>
            /// Spurious peaks in basecalled sequence
            /// </summary>
            SpuriousPeaks = 5017,
            /// <summary>
            /// Uncertain overall baseline drift
            /// </summary>
            UncertainOverallBaselineDrift = 5018,
            /// <summary>
            /// Uncertain RLU value
            /// </summary>
            UncertainRLUValue = 5019,
            /// <summary>
            /// Very high noise
            /// </summary>
            VeryHighNoise = 5022,
            /// <summary>
            /// Wide peaks in basecalled sequence
            /// </summary>
            WidePeaks = 5026,
            /// <summary>
            /// Wide peaks in basecalled sequence from dispensation error
            /// </summary>
            WidePeaksFromDisp = 5027
        }
    }
}
