/*
 * Keeps an editable run of Nucleotide objects built from a base-called string, along with a
 * per-dispensation count array and a parallel list of string labels. CreateList must run first: it
 * stores the caller's classification array and turns each character into a Nucleotide or
 * NonNucleotide tagged with a dispensation index through AnalysisUtils. The editing methods
 * (IncreaseBase, InsertNucleotide, DeleteNucleotide) then keep the nucleotide list, Labels and the
 * counts in step. Deleted original bases are flagged and left in the list, while added ones are
 * removed outright. GetBaseCalledSequence turns the list back into a string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PririRa.Utils;

namespace PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    /// <summary>
    /// represents a nucleotide list, with a raw base called sequence, that can
    /// manipulated individually, and a classification property which 
    /// will vary depending on the different changes applied to the 
    /// nucleotide sequence.
    /// </summary>
    class NucleotideList
    {
        /// <summary>
        /// One count per dispensation position. It is null until CreateList, which assigns the
        /// caller's array itself, so every increment and decrement made here also changes the array
        /// the caller passed in.
        /// </summary>
        private int[] _Classification;

        /// <summary>
        /// Returns the live array reference, not a copy, so a caller that writes to it changes this
        /// object's counts.
        /// </summary>
        public int[] CurrentClassification()
        {
            return _Classification;
        }
        
        private List<Nucleotide> _nucleotidelist;
        private List<string> _ListOfAllSeqencesInOrigList;

        /// <summary>
        /// The constructor starts this list empty and CreateList never fills it. The caller must
        /// supply one label per nucleotide before using any edit method that indexes Labels.
        /// </summary>
        public List<string> Labels
        {
            get { return _ListOfAllSeqencesInOrigList; }
            set { _ListOfAllSeqencesInOrigList = value; }
        }

        /// <summary>
        /// Both branches index the list, so an index outside 0..Count-1 throws
        /// ArgumentOutOfRangeException either way.
        /// </summary>
        public Nucleotide GetNucleotide(int index)
        {
            if (index < _nucleotidelist.Count && index >= 0)
            {
                return _nucleotidelist[index];
            }
            return _nucleotidelist[index];
        }

        /// <summary>
        /// Touches only the nucleotide list. Labels and the classification counts are left alone,
        /// so the caller must keep them aligned.
        /// </summary>
        public void RemoveAt(int indexPosition)
        {
            _nucleotidelist.RemoveAt(indexPosition);
        }

        /// <summary>
        /// Like RemoveAt, this shifts only the nucleotide list and not Labels.
        /// </summary>
        public void Insert(int indexPosition, Nucleotide nucleotide)
        {
            _nucleotidelist.Insert(indexPosition, nucleotide);
        }

        /// <summary>
        /// replaces one nucleotide at a certain position
        /// for another one
        /// </summary>
        /// <param name="indexPosition"></param>
        /// <param name="replacement"></param>
        public void ReplaceAt(int indexPosition, Nucleotide replacement)
        {
            // Removing and then inserting at the same index keeps every other element at its
            // position. Labels and counts are unchanged.
            _nucleotidelist.RemoveAt(indexPosition);
            _nucleotidelist.Insert(indexPosition, replacement);
        }



        /// <summary>
        /// Case-sensitive string comparison on Letter, scanning forward from startPosition. Returns
        /// -1 when nothing matches or when startPosition is at or past Count.
        /// </summary>
        public int GetNextIndexPositionOf(string nucleotide, int startPosition = 0)
        {
            for(int i = startPosition; i < _nucleotidelist.Count; i++)
            {
                if(_nucleotidelist[i].Letter.Equals(nucleotide))
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// True as soon as any element is a NonNucleotide. An empty list gives false.
        /// </summary>
        public bool ContainsUncertainHomopolymer()
        {
            foreach (Nucleotide n  in _nucleotidelist)
            {
                if (n is NonNucleotide)
                {
                    return true;
                }
            }
            return false;
        }

        public int Count
        {
            get { return _nucleotidelist.Count; }
        }

        /// <summary>
        /// either returns raw base called sequence or the 
        /// displayed base called sequence
        /// </summary>
        /// <param name="raw">true: return raw base
        /// called sequence</param>
        /// <returns></returns>
        public string GetBaseCalledSequence(bool raw = true)
        {
            // With raw set, each NonNucleotide contributes GetOriginalLetter() instead of its
            // Letter. Ordinary nucleotides always contribute Letter, including ones flagged as
            // deleted.
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < _nucleotidelist.Count; i++)
            {
                Nucleotide n = _nucleotidelist[i];
                if (raw && n is NonNucleotide)
                {
                    sb.Append((n as NonNucleotide).GetOriginalLetter());
                }
                else
                {
                    sb.Append(n.Letter);
                }
            }
            return sb.ToString();
        }

        public bool CheckIfDeleted(int dispIndex)
        {
            // Scans the whole list with no early exit. The result is true if any entry with this
            // display index carries the deleted flag.
            bool deleted = false;

            for(int i = 0; i < _nucleotidelist.Count; i++)
            {
                if (_nucleotidelist[i].ReadDisplayIndex() == dispIndex && _nucleotidelist[i].ReadDeleted())
                {
                    deleted = true;
                }
            }

            return deleted;
        }

        public int GetCurrentQualityIndex(int currentBaseCalledIndex)
        {
            // Counts the entries that are not NonNucleotide among the first currentBaseCalledIndex
            // elements. Example: [A, NonNucleotide, C, G] with index 3 counts A, skips the
            // NonNucleotide, counts C, then stops at G and returns 2. An index of zero or less
            // returns 0.
            int i = 0;
            foreach (Nucleotide n in _nucleotidelist)
            {
                if (currentBaseCalledIndex > 0)
                {
                    if (!(n is NonNucleotide ))
                    {
                        i++;
                    }
                }
                else
                {
                    break;
                }

                currentBaseCalledIndex--;

                
            }

            return i;
        }

        public void IncreaseBase(int currentBaseCalledIndex, int dispIndex, bool addNew, string letter)
        {
            // With addNew, the label is copied from the slot before currentBaseCalledIndex, so the
            // index must be at least 1. Without addNew, the existing nucleotide at that index
            // simply loses its deleted flag.
            if (addNew)
            {
                Nucleotide toInsert = new Nucleotide(false, dispIndex, false, letter);
                _nucleotidelist.Insert(currentBaseCalledIndex, toInsert);
                Labels.Insert(currentBaseCalledIndex, Labels[currentBaseCalledIndex - 1]);
            }
            else
            {
                Nucleotide toMod = _nucleotidelist[currentBaseCalledIndex];
                toMod.NotDeletedAnyMore();
            }
            // Both paths raise the count for dispIndex by one, so dispIndex must lie inside the
            // classification array.
            _Classification[dispIndex]++;
        }

        public bool InsertNucleotide(int currentBaseCalledIndex, bool after, string letter, string dispOrder)
        {
            int beginIndex = currentBaseCalledIndex;
            // The search starts from the current nucleotide's dispensation position. The loop runs
            // up to _Classification.Length, so dispOrder must be at least that long.
            int dispIndex = _nucleotidelist[currentBaseCalledIndex].ReadDisplayIndex();
            bool inserted = false;
            
            if (after)
            {
                for (int i = dispIndex + 1; i < _Classification.Length; i++)
                {
                    // Each dispOrder character is compared with the upper-cased letter, so a
                    // multi-character letter never matches. Example: with dispOrder "TACG", a
                    // current dispIndex of 1 and "g" after, i=2 ('C') fails and i=3 ('G') matches,
                    // raising count 3.
                    if (dispOrder[i].ToString().Equals(letter.ToUpper()))
                    {
                        _Classification[i] = _Classification[i] + 1;
                        dispIndex = i;
                        inserted = true;
                        break;
                    }
                }
                // In the after case the new base goes one slot past the current one. In the before
                // case it takes the current slot and pushes the current base right.
                currentBaseCalledIndex++;
            }
            else
            {
                for (int i = dispIndex - 1; i > -1; i--)
                {
                    if (dispOrder[i].ToString().Equals(letter.ToUpper()))
                    {
                        _Classification[i] = _Classification[i] + 1;
                        dispIndex = i;
                        inserted = true;
                        break;
                    }
                }
            }

            // If no matching dispensation is found, the method changes nothing and returns false.
            if (inserted)
            {
                Nucleotide toAdd = new Nucleotide(false, dispIndex, false, letter);

                _nucleotidelist.Insert(currentBaseCalledIndex, toAdd);

                if (after)
                {
                    // The label of the base the insert was made from is reused unless it equals
                    // P.qZs5jQqfL6N3m or Q.qZs5jQqfL6N3m.
                    if (Labels[beginIndex] != P.qZs5jQqfL6N3m && Labels[beginIndex] != Q.qZs5jQqfL6N3m)
                    {
                        Labels.Insert(currentBaseCalledIndex, Labels[beginIndex]);
                    }
                    else
                    {
                        // Starting two before beginIndex, the loop walks back until Labels[i + 1]
                        // is one of those two values or i reaches 0, then takes Labels[i], the
                        // entry just before it.
                        int i = Math.Max(beginIndex - 2, 0);
                        while (i > 0 && Labels[i + 1] != P.qZs5jQqfL6N3m && Labels[i + 1] != Q.qZs5jQqfL6N3m)
                        {
                            i--;
                        }
                        Labels.Insert(currentBaseCalledIndex, Labels[i]);
                    }
                }
                else
                {
                    // Labels has not yet shifted at this point, so this copies the label of the
                    // base that was at this index before the insert.
                    Labels.Insert(currentBaseCalledIndex, Labels[currentBaseCalledIndex]);
                }
            }
            return inserted;
        }
        
        public bool CheckIfDeletionPossible(int currentbaseCalledIndex)
        {
            bool deletionPossible = true;
            // A base that is not original can always be deleted.
            Nucleotide n = _nucleotidelist[currentbaseCalledIndex];
            int dispIndex = n.ReadDisplayIndex();

            if (n.ReadOriginal())
            {
                // The walk steps back over deleted-flagged entries and stops at index 0.
                while (n.ReadDeleted() && currentbaseCalledIndex > 0)
                {
                    n = _nucleotidelist[--currentbaseCalledIndex];
                }

                //if then it's a new added nucleotide, or it is has one of same dispensation index behind, us that index
                if (n.ReadDisplayIndex() != dispIndex || n.ReadDeleted())
                {
                    // Deletion is refused when the first non-deleted base found belongs to a
                    // different dispensation, or when none exists before it. A base that is not
                    // itself flagged passes, because the loop never moves.
                    deletionPossible = false;
                }
            }
            return deletionPossible;
        }
        
        public int GetDispensationIndex(int currentBaseCalledIndex)
        {
            Nucleotide n = _nucleotidelist[currentBaseCalledIndex];
            return n.ReadDisplayIndex();
        }

        /// <summary>
        /// Has three paths. A base that is not original is removed from both lists and the method
        /// returns false. An original ordinary base is flagged as deleted. An original
        /// NonNucleotide may remove a run of entries. Both original paths return true.
        /// </summary>
        public bool DeleteNucleotide(int currentBaseCalledIndex)
        {
            bool deleted = true;
            Nucleotide n = _nucleotidelist[currentBaseCalledIndex];
            int dispIndex = n.ReadDisplayIndex();
           
            if (n.ReadOriginal())
            {
                if (n is NonNucleotide)
                {
                    //remove if uncertain hmpl, but keep three N if triple high uncertain hopolymer
                    if (n.ReadDeleted() || currentBaseCalledIndex < 2)
                    {
                        //do nothing don't remove from list, latter affects where we add etc.
                    }
                    else
                    {
                        // Removes entries from the current slot backwards in both lists. It stops
                        // after removing one whose Letter is N.qZs5jQqfL6N3m or NN.qZs5jQqfL6N3m,
                        // or when it lands on a deleted entry.
                        while (!n.ReadDeleted())
                        {
                            if (n.Letter.Equals(N.qZs5jQqfL6N3m) || n.Letter.Equals(NN.qZs5jQqfL6N3m))
                            {
                                _nucleotidelist.RemoveAt(currentBaseCalledIndex);
                                Labels.RemoveAt(currentBaseCalledIndex);
                                break;
                            }
                            else
                            {
                                _nucleotidelist.RemoveAt(currentBaseCalledIndex);
                                Labels.RemoveAt(currentBaseCalledIndex);
                                n = _nucleotidelist[--currentBaseCalledIndex];
                            }
                        }
                    }
                }
                else //not NN nor N
                {
                    // Steps back to the first non-deleted entry, so some non-deleted entry must
                    // exist before a run of deleted ones.
                    while(n.ReadDeleted())
                    {
                        n = _nucleotidelist[--currentBaseCalledIndex];
                    }

                    //don't do anything if the nucleotide has a different disp order index 
                    //than the first nucleotide in a group remove, this can happen when
                    //we add new ones
                    if (n.ReadDisplayIndex() == dispIndex)
                    {
                        n.DeleteOriginalNucleotide();
                    }
                }
            }
            else
            {
                _nucleotidelist.RemoveAt(currentBaseCalledIndex);
                Labels.RemoveAt(currentBaseCalledIndex);
                deleted = false;
            }
            // The count never goes below zero. It drops only if n, which may by now be a different
            // element than the one first read, still has the original dispensation index.
            if (_Classification[dispIndex] > 0 && n.ReadDisplayIndex() == dispIndex)
            {
                _Classification[dispIndex] = _Classification[dispIndex] - 1;
            }

            return deleted;
        }
        
        //Fill Nucleotides with String and Classification
        public void CreateList(string dispOrder, string currentBaseCalledSequence, string orginalBaseCalledSequence, int[] currentClassification, int[] orginalClassification)
        {
            // The array is kept by reference. The list is cleared, and a null sequence leaves it
            // empty. Labels is not touched.
            _Classification = currentClassification;
            _nucleotidelist.Clear();
            if (currentBaseCalledSequence != null)
            {
                for (int i = 0; i < currentBaseCalledSequence.Length; i++)
                {
                    // Convert.ToChar(string) throws unless the string has exactly one character,
                    // so each of these four fields must hold a single character.
                    if (currentBaseCalledSequence[i] != Convert.ToChar(N.qZs5jQqfL6N3m) && currentBaseCalledSequence[i] != Convert.ToChar(NN.qZs5jQqfL6N3m)
                        && currentBaseCalledSequence[i] != Convert.ToChar(HN.qZs5jQqfL6N3m) && currentBaseCalledSequence[i] != Convert.ToChar(LN.qZs5jQqfL6N3m))//if "normal" nucleotide
                    {
                        //check '-' first
                        if (currentBaseCalledSequence[i] == '-')
                        {
                            //new nucleoute -> don't advance sequencing index (otherwhise it was for older).                
                            int baseSeqIndex = ConvertToOrginalBaseIndex(currentBaseCalledSequence,
                                orginalBaseCalledSequence, i);

                            // The '-' is first mapped to its position in the original sequence, so
                            // its dispensation index comes from the original classification. It
                            // becomes an original base that is already flagged as deleted.
                            int dispIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(baseSeqIndex, orginalClassification,
                                orginalBaseCalledSequence);

                            string letter = dispOrder[dispIndex].ToString();
                            Nucleotide n = new Nucleotide(true, dispIndex, true, letter);
                            _nucleotidelist.Add(n);
                        }
                        else
                        {
                            int dispIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(i, _Classification,
                                currentBaseCalledSequence);

                            // The letter stored is the dispOrder character at the computed
                            // dispensation index, not the character read from the sequence.
                            string letter = dispOrder[dispIndex].ToString();

                            // Any character other than A, G, T, C, '-' or the four special
                            // characters, such as a lowercase base, is marked as not original.
                            bool orgBase = OrginalBase(i, currentBaseCalledSequence);

                            Nucleotide n = new Nucleotide(orgBase, dispIndex, false, letter);
                            _nucleotidelist.Add(n);
                        }
                    }
                    else //if not normal Nucleotide: happens with homopolymer
                    {
                        // Each of these four characters becomes a NonNucleotide whose letter is
                        // that field's value and whose dispensation index comes from the current
                        // classification.
                        if (currentBaseCalledSequence[i] == Convert.ToChar(N.qZs5jQqfL6N3m)) //high uncertain
                        {
                            int dispIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(i, _Classification,
                                currentBaseCalledSequence);
                            NonNucleotide n = new NonNucleotide(dispIndex, N.qZs5jQqfL6N3m, "", "");
                            _nucleotidelist.Add(n);
                        }
                        if (currentBaseCalledSequence[i] == Convert.ToChar(NN.qZs5jQqfL6N3m)) //uncertain
                        {
                            int dispIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(i, _Classification,
                                currentBaseCalledSequence);
                            NonNucleotide nn = new NonNucleotide(dispIndex, NN.qZs5jQqfL6N3m, "", "");
                            _nucleotidelist.Add(nn);
                        }
                        if (currentBaseCalledSequence[i] == Convert.ToChar(HN.qZs5jQqfL6N3m)) //high uncertain hpml: can't be ignored
                        {
                            int dispIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(i, _Classification,
                                currentBaseCalledSequence);
                            NonNucleotide nn = new NonNucleotide(dispIndex, HN.qZs5jQqfL6N3m, "", "");
                            _nucleotidelist.Add(nn);
                        }
                        if (currentBaseCalledSequence[i] == Convert.ToChar(LN.qZs5jQqfL6N3m)) //low uncertain hpml: can be ignored
                        {
                            int dispIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(i, _Classification,
                                currentBaseCalledSequence);
                            NonNucleotide nn = new NonNucleotide(dispIndex, LN.qZs5jQqfL6N3m, "", "");
                            _nucleotidelist.Add(nn);
                        }
                    }
                }
            }
        }
        
        public int ConvertToOrginalBaseIndex(string currentBaseSeq, string originalBaseSeq, int index)
        {
            // The original pointer advances in step with current positions 0..index. The result is
            // pointer minus one, which is the original position aligned with current[index].
            int canceled = -1;
            int indexCalled = 0;
            int indexCurrentBaseSeq = 0;
            for (; indexCurrentBaseSeq <= index; indexCurrentBaseSeq++)
            {

                // When the original character at the pointer is one of the four special characters
                // and the current one is not its listed partner, the pointer skips forward past
                // the next N or NN character.
                if ((originalBaseSeq[indexCalled] == Convert.ToChar(N.qZs5jQqfL6N3m) && currentBaseSeq[indexCurrentBaseSeq] != Convert.ToChar(NN.qZs5jQqfL6N3m))
                    || (originalBaseSeq[indexCalled] == Convert.ToChar(HN.qZs5jQqfL6N3m) && currentBaseSeq[indexCurrentBaseSeq] != Convert.ToChar(LN.qZs5jQqfL6N3m))
                    || (originalBaseSeq[indexCalled] == Convert.ToChar(NN.qZs5jQqfL6N3m) && currentBaseSeq[indexCurrentBaseSeq] != Convert.ToChar(N.qZs5jQqfL6N3m))
                    || (originalBaseSeq[indexCalled] == Convert.ToChar(LN.qZs5jQqfL6N3m) && currentBaseSeq[indexCurrentBaseSeq] != Convert.ToChar(HN.qZs5jQqfL6N3m)))
                {
                    while (originalBaseSeq[indexCalled] != Convert.ToChar(N.qZs5jQqfL6N3m) && originalBaseSeq[indexCalled] != Convert.ToChar(NN.qZs5jQqfL6N3m))
                    { indexCalled++; }

                    indexCalled++;
                }

                // Only recognised characters advance the pointer. Example: current "AC", original
                // "AC", index 1 moves the pointer to 1 and then 2, so the result is 1.
                if (currentBaseSeq[indexCurrentBaseSeq] == 'A' || currentBaseSeq[indexCurrentBaseSeq] == 'G' || currentBaseSeq[indexCurrentBaseSeq] == 'T' || currentBaseSeq[indexCurrentBaseSeq] == 'C'
                    || currentBaseSeq[indexCurrentBaseSeq] == '-' || currentBaseSeq[indexCurrentBaseSeq] == Convert.ToChar(N.qZs5jQqfL6N3m)
                    || currentBaseSeq[indexCurrentBaseSeq] == Convert.ToChar(NN.qZs5jQqfL6N3m) || currentBaseSeq[indexCurrentBaseSeq] == Convert.ToChar(HN.qZs5jQqfL6N3m)
                    || currentBaseSeq[indexCurrentBaseSeq] == Convert.ToChar(LN.qZs5jQqfL6N3m))
                {
                    canceled++;
                    indexCalled++;
                }
            }
            return indexCalled - 1;
        }
        //return if the nucleotide has been changed, or is the native base called nucleotide
        private static bool OrginalBase(int index, string baseSeq)
        {
            bool natural = false;
            // Uppercase A/G/T/C, '-' and the four special characters count as original. Every
            // other character gives false.
            if (baseSeq[index] == 'A' || baseSeq[index] == 'G' || baseSeq[index] == 'T' || baseSeq[index] == 'C'
                || baseSeq[index] == '-' || baseSeq[index] == Convert.ToChar(N.qZs5jQqfL6N3m)
                || baseSeq[index] == Convert.ToChar(NN.qZs5jQqfL6N3m) || baseSeq[index] == Convert.ToChar(HN.qZs5jQqfL6N3m)
                || baseSeq[index] == Convert.ToChar(LN.qZs5jQqfL6N3m))
            {
                natural = true;
            }
            return natural;
        }

        public void SwapForward(int indexPosition)
        {
            // Re-inserting one slot later swaps the element with its right neighbour. The element
            // must have a right neighbour for the index check after removal. Labels is not moved.
            Nucleotide n = _nucleotidelist[indexPosition];
            _nucleotidelist.RemoveAt(indexPosition);
            
            if(_nucleotidelist[indexPosition] != null)//we swap the nucleotides with the ones next
                                                      //them at the index position
            {
                _nucleotidelist.Insert(indexPosition + 1, n);
            }
            
        }

        public void SwapBackward(int indexPosition)
        {
            // Swaps the element with its left neighbour. At index 0 the element is removed and not
            // put back.
            Nucleotide n = _nucleotidelist[indexPosition];
            _nucleotidelist.RemoveAt(indexPosition);
            
            if(indexPosition > 0)
            {
                _nucleotidelist.Insert(indexPosition - 1, n);
            }
        }


        public NucleotideList()
        {
            // Both lists start empty. _Classification stays null until CreateList.
            _nucleotidelist = new List<Nucleotide>();
            _ListOfAllSeqencesInOrigList = new List<string>();
        }
    }
}
