using System;
using System.IO;
using PririRa.Analysis.Structures;

namespace PririRa.Analysis.AnalysisSteps.PeakStatistics
{
	/// <summary>
	/// Descrizione di riepilogo per PeakStatisticsAnalysis.
	/// </summary>
	public class PeakStatisticsAnalysis : BaseAnalysisStep
	{
		private const int stretchLevelNotToRedo = 100; 

		#region Constructors

		/// <summary>
		/// Constructors
		/// </summary>
		public PeakStatisticsAnalysis()
		{
			
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// Get Homopolymer stretch statistics
		/// </summary>
		/// <param name="parameters">The Analysis parameters</param>
		/// <param name="signalValues">The Signal Values histogram</param>
		/// <param name="peaksClassications">The Peaks Classications histogram</param>
		/// <param name="totalQuality">The total well Quality</param>
		protected static void GetHomopolymerStatistics(PeakStatisticsParameters parameters, 
			Histogram signalValues, Histogram peaksClassications, PririRa.Utils.Quality totalQuality)
		{
			// The two histograms are read index by index. If their lengths differ, nothing is
			// written and neither file is opened.
			if (true && signalValues.Length == peaksClassications.Length)
			{
				bool[] aToSkip = new bool[signalValues.Length];
				string baseDir = System.AppDomain.CurrentDomain.BaseDirectory;
				string fileName = baseDir + "\\StrechAnalysis.txt";
				// Append mode creates the file if it is missing, so repeated calls add rows and
				// never overwrite earlier ones.
				FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
				StreamWriter wr = new StreamWriter(fs);
				for (int i=0; i<signalValues.Length; i++)
				{
					double sum=0;
					string dispensationString = string.Empty;
					// A classification above 1 marks a multi-base stretch. Only those positions
					// get a row.
					double stretchLevel = peaksClassications[i];
					if (!aToSkip[i] && stretchLevel>1)
					{
						// Looks up to three positions back. The j>0 bound means index 0 is never
						// used as a neighbour. Left neighbours are added nearest first.
						for (int j=i-1; j>0 && j>=i-3; j--)
						{
							if (peaksClassications[j] == 1) // We want  peaklets only
							{
								// 'A' signals are scaled here and for the centre position, so the
								// ratio compares adjusted values on both sides.
								sum += signalValues.GetDispensation(j)=='A' 
									? signalValues[j]*parameters.APeakAdjustmentFactor 
									: signalValues[j];
								dispensationString += peaksClassications.GetDispensation(j).ToString();
							}
						}
						// The "-" separates left from right neighbours. It also makes the string
						// length one more than the number of peaklets found.
						dispensationString += "-";
						for (int j=i+1; j<=i+3 && j<signalValues.Length; j++)
						{
							if (peaksClassications[j] == 1) // We want  peaklets only
							{
								sum += signalValues.GetDispensation(j)=='A' 
									? signalValues[j]*parameters.APeakAdjustmentFactor 
									: signalValues[j];
								dispensationString += peaksClassications.GetDispensation(j).ToString();
							}
						}
						// Ensures at least one neighbour peaklet was found, so the divisor below
						// is never zero.
						if (dispensationString.Length > 1)
						{
							double signalValue = signalValues.GetDispensation(i)=='A' 
								? signalValues[i]*parameters.APeakAdjustmentFactor 
								: signalValues[i];
							
							string runName = parameters.RunName;
							int wellNr = parameters.WellNr;
							string position = i.ToString();
							string dispensation = peaksClassications.GetDispensation(i).ToString();
							// Centre signal over the mean of the neighbour peaklets. For example,
							// a centre of 3.0 with string "C-G" and neighbours 1.0 and 1.2 gives a
							// mean of 2.2/2 = 1.1, so the ratio is about 2.73.
							double unnetmentRatio = signalValue/((sum)/(dispensationString.Length-1));

							wr.WriteLine(runName + "\t" + parameters.WellNr + "\t" +
								position + "\t" + stretchLevel + "\t" +
								dispensation + "\t" + 
								dispensationString + "\t" + unnetmentRatio + "\t" + totalQuality);
						}
					}
				}
				wr.Close();
				fs.Close();
			}
		}

		/// <summary>
		/// Get Single peak statistics
		/// </summary>
		/// <param name="parameters">The Analysis parameters</param>
		/// <param name="signalValues">The Signal Values histogram</param>
		/// <param name="peaksClassications">The Peaks Classications histogram</param>
		/// <param name="totalQuality">The total well Quality</param>
		protected static void GetSinglePeakStatistics(PeakStatisticsParameters parameters, 
			Histogram signalValues, Histogram peaksClassications, PririRa.Utils.Quality totalQuality)
		{
			if (true && signalValues.Length == peaksClassications.Length)
			{
				bool[] aToSkip = new bool[signalValues.Length];
				string baseDir = System.AppDomain.CurrentDomain.BaseDirectory;
				string fileName = baseDir + "\\WellStatistics.txt";
				FileStream fs = new FileStream(fileName, FileMode.Append, FileAccess.Write);
				StreamWriter wr = new StreamWriter(fs);
				// Stops one short of the end because position i+1 is read.
				for (int i=0; i<signalValues.Length-1; i++)
				{
					// A classification of 100 or more ends the scan for the rest of the well, not
					// just this position.
					if (peaksClassications[i] >= stretchLevelNotToRedo)
						break;
					// Only pairs of adjacent single-base peaks are reported.
					if (!aToSkip[i] && peaksClassications[i] == 1 && peaksClassications[i+1] == 1)
					{
						// Found 2 pair
						string runName = parameters.RunName;
						int wellNr = parameters.WellNr;
						string position = i.ToString();
						string dispensations = peaksClassications.GetDispensation(i).ToString() + peaksClassications.GetDispensation(i+1).ToString();
						// This is a double division, so a zero second signal yields Infinity or
						// NaN rather than an exception.
						double ratio = signalValues[i]/signalValues[i+1];
						wr.WriteLine(runName + "\t" + wellNr.ToString() + "\t" +
							position + "\t" + dispensations + "\t" +
							ratio + "\t" + totalQuality);
					}
				}
				wr.Close();
				fs.Close();
			}
		}


		/// <summary>
		/// Get an histogram of the Plus shift position in order to discard those in the computation of peaks/s
		/// </summary>
		/// <param name="signalValues">The signal histogram</param>
		/// <param name="peaksClassications">The peak classication histogram</param>
		/// <returns>The histogram with the Plus shift positions</returns>
		private static bool[] GetPlusShiftPosition(Histogram signalValues, Histogram peaksClassications)
		{
			// Returns one flag per classification position. Unflagged positions stay false.
			bool[] retValue;
			if (true)
			{
				retValue = new bool[peaksClassications.Length];
				for (int i=0; i<signalValues.Length; i++)
				{
					// Check if if it has a sequential Peak
					if (peaksClassications[i] > 0 && i > 0 && i < signalValues.Length-1)
					{
						// Bypass sequences
						char dispExpected = peaksClassications.GetDispensation(i-1);
						for (int j=i+1; j<signalValues.Length; j++)
						{
							if (peaksClassications[i] > 0)
							{
								if (signalValues.GetDispensation(j) == dispExpected)
								{
									retValue[i] = true;
									retValue[j] = true;
								}
								break;
							}
						}
					}
				}
			}
			return retValue;
		}

		#endregion
	}
}
