/*
 * Keeps an editable model of a base-called sequence as an ordered list of nucleotides, each tied
 * to a dispensation index, alongside a per-dispensation count array that it shares with the
 * caller. CreateList builds the list from the current and original sequence strings, treating '-'
 * as a deleted original base and uppercase A, G, T and C as original bases. Insert, delete and
 * restore calls then edit the list and change the count of the affected dispensation at the same
 * time. CreateList must run first, because the count array stays null until then.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Sellezo.PyroSmart.Data;
using Sellezo.PyroSmart.Utils;
using Sellezo.PyroSmart.CPGBusinessLayer;
using Sellezo.PyroSmart.Common;

namespace Sellezo.PyroSmart.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    class NucleotideList
    {

        /// <summary>
        /// Kept in the order of the base-called sequence; deleted original bases stay in the list
        /// as entries, so list positions match the characters of the sequence string given to
        /// CreateList.
        /// </summary>
        List<Nucleotide> _listOfNucleotids = new List<Nucleotide>();
        /// <summary>
        /// Holds one count per dispensation index; it is the same array object passed to
        /// CreateList, so every increment and decrement made here also changes the caller's array.
        /// </summary>
        private int[] _currentClassification;


      
        public int[] CurrentClassification()
        {
            // Returns the shared array itself, not a copy.
            return _currentClassification;

        }

        public Nucleotide GetNucleotide(int index)
        {

  

            // Out-of-range indexes are clamped to the first or last entry; with an empty list both
            // branches still index out of range, so List throws ArgumentOutOfRangeException.
            if (index < 0)
            {
                index = 0;
            }
            else
            {
                if (index >= _listOfNucleotids.Count)
                {
                    index = _listOfNucleotids.Count - 1;
                }
            }


            return _listOfNucleotids[index];
        }


        public int Count
        {
            get
            {
                return _listOfNucleotids.Count;
            }
        }


        public string GetBaseCalledSequence()
        {

            StringBuilder _baseCalledSequence = new StringBuilder();

            for (int i = 0; i < _listOfNucleotids.Count; i++)
            {
                Nucleotide nuc = _listOfNucleotids[i];
                // When every letter is one character long, inserting at i is the same as
                // appending; the result then lists every entry's letter in order, including the
                // letters of deleted entries.
                _baseCalledSequence.Insert(i, nuc.Letter);
            }

            return _baseCalledSequence.ToString();

        }

        public bool CheckIfDeleted(int dispIndex)
        {

            bool deleted = false;
            // Scans every entry and returns true if any entry on that dispensation is deleted; an
            // empty list gives false.
            for (int i = 0; i < _listOfNucleotids.Count; i++)
            {

                if (_listOfNucleotids[i].DispIndex == dispIndex)
                {
                    if (_listOfNucleotids[i].Deleted == true)
                    {
                        deleted = true;
                    }
                }
            }

            return deleted;



        }

        public void IncreaseBase(int currenbaseCalledIndex, int dispIndex, bool addNew, string letter)
        {

  

            // addNew inserts a new non-original entry at the given position; otherwise the
            // existing entry there is restored. Either way, the dispensation's count goes up by
            // one.
            if (addNew)
            {
                Nucleotide newNuc = new Nucleotide(false, dispIndex, false, letter);
                _listOfNucleotids.Insert(currenbaseCalledIndex, newNuc);
                
            }
            else
            {
                Nucleotide nuc = _listOfNucleotids[currenbaseCalledIndex];
                nuc.NotDeletedAnyMore();
            }



            _currentClassification[dispIndex] = _currentClassification[dispIndex] + 1;
          
        }


        public bool insertNucleotide(int currenbaseCalledIndex, bool after, string letter, string DispOrder)
        {

            // The search for a matching dispensation starts from the dispensation of the entry at
            // the given position.
            int dispIndex = _listOfNucleotids[currenbaseCalledIndex].DispIndex;
            bool result = false;
            if (after)
            {
                // Takes the first later dispensation whose character equals the upper-cased
                // letter, so DispOrder must be uppercase to match. For example, with DispOrder
                // "GATC", inserting "t" after an entry on dispensation 1 matches i=2.
                for (int i = dispIndex + 1; i < _currentClassification.Length; i++)
                {
                    
                    char currentchar = DispOrder[i];

                    if (currentchar.ToString().Equals(letter.ToUpper()))
                    {

                        _currentClassification[i] = _currentClassification[i] + 1;
                        dispIndex = i;
                        result = true;
                        break;
                    }




                }

                // After insertion the new entry follows the current one; before insertion it takes
                // the current position and pushes the current entry right.
                currenbaseCalledIndex = currenbaseCalledIndex + 1;
            }
            else
            {
                for (int i = dispIndex - 1; i > -1; i--)
                {

                    if (DispOrder[i].ToString().Equals(letter.ToUpper()))
                    {

                        _currentClassification[i] = _currentClassification[i] + 1;
                        dispIndex = i;
                        result = true;
                        break;
                    }


                }

         
            }



            // If no dispensation matched, neither the list nor the counts change and false is
            // returned; the new entry keeps the letter in the case it was given.
            if (result)
            {
                Nucleotide newNuc = new Nucleotide(false, dispIndex, false, letter);
                _listOfNucleotids.Insert(currenbaseCalledIndex, newNuc);

            }





            return result;

        }


        public bool CheckIfDeletionPossible(int currentbaseCalledIndex)
        {

  

            // Non-original entries can always be deleted.
            bool result = true;

            Nucleotide nuc = _listOfNucleotids[currentbaseCalledIndex];
            int dispIndex = nuc.DispIndex;

            if (nuc.Orginal)
            {
                // Walks back over deleted entries without passing index 0.
                while (nuc.Deleted && currentbaseCalledIndex > 0)
                {

                    //The nucleotide is a deleted original nucleotide and in consequence is equal to the
                    //letter in the orginal sequence which will be delete if it is not already deleted.
                    //Before we can delete the nucleotide we neet to jump to the previous nucleotide in the
                    //base calld sequence (previous index in the listOfNucleotids).
                    //It can occur, that another deleted nucleotide is equal to the letter and we need to mark
                    //this one as deleted.
                    nuc = _listOfNucleotids[--currentbaseCalledIndex];

                }


                // Deletion is refused if the nearest entry that is not deleted belongs to another
                // dispensation, or if the walk stopped at index 0 on a deleted entry.
                if (nuc.DispIndex != dispIndex || nuc.Deleted)
                {
                    result = false;
                }

            }

            return result;

        }


        public bool deleteNucleotide(int currentbaseCalledIndex)
        {
  

            bool result = true;

            Nucleotide nuc = _listOfNucleotids[currentbaseCalledIndex];
            int dispIndex = nuc.DispIndex;
           
            if (nuc.Orginal)
            {
                // Unlike CheckIfDeletionPossible, this walk has no lower bound, so reaching index
                // 0 on a deleted entry steps to -1 and throws; CheckIfDeletionPossible returns
                // false in that case.
                while (nuc.Deleted)
                {

                    //The nucleotide is a deleted original nucleotide and in consequence is equal to the
                    //letter in the orginal sequence which will be delete if it is not already deleted.
                    //Before we can delete the nucleotide we neet to jump to the previous nucleotide in the
                    //base calld sequence (previous index in the listOfNucleotids).
                    //It can occur, that another deleted nucleotide is equal to the letter and we need to mark
                    //this one as deleted.
                    nuc = _listOfNucleotids[--currentbaseCalledIndex];
                  
                }

  
                
                if (nuc.DispIndex == dispIndex)
                {
                    nuc.deleteOrginalNucleotid();
                   
                }
            }
            else
            {
                // Non-original entries are removed outright; the return value is true when an
                // original entry stays in the list, whether or not it was marked, and false when
                // an entry was removed.
                _listOfNucleotids.RemoveAt(currentbaseCalledIndex);
                result = false;
            }
           

            // The count is lowered only when the affected entry is on the starting dispensation,
            // and never below zero.
            if (_currentClassification[dispIndex] > 0)
            {
                if (nuc.DispIndex == dispIndex)
                {
                    _currentClassification[dispIndex] = _currentClassification[dispIndex] - 1;
                }
            }


            return result;
        }

       
       
      
        public void CreateList(string dispOrder, string currentBaseCalledSequence, string orginalBaseCalledSequence, int[] currentClassification, int[] orginalClassification)                                              
        {


            _currentClassification = currentClassification;


            _listOfNucleotids.Clear();

            // A null sequence leaves the list empty.
            if (currentBaseCalledSequence != null)
            {
            for (int i = 0; i < currentBaseCalledSequence.Length; i++)
            {

                if (currentBaseCalledSequence[i] == '-')
                {
                   
                   
                    // A gap has no dispensation in the current classification, so its position is
                    // mapped through the original classification and sequence instead.
                    int index = ConvertToOrginalBaseIndex(currentBaseCalledSequence, i);
                    int dispNoGap = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(index, orginalClassification, orginalBaseCalledSequence);                   
                    string letter = dispOrder[dispNoGap].ToString();
                    Nucleotide newNuc = new Nucleotide(true, dispNoGap, true, letter);

                    // The list holds i entries at this point, so inserting at i appends.
                    _listOfNucleotids.Insert(i, newNuc);

                }
                else
                {

                    // Characters other than a gap are mapped to a dispensation directly by their
                    // position in the current sequence.
                    int dispIndex = AnalysisUtils.ConvertFromBaseIndexToDispensationIndex(i, _currentClassification, currentBaseCalledSequence);
                    string letter = dispOrder[dispIndex].ToString();
                    bool orginal = OrginalBase(i, currentBaseCalledSequence);


                    Nucleotide newNuc = new Nucleotide(orginal, dispIndex, false, letter);

                    _listOfNucleotids.Insert(i, newNuc);

                }


              }
            }
        }


        /// <summary>
        /// Returns the zero-based position of the character at index among the uppercase bases and
        /// gaps, skipping any other character; for example, "AgT-" at index 3 gives 2.
        /// </summary>
        public int ConvertToOrginalBaseIndex(string baseSeq, int index)
        {
            int bCount = -1;
            for (int i = 0; i <= index; i++)
            {
                if (baseSeq[i] == 'A' || baseSeq[i] == 'G' || baseSeq[i] == 'T' || baseSeq[i] == 'C' || baseSeq[i] == '-')
                {
                    bCount++;
                }

            }

            return bCount;

        }



        private static bool OrginalBase(int index, string baseSeq)
        {
            bool result = false;

            // Only uppercase A, G, T, C and gaps count as original bases; any other character
            // makes a non-original entry.
            if (baseSeq[index] == 'A' || baseSeq[index] == 'G' || baseSeq[index] == 'T' || baseSeq[index] == 'C' || baseSeq[index] == '-')
            {
                result = true;
            }



            return result;


        }


    }


}
