using Sellezo.PyroSmart.Analysis.AnalysisSteps.PolymorphismCalculation;
using Sellezo.PyroSmart.Analysis.Structures;

namespace Sellezo.PyroSmart.Analysis.AnalysisSteps.AQAnalysis.FrequencyCalculation
{
	/// <summary>
	/// Interface defining what a frequency calculation provider must deliver.
	/// </summary>
	public interface IFrequencyCalculationDefaultParameterProvider : IPolymorphismCalculationDefaultParameterProvider
	{
		/// <summary>
		/// Indicates if alternative frequency calculation should be used for homopolymer regions or not.
		/// </summary>
		bool UseAlternativeHomopolymerFrequencyCalculation { get; }
	}

	/// <summary>
	/// Parameters for the <see cref="FrequencyCalculationAnalysis"/> step.
	/// </summary>
	public class FrequencyCalculationParameters : PolymorphismCalculationParameters
	{
		#region Fields

		/// <summary>
		/// Indicates if alternative frequency calculation should be used for homopolymer regions or not.
		/// </summary>
		private bool m_useAlternativeHomopolymerFrequencyCalculation;

		#endregion // Fields

		#region Constructors

		/// <summary>
		/// Initiates a new instance if the <see cref="FrequencyCalculationParameters"/> class.
		/// </summary>
		/// <param name="defaultParameters">Default parameters from external source.</param> 
		public FrequencyCalculationParameters(IFrequencyCalculationDefaultParameterProvider defaultParameters)
			: base(defaultParameters)
		{
			// With a null provider the flag keeps its default of false.
			if (defaultParameters != null)
			{
				// The value is copied once at construction; later changes to the provider are not
				// seen.
				m_useAlternativeHomopolymerFrequencyCalculation =
					defaultParameters.UseAlternativeHomopolymerFrequencyCalculation;
			}
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Gets or sets if the alternative frequency calculation should be used.
		/// </summary>
		/// <remarks>
		/// If the alternative frequency calculation should be used (true) or not (false, default).
		/// </remarks>
		public bool UseAlternativeHomopolymerFrequencyCalculation
		{
			get { return m_useAlternativeHomopolymerFrequencyCalculation; }
			set { m_useAlternativeHomopolymerFrequencyCalculation = value; }
		}

		#endregion // Properties
	}
}
