#region Using Directives

using System.Text.RegularExpressions;

#endregion

namespace PririRa.Analysis.Structures
{
	public partial class Sequence
	{
		#region static fields

		/// <summary>
		/// The regular expression to determine wheter a sub sequence is a polymorphism.
		/// </summary>
		protected static Regex polymorphisms;

		#endregion

		#region static constructors

		/// <summary>
		/// Initializes the <see cref="Sequence"/> class.
		/// </summary>
		static Sequence()
		{
			// InDel is tried first, then Haplotype, then SNP; if the order changes, a token may be
			// matched by the wrong alternative.
			polymorphisms = new Regex(
				InDel.RegEx + "|" +
				Haplotype.RegEx + "|" +
				SNP.RegEx
				);
		}
		
		#endregion
	}
}
