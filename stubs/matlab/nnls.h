/* Non-negative least squares (Lawson-Hanson) and the pattern deviation, shared by the stand-ins of
 * MatlabCalculateAlleleFrequences.dll and MatlabCalculateInDelFrequences.dll. */
#include "mx.h"

/* Solves M z = b (k x k, row-major, destroyed) by elimination with partial pivoting. */
static inline void solve(double *M, double *b, double *z, int k)
{
    int i, j, r;
    for (r = 0; r < k; r++) {
        int p = r;
        for (i = r + 1; i < k; i++) if (fabs(M[i * k + r]) > fabs(M[p * k + r])) p = i;
        for (j = 0; j < k; j++) { double t = M[r * k + j]; M[r * k + j] = M[p * k + j]; M[p * k + j] = t; }
        { double t = b[r]; b[r] = b[p]; b[p] = t; }
        for (i = r + 1; i < k; i++) {
            double q = M[r * k + r] != 0 ? M[i * k + r] / M[r * k + r] : 0;
            for (j = r; j < k; j++) M[i * k + j] -= q * M[r * k + j];
            b[i] -= q * b[r];
        }
    }
    for (r = k - 1; r >= 0; r--) {
        double s = b[r];
        for (j = r + 1; j < k; j++) s -= M[r * k + j] * z[j];
        z[r] = M[r * k + r] != 0 ? s / M[r * k + r] : 0;
    }
}

/* min |B x - y| with x >= 0; B is q x p, column j = B[j*q .. j*q+q-1]. */
static inline void nnls(const double *B, int q, int p, const double *y, double *x)
{
    int *P = calloc(p, sizeof *P), i, j, it, k;
    double *w = malloc(p * sizeof *w), *z = malloc(p * sizeof *z), *M = malloc(p * p * sizeof *M), *b = malloc(p * sizeof *b);
    int *idx = malloc(p * sizeof *idx);
    double tol = 0;
    for (i = 0; i < p * q; i++) tol = fmax(tol, fabs(B[i]));
    for (i = 0; i < q; i++) tol = fmax(tol, tol * fabs(y[i]));
    tol *= 1e-10 * q;
    for (j = 0; j < p; j++) x[j] = 0;
    for (it = 0; it < 3 * p + 10; it++) {
        int t = -1;
        for (j = 0; j < p; j++) {           /* w = B'(y - Bx) */
            double s = 0;
            for (i = 0; i < q; i++) {
                double r = y[i];
                for (k = 0; k < p; k++) r -= B[k * q + i] * x[k];
                s += B[j * q + i] * r;
            }
            w[j] = s;
            if (!P[j] && w[j] > tol && (t < 0 || w[j] > w[t])) t = j;
        }
        if (t < 0) break;
        P[t] = 1;
        for (;;) {                          /* least squares on the passive set */
            int np = 0, neg = 0;
            double alpha = 1;
            for (j = 0; j < p; j++) if (P[j]) idx[np++] = j;
            for (i = 0; i < np; i++) {
                double s = 0;
                for (k = 0; k < np; k++) {
                    double m = 0;
                    int r;
                    for (r = 0; r < q; r++) m += B[idx[i] * q + r] * B[idx[k] * q + r];
                    M[i * np + k] = m + (i == k ? 1e-12 : 0);
                }
                for (k = 0; k < q; k++) s += B[idx[i] * q + k] * y[k];
                b[i] = s;
            }
            solve(M, b, z, np);
            for (i = 0; i < np; i++)
                if (z[i] <= 0) { neg = 1; alpha = fmin(alpha, x[idx[i]] - z[i] > 0 ? x[idx[i]] / (x[idx[i]] - z[i]) : 0); }
            if (!neg) { for (j = 0; j < p; j++) x[j] = 0; for (i = 0; i < np; i++) x[idx[i]] = z[i]; break; }
            for (i = 0, k = 0; i < np; i++) {
                x[idx[i]] += alpha * (z[i] - x[idx[i]]);
                if (x[idx[i]] <= 1e-12) { x[idx[i]] = 0; P[idx[i]] = 0; } else k++;
            }
            if (k == 0) break;
        }
    }
    free(P); free(w); free(z); free(M); free(b); free(idx);
}

/* Frequencies = non-negative weights of the alternatives (rows of the alternatives x positions
 * matrix) fitted to the measured values, normalised to sum 1. Deviation = root mean square of
 * (pattern - measured / amount) / max(measured / amount, 1) per position, each position first
 * divided by its scale factor (all 1 without scale factors), as FrequencyCalculationAnalysis
 * computes it. Status 1 when nothing fits (no signal) or the sizes disagree. */
static inline mxArray *frequencies(mxArray **outFreq, mxArray **outDev, mxArray *inAlt, mxArray *inMeas, const double *scale)
{
    int p = inAlt ? inAlt->m : 0, q = inAlt ? inAlt->n : 0, i, j;
    double *A = inAlt ? mx_pr(inAlt) : NULL, *y = mx_pr(inMeas), *B, *c, sum = 0, dev = 0;
    if (p == 0 || q == 0 || mx_len(inMeas) != q) return mx_status(1);
    B = malloc(p * q * sizeof *B);          /* B(i, j) = A(j, i): positions x alternatives */
    for (j = 0; j < p; j++) for (i = 0; i < q; i++) B[j * q + i] = A[i * p + j];
    *outFreq = mx_new(1, p);
    c = mx_pr(*outFreq);
    nnls(B, q, p, y, c);
    for (j = 0; j < p; j++) sum += c[j];
    if (!(sum > 0)) { free(B); return mx_status(1); }
    for (j = 0; j < p; j++) c[j] /= sum;
    for (i = 0; i < q; i++) {
        double s = scale && scale[i] > 0 ? scale[i] : 1, pat = 0, meas = y[i] / (sum * s);
        for (j = 0; j < p; j++) pat += c[j] * B[j * q + i] / s;
        dev += pow((pat - meas) / fmax(meas, 1), 2);
    }
    *outDev = mx_scalar(sqrt(dev / q));
    free(B);
    return mx_status(0);
}
