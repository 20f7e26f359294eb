/*
 * Holds one base of a displayed sequence: its letter, its display index, whether it is original
 * and whether it is deleted. Only the deleted flag can change after construction, through the two
 * methods at the end, and that flag decides what Letter shows.
 */
using System;
using System.Windows.Forms;

namespace Sellezo.PyroSmart.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    class Nucleotide
    {
        

        private bool _orginal;

        public Nucleotide(bool orginal, int dispIndex, bool deleted, string letter)
        {
            Invariant(orginal, dispIndex, deleted, letter);
            _orginal = orginal;
            _dispIndex = dispIndex;
            _deleted = deleted;
            _letter = letter;
        }

        public bool Orginal
        {
            get
            {
                return _orginal;
            }
        }

        private int _dispIndex;

        public int DispIndex
        {
            get
            {
                return _dispIndex;
            }
        }

        private bool _deleted;

        public bool Deleted
        {
            get
            {
                return _deleted;
            }
        }

        private string _letter;

        /// <summary>
        /// The deleted check comes first, so it wins over the original check: a non-original "A"
        /// reads "a", but once deleted it reads "-".
        /// </summary>
        public string Letter
        {
            get
            {
                if (Deleted)
                {
                    return "-";
                }
                else if (Orginal == false)
                {
                    return _letter.ToLower();
                }
                else
                {
                    return _letter;
                }
            }
        }
        

        private void Invariant(bool orginal, int dispIndex, bool deleted, string letter)
        {
        }
        

        /// <summary>
        /// Only the flag changes and the stored letter is kept, so NotDeletedAnyMore brings back
        /// the same letter and casing as before.
        /// </summary>
        public void deleteOrginalNucleotid()
        {
            _deleted = true;
            Invariant(Orginal, DispIndex, Deleted, _letter);
        }

        public void NotDeletedAnyMore()
        {
            _deleted = false;
            Invariant(Orginal, DispIndex, Deleted, _letter);
        }
    }
}
