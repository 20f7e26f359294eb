/*
 * Holds a native array handle built from a scalar, vector or 2D double array, and destroys it
 * through Dispose or the finalizer.
 */
using System;

namespace PririRa.Analysis.MatlabWrapper {
	public class MatlabMatrix : IDisposable {

		private IntPtr mx;

		public MatlabMatrix(double data) {
			mx = CMatlabWrapper.DoubleToMxScalar(data);
		}

		public MatlabMatrix(double[] data) {
			mx = CMatlabWrapper.DoubleArrayToMxVector(data);
		}

		public MatlabMatrix(double[,] data) {
			mx = CMatlabWrapper.DoubleMatrixToMxMatrix(data);
		}

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disp) {
			if (mx != IntPtr.Zero) {
				CMatlabWrapper.mxDestroyArray(mx);
				// Zeroing the handle makes a repeated Dispose or the finalizer skip destroying it
				// a second time.
				mx = IntPtr.Zero;
			}
		}

		~MatlabMatrix() {
			Dispose(false);
		}
	}
}
