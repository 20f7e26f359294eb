/* Stand-in for the compiled MATLAB function MatlabCalculateAlleleFrequences.dll
 * (mlfCalculateAlleleFrequences), called by FrequencyCalculationAnalysis: non-negative least
 * squares fit of the (normalised) theoretical alternatives to the measured values, see nnls.h. */
#include "nnls.h"

void MatlabCalculateAlleleFrequencesInitialize(void) {}
void MatlabCalculateAlleleFrequencesTerminate(void) {}

mxArray *mlfCalculateAlleleFrequences(mxArray **outFreq, mxArray **outDev, mxArray *inAlternatives, mxArray *inMeasured)
{
    return frequencies(outFreq, outDev, inAlternatives, inMeasured, NULL);
}
