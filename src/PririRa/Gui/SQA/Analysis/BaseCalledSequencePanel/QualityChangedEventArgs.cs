/*
 * Event data naming the position whose quality changed and the new quality string. When they are
 * omitted, they default to -1 and null.
 */
namespace PririRa.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    public class QualityChangedEventArgs : System.EventArgs
    {
        // Fields

        private int m_iIndexChangedPosition = -1;
        private string m_strQuality = null;

        // Constructors
        
        public QualityChangedEventArgs(int indexChangedPosition = -1, string quality = null )
        {
            // Because the defaults match the field initialisers, new QualityChangedEventArgs()
            // leaves the position at -1 and the quality null.
            IndexChangedPosition = indexChangedPosition;
            Quality              = quality;
        }


        // Properties

        public int IndexChangedPosition
        {
            get
            {
                return m_iIndexChangedPosition;
            }
            set
            {
                // There is no range check, so any int is stored as given, including negatives.
                m_iIndexChangedPosition = value;
            }
        }

        public string Quality
        {
            get
            {
                return m_strQuality;
            }
            set
            {
                m_strQuality = value;
            }
        }
    }
}
