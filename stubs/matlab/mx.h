/* Stand-in for the MATLAB runtime's array API (libmx, matrix.h): the mxArray type and the helpers
 * the stand-ins of the compiled Matlab*.dll functions use. One layout for all libraries, so an
 * array made by one is read and freed by libmx.dll. Doubles are stored column by column. */
#ifndef PYRO_MX_H
#define PYRO_MX_H
#include <stdlib.h>
#include <string.h>
#include <math.h>

enum { mxUNKNOWN_CLASS = 0, mxCHAR_CLASS = 4, mxDOUBLE_CLASS = 6 };

typedef struct mxArray {
    int m, n, classID;
    void *data;            /* double[m*n], or a NUL-terminated char[] for mxCHAR_CLASS */
} mxArray;

static inline mxArray *mx_new(int m, int n)
{
    mxArray *a = calloc(1, sizeof *a);
    if (m < 0) m = 0;
    if (n < 0) n = 0;
    a->m = m; a->n = n; a->classID = mxDOUBLE_CLASS;
    a->data = calloc((size_t)m * n + 1, sizeof(double));
    return a;
}
static inline mxArray *mx_str(const char *s)
{
    mxArray *a = calloc(1, sizeof *a);
    s = s ? s : "";
    a->m = 1; a->n = (int)strlen(s); a->classID = mxCHAR_CLASS;
    a->data = malloc(strlen(s) + 1);
    memcpy(a->data, s, strlen(s) + 1);
    return a;
}
static inline void mx_free(mxArray *a) { if (a) { free(a->data); free(a); } }

/* ---- helpers for the function stand-ins ---- */
static inline int mx_len(const mxArray *a) { return a ? a->m * a->n : 0; }
static inline double *mx_pr(const mxArray *a) { return a ? (double *)a->data : NULL; }
static inline double mx_num(const mxArray *a) { return a && a->classID == mxDOUBLE_CLASS && mx_len(a) > 0 ? mx_pr(a)[0] : 0.0; }
static inline const char *mx_text(const mxArray *a) { return a && a->classID == mxCHAR_CLASS ? (const char *)a->data : ""; }
static inline mxArray *mx_scalar(double v) { mxArray *a = mx_new(1, 1); mx_pr(a)[0] = v; return a; }
static inline mxArray *mx_row(const double *v, int n)
{
    mxArray *a = mx_new(1, n);
    if (n > 0) memcpy(a->data, v, n * sizeof(double));
    return a;
}
/* The status scalar every mlf* function returns: 0 = success. */
static inline mxArray *mx_status(int failed) { return mx_scalar(failed ? 1.0 : 0.0); }

/* Length of the order without a leading "ES", as AnalysisUtils.ConvertDispensationOrders splits it. */
static inline int order_es_count(const char *o)
{
    size_t l = strlen(o);
    if (l > 1) return (o[0] == 'E' && o[1] == 'S') ? 2 : 0;
    return (l == 1 && (o[0] == 'E' || o[0] == 'S')) ? 1 : 0;
}

/* End (exclusive) of the signal belonging to dispensation k: the next dispensation, or for the
 * last one `lastLen` points on (clipped to the trace). */
static inline int interval_end(const double *d, int k, int count, int npts, int lastLen)
{
    int e = k + 1 < count ? (int)d[k + 1] : (int)d[k] + lastLen;
    if (e > npts) e = npts;
    if (e < (int)d[k]) e = (int)d[k];
    return e;
}
#endif
