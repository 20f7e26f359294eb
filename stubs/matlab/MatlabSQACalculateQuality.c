/* Stand-in for the compiled MATLAB function MatlabSQACalculateQuality.dll (mlfSQACalculateQuality),
 * called by SQACalculateQualityAnalysis. Per dispensation it returns a warning level (0-3,
 * never falling: a check warning adds 1 and a severe one 3 from its dispensation on) and three
 * bit words read by ParseWarningArray (word 1 bits: 2 missing peaks in first cycle, 5 base calls
 * against known bases, 6/7 (very) large peak height variation; word 2: 4/5 (very) low
 * signal-to-noise, 6/7 (very) wide peaks, from that dispensation; word 3: 0/1 (many) spurious
 * peaks, 2 dispensation error, 3 missing peaks). Limits: wide = width over 1.5 (very: 2) x the median
 * width of called peaks; low S/N below 10 (very: 5); spurious = uncalled compensated height of 0.3
 * or more, many when more than MinNoOfPeaksAllowed; QNorm over 0.2 (very: 0.3). */
#include "mx.h"

void MatlabSQACalculateQualityInitialize(void) {}
void MatlabSQACalculateQualityTerminate(void) {}

static int cmp(const void *a, const void *b) { double x = *(const double *)a, y = *(const double *)b; return (x > y) - (x < y); }

static void warn(double *level, int n, int from, int amount)
{
    for (; from < n; from++) level[from] = fmin(level[from] + amount, 3);
}

mxArray *mlfSQACalculateQuality(mxArray **outLevels, mxArray **outMessages, mxArray *inOrder,
                                mxArray *inComp, mxArray *inWidths, mxArray *inSN, mxArray *inClass,
                                mxArray *inQNorm, mxArray *inQBaseline, mxArray *inReagentHeight,
                                mxArray *inQReagent, mxArray *inQKnown, mxArray *inDispErrors,
                                mxArray *inMissing, mxArray *inMinPeaks, mxArray *onHomopolymer,
                                mxArray *onWide, mxArray *onSpurious, mxArray *onDispError, mxArray *onRPH,
                                mxArray *onInitialBaseline, mxArray *onHeightVar, mxArray *onSN,
                                mxArray *onBackground, mxArray *onDetection)
{
    int n = mx_len(inClass), i, m = 0, spurious = 0;
    double *comp = mx_pr(inComp), *w = mx_pr(inWidths), *sn = mx_pr(inSN), *cls = mx_pr(inClass);
    double *lvl, *msg, *tmp, medianWidth = 0, qnorm = mx_num(inQNorm);
    (void)inOrder; (void)inQBaseline; (void)inReagentHeight; (void)inQReagent; (void)onHomopolymer;
    (void)onRPH; (void)onInitialBaseline; (void)onBackground; (void)onDetection;
    if (mx_len(inComp) != n || mx_len(inWidths) != n || mx_len(inSN) != n) return mx_status(1);
    *outLevels = mx_new(1, n);
    *outMessages = mx_new(1, 3 * n);
    lvl = mx_pr(*outLevels); msg = mx_pr(*outMessages);
    if (n == 0) return mx_status(0);
#define SET(i, word, bit) (msg[3 * (i) + (word)] = (double)((int)msg[3 * (i) + (word)] | (1 << (bit))))
    tmp = malloc(n * sizeof *tmp);
    for (i = 0; i < n; i++) if (cls[i] > 0) tmp[m++] = w[i];
    if (m) { qsort(tmp, m, sizeof *tmp, cmp); medianWidth = tmp[m / 2]; }
    free(tmp);
    if (mx_num(onHeightVar) && qnorm > 0.2) { SET(0, 0, qnorm > 0.3 ? 7 : 6); warn(lvl, n, 0, qnorm > 0.3 ? 3 : 1); }
    if (mx_num(inQKnown) > 0) { SET(0, 0, 5); warn(lvl, n, 0, 1); }
    for (i = 0; i < n; i++) {
        if (cls[i] > 0 && mx_num(onWide) && medianWidth > 0 && w[i] > 1.5 * medianWidth) {
            SET(i, 1, w[i] > 2 * medianWidth ? 7 : 6); warn(lvl, n, i, w[i] > 2 * medianWidth ? 3 : 1);
        }
        if (cls[i] > 0 && mx_num(onSN) && sn[i] < 10) { SET(i, 1, sn[i] < 5 ? 5 : 4); warn(lvl, n, i, sn[i] < 5 ? 3 : 1); }
        if (cls[i] <= 0 && mx_num(onSpurious) && comp[i] >= 0.3) {
            SET(i, 2, 0); warn(lvl, n, i, 1);
            if (++spurious == (int)mx_num(inMinPeaks) + 1) { SET(i, 2, 1); warn(lvl, n, i, 3); }
        }
        if (mx_num(onDispError) && i < mx_len(inDispErrors) && mx_pr(inDispErrors)[i] != 0) { SET(i, 2, 2); warn(lvl, n, i, 1); }
        if (i < mx_len(inMissing) && mx_pr(inMissing)[i] != 0) {
            SET(i, 2, 3); warn(lvl, n, i, 1);
            if (i < 4) SET(i, 0, 2);
        }
    }
    return mx_status(0);
}
