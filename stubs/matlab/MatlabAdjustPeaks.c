/* Stand-in for the compiled MATLAB function MatlabAdjustPeaks.dll (mlfAdjustPeaks), called by
 * AdjustPeaksAnalysis in the SQA method: the peaks of the given base (A, whose analogue gives
 * higher light) are multiplied by the factor; a compensation level of 0 leaves every peak as it is. */
#include "mx.h"

void MatlabAdjustPeaksInitialize(void) {}
void MatlabAdjustPeaksTerminate(void) {}

mxArray *mlfAdjustPeaks(mxArray **adjusted, mxArray *inSignal, mxArray *inOrder, mxArray *inBase,
                        mxArray *inFactor, mxArray *inCompLevel)
{
    const char *order = mx_text(inOrder), *base = mx_text(inBase);
    int n = mx_len(inSignal), i, on = mx_num(inCompLevel) > 0;
    double factor = mx_num(inFactor), *y;
    if ((int)strlen(order) != n || !base[0]) return mx_status(1);
    *adjusted = mx_row(mx_pr(inSignal), n);
    y = mx_pr(*adjusted);
    for (i = 0; i < n; i++)
        if (on && order[i] == base[0]) y[i] *= factor;
    return mx_status(0);
}
