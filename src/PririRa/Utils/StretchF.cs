namespace System.Drawing
{
    /// <summary>
    /// A stretch of an axis, given by its start and length (floating point), like RectangleF for
    /// one dimension.
    /// </summary>
    public class StretchF
    {
        public StretchF(float start, float length)
        {
            Start = start;
            Length = length;
        }

        public float Start { get; set; }

        public float Length { get; set; }

        public float End
        {
            get { return Start + Length; }
        }
    }
}
