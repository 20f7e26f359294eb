/*
 * A subsequence whose text is checked on construction. Any character outside NucleotideCodes makes
 * the constructor throw InvalidSequenceException, with a SequenceError for each offending match.
 * Clone builds a new instance from base.ToString(), so the copy passes the same validation, then
 * carries over the active allele index and representation mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// This class is serializable and base for a serializable class.
    /// </summary>
    [Serializable()]
    public class ConservedSequence : SubSequence, ICloneable
    {
        #region public methods
        public ConservedSequence(string sequence) : base(sequence)
        {
            ValidateSequence(sequence);
        }
        #endregion

        #region private methods

        private static void ValidateSequence(string sequence)
        {
            // A negated character class with no quantifier matches one character at a time. If
            // NucleotideCodes held only A, C, G and T, then "ACXG" would give one error at index 2
            // with length 1.
            Regex regex = new Regex("[^"+NucleotideCodes+"]");
            MatchCollection matches = regex.Matches(sequence);

            if (matches.Count > 0)
            {
                List<SequenceError> positions = new List<SequenceError>();
                foreach (Match match in matches)
                {
                    positions.Add(new SequenceError(new SequenceArea(match.Index, match.Length)));
                }
                throw new InvalidSequenceException(ExceptionMessages.InvalidSequence, positions);
            }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>A clone as a object.</returns>
        public override object Clone()
        {
            // Constructing through the public constructor repeats ValidateSequence on the copied
            // text.
            ConservedSequence conservedSeq = new ConservedSequence(base.ToString());
            conservedSeq.m_activeAlleleIdx = m_activeAlleleIdx;
            conservedSeq.m_representationMode = m_representationMode;

            return conservedSeq;
        }

        #endregion
    }
}
