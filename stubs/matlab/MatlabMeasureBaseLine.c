/* Stand-in for the compiled MATLAB function MatlabMeasureBaseLine.dll (mlfMeasureBaseLine), called
 * by MeasureBaseLineAnalysis. The baseline before each dispensation is the mean of the last
 * BaselineDriftInterpolationRange points before it (not before StartMoment points, or half the
 * interval, after the previous dispensation); it is interpolated linearly between the centres of
 * those windows and subtracted. The noise is the pooled standard deviation of the filtered trace
 * in the quiet tail of each interval (from StartMoment points after a dispensation, at most
 * StopMoment points before the next one). Per dispensation (without E and S): offset = baseline at
 * it, drift = baseline change over its interval. RMS of E and S = RMS of the filtered trace over
 * their intervals (-1 without them). DefaultIntervalLength = length of the last interval. */
#include "mx.h"

void MatlabMeasureBaseLineInitialize(void) {}
void MatlabMeasureBaseLineTerminate(void) {}

/* Mean of x over the last `range` points before `at`, not earlier than `from`; *pos = their centre. */
static double anchor(const double *x, int from, int at, int range, double *pos)
{
    int a = at - range > from ? at - range : from, i;
    double s = 0;
    if (a >= at) { *pos = at > 0 ? at - 1 : 0; return x[(int)*pos]; }
    for (i = a; i < at; i++) s += x[i];
    *pos = (a + at - 1) / 2.0;
    return s / (at - a);
}

/* Baseline at point i: linear between the anchors (pos, a), constant outside them. */
static double baseline(const double *a, const double *pos, int count, double i)
{
    int k;
    if (i <= pos[0]) return a[0];
    for (k = 0; k + 1 < count && i > pos[k + 1]; k++) continue;
    if (k + 1 >= count) return a[count - 1];
    return pos[k + 1] > pos[k] ? a[k] + (a[k + 1] - a[k]) * (i - pos[k]) / (pos[k + 1] - pos[k]) : a[k];
}

/* Start of the quiet part of the interval [from, to): StartMoment points on, at most half of it. */
static int quiet(double from, double to, int start)
{
    return (int)from + ((int)(to - from) / 2 < start ? (int)(to - from) / 2 : start);
}

mxArray *mlfMeasureBaseLine(mxArray **filtered, mxArray **noise, mxArray **drift, mxArray **rmsES,
                            mxArray **offset, mxArray *inIntensities, mxArray *inTimestamps,
                            mxArray *inDispIdx, mxArray *inOrder, mxArray *inStop, mxArray *inDefLen,
                            mxArray *inStart, mxArray *inRange)
{
    int n = mx_len(inIntensities), L = (int)strlen(mx_text(inOrder)), nes = order_es_count(mx_text(inOrder));
    int S = (int)mx_num(inStop), len = (int)mx_num(inDefLen), B = (int)mx_num(inStart), R = (int)mx_num(inRange);
    double *x = mx_pr(inIntensities), *d = mx_pr(inDispIdx), *a, *pos, *f, ss = 0, rms = 0, top = 0;
    int k, i, cnt = 0, e, last;
    (void)inTimestamps;
    if (n == 0 || L == 0 || mx_len(inDispIdx) < L) return mx_status(1);
    for (k = 0; k < L; k++) if (d[k] < 0 || d[k] > n || (k && d[k] < d[k - 1])) return mx_status(1);
    if (R < 1) R = 1;

    /* anchors a[0..L-1] before the dispensations, a[L] at the end of the last interval */
    a = malloc((L + 1) * sizeof *a);
    pos = malloc((L + 1) * sizeof *pos);
    for (k = 0; k < L; k++) a[k] = anchor(x, k ? quiet(d[k - 1], d[k], B) : 0, (int)d[k], R, &pos[k]);
    last = (int)d[L - 1];
    e = interval_end(d, L - 1, L, n, len);
    a[L] = anchor(x, quiet(last, e, B), e, R, &pos[L]);
    if (e <= last || pos[L] <= pos[L - 1]) { a[L] = a[L - 1]; pos[L] = pos[L - 1] + 1; }

    *filtered = mx_new(1, n);
    f = mx_pr(*filtered);
    for (i = 0; i < n; i++) {
        f[i] = x[i] - baseline(a, pos, L + 1, i);
        top = fmax(top, fabs(x[i]));
    }

    /* noise: pooled standard deviation in the quiet tail of every interval */
    for (k = 0; k < L; k++) {
        int end = interval_end(d, k, L, n, len), from = (int)d[k] + B, m = 0;
        double mean = 0;
        if (end - S > from) from = end - S;
        for (i = from; i < end; i++) { mean += f[i]; m++; }
        if (m < 2) continue;
        mean /= m;
        for (i = from; i < end; i++) ss += (f[i] - mean) * (f[i] - mean);
        cnt += m - 1;
    }
    if (cnt == 0) /* no quiet tails (short intervals): use the points before each dispensation */
        for (k = 1; k < L; k++)
            for (i = (int)d[k] - R > (int)d[k - 1] ? (int)d[k] - R : (int)d[k - 1]; i < d[k]; i++) { ss += f[i] * f[i]; cnt++; }
    *noise = mx_scalar(fmax(cnt ? sqrt(ss / cnt) : 0, 1e-6 * top + 1e-12));

    /* per dispensation (without E and S): baseline level at it and its change over the interval */
    *offset = mx_new(1, L - nes);
    *drift = mx_new(1, L - nes);
    for (k = nes; k < L; k++) {
        double b0 = baseline(a, pos, L + 1, d[k]), b1 = baseline(a, pos, L + 1, k + 1 < L ? d[k + 1] : e);
        mx_pr(*offset)[k - nes] = b0;
        mx_pr(*drift)[k - nes] = b1 - b0;
    }
    /* RMS of the filtered trace over the E and S intervals, -1 without them */
    if (nes > 0) {
        int from = (int)d[0], to = nes < L ? (int)d[nes] : e;
        for (i = from; i < to; i++) rms += f[i] * f[i];
        rms = to > from ? sqrt(rms / (to - from)) : 0;
    } else rms = -1;
    *rmsES = mx_scalar(rms);
    free(a);
    free(pos);
    return mx_status(0);
}
