/* Stand-in for the compiled MATLAB function MatlabCalculateInDelFrequences.dll
 * (mlfCalculateInDelFrequences), called by FrequencyCalculationAnalysis: non-negative least
 * squares fit of the scaled theoretical alternatives to the measured values; the per-position scale
 * factors bring each position to nucleotide units for the pattern deviation, see nnls.h. */
#include "nnls.h"

void MatlabCalculateInDelFrequencesInitialize(void) {}
void MatlabCalculateInDelFrequencesTerminate(void) {}

mxArray *mlfCalculateInDelFrequences(mxArray **outFreq, mxArray **outDev, mxArray *inAlternatives, mxArray *inMeasured, mxArray *inScale)
{
    if (mx_len(inScale) != mx_len(inMeasured)) return mx_status(1);
    return frequencies(outFreq, outDev, inAlternatives, inMeasured, mx_pr(inScale));
}
