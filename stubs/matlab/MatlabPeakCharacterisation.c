/* Stand-in for the compiled MATLAB function MatlabPeakCharacterisation.dll
 * (mlfPeakCharacterisation), called by PeakCharacterisationAnalysis. For each dispensation
 * interval of the baseline-filtered trace: the interval maximum; the signal value (peak height) =
 * mean over IntegrationInterval points centred on the maximum; the peak width = points around the
 * maximum above EndFactor x maximum, and the area under them; signal-to-noise = height / noise; a
 * real peak when signal-to-noise > NoiseLimit. Modified values keep real peaks only (others 0).
 * Reagent peak = the S dispensation's height (NaN without ES); real peak level = NoiseLimit x noise. */
#include "mx.h"

void MatlabPeakCharacterisationInitialize(void) {}
void MatlabPeakCharacterisationTerminate(void) {}

mxArray *mlfPeakCharacterisation(mxArray **sigES, mxArray **sig, mxArray **modSig, mxArray **maxES,
                                 mxArray **max, mxArray **widthES, mxArray **width, mxArray **areaES,
                                 mxArray **area, mxArray **snES, mxArray **sn, mxArray **realES,
                                 mxArray **real, mxArray **reagentHeight, mxArray **realPeakLevel,
                                 mxArray *inFiltered, mxArray *inTimestamps, mxArray *inDispIdx,
                                 mxArray *inOrder, mxArray *inNoise, mxArray *inIntegration,
                                 mxArray *inEndFactor, mxArray *inNoiseLimit)
{
    int n = mx_len(inFiltered), L = (int)strlen(mx_text(inOrder)), nes = order_es_count(mx_text(inOrder));
    int I = (int)mx_num(inIntegration), k, i, lastLen;
    double *f = mx_pr(inFiltered), *d = mx_pr(inDispIdx), noise = mx_num(inNoise);
    double endFactor = mx_num(inEndFactor), limit = mx_num(inNoiseLimit), sden = noise > 0 ? noise : 1e-9;
    double *v[6];
    mxArray **outES[6] = { sigES, maxES, widthES, areaES, snES, realES };
    mxArray **out[6] = { sig, max, width, area, sn, real };
    (void)inTimestamps;
    if (n == 0 || L == 0 || mx_len(inDispIdx) < L) return mx_status(1);
    for (k = 0; k < L; k++) if (d[k] < 0 || d[k] > n || (k && d[k] < d[k - 1])) return mx_status(1);
    lastLen = L > 1 ? (int)(d[L - 1] - d[0]) / (L - 1) : n;
    for (i = 0; i < 6; i++) { *outES[i] = mx_new(1, L); v[i] = mx_pr(*outES[i]); }

    for (k = 0; k < L; k++) {
        int s = (int)d[k], e = interval_end(d, k, L, n, lastLen), p = s, lo, hi, w;
        double top, h = 0, ar = 0;
        if (e <= s) continue;               /* empty interval: all zero */
        for (i = s; i < e; i++) if (f[i] > f[p]) p = i;
        top = f[p];
        lo = I > 0 ? p - I / 2 : p; hi = I > 0 ? lo + I : p + 1;
        if (lo < s) lo = s;
        if (hi > e) hi = e;
        for (i = lo; i < hi; i++) h += f[i];
        h /= hi - lo;
        w = 0;
        if (top > 0) {
            for (lo = p; lo > s && f[lo - 1] > endFactor * top; lo--) ;
            for (hi = p; hi + 1 < e && f[hi + 1] > endFactor * top; hi++) ;
            w = hi - lo + 1;
            for (i = lo; i <= hi; i++) ar += f[i];
        }
        v[0][k] = h; v[1][k] = top; v[2][k] = w; v[3][k] = ar;
        v[4][k] = h / sden;
        v[5][k] = v[4][k] > limit && h > 0 ? 1 : 0;
    }
    for (i = 0; i < 6; i++) *out[i] = mx_row(v[i] + nes, L - nes);
    *modSig = mx_row(v[0] + nes, L - nes);
    for (k = 0; k < L - nes; k++) if (!v[5][k + nes]) mx_pr(*modSig)[k] = 0;
    *reagentHeight = mx_scalar(nes == 2 ? v[0][1] : NAN);
    *realPeakLevel = mx_scalar(noise > 0 ? limit * noise : 0);
    return mx_status(0);
}
