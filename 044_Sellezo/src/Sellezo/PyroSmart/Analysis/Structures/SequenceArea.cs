using System.Collections.Generic;

namespace Sellezo.PyroSmart.Analysis.Structures
{
    /// <summary>
    /// Orders areas by Start only, ascending; areas with equal Start compare as equal, so Length
    /// never affects the order.
    /// </summary>
    public class SequenceAreaComparer : IComparer<SequenceArea>
    {
        public int Compare(SequenceArea a1, SequenceArea a2)
        {
            if (a1.Start > a2.Start)
            {
                return 1;
            }
            else if (a1.Start < a2.Start)
            {
                return -1;
            }
            return 0;
        }
    }

    /// <summary>
    /// A span of positions given by a start and a length; neither value is checked, so negative or
    /// zero lengths are kept as given.
    /// </summary>
    public class SequenceArea
    {
        private int m_start;
        private int m_length;

        public SequenceArea()
        { 

        }

        public SequenceArea(int start, int length)
        {
            m_start = start;
            m_length = length;
        }

        public int Start
        {
            get { return m_start; }
            set { m_start = value; }
        }


        public int Length
        {
            get { return m_length; }
            set { m_length = value; }
        }



    }
}
