/* Stand-in for the compiled MATLAB function MatlabCalculateMatrixRank.dll (mlfCalculateMatrixRank),
 * called by FrequencyCalculationAnalysis: rank of the alternatives x positions matrix by
 * Gaussian elimination with full pivoting; the returned array is the rank itself. */
#include "mx.h"

void *MatlabCalculateMatrixRankInitialize(void) { return NULL; }
void *MatlabCalculateMatrixRankTerminate(void) { return NULL; }

mxArray *mlfCalculateMatrixRank(mxArray *inMatrix)
{
    int m = inMatrix ? inMatrix->m : 0, n = inMatrix ? inMatrix->n : 0, r = 0, i, j, k;
    double *a = malloc((m * n + 1) * sizeof *a), tol, big = 0;
    if (m > 0 && n > 0) memcpy(a, mx_pr(inMatrix), m * n * sizeof *a);
#define A(i, j) a[(j) * m + (i)]
    for (i = 0; i < m * n; i++) big = fmax(big, fabs(a[i]));
    tol = (m > n ? m : n) * 1e-12 * big;
    for (r = 0; r < m && r < n; r++) {
        int pi = r, pj = r;
        for (i = r; i < m; i++)
            for (j = r; j < n; j++)
                if (fabs(A(i, j)) > fabs(A(pi, pj))) { pi = i; pj = j; }
        if (fabs(A(pi, pj)) <= tol) break;
        for (j = 0; j < n; j++) { double t = A(r, j); A(r, j) = A(pi, j); A(pi, j) = t; }
        for (i = 0; i < m; i++) { double t = A(i, r); A(i, r) = A(i, pj); A(i, pj) = t; }
        for (i = r + 1; i < m; i++) {
            double q = A(i, r) / A(r, r);
            for (k = r; k < n; k++) A(i, k) -= q * A(r, k);
        }
    }
    free(a);
    return mx_scalar(r);
}
