/* Stand-in for libmx.dll of the MATLAB runtime: the mx* array calls CMatlabWrapper makes.
 * Built as libmx.dll next to the program. */
#include "mx.h"

void *mxCreateDoubleMatrix(int m, int n, int complexity) { (void)complexity; return mx_new(m, n); }
void *mxCreateScalarDouble(double v) { return mx_scalar(v); }
void *mxCreateString(const char *s) { return mx_str(s); }
int mxDestroyArray(mxArray *a) { mx_free(a); return 0; }
int mxGetM(const mxArray *a) { return a ? a->m : 0; }
int mxGetN(const mxArray *a) { return a ? a->n : 0; }
int mxGetClassID(const mxArray *a) { return a ? a->classID : mxUNKNOWN_CLASS; }
void *mxGetData(const mxArray *a) { return a ? a->data : NULL; }
double *mxGetPr(const mxArray *a) { return a && a->classID == mxDOUBLE_CLASS ? (double *)a->data : NULL; }
