/* Stand-in for the compiled MATLAB function MatlabComputeScaleAndDropOff.dll
 * (mlfCalcScaleAndDropOff), called by ComputeScaleAndDropOffAnalysis. Least-squares fit of
 * measured = scale x (1 - dropOff x i) x theoretical over the scale peaks (i = their dispensation
 * index, from the 0/1 mask) and the constant-sum peak sums (i = centre index - 1); peaks below the
 * real peak level are left out while others remain. Outputs: scale; quality of regression =
 * relative RMS residual; condition number of the design; drop-off factor per dispensation; the
 * marginal drop-off decrease = fitted relative decrease per dispensation; estimated normalisation
 * amplitude = scale. One usable value gives scale only (no drop-off); none gives status 1. */
#include "mx.h"

void MatlabComputeScaleAndDropOffInitialize(void) {}
void MatlabComputeScaleAndDropOffTerminate(void) {}

mxArray *mlfCalcScaleAndDropOff(mxArray **outScale, mxArray **outQuality, mxArray **outCond,
                                mxArray **outDropOff, mxArray **outMarginal, mxArray **outNormAmp,
                                mxArray *inTheo, mxArray *inTheoSums, mxArray *inMeasSums,
                                mxArray *inSumIdx, mxArray *inMeas, mxArray *inUsed, mxArray *inNrSums,
                                mxArray *inNrTemplates, mxArray *inNrScale, mxArray *inNrDisps,
                                mxArray *inRealPeakLevel)
{
    int ns = mx_len(inTheo), np = mx_len(inTheoSums), nd = (int)mx_num(inNrDisps), m = 0, i, k, pass;
    double level = mx_num(inRealPeakLevel), *t, *y, *idx, s11 = 0, s12 = 0, s22 = 0, b1 = 0, b2 = 0;
    double scale, drop = 0, det, res = 0, tot = 0, cond = 1, tr;
    (void)inNrSums; (void)inNrTemplates; (void)inNrScale;
    if (mx_len(inMeas) != ns || mx_len(inMeasSums) != np || mx_len(inSumIdx) != np || mx_len(inUsed) != nd || nd <= 0)
        return mx_status(1);
    t = malloc((ns + np + 1) * sizeof *t); y = malloc((ns + np + 1) * sizeof *y); idx = malloc((ns + np + 1) * sizeof *idx);
    for (pass = 0; pass < 2 && m == 0; pass++) { /* first without peaks below the real peak level */
        for (i = 0, k = 0; i < nd && k < ns; i++) {
            if (mx_pr(inUsed)[i] == 0) continue;
            if (mx_pr(inTheo)[k] > 0 && (pass || mx_pr(inMeas)[k] >= level)) { t[m] = mx_pr(inTheo)[k]; y[m] = mx_pr(inMeas)[k]; idx[m++] = i; }
            k++;
        }
        for (k = 0; k < np; k++)
            if (mx_pr(inTheoSums)[k] > 0 && (pass || mx_pr(inMeasSums)[k] >= level)) { t[m] = mx_pr(inTheoSums)[k]; y[m] = mx_pr(inMeasSums)[k]; idx[m++] = mx_pr(inSumIdx)[k] - 1; }
    }
    if (m == 0) { free(t); free(y); free(idx); return mx_status(1); }
    /* y = a t - b (t i):  normal equations for (a, b) */
    for (k = 0; k < m; k++) {
        double u = t[k], v = -t[k] * idx[k];
        s11 += u * u; s12 += u * v; s22 += v * v; b1 += u * y[k]; b2 += v * y[k];
    }
    det = s11 * s22 - s12 * s12;
    tr = s11 + s22;
    if (m > 1 && det > 1e-12 * tr * tr) {
        double a = (b1 * s22 - b2 * s12) / det, b = (s11 * b2 - s12 * b1) / det, disc = sqrt(tr * tr / 4 - det);
        scale = a; drop = a != 0 ? b / a : 0;
        cond = sqrt((tr / 2 + disc) / (tr / 2 - disc));
    } else {
        scale = b1 / s11;
        cond = m > 1 ? INFINITY : 1;
    }
    for (k = 0; k < m; k++) {
        double e = y[k] - scale * (1 - drop * idx[k]) * t[k];
        res += e * e; tot += y[k] * y[k];
    }
    *outScale = mx_scalar(scale);
    *outQuality = mx_scalar(tot > 0 ? sqrt(res / tot) : 0);
    *outCond = mx_scalar(cond);
    *outDropOff = mx_new(1, nd);
    for (i = 0; i < nd; i++) mx_pr(*outDropOff)[i] = fmax(1 - drop * i, 1e-3);
    *outMarginal = mx_scalar(drop);
    *outNormAmp = mx_scalar(scale);
    free(t); free(y); free(idx);
    return mx_status(0);
}
