namespace PririRa.Utils
{
    /// <summary>
    /// Two values kept together, such as a lower and an upper limit.
    /// </summary>
    public class ValuePair<T1, T2>
    {
        public ValuePair(T1 value1, T2 value2)
        {
            Value1 = value1;
            Value2 = value2;
        }

        public T1 Value1 { get; set; }

        public T2 Value2 { get; set; }
    }
}
