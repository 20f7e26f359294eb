/*
 * Holds one native MATLAB array built by the CMatlabWrapper converters from a scalar, vector or
 * 2-D array, and frees it with mxDestroyArray. Dispose and the finalizer share one release path.
 * That path zeroes the pointer after the first release, so later calls do nothing.
 */
using System;

using Microsoft.Win32;

namespace Sellezo.PyroSmart.Analysis.MatlabWrapper
{
    /// <summary>
    /// Contains a matrix as handled by matlab.
    /// </summary>
    public class MatlabMatrix : IDisposable
    {
        public MatlabMatrix(double data)
        {
            m_matrixPointer = CMatlabWrapper.DoubleToMxScalar(data);
        }
        public MatlabMatrix(double[] data)
        {
            m_matrixPointer = CMatlabWrapper.DoubleArrayToMxVector(data);
        }
        public MatlabMatrix(double[,] data)
        {
            m_matrixPointer = CMatlabWrapper.DoubleMatrixToMxMatrix(data);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disp flag is ignored because the only resource is the unmanaged array, which must be
        /// freed on both paths.
        /// </summary>
        protected virtual void Dispose(bool disp)
        {
            if (m_matrixPointer != IntPtr.Zero)
            {
                CMatlabWrapper.mxDestroyArray(m_matrixPointer);
                m_matrixPointer = IntPtr.Zero;
            }
        }

        ~MatlabMatrix()
        {
            Dispose(false);
        }


        /// <summary>
        /// Stays IntPtr.Zero if the converter failed, and then nothing is destroyed.
        /// </summary>
        private IntPtr m_matrixPointer;		// Pointer to matrix in Matlab format.
    }
}
