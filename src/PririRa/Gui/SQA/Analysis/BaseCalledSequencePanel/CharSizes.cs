/*
 * Holds one pixel size per nucleotide letter in each case, a deletion marker and bracket symbols,
 * plus one height, as public float fields with no logic of their own.
 */
using System;

namespace PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    /// <summary>
    /// Contains sizes (pixels) of sequencing characters.
    /// </summary>
    public class CharSizes
    {
        /// <summary>
        /// Every field stays at 0 until a caller assigns it.
        /// </summary>
        public System.Single _upperA;
        public System.Single _lowerA;

        public System.Single _upperC;
        public System.Single _lowerC;

        public System.Single _upperG;
        public System.Single _lowerG;

        public System.Single _upperT;
        public System.Single _lowerT;

        public System.Single _deleted;

        public System.Single _leftBracket;
        public System.Single _rightBracket;
        public System.Single _leftParenthesis;
        public System.Single _rightParenthesis;

        /// <summary>
        /// Only this field is not tied to one character.
        /// </summary>
        public System.Single _height;
    }
}
