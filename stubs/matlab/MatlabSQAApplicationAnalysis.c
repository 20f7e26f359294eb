/* Stand-in for the compiled MATLAB function MatlabSQAApplicationAnalysis.dll
 * (mlfSQAApplicationAnalysis), called by SQACompensateAndClassifyAnalysis: base calling from
 * normalised peak heights. The normalisation amplitude (one-base peak height) starts as the median
 * of the real peaks among the first NrOfDispsFirstInterval dispensations; then, a few times over,
 * every peak is classified and amplitude and a linear drop-off are fitted by least squares to the
 * called peaks (height = amp x (1 - drop x i) x level). A peak is called when it is real and its
 * compensated height reaches OnePeakLimit x level 1; its base count is the nearest classification
 * level (beyond the last, one more base per last level step, at most MaxPeakMult). Deviation = signed
 * distance to the level over the distance to the decision boundary on that side. QNorm = relative
 * RMS misfit of the called peaks; QKnownBases = number of known dispensations called otherwise.
 * Shift compensation and the grouping-window settings are accepted but not modelled. */
#include "mx.h"

void MatlabSQAApplicationAnalysisInitialize(void) {}
void MatlabSQAApplicationAnalysisTerminate(void) {}

static int cmp(const void *a, const void *b) { double x = *(const double *)a, y = *(const double *)b; return (x > y) - (x < y); }

/* Expected normalised height of k bases. */
static double level_of(int k, const double *lv, int nl)
{
    double step = nl > 1 ? lv[nl - 1] - lv[nl - 2] : lv[0];
    return k <= 0 ? 0 : k <= nl ? lv[k - 1] : lv[nl - 1] + (k - nl) * step;
}

/* Base count for compensated height c; *dev gets the deviation described above. */
static int classify(double c, const double *lv, int nl, double onePeak, int maxMult, double *dev)
{
    int k = 1;
    double level, lo, hi;
    if (c < onePeak * lv[0]) { *dev = c / (onePeak * lv[0]); return 0; }
    while (k < maxMult && fabs(c - level_of(k + 1, lv, nl)) < fabs(c - level_of(k, lv, nl))) k++;
    level = level_of(k, lv, nl);
    lo = k == 1 ? onePeak * lv[0] : (level + level_of(k - 1, lv, nl)) / 2;
    hi = (level + level_of(k + 1, lv, nl)) / 2;
    *dev = c >= level ? (c - level) / (hi - level) : (c - level) / (level - lo);
    return k;
}

mxArray *mlfSQAApplicationAnalysis(mxArray **outClass, mxArray **outComp, mxArray **outNorm,
                                   mxArray **outDropOff, mxArray **outQNorm, mxArray **outNormAmp,
                                   mxArray **outQKnown, mxArray **outDev, mxArray *inOrder,
                                   mxArray *inSignal, mxArray *inAdjusted, mxArray *inRealPeaks,
                                   mxArray *inReagentHeight, mxArray *inKnown, mxArray *inPlusShift,
                                   mxArray *inMinusShift, mxArray *inOnePeakLimit, mxArray *inWindowStep,
                                   mxArray *inHighPeakFactor, mxArray *inWindowSize, mxArray *inMaxPeakMult,
                                   mxArray *inFirstInterval, mxArray *inShiftPercentage,
                                   mxArray *inMinusShiftRluLimit, mxArray *inLevels)
{
    int n = mx_len(inAdjusted), nl = mx_len(inLevels), first = (int)mx_num(inFirstInterval);
    int maxMult = (int)mx_num(inMaxPeakMult), i, it, m = 0, known = 0;
    double *v = mx_pr(inAdjusted), *real = mx_pr(inRealPeaks), *lv = mx_pr(inLevels), onePeak = mx_num(inOnePeakLimit);
    double amp, drop = 0, *cls, *comp, *norm, *dev, *tmp, res = 0, tot = 0;
    (void)inSignal; (void)inReagentHeight; (void)inPlusShift; (void)inMinusShift; (void)inWindowStep;
    (void)inHighPeakFactor; (void)inWindowSize; (void)inShiftPercentage; (void)inMinusShiftRluLimit;
    if (n == 0 || nl == 0 || mx_len(inRealPeaks) != n || (int)strlen(mx_text(inOrder)) != n) return mx_status(1);
    if (maxMult < 1) maxMult = 1;
    if (first <= 0 || first > n) first = n;
    tmp = malloc(n * sizeof *tmp);
    for (i = 0; i < first; i++) if (real[i] > 0 && v[i] > 0) tmp[m++] = v[i];
    if (m == 0) for (i = 0; i < n; i++) if (real[i] > 0 && v[i] > 0) tmp[m++] = v[i];
    if (m == 0) { free(tmp); return mx_status(1); }
    qsort(tmp, m, sizeof *tmp, cmp);
    amp = tmp[m / 2] / lv[0];

    *outClass = mx_new(1, n); *outComp = mx_new(1, n); *outNorm = mx_new(1, n); *outDev = mx_new(1, n);
    cls = mx_pr(*outClass); comp = mx_pr(*outComp); norm = mx_pr(*outNorm); dev = mx_pr(*outDev);
    for (it = 0; it < 6; it++) {
        double s11 = 0, s12 = 0, s22 = 0, b1 = 0, b2 = 0, det;
        for (i = 0; i < n; i++) {
            comp[i] = v[i] / (amp * fmax(1 - drop * i, 1e-3));
            cls[i] = real[i] > 0 ? classify(comp[i], lv, nl, onePeak, maxMult, &dev[i]) : 0;
            if (real[i] <= 0) dev[i] = comp[i] / (onePeak * lv[0]);
            if (cls[i] > 0) {
                double u = level_of((int)cls[i], lv, nl), w = -u * i;
                s11 += u * u; s12 += u * w; s22 += w * w; b1 += u * v[i]; b2 += w * v[i];
            }
        }
        if (s11 == 0) break;
        det = s11 * s22 - s12 * s12;
        if (det > 1e-12 * (s11 + s22) * (s11 + s22)) {
            double a = (b1 * s22 - b2 * s12) / det, b = (s11 * b2 - s12 * b1) / det;
            if (a > 0) { amp = a; drop = b / a; }
        } else if (b1 > 0) { amp = b1 / s11; drop = 0; }
    }
    *outDropOff = mx_new(1, n);
    for (i = 0; i < n; i++) {
        mx_pr(*outDropOff)[i] = fmax(1 - drop * i, 1e-3);
        norm[i] = v[i] / amp;
        if (cls[i] > 0) { double u = level_of((int)cls[i], lv, nl); res += (comp[i] - u) * (comp[i] - u); tot += u * u; }
    }
    for (i = 0; i < n && i < mx_len(inKnown); i++)
        if (mx_pr(inKnown)[i] >= 0 && mx_pr(inKnown)[i] != cls[i]) known++;
    *outQNorm = mx_scalar(tot > 0 ? sqrt(res / tot) : 0);
    *outNormAmp = mx_scalar(amp);
    *outQKnown = mx_scalar(known);
    free(tmp);
    return mx_status(0);
}
