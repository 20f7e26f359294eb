using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
using Sellezo.PyroSmart.Exceptions;
using Sellezo.PyroSmart.Analysis.Structures;
using Properties = Sellezo.PyroSmart.Analysis.Properties;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Holds a DNA sequence as an ordered list of subsequences (conserved stretches and
    /// polymorphisms); the flat string view is the concatenation of each subsequence's ToString in
    /// order.
    /// </summary>
    [Serializable]
    public class Sequence: ICloneable, IConstrainable<IConstraint<Sequence>>, System.Collections.IEnumerable
    {
        #region :: Private Datafields ::
            private SubSequenceCollection m_subSequences = new SubSequenceCollection();
            private List<IConstraint<Sequence>>  m_constraints = new List<IConstraint<Sequence>>();
        #endregion


        #region :: Public Methods ::
        /// <summary>
        /// Constructor.
        /// </summary>
        public Sequence()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sequence">
        /// Biological sequence
        /// </param>
        public Sequence(string sequence)
        {
            SetSequence(sequence);
        }
        #endregion


        #region :: Public Properties ::
        /// <summary>
        /// Get
        /// </summary>
        public char this[int idx]
        {
            get
            {
                // Rebuilds the full string on every call, so looping over all indexes costs
                // quadratic time; callers that need many characters should take ToString once.
                return ToString()[idx];
            }
        }

        /// <summary>
        /// Get
        /// </summary>
        public char this[SequencePosition pos]
        {
            get
            {
                // Throws SequenceException when the index or offset is out of range, rather than
                // letting the collection throw its own exception.
                ValidatePosition(pos);
                return SubSequences[pos.SubSequenceIndex][pos.Offset];
            }
        }

        public SubSequenceCollection SubSequences
        {
            get
            {
                return m_subSequences;
            }
        }
        public int Count
        {
            get
            {
                return m_subSequences.Count;
            }
        }

        public int Length
        {
            get
            {
                // Counts characters of the string form, not subsequences; a polymorphism
                // contributes its string length, which can differ from its allele length.
                return ToString().Length;
            }
        }
        #endregion


        #region :: Public Methods ::
        /// <summary>
        /// Sets the representation mode for the whole sequence
        /// </summary>
        /// <param name="repMode">
        /// Representational mode
        /// </param>
        public void SetRepresentationMode(RepresentationMode repMode)
        {
            foreach (SubSequence subSequence in SubSequences )
            {
                subSequence.RepresentationMode = repMode;
            }
        }

        /// <summary>
        /// Add some sequence data
        /// </summary>
        /// <param name="subSequence">
        /// SubSequence to add to already used ones
        /// </param>
        public void Add(SubSequence subSequence)
        {
            m_subSequences.Add(subSequence);
        }

        /// <summary>
        /// Add some sequence data
        /// </summary>
        /// <param name="sequence">
        /// Sequence to add to already used ones
        /// </param>
        public void Add(Sequence sequence)
        {
            foreach(SubSequence subSequence in sequence.SubSequences)
            {
                Add(subSequence);
            }
        }

        public void Truncate()
        {
            // Removes the last subsequence; on an empty sequence RemoveAt gets index -1 and
            // throws.
            m_subSequences.RemoveAt(m_subSequences.Count-1);
        }
        /// <summary>
        /// Retrieves the exact nucleotide position of the next nucleotide
        /// </summary>
        /// <param name="position">
        /// Current position
        /// </param>
        /// <returns>
        /// Position of the next nucleotide if one exists, otherwise, <c>null</c> is returned
        /// </returns>
        public SequencePosition GetNextPosition(SequencePosition position)
        {
            if (position == null)
            {
                throw new ArgumentNullException("position");
            }

            // Works on a clone so the caller's position object is left unchanged.
            SequencePosition result = (SequencePosition)position.Clone();

            // SubSequenceIndex -1 means "before the start", so stepping from it begins in the
            // first subsequence.
            if (result.SubSequenceIndex == -1)
            {
                result.SubSequenceIndex = 0;
            }

            // At or past the last offset of the current subsequence the step moves on; empty
            // subsequences are skipped, and null is returned once no later non-empty subsequence
            // exists.
            if (result.Offset >= this.SubSequences[result.SubSequenceIndex].Length - 1)
            {
                bool loopExit = false;
                while (loopExit == false)
                {
                    result.SubSequenceIndex += 1;
                    result.Offset = 0;

                    if (result.SubSequenceIndex < this.SubSequences.Count)
                    {
                        if (this.SubSequences[result.SubSequenceIndex].Length > 0)
                        {
                            loopExit = true;
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            else
            {
                result.Offset += 1;
            }
            return result;
        }

        /// <summary>
        /// Retrieves all nucleotides in all alleles at the specified position.
        /// </summary>
        /// <param name="position">
        /// The position for to get the nucleotides from all alleles.
        /// </param>
        /// <returns>
        /// A character array with the nucleotides in all alleles at the given position.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// If the position parameter is <c>null</c>
        /// </exception>
        public char[] GetNextNucleotidesInAllAlleles(SequencePosition position)
        {
            List<char> nextNucleotides = new List<char>();

            if (position == null)
            {
                throw new ArgumentNullException("position");
            }

            // Reads the character just after the position; when an allele runs out there, the next
            // subsequence is scanned from offset 0 as well.
            int subSeqIndex = position.SubSequenceIndex >= 0 ? position.SubSequenceIndex : 0;
            int offset      = position.Offset + 1;
            bool loopExit    = false;

            while(loopExit == false)
            {
                if (subSeqIndex >= this.SubSequences.Count)
                {
                    break;
                }

                StringCollection alleles = this.SubSequences[subSeqIndex].Alleles;
                bool allAllelesSearched = false;
                foreach (string allele in alleles)
                {
                    if (offset >= allele.Length)
                    {
                        allAllelesSearched = true;
                    }
                    else
                    {
                        nextNucleotides.Add(allele[offset]);
                    }
                }
                // Scanning continues only while some allele of the current subsequence was too
                // short. Example: alleles "A" and "AT" at offset 1 give 'T' and then also pull
                // offset 0 of the next subsequence.
                loopExit    = !allAllelesSearched;
                offset      = 0;
                subSeqIndex += 1;
            }

            char[] result = new char[nextNucleotides.Count];
            nextNucleotides.CopyTo(result);
            return result;
        }

        /// <summary>
        /// Retrieves the position of the last nucleotide
        /// </summary>
        /// <returns>
        /// Position of the last nucleotide
        /// </returns>
        public SequencePosition GetLastPosition()
        {
            int subSeqIndex = this.SubSequences.Count - 1;
            // Throws on an empty sequence; if the last subsequence is empty, the offset is -1.
            int offset      = this.SubSequences[this.SubSequences.Count-1].Length - 1;
            return new SequencePosition(subSeqIndex, offset);
        }

        /// <summary>
        /// Sets the parameter as the sequence to use
        /// </summary>
        /// <param name="sequence">
        /// Biological sequence
        /// </param>
        public void SetSequence(string sequence)
        {
            // InDel is tried before Haplotype and SNP, so where patterns overlap the indel reading
            // wins; each match sets exactly one of the named groups used below.
            Regex r = new Regex(InDel.RegEx + "|" + Haplotype.RegEx + "|" + SNP.RegEx);
            MatchCollection matches = r.Matches(sequence);

            while (m_subSequences.Count > 0)
            {
                m_subSequences.RemoveAt(m_subSequences.Count - 1);
            }

            int lastEndPos = 0;
            List<SequenceError> sequenceErrors = new List<SequenceError>();
            foreach(Match match in matches)
            {
                if (match.Groups["SNP"].Captures.Count > 0)
                {
                    if (match.Groups["SNP"].Index > lastEndPos)
                    {
                        // Text between the end of the previous match and this one is a conserved
                        // stretch; lastEndPos is passed so its error areas are shifted to absolute
                        // positions.
                        sequenceErrors.AddRange(this.AddConservedSequence(sequence.Substring(lastEndPos, match.Groups["SNP"].Index-lastEndPos), lastEndPos));
                    }
                    try
                    {
                        this.Add(new SNP(match.Groups["SNP"].ToString()));
                    }
                    catch (InvalidSequenceException ex)
                    {
                        // A bad SNP is recorded as an error spanning the whole match, and parsing
                        // goes on so that every error in the text is reported at once.
                        sequenceErrors.Add(new SequenceError(ex.Message, new SequenceArea(match.Groups["SNP"].Index, match.Groups["SNP"].Length)));
                    }
                    lastEndPos = match.Groups["SNP"].Index + match.Groups["SNP"].Length;
                }
                else if (match.Groups["haplotypes"].Captures.Count > 0)
                {
                    if (match.Groups["haplotypes"].Index > lastEndPos)
                    {
                        sequenceErrors.AddRange(this.AddConservedSequence(sequence.Substring(lastEndPos, match.Groups["haplotypes"].Index-lastEndPos), lastEndPos));
                    }
                    try
                    {
                        this.Add(new Haplotype(match.Groups["haplotypes"].ToString()));
                    }
                    catch (InvalidSequenceException ex)
                    {
                        sequenceErrors.Add(new SequenceError(ex.Message, new SequenceArea(match.Groups["haplotypes"].Index, match.Groups["haplotypes"].Length)));
                    }
                    lastEndPos = match.Groups["haplotypes"].Index + match.Groups["haplotypes"].Length;
                }
                else if (match.Groups["inDel"].Captures.Count > 0)
                {
                    if (match.Groups["inDel"].Index > lastEndPos)
                    {
                        sequenceErrors.AddRange(this.AddConservedSequence(sequence.Substring(lastEndPos, match.Groups["inDel"].Index - lastEndPos), lastEndPos));
                    }
                    // An indel match of two characters or fewer is flagged as an error before
                    // construction is attempted. A constructor failure can add a second error for
                    // the same area.
                    if (match.Groups["inDel"].Length <= 2)
                    {
                        sequenceErrors.Add(new SequenceError(new SequenceArea(match.Groups["inDel"].Index, match.Groups["inDel"].Length)));
                    }
                    try
                    {
                        this.Add(new InDel(match.Groups["inDel"].ToString()));
                    }
                    catch (InvalidSequenceException ex)
                    {
                        sequenceErrors.Add(new SequenceError(ex.Message, new SequenceArea(match.Groups["inDel"].Index, match.Groups["inDel"].Length)));
                    }
                    lastEndPos = match.Groups["inDel"].Index + match.Groups["inDel"].Length;
                }
            }
            // Trailing text after the last polymorphism becomes a final conserved stretch; with no
            // matches at all the whole input is conserved.
            if (lastEndPos < sequence.Length)
            {
                sequenceErrors.AddRange(AddConservedSequence(sequence.Substring(lastEndPos), lastEndPos));
            }

            // Subsequences added before an error stay in this instance even though an exception is
            // thrown.
            if (sequenceErrors.Count > 0)
            {
                throw new InvalidSequenceException(Properties.WarningMessages.InvalidSequenceError, sequenceErrors);
            }

            // Runs only after a parse with no errors, because the CpG rewrite depends on the
            // direction inferred from the full set of subsequences.
            ConvertCpGs();
        }

        /// <summary>
        /// Calculates the position of the nucleotide the represents the global index of the nucleotide.
        /// </summary>
        /// <param name="pos">
        /// The position in the sequence
        /// </param>
        /// <returns>
        /// Returns the position of the nucleotide the represents the global index of the nucleotide.
        /// </returns>
        /// <exception cref="SequenceException">
        /// Thrown when <paramref name="pos"/> does not point to a valid position in the sequence.
        /// </exception>
        public int GlobalPosition(SequencePosition pos)
        {
            this.ValidatePosition(pos);

            int retVal = 0;

            // Sums the string lengths of all earlier subsequences. Example: lengths 3 and 5 before
            // index 2 with offset 1 give global index 9.
            for (int i = 0; i < pos.SubSequenceIndex; i++)
            {
                // Mixed SNPs and Nucleotides
                retVal += this.SubSequences[i].Length;
            }

            return retVal + pos.Offset;
        }

        /// <summary>
        /// Retrieves the subsequence up to and including the specified
        /// index.
        /// </summary>
        /// <param name="endPosition">
        /// Specifies the index of the end of the subsequence
        /// </param>
        /// <returns>
        /// Subsequence up to and including the index specified in
        /// <paramref name="endPosition"/>
        /// </returns>
        public string SubRepresentation(SequencePosition endPosition)
        {
            string retVal = string.Empty;

            if (endPosition != null && endPosition.Offset != -1 )
            {
                SequencePosition newEndPosition = (SequencePosition)endPosition.Clone();

                // A position inside a SNP is widened to the SNP's last character, so the whole
                // polymorphism text is included.
                if ( this.SubSequences[newEndPosition.SubSequenceIndex] is SNP )
                {
                    newEndPosition.Offset = this.SubSequences[newEndPosition.SubSequenceIndex].Length-1;
                }
                int stopIndex = this.GlobalPosition(newEndPosition);
                // Inclusive end: stopIndex 4 returns the first 5 characters.
                retVal = this.ToString().Substring(0, stopIndex+1);
            }

            return retVal;
        }

        public Sequence SubSequence(SequencePosition startPosition)
        {
            SequencePosition endPosition = new SequencePosition(this.SubSequences.Count - 1, this.SubSequences[this.SubSequences.Count - 1].Length - 1);
            return this.SubSequence(startPosition, endPosition);
        }

        /// <summary>
        /// Retrieves a subsequence based on the information in the parameters.
        /// </summary>
        /// <param name="startPosition">
        /// Specifies the position to the first nucleotide to include
        /// in the subsequece.
        /// </param>
        /// <param name="endPosition">
        /// Specifies the position to the last nucleotide to include in the
        /// subsequence.
        /// </param>
        /// <returns>
        /// Returns a subsequence based on the information in the parameters.
        /// </returns>
        /// <exception cref="SequenceException">
        /// Thrown when either <paramref name="startPosition"/>.SubSequenceIndex
        /// or <paramref name="endPosition"/>.SubSequenceIndex are out of range.
        /// <br/>or<br/>
        /// <paramref name="startPosition"/>.Offset or <paramref name="endPosition"/>.Offset
        /// are out of range.
        /// </exception>
        public Sequence SubSequence(SequencePosition startPosition, SequencePosition endPosition)
        {
            Sequence retVal = new Sequence();

            // A null position or offset -1 means "no position" and yields an empty sequence
            // instead of throwing.
            if (startPosition == null || endPosition == null || startPosition.Offset == -1 || endPosition.Offset == -1)
            {
                return retVal;
            }

            // Perform a deep copy to retain the original positions.
            SequencePosition realStartPosition  = new SequencePosition(startPosition.SubSequenceIndex, startPosition.Offset);
            SequencePosition realEndPosition    = new SequencePosition(endPosition.SubSequenceIndex, endPosition.Offset);

            if (realStartPosition.SubSequenceIndex > this.SubSequences.Count-1 ||
                realEndPosition.SubSequenceIndex > this.SubSequences.Count-1)
            {
                throw new SequenceException(Properties.ExceptionMessages.IndexOutOfRangeInSequence);
            }

            if (realStartPosition.Offset > this.SubSequences[realStartPosition.SubSequenceIndex].Length-1 ||
                realEndPosition.Offset > this.SubSequences[realEndPosition.SubSequenceIndex].Length-1)
            {
                throw new SequenceException(Properties.ExceptionMessages.IndexOutOfRangeInSequence);
            }

            // Relies on SequencePosition's comparison operator; a start after the end yields an
            // empty sequence.
            if (startPosition > endPosition)
            {
                return retVal;
            }

            // Polymorphisms are never split, so an endpoint inside one is widened to cover the
            // whole subsequence.
            if (this.SubSequences[realStartPosition.SubSequenceIndex] is Polymorphism)
            {
                realStartPosition.Offset = 0;
            }

            if (this.SubSequences[realEndPosition.SubSequenceIndex] is Polymorphism)
            {
                realEndPosition.Offset = this.SubSequences[realEndPosition.SubSequenceIndex].Length - 1;
            }

            if (realStartPosition.SubSequenceIndex == realEndPosition.SubSequenceIndex)
            {
                // The start and end positions are within the same subsequence
                if (realStartPosition.Offset == 0 &&
                    realEndPosition.Offset == this.SubSequences[realEndPosition.SubSequenceIndex].Length-1)
                {
                    retVal.Add((SubSequence)this.SubSequences[realEndPosition.SubSequenceIndex].Clone());
                }
                else
                {
                    string tempSeq = this.SubSequences[realEndPosition.SubSequenceIndex].ToString();
                    if (tempSeq.Length > 0)
                    {
                        // Partial slices are re-parsed from text, so the result holds new
                        // subsequence objects and the CpG conversion runs again on that fragment
                        // alone.
                        retVal = new Sequence(tempSeq.Substring(realStartPosition.Offset, realEndPosition.Offset - realStartPosition.Offset + 1));
                    }
                    else
                    {
                        return new Sequence();
                    }
                }
            }
            else
            {
                // The start and end positions lies within different subsequences
                // Handle the start position
                if (realStartPosition.Offset == 0)
                {
                    retVal.Add((SubSequence)this.SubSequences[realStartPosition.SubSequenceIndex].Clone());
                }
                else
                {
                    // The position is at least the second nucleotide in a ConservedSequence 
                    // or return all conserved ones
                    retVal.Add(new Sequence(this.SubSequences[realStartPosition.SubSequenceIndex].ToString().Substring(realStartPosition.Offset)));
                }

                // Handle the subsequences between the start and end positions
                for (int index = realStartPosition.SubSequenceIndex+1;
                     index < realEndPosition.SubSequenceIndex;
                     ++index)
                {
                    retVal.SubSequences.Add((SubSequence)this.SubSequences[index].Clone());
                }

                // Handle the end position
                if (realEndPosition.Offset == this.SubSequences[realEndPosition.SubSequenceIndex].Length-1)
                {
                    retVal.SubSequences.Add((SubSequence)this.SubSequences[realEndPosition.SubSequenceIndex].Clone());
                }
                else
                {
                    // The position is at least the second last nucleotide in a ConservedSequence
                    // or none of them if only a single nucleotide has been requested
                    string tempSeq = this.SubSequences[realEndPosition.SubSequenceIndex].ToString();
                    if (tempSeq.Length > 0)
                    {
                        retVal.Add(new Sequence(tempSeq.Substring(0, realEndPosition.Offset+1)));
                    }
                    else
                    {
                        retVal.Add(new Sequence());
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Resolves the direction of the theoretical alternative.
        /// </summary>
        /// <returns>
        /// Forward if the SubSequences does not belong to a reverse theoretical alternative.
        /// <br/>Reverse if the SubSequences belong to a reverse theoretical alternative.
        /// <br/>Unknown if a direction cannot be determined.
        /// </returns>
        public SequenceDirection GetDirection()
        {
            // Direction is folded left to right: the first C or G evidence fixes Forward or
            // Reverse, and conflicting evidence later gives Unresolvable.
            SequenceDirection retVal = SequenceDirection.Unknown;

            foreach(SubSequence subSeq in SubSequences)
            {
                if (subSeq is ConservedSequence)
                {
                    retVal = CheckConservedDirection(retVal, subSeq);
                }
                if (subSeq is SNP)
                {
                    if (((SNP)subSeq).IsCpG())
                    {
                        retVal = CheckCpGDirection(retVal, subSeq);
                    }
                    else
                    {
                        retVal = CheckSNPDirection(retVal, subSeq);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the sequence as a string of all its subsequences.
        /// </summary>
        /// <returns>
        /// The concatenated string representation of all subsequences.
        /// </returns>
        public override string ToString()
        {
            string retVal = string.Empty;
            foreach (SubSequence subSequence in m_subSequences)
            {
                retVal += subSequence.ToString();
            }
            return retVal;
        }
        #endregion


        #region :: Private Methods ::
        /// <summary>
        /// Resolves the direction for a subsequence belonging to a ConservedSequence.
        /// </summary>
        /// <param name="direction">
        /// The current direction which may be used to resolve the direction of the subsequence.
        /// </param>
        /// <param name="subSeq">
        /// The subsequence to check the direction of.
        /// </param>
        /// <returns>
        /// The new direction as a value from the <c>SequenceDirection</c> enum.
        /// </returns>
        private static SequenceDirection CheckConservedDirection(SequenceDirection direction, SubSequence subSeq)
        {
            foreach(char nucleotide in subSeq.ToString())
            {
                if (nucleotide == 'C')
                {
                    if (direction == SequenceDirection.Unknown)
                    {
                        direction = SequenceDirection.Reverse;
                    }
                    else if (direction == SequenceDirection.Forward)
                    {
                        direction = SequenceDirection.Unresolvable;
                    }
                }
                if (nucleotide == 'G')
                {
                    if (direction == SequenceDirection.Unknown)
                    {
                        direction = SequenceDirection.Forward;
                    }
                    else if (direction == SequenceDirection.Reverse)
                    {
                        direction = SequenceDirection.Unresolvable;
                    }
                }
            }

            return direction;
        }

        /// <summary>
        /// Resolves the direction for a subsequence which represents a normal SNP.
        /// </summary>
        /// <param name="direction">
        /// The current direction which may be used to resolve the direction of the subsequence.
        /// </param>
        /// <param name="subSeq">
        /// The subsequence to check the direction of.
        /// </param>
        /// <returns>
        /// The new direction as a value from the <c>SequenceDirection</c> enum.
        /// </returns>
        private static SequenceDirection CheckSNPDirection(SequenceDirection direction, SubSequence subSeq)
        {
            // A SNP with no preceding bases that carries both A and G resets the direction to
            // Unknown and ignores the direction passed in.
            if (subSeq.Previous == null || subSeq.Previous.Length == 0)
            {
                // A stand alone SNP is searched
                if (subSeq.Alleles.Contains("A") == true && subSeq.Alleles.Contains("G") == true)
                {
                    // Theoretically this SNP may be part of a reverse sequence 
                    // (<c>SequenceDirection.Reverse</c> would be returned from if-clause later on)
                    // so reset it until it is proven that this is a forward theoretical alternative
                    return SequenceDirection.Unknown;
                }
            }

            if (subSeq.Alleles.Contains("C") == true)
            {
                if (direction == SequenceDirection.Unknown)
                {
                    direction = SequenceDirection.Reverse;
                }
                else if (direction == SequenceDirection.Forward)
                {
                    direction = SequenceDirection.Unresolvable;
                }
            }
            if (subSeq.Alleles.Contains("G") == true)
            {
                // G counts as Forward evidence only when bases come before the SNP; otherwise the
                // direction is reset to Unknown.
                if (subSeq.Previous != null && subSeq.Previous.Length > 0)
                {
                    if (direction == SequenceDirection.Unknown)
                    {
                        direction = SequenceDirection.Forward;
                    }
                    else if (direction == SequenceDirection.Reverse)
                    {
                        direction = SequenceDirection.Unresolvable;
                    }
                }
                else
                {
                    direction = SequenceDirection.Unknown;
                }
            }

            return direction;
        }

        /// <summary>
        /// Resolves the direction for a subsequence which represents a CpG SNP.
        /// </summary>
        /// <param name="direction">
        /// The current direction which may be used to resolve the direction of the subsequence.
        /// </param>
        /// <param name="subSeq">
        /// The subsequence to check the direction of.
        /// </param>
        /// <returns>
        /// The new direction as a value from the <c>SequenceDirection</c> enum.
        /// </returns>
        private static SequenceDirection CheckCpGDirection(SequenceDirection direction, SubSequence subSeq)
        {
            if (subSeq.Previous == null || subSeq.Previous.Length == 0)
            {
                // A stand alone SNP is searched
                if (subSeq.Alleles.Contains("A") == true && subSeq.Alleles.Contains("G") == true)
                {
                    // Theoretically this SNP may be part of a reverse sequence 
                    // (<c>SequenceDirection.Reverse</c> would be returned from if-clause later on)
                    // so reset it until it is proven that this is a forward theoretical alternative
                    return SequenceDirection.Unknown;
                }
            }

            // A CpG SNP with both G and A alleles points to Reverse; any other CpG SNP points to
            // Forward.
            if (subSeq.Alleles.Contains("G") == true && subSeq.Alleles.Contains("A") == true)
            {
                if (direction == SequenceDirection.Unknown)
                {
                    direction = SequenceDirection.Reverse;
                }
                else if (direction == SequenceDirection.Forward)
                {
                    direction = SequenceDirection.Unresolvable;
                }
            }
            else
            {
                if (direction == SequenceDirection.Unknown)
                {
                    direction = SequenceDirection.Forward;
                }
                else if (direction == SequenceDirection.Reverse)
                {
                    direction = SequenceDirection.Unresolvable;
                }
            }
            return direction;
        }

        /// <summary>
        /// Converts all SNPs which are also CpGs.
        /// </summary>
        private void ConvertCpGs()
        {
            // Makes one pass that tracks the running direction. CpG SNPs are replaced while that
            // direction is Forward or Reverse; an ambiguous leading A/G SNP is remembered for the
            // check after the loop.
            SequenceDirection currentDirection = SequenceDirection.Unknown;
            SequenceDirection firstDetectedDirection = SequenceDirection.Unknown;
            int snpPosition = -1;

            for (int i = 0; i < this.m_subSequences.Count; i++)
            {
                SubSequence currentSubSeq = this.m_subSequences[i];
                if (currentSubSeq is SNP)
                {
                    if (((SNP)currentSubSeq).IsCpG())
                    {
                        currentDirection = CheckCpGDirection(currentDirection, currentSubSeq);
                        if (currentDirection == SequenceDirection.Forward ||
                            currentDirection == SequenceDirection.Reverse)
                        {
                            // Replacing an element at an index keeps the loop's index valid; the
                            // CpG is built from the SNP's string form.
                            this.m_subSequences[i] = new CpG(currentSubSeq.ToString());
                        }
                    }
                    else
                    {
                        currentDirection = CheckSNPDirection(currentDirection, currentSubSeq);

                        if (currentDirection == SequenceDirection.Unknown && snpPosition < 0)
                        {
                            snpPosition = i;
                        }
                    }                    
                }
                else if (currentSubSeq is ConservedSequence)
                {
                    currentDirection = CheckConservedDirection(currentDirection, currentSubSeq);
                }

                // Keeps the first direction that is no longer Unknown; that value can also be
                // Unresolvable.
                if (firstDetectedDirection == SequenceDirection.Unknown)
                {
                    firstDetectedDirection = currentDirection;
                }
            }

            // If the stand alone SNP was found it is as in this case too likely to be reverse
            if (snpPosition >= 0 && firstDetectedDirection == SequenceDirection.Reverse)
            {
                SubSequence subSeq = this.m_subSequences[snpPosition];
                if (subSeq.Previous == null || subSeq.Previous.Length == 0)
                {
                    if (subSeq.Alleles.Contains("A") == true && subSeq.Alleles.Contains("G") == true)
                    {
                        this.m_subSequences[snpPosition] = new CpG(subSeq.ToString());
                    }
                }
            }
        }
        #endregion

        #region :: Private Methods ::
        /// <summary>
        /// Creates a new ConservedSequence from the given parameters and adds it to the
        /// internal SubSequenceCollection. If an Exception is thrown for the conserved
        /// sequence the inner list of sequence errors are corrected for the offset in 
        /// the complete sequence and then added to the returned list.
        /// </summary>
        /// <param name="sequence">
        /// The conserved sequence to add.
        /// </param>
        /// <param name="previousSNPEnd">
        /// The index of the last nucleotide of the previous polymorphism.
        /// </param>
        private List<SequenceError> AddConservedSequence(string sequence, int previousSNPEnd)
        {
            List<SequenceError> sequenceErrors = new List<SequenceError>();
            try
            {
                this.Add(new ConservedSequence(sequence));
            }
            catch (InvalidSequenceException ex)
            {
                foreach(SequenceError sequenceError in ex.SequenceErrors)
                {
                    // Error areas from the conserved parse are relative to the substring, so
                    // previousSNPEnd is added to turn them into positions in the full input. The
                    // original messages are dropped.
                    sequenceErrors.Add(new SequenceError(new SequenceArea(previousSNPEnd+sequenceError.SequenceArea.Start, sequenceError.SequenceArea.Length)));
                }
            }
            return sequenceErrors;
        }

       /// <summary>
       /// Validates whether <paramref name="pos"/> points to a valid position in the sequence.
       /// </summary>
       /// <param name="pos">
       /// The position pointing to the nucleotide to validate.
       /// </param>
       /// <exception cref="SequenceException">
       /// Thrown when <paramref name="pos"/> does not point to a valid position in the sequence.
       /// </exception>
        private void ValidatePosition(SequencePosition pos)
        {
            // SubSequenceIndex and Offset must both fall within range; -1 is rejected here
            // although other methods accept it.
            if (pos.SubSequenceIndex < 0 || pos.SubSequenceIndex >= this.Count)
            {
                throw new SequenceException(Properties.ExceptionMessages.IndexOutOfRangeInSequence);
            }

            if (pos.Offset < 0 || pos.Offset >= this.SubSequences[pos.SubSequenceIndex].Length)
            {
                throw new SequenceException(Properties.ExceptionMessages.IndexOutOfRangeInSequence);
            }

        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Iterates over a snapshot of the string; changes made during enumeration are not
            // seen.
            string enumerator = ToString();
            foreach (char nucleotide in enumerator)
            {
                yield return nucleotide;
            }
        }
        #endregion


        #region :: Interface Implementations ::
        #region :: class ICloneable ::
        /// <summary>
        /// Creates a copy of the SubSequences.
        /// </summary>
        /// <returns>
        /// A copy of the SubSequences.
        /// </returns>
        /// <remarks>
        /// The returned object will be a <c>Sequence</c>
        /// </remarks>
        public object Clone()
        {
            Sequence retVal = new Sequence();
            retVal.m_subSequences = (SubSequenceCollection)this.m_subSequences.Clone();
            // Subsequences are cloned but the constraint list is shared, so adding a constraint to
            // one copy also affects the other.
            retVal.m_constraints = this.m_constraints;
            return retVal;
        }
        #endregion
        #region :: Interface IConstrainable<IConstraint<Sequence>> ::
        #region :: Methods ::
        /// <summary>
        /// Validates whether the sequence holds certain properties.
        /// </summary>
        /// <param name="error">
        /// The output parameter that holds the combined error informations of
        /// all violated constraints.
        /// </param>
        /// <param name="constraints">
        /// Indicates which constraints to check against.
        /// </param>
        /// <returns>
        /// <c>True</c> if validation succeeds, otherwise <c>False</c>.
        /// </returns>
        public bool Validate(out ConstraintError error,
                             params IConstraint<Sequence>[] constraints)
        {
            List<SequenceArea> problematicAreas = new List<SequenceArea>();
            StringCollection errorStrings = new StringCollection();

            ConstraintResult checkRes;
            // Each constraint is checked; areas from every failure are kept, while duplicate
            // messages are merged into one.
            foreach (IConstraint<Sequence> currConstraint in constraints)
            {
                if (currConstraint.Validate(this, out checkRes) == false)
                {
                    problematicAreas.AddRange(checkRes.Areas);
                    if (errorStrings.Contains(checkRes.ErrorMessage) == false)
                    {
                        errorStrings.Add(checkRes.ErrorMessage);
                    }
                }
            }
            // Areas are sorted so the combined error lists them in order.
            problematicAreas.Sort(new SequenceAreaComparer());

            if (errorStrings.Count > 0)
            {
                System.Text.StringBuilder errorString = new System.Text.StringBuilder();
                errorString.Append(errorStrings[0]);
                for (int i = 1; i < errorStrings.Count; i++)
                {
                    errorString.AppendLine().Append(errorStrings[i]);
                }
                error = new ConstraintError(errorString.ToString(), problematicAreas);
                return false;
            }

            error = null;
            return true;
        }

        /// <summary>
        /// Validates whether the sequence holds certain properties.
        /// </summary>
        /// <param name="constraints">
        /// Indicates which constraints to check against.
        /// </param>
        /// <returns>
        /// <c>True</c> if validation succeeds, otherwise <c>False</c>.
        /// </returns>
        public bool Validate(params IConstraint<Sequence>[] constraints)
        {
            ConstraintError dummyError;
            return this.Validate(out dummyError, constraints);
        }
        #endregion
        #endregion
        #endregion
    }
}
