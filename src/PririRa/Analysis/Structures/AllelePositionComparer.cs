using System.Collections.Generic;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.Structures
{
    /// <summary>
    /// Used to sort alleles in the order that they appear in the sequence. 
    /// The sortorder is ascending by default.
    /// </summary>
    public class AllelePositionComparer : IComparer<Allele>
    {
        /// <summary>
        /// The parameterless constructor leaves this at the enum default, and anything other than
        /// Decreasing sorts ascending.
        /// </summary>
        private SortOrder sortOrder;

        /// <summary>
        /// Initializes a new instance of the AllelePositionComparer class
        /// </summary>
        public AllelePositionComparer()
        {
        }

        /// <summary>
        /// Initializes a new instance of the AllelePositionComparer class
        /// </summary>
        /// <param name="sortOrder"></param>
        public AllelePositionComparer(SortOrder sortOrder)
        {
            this.sortOrder = sortOrder;
        }

        /// <summary>
        /// Compares two alleles using their sequence position
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public int Compare(Allele x, Allele y)
        {
            int intResult = 0;

            if (x.Position > y.Position)
                intResult = 1;
            else if (x.Position < y.Position)
                intResult = -1;

            // Descending order just negates the result. Alleles at the same position compare as 0
            // in either order.
            if (sortOrder == SortOrder.Decreasing) return (-1 * intResult);
            else return intResult;
        }
    }
}
