using System;
using System.Collections.Generic;
using PririRa.Exceptions;
using PririRa.Utils;
using PririRa.GlobalResources;

namespace PririRa.Analysis.Structures
{
	/// <summary>
	/// Summary description for OutOfPhaseRegion.
	/// </summary>
	[Serializable()]
	public class OutOfPhaseRegion : SequenceRegion
	{
		private ResultType _resultType = ResultType.OUTOFPHASE;

		public OutOfPhaseRegion(Sequence sequenceToAnalyze, string dispensationOrder)
			: base(sequenceToAnalyze, dispensationOrder)
		{
			// An out-of-phase region must give at least two alleles; otherwise it is not a
			// variable region and construction fails.
			if (base.Alleles.Count < 2)
				throw new SequenceException(
					GlobalResources.Analysis.AnalysisExceptions.NotValidVariableRegion);
		}

		/// <summary>
		/// Creates a deep copy of the message and returns it.
		/// </summary>
		/// <returns>The newly created deep copy of the message.</returns>
		public override object Clone()
		{
			return ObjectCloner<OutOfPhaseRegion>.CreateDeepCopy(this);
		}

        #region Quality window peaks in an Out of Phase region

        /// <summary>
        /// Checks if a <see cref="SequenceDispensation"/> should be considered as a quality window peak.
        /// </summary>
        /// <param name="disp">The <see cref="SequenceDispensation"/> to check.</param>
        /// <param name="userDefinedQualityWindowPeaks"> The list of disps that should not be considered as quality window peaks.</param>
        /// <param name="globalIdx">Global index of the <see cref="SequenceDispensation"/>.</param>
        /// <param name="maxPeakHeightForQualityPeaks">Maxmimum peak height a <see cref="SequenceDispensation"/> can have to be included as a quality peak.</param>
        /// <returns>True if it should be considered as a quality window peak</returns>
        private static bool IsQualityPeak(SequenceDispensation disp, bool[] userDefinedQualityWindowPeaks, int globalIdx, int maxPeakHeightForQualityPeaks)
        {
            // A user list only excludes positions it covers and marks false; positions beyond its
            // length fall through to the height check.
            if ((userDefinedQualityWindowPeaks != null)
                && (userDefinedQualityWindowPeaks.Length > globalIdx) && (!userDefinedQualityWindowPeaks[globalIdx]))
            {
                return false;
            }
            // Peaks taller than the limit are never quality peaks, even if the user marked them.
            if (disp.GetIdealIntensity() > maxPeakHeightForQualityPeaks)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Counts the number of peaks that has an intensity larger than zero.
        /// </summary>
        /// <param name="currentWindowList">List of <see cref="SequenceDispensation"/>s to count the number of peaks with an intensity larger than zero for.</param>
        private static int NumberOfNonZeroQualityPeaks(List<SequenceDispensation> currentWindowList)
        {
            int count = 0;
            foreach (SequenceDispensation disp in currentWindowList)
            {
                if (disp.GetIdealIntensity() > 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Checks for each <see cref="SequenceDispensation"/> of this region whether it is a constant peak.
        /// </summary>
        /// <returns>One entry per dispensation, true where the peak is constant.</returns>
        public List<bool> GetConstantPeaksInRegion()
        {
            List<bool> isConstant = new List<bool>();
            foreach (SequenceDispensation disp in this)
            {
                isConstant.Add(disp.IsConstantPeak());
            }            
            return isConstant;
        }

        /// <summary>
        /// Gets the list of <see cref="SequenceDispensation"/>s that the user has defined
        /// as quality window peaks, or an automatically generated list.
        /// </summary>
        /// <param name="userDefinedQualityWindowPeaks">The user defined list of disps to consider as quality window peaks.</param>
        /// <param name="maxPeakHeightForQualityPeaks">Maxmimum peak height a <see cref="SequenceDispensation"/> can have to be included as a quality peak.</param>
        /// <returns>The list of <see cref="SequenceDispensation"/>s that should be considered as quality window peaks.</returns>
        public List<SequenceDispensation> GetQualityWindowPeaks(bool[] userDefinedQualityWindowPeaks, int nrOfIncludedDispsAfterVariableRegion, int minimumNumberOfPeaksInWindow, int maxPeakHeightForQualityPeaks)
        {
            //
            // The number of non-zero peaks observed for this window, up until the first
            // peak in the window
            int nrOfQualifiedQualityPeaksLargerThanZero = 0;

            //
            // Downstream quality window peaks
            List<SequenceDispensation> currentWindowList = new List<SequenceDispensation>();

            //
            // The dispensation preceding the current one
            char dispensationChar = '\0';
		    SequenceDispensation dispensation = null;

            //
            // Set the proper starting position
			int globalStartPosition = GetStartPosition() - 1;
			SubSequence subSequence = this;

			// Walks every upstream subsequence, not just the nearest, collecting quality peaks
			// from all InPhaseRegions toward the start.
			while (subSequence.Previous != null)
			{
				subSequence = subSequence.Previous;
			    if (!(subSequence is InPhaseRegion))
			    {
			        continue;
			    }

			    // Global index of the last dispensation of that region; decremented as we scan
			    // backward. Example: start 10, length 4 gives 13.
			    globalStartPosition = subSequence.GetStartPosition() +
			                          subSequence.Length - 1;
			    InPhaseRegion region = subSequence as InPhaseRegion;

			    for (int i = subSequence.Length - 1; i >= 0; i--)
			    {
			    	//
			    	//Set the right dispensationChar so all SequenceDispensations with 
			    	//no peaks are not shown
				    if (i > 0)
			        {
			            dispensationChar = region[i - 1].Dispensation;
			        }
			        else
			        {
			            SequenceRegion regionBefore = 
			                subSequence.Previous as SequenceRegion;
			            if ((regionBefore != null) && (regionBefore.Length > 0))
			            {
			                dispensationChar = 
                                regionBefore[regionBefore.Length - 1].Dispensation;
			            }
			            else
			            {
			                dispensationChar = '\0';
			            }
			        }

			        dispensation = region[i];

			    	//
			    	//We don't have more than one of the same peaks compared to the
			    	//preceding sequence region
			        if (dispensation.Dispensation != dispensationChar)
			        {
			            if (dispensation.GetIdealIntensity() > 0)
			            {
			                nrOfQualifiedQualityPeaksLargerThanZero++;
			            }

			            if (IsQualityPeak(dispensation, userDefinedQualityWindowPeaks,
			                              globalStartPosition, maxPeakHeightForQualityPeaks))
			            {
			                // Inserting at the front keeps the list in forward order while
			                // scanning backward.
			                currentWindowList.Insert(0, dispensation);
			            }
			        }
			        // Decremented for every dispensation, including skipped repeats, so the index
			        // stays aligned with the global position.
			        globalStartPosition--;
			    }
            }

            //
            // Add the downstream (I.e. after the variable postion) sequence dispensations
            AddTrailingQualityDispensations(currentWindowList, this, userDefinedQualityWindowPeaks,
                nrOfIncludedDispsAfterVariableRegion, minimumNumberOfPeaksInWindow, 
                nrOfQualifiedQualityPeaksLargerThanZero, maxPeakHeightForQualityPeaks);

            //
            // Return the list downstream and upstream
            return currentWindowList;
        }

        /// <summary>
        /// Theoretically counts the number of quality peaks in the region given the number
        /// of parent peaks.
        /// </summary>
        /// <param name="currentWindowList">The list of <see cref="SequenceDispensation"/>s to search for quality window peaks within.</param>
        /// <param name="outOfPhaseRegion">The <see cref="OutOfPhaseRegion"/> whose downstream <see cref="SequenceDispensation"/>s must be considered.</param>
        /// <param name="userDefinedQualityWindowPeaks">The list of disps to not consider as quality window peaks.</param>
        /// <param name="nrOfIncludedDispsAfterVariableRegion">Number of <see cref="SequenceDispensation"/>s that has to come after the <see cref="OutOfPhaseRegion"/>.</param>
        /// <param name="minimumNumberOfPeaksInWindow">Minimum number of quality peaks per region.</param>
        /// <param name="nrOfQualifiedQualityPeaksLargerThanZero">The number of peaks with intensities larger than zero, that has been observed previously in the
        /// window. This will be up until and including the first peak in the window.</param>
        /// <param name="maxPeakHeightForQualityPeaks">Maxmimum peak height a <see cref="SequenceDispensation"/> can have to be included as a quality peak.</param>
        private void AddTrailingQualityDispensations
            (List<SequenceDispensation> currentWindowList, OutOfPhaseRegion outOfPhaseRegion,
            bool[] userDefinedQualityWindowPeaks, int nrOfIncludedDispsAfterVariableRegion,
            int minimumNumberOfPeaksInWindow, int nrOfQualifiedQualityPeaksLargerThanZero,
            int maxPeakHeightForQualityPeaks)
        {
            SequenceRegion region;
            char dispensationChar;
            SequenceDispensation dispensation = null;

            SubSequence subSequence = outOfPhaseRegion;

            // When this region is followed by a single final InPhaseRegion, the loop runs to the
            // end of the sequence regardless of the counts.
            bool isEnabled = false;
            if ((subSequence.Next != null) && (subSequence.Next is InPhaseRegion) &&
                (subSequence.Next.Next == null))
            {
                isEnabled = true;
            }

            //
            // Since the window checking is a numerical property
            // Put a numerical index on top of the functionality
            int nrOfSequenceDispensationsAdded = 0;

            //
            // Until we are at the position where all the sequence dispensations are considered
            // as quality window peaks, iterate.
		    while ((subSequence != null) &&
                ((nrOfQualifiedQualityPeaksLargerThanZero < minimumNumberOfPeaksInWindow) 
                || (nrOfSequenceDispensationsAdded < nrOfIncludedDispsAfterVariableRegion)
                || isEnabled))
            {
                if (subSequence is InPhaseRegion)
                {
                    // Assumes an InPhaseRegion always follows a SequenceRegion; a null Previous
                    // here would throw.
                    region = subSequence.Previous as SequenceRegion;
                    dispensationChar = (region.Length > 0) ? 
                        region[region.Length - 1].Dispensation : '\0';

                    InPhaseRegion inPhase = (InPhaseRegion)subSequence;

                    //
                    // There could be other variable positions within the next InPhase 
                    // region Thus, just go through.
                    for (int j = 0; (j < subSequence.Length) && 
                        (nrOfQualifiedQualityPeaksLargerThanZero < minimumNumberOfPeaksInWindow ||
                        (nrOfSequenceDispensationsAdded < nrOfIncludedDispsAfterVariableRegion) ||
                        isEnabled); j++)
                    {
                        dispensation = inPhase[j];

                        //
                        // Check if we have sequential peak counting...
                        if (dispensation.Dispensation !=
                            dispensationChar)
                        {
                            if (dispensation.GetIdealIntensity() > 0)
                            {
                                nrOfQualifiedQualityPeaksLargerThanZero++;
                            }

                            //
                            // Only color the positions as wanted
                            if (IsQualityPeak(dispensation, userDefinedQualityWindowPeaks,
                                dispensation.GlobalPosition, maxPeakHeightForQualityPeaks))
                            {
                                currentWindowList.Add(dispensation);
                            }
                            // Only non-repeated dispensations count toward the required number
                            // after the variable region, whether or not they qualify.
                            nrOfSequenceDispensationsAdded++;
                        }
                        // Updated for every dispensation so the next one is compared with its
                        // immediate predecessor.
                        dispensationChar = dispensation == null ? '\0' : dispensation.Dispensation;
                    }
                }
                subSequence = subSequence.Next;
            }
        }


        /// <summary>
        /// OBS! Only necessary under circumstances where you activate the button 
        /// "Manage quality peaks" 
        /// at Tools-> Options -> Analysis. This function retrieves all the peaks that is
        /// not yet displayed at the electropherogram, from the beginning of the sequence
        /// to the beginning of the out of phase region.
        /// 
        /// This function is used to display the color of the quality window peaks.
        /// </summary>
        /// <param name="userDefinedQualityWindowPeaks">List of disps to not consider as quality window peaks.</param>
        /// <param name="maxPeakHeightForQualityPeaks">Maxmimum peak height a <see cref="SequenceDispensation"/> can have to be included as a quality peak.</param>
        public List<SequenceDispensation> GetAllQualityPeaksBeforeAndInRegion(bool[] userDefinedQualityWindowPeaks, int maxPeakHeightForQualityPeaks)
        {
            SequenceDispensation disp;
            List<SequenceDispensation> allQualityPeaksBeforeAndInRegion = 
                new List<SequenceDispensation>();

            int globalStartPosition = GetStartPosition() - 1;
            SubSequence subSequence = this;

            while (subSequence != null)
            {
                // Casts every upstream subsequence to SequenceRegion; any other type in the chain
                // throws.
                SequenceRegion region = (SequenceRegion)subSequence;
                globalStartPosition = subSequence.GetStartPosition() + 
                    subSequence.Length - 1;

                for (int i = region.Length - 1; i >= 0; i--)
                {
                    disp = region[i];
                    // Only InPhaseRegion peaks are filtered; dispensations of other regions,
                    // including this one, are always included.
                    if (region is InPhaseRegion)
                    {
                        if (IsQualityPeak(disp, userDefinedQualityWindowPeaks,
                                          globalStartPosition, maxPeakHeightForQualityPeaks))
                        {
                            allQualityPeaksBeforeAndInRegion.Insert(0, disp);
                        }
                    }
                    else
                    {
                        allQualityPeaksBeforeAndInRegion.Insert(0, disp);
                    }

                    globalStartPosition--;
                }
                subSequence = subSequence.Previous;
            }
            return allQualityPeaksBeforeAndInRegion;
        }

        #endregion

        /// <summary>
        /// Calculates the average of all scalefactors  of this region.
        /// </summary>
        /// <returns> The average scalefactor </returns>
        public double GetAverageScaleFactor()
        {
            double sfSum = 0.0;
            for (int i = 0; i < this.Length; i++)
            {
                // Divides each term before summing; a zero length returns 0.0 rather than NaN.
                sfSum += this[i].GetScaleFactor() / this.Length;
            }
            return sfSum; 
        }

        public double[] GetScaleFactors()
        {
            double[] factors = new double[this.Length];
            for (int i = 0; i < this.Length; i++)
            {
                factors[i] = this[i].GetScaleFactor();
            }
            return factors;
        }

        #region Properties
        /// <summary>
        /// Gets or sets the resulttype, see <see cref="PyroMark.Utils.ResultType">ResultType</see>.
        /// </summary>
        public ResultType ResultType
        {
            get { return _resultType; }
            set { _resultType = value; }
        }	
        #endregion

	}
}
