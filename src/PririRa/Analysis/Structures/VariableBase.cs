namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// Summary description for VariableBase.
	/// </summary>
	public class VariableBase
	{
		private char m_representation;
		private double m_maxTheoreticalPeakSum = 0.0;
		private double m_minTheoreticalPeakSum = 0.0;
		private double m_measuredPeakSum = 0.0;
		private double m_frequency = 0.0;

		public VariableBase(char representation)
		{
			m_representation = representation;
		}

		/**
		 * Calculates the percentage of the sum of the peaks according to two extreme cases.
		 * 1. Where all nucleotides other than variable nucleotide gives 0 sum of peaks
		 * 2. Where variable part gives 0 sum of peaks and the rest is calculated from the length.
		 */
		public void CalculateFrequency()
		{
			// Maps the measured sum onto the range between the two extremes, so min gives 0 and
			// max gives 1; e.g. min 2.0, max 4.0, measured 3.0 gives 0.5. Equal min and max divide
			// by zero and yield NaN or infinity.
			m_frequency = (m_measuredPeakSum - m_minTheoreticalPeakSum)/(m_maxTheoreticalPeakSum - m_minTheoreticalPeakSum);
		}

		public double MaxTheoreticalPeakSum
		{
			get {return m_maxTheoreticalPeakSum;}
			set {m_maxTheoreticalPeakSum = value;}
		}

		public double MinTheoreticalPeakSum
		{
			get {return m_minTheoreticalPeakSum;}
			set {m_minTheoreticalPeakSum = value;}
		}

		public double Frequency
		{
			get {return m_frequency;}
			set {m_frequency = value;}
		}

		public double MeasuredPeakSum
		{
			get {return m_measuredPeakSum;}
			set {m_measuredPeakSum = value;}
		}

		/// <summary>
		/// A VariableBase also equals a bare char holding the same representation.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is char)
				return this == (char)obj;
			return obj is VariableBase && (this == (VariableBase)obj);
		}

		/// <summary>
		/// Any null operand makes == return false, so a null never compares equal, even to another
		/// null; != returns true when exactly one operand is null.
		/// </summary>
		public static bool operator ==(VariableBase b1, VariableBase b2)
		{
			if ((object)b1 == null || (object)b2 == null)
				return false;
			return b1.m_representation == b2.m_representation;
		}

		public static bool operator !=(VariableBase b1, VariableBase b2)
		{
			if ((object)b1 == null || (object)b2 == null)
				return (object)b1 != (object)b2;
			return !(b1.m_representation == b2.m_representation);
		}

		public static bool operator ==(char b1, VariableBase b2)
		{
			if ((object)b2 == null)
				return false;
			return b1 == b2.m_representation;
		}

		public static bool operator !=(char b1, VariableBase b2)
		{
			if ((object)b2 == null)
				return false;
			return !(b1 == b2.m_representation);
		}

		public static bool operator ==(VariableBase b1, char b2)
		{
			if ((object)b1 == null)
				return false;
			return b1.m_representation == b2;
		}

		public static bool operator !=(VariableBase b1, char b2)
		{
			if ((object)b1 == null)
				return false;
			return !(b1.m_representation == b2);
		}

		/// <summary>
		/// Hashes the ToString text, not the representation char that equality compares.
		/// </summary>
		public override int GetHashCode()
		{
			return ToString().GetHashCode();
		}
	}
}
