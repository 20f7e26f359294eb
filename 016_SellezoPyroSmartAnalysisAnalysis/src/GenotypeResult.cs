namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis
{
	using System.Collections.Generic;

	/// <summary>
	/// Class holding the result of genotyping. Contains a genotype-string with genotype (i.e. [A-T/A-C]), a 
	/// QDiff value expressing how well the genotyping matches pro-alternative to the second best option, and 
	/// a Score expressing how close the intensity values match an ideal value. 
	/// </summary>
	[System.SerializableAttribute]
	public class GenotypeResult
	{
		/// <summary>
		/// Empty and NaN mark a result that was never calculated.
		/// </summary>
		private string genotype = string.Empty;
		private double qDiff = double.NaN;
		private double qScore = double.NaN;

		/// <summary>
		/// Default constructor
		/// </summary>
		public GenotypeResult() { }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="genotype"></param>
		/// <param name="qDiff"></param>
		/// <param name="score"></param>
		public GenotypeResult( string genotype , double qDiff , double score )
		{
			this.genotype = genotype;
			this.qDiff = qDiff;
			this.qScore = score;
		}

		/// <summary>
		/// Check if the objects are the same instance.
		/// </summary>
		/// <param name="obj">object to check against</param>
		/// <returns>true if the objects are the same instance else false</returns>
		public override bool Equals( object obj )
		{
			// This override is reference equality. Only the GenotypeResult-typed overload compares
			// genotype strings, and which one runs depends on the static type of the argument.
			return base.Equals( obj );
		}

		/// <summary>
		/// function returning the base hashcode
		/// </summary>
		/// <returns>int representing the hashcode value</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// check if the genotypes match in string terms
		/// ie "A/C" and "A/C" will match" 
		/// but "A/C" and "C/A" will not match
		/// </summary>
		/// <param name="obj">The <see cref="GenotypeResult"/> to compare with current <see cref="GenotypeResult"/>.</param>
		/// <returns>
		/// true if the specified <see cref="GenotypeResult"/> is equal to current <see cref="GenotypeResult"/>; else false.
		/// </returns>
		public bool Equals( GenotypeResult obj )
		{
			// Comparison is ordinal and order-sensitive; QDiff and QScore are ignored.
			if ( obj != null && obj.Genotype == genotype )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Gets the alleles of the genotype
		/// </summary>
		/// <returns>a list with the genotypes</returns>
		public List<string> GetAlleles()
		{
			// Split on '/'. For example, "A/C" gives A and C; an empty genotype gives one empty
			// entry.
			List<string> genes = new List<string>();
			foreach ( string gene in genotype.Split( '/' ) )
			{
				genes.Add( gene );
			}
			return genes;
		}

		/// <summary>
		/// Gets or sets the genotype.
		/// </summary>
		/// <value>The genotype.</value>
		public string Genotype
		{
			get { return genotype; }
			set { genotype = value; }
		}

		/// <summary>
		/// Gets or sets the q-diff.
		/// </summary>
		/// <value>The q-diff.</value>
		public double QDiff
		{
			get { return qDiff; }
			set { qDiff = value; }
		}

		/// <summary>
		/// Gets or sets the q-score.
		/// </summary>
		/// <value>The q-score.</value>
		public double QScore
		{
			get { return qScore; }
			set { qScore = value; }
		}
	}
}
