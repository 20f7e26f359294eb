/* Stand-in for the compiled MATLAB function MatlabCheckPyrogramQuality.dll
 * (mlfCheckPyrogramQuality), called by CalculateQualityAnalysis for AQ, GT, Meth and SQA.
 * Per dispensation (order without E and S) it returns two 0/1 flags over the baseline-filtered trace
 * (smoothed over half the IntegrationInterval), with threshold T = max(MinNoiseFactorType2 x noise, NormAmp /
 * MinHeightFactor):
 * - dispensation error: after the peak has fallen below T the signal rises again by more than
 *   max(MinNoiseFactorType1 x noise, NormAmp / MinHeightFactor) (a second peak), or the mean of
 *   the last StopMoment points of a full-length interval stays above T (no return to baseline);
 * - missing peak: the classification expects a peak (> 0) but the interval maximum stays below T. */
#include "mx.h"

void MatlabCheckPyrogramQualityInitialize(void) {}
void MatlabCheckPyrogramQualityTerminate(void) {}

mxArray *mlfCheckPyrogramQuality(mxArray **outDispErrors, mxArray **outMissing, mxArray *inFiltered,
                                 mxArray *inTimestamps, mxArray *inDispIdx, mxArray *inOrder,
                                 mxArray *inClassification, mxArray *inNoise, mxArray *inNormAmp,
                                 mxArray *inIntegration, mxArray *inStop, mxArray *inNoiseFactor1,
                                 mxArray *inNoiseFactor2, mxArray *inHeightFactor)
{
    int n = mx_len(inFiltered), L = mx_len(inDispIdx), S = (int)mx_num(inStop);
    int nc = mx_len(inClassification), k, i, lastLen;
    double *sm, *f = mx_pr(inFiltered), *d = mx_pr(inDispIdx), noise = mx_num(inNoise), hf = mx_num(inHeightFactor);
    double minHeight = hf > 0 ? mx_num(inNormAmp) / hf : 0, nf1 = mx_num(inNoiseFactor1) * noise, nf2 = mx_num(inNoiseFactor2) * noise;
    int hw = (int)mx_num(inIntegration) / 4 > 0 ? (int)mx_num(inIntegration) / 4 : 1;
    (void)inTimestamps;
    if (n == 0 || L == 0 || (int)strlen(mx_text(inOrder)) != L) return mx_status(1);
    for (k = 0; k < L; k++) if (d[k] < 0 || d[k] > n || (k && d[k] < d[k - 1])) return mx_status(1);
    lastLen = L > 1 ? (int)(d[L - 1] - d[0]) / (L - 1) : n;
    *outDispErrors = mx_new(1, L);
    *outMissing = mx_new(1, L);
    sm = malloc(n * sizeof *sm);
    for (k = 0; k < L; k++) {
        int s = (int)d[k], e = interval_end(d, k, L, n, lastLen), p = s, q, m = 0;
        double top, low, rise = 0, mean = 0, thr = fmax(nf2, minHeight);
        if (e <= s) continue;
        for (i = s; i < e; i++) {          /* moving average within the interval */
            int j, c = 0;
            sm[i] = 0;
            for (j = i - hw; j <= i + hw; j++) if (j >= s && j < e) { sm[i] += f[j]; c++; }
            sm[i] /= c;
            if (f[i] > f[p]) p = i;
        }
        top = f[p];
        for (q = p; q < e && sm[q] > thr; q++) continue;
        for (i = q, low = INFINITY; i < e; i++) { low = fmin(low, sm[i]); rise = fmax(rise, sm[i] - low); }
        for (i = e - S > p ? e - S : p + 1; i < e; i++, m++) mean += sm[i];
        if (rise > fmax(nf1, minHeight) || (e - s >= lastLen && m > 0 && mean / m > thr)) mx_pr(*outDispErrors)[k] = 1;
        if (k < nc && mx_pr(inClassification)[k] > 0 && top < thr) mx_pr(*outMissing)[k] = 1;
    }
    free(sm);
    return mx_status(0);
}
