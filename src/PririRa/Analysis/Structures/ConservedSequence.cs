/*
 * Holds a subsequence that may contain only the characters in SubSequence.NucleotideCodes. The
 * base constructor runs first, then validation throws InvalidSequenceException listing every
 * offending character, so no instance is returned for bad input.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PririRa.Exceptions;
using PririRa.GlobalResources.Analysis;

namespace PririRa.Analysis.Structures
{
    [Serializable]
    public class ConservedSequence : SubSequence
    {
        private static Regex invalidCharacters;

        public ConservedSequence(String sequence) : base(sequence)
        {
            ValidateSequence(sequence);
        }

        private static void ValidateSequence(string sequence)
        {
            MatchCollection matches = invalidCharacters.Matches(sequence);
            if (matches.Count > 0)
            {
                List<SequenceError> errors = new List<SequenceError>();
                foreach (Match m in matches)
                {
                    errors.Add(new SequenceError(new SequenceArea(m.Index, m.Length)));
                }

                throw new InvalidSequenceException(AnalysisExceptions.InvalidSequence, errors);
            }
        }

        #region ICloneable Members

        public override object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        static ConservedSequence()
        {
            // Runs before any instance is created, so ValidateSequence can rely on the regex. The
            // negated class has no quantifier, so it matches each character outside
            // NucleotideCodes on its own, giving one SequenceError per character.
            invalidCharacters = new Regex("[^" + SubSequence.NucleotideCodes + "]");
        }

    }
}
