using System.Collections.Generic;

namespace PririRa.Analysis.Structures
{
    // SequenceAreaComparer is built from its PririRa copy, SequenceAreaComparer.cs.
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
