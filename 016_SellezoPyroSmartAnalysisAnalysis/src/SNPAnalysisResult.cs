namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.SNPAnalysis
{
	using System.Linq;
	using Sellezo.PyroSmart.Analysis.Structures;
	using Sellezo.PyroSmart.Utils;

	/// <summary>
	/// Stores the results of an analysis samples
	/// </summary>
	[System.SerializableAttribute]
	public class SNPAnalysisResult : PolymorphismAnalysisResult, ISNPAnalysisResult
	{
		#region Fields
		/// <summary>
		/// A new instance starts with an empty GenotypeResult rather than null, so Equals and
		/// GenotypeResult readers never see null unless a caller sets it.
		/// </summary>
		private GenotypeResult _genotypeResult = new GenotypeResult();
		/// <summary>
		/// NaN marks a scale factor that was never supplied; only the two-argument constructor or
		/// the setter replaces it.
		/// </summary>
		private double _scaleFactor = double.NaN;
		#endregion fields


		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public SNPAnalysisResult() { }

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="genotypeResult"></param>
		public SNPAnalysisResult( GenotypeResult genotypeResult )
		{
			_genotypeResult = genotypeResult;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="genotypeResult"></param>
		/// <param name="scalefactor"></param>
		public SNPAnalysisResult( GenotypeResult genotypeResult , double scalefactor )
		{
			_genotypeResult = genotypeResult;
			_scaleFactor = scalefactor;
		}
		#endregion Constructors

		#region methods
		/// <summary>
		/// Calculates the hash code from the current instance.
		/// </summary>
		/// <returns>The hash code of the base instance.</returns>
		public override int GetHashCode()
		{
			// The hash comes from the base instance and ignores the genotype that Equals uses.
			return base.GetHashCode();
		}

		/// <summary>
		/// Compare two objects to see if they are the same.
		/// </summary>
		/// <param name="obj">The object to compare to.</param>
		/// <returns>Return true, if the obj is the same as this instance.</returns>
		public override bool Equals( object obj )
		{
			// First, check for null value. If any of them are null, then return false
			SNPAnalysisResult SNPAnalysisResult = obj as SNPAnalysisResult;
			// Any object that is not an SNPAnalysisResult, null included, compares unequal.
			if ( SNPAnalysisResult == null )
			{
				return false;
			}
			else if ( SNPAnalysisResult.GenotypeResult == _genotypeResult || ( _genotypeResult != null && _genotypeResult.Equals( SNPAnalysisResult.GenotypeResult ) ) )
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion methods

		#region Properties
		/// <summary>
		/// Gets Empty
		/// </summary>
		public static SNPAnalysisResult Empty
		{
			// Each read builds a new instance, so two reads of Empty are never the same reference.
			get { return new SNPAnalysisResult(); }
		}

		/// <summary>
		/// Gets or sets the genotype result
		/// </summary>
		public GenotypeResult GenotypeResult
		{
			get { return _genotypeResult; }
			set { _genotypeResult = value; }
		}

		/// <summary>
		/// Gets or sets the local scale factor
		/// </summary>
		public double ScaleFactor
		{
			get { return _scaleFactor; }
			set { _scaleFactor = value; }
		}
		#endregion Properties
	}
}
