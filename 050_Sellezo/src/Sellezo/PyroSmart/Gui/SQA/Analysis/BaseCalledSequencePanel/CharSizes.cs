/*
 * Holds public float fields, one per upper- and lower-case A, C, G and T, plus deleted and height
 * values, with no behavior of its own.
 */
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Sellezo.PyroSmart.Gui.SQA.Analysis.BaseCalledSequencePanel
{
    internal class CharSizes
    {
        public float _upperA;
        public float _lowerA;
        public float _upperC;
        public float _lowerC;
        public float _upperG;
        public float _lowerG;
        public float _upperT;
        public float _lowerT;
        public float _deleted;
        public float _height;
    }
}
