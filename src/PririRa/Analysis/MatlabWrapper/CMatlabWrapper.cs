/*
 * Converts between .NET numeric values and MATLAB mxArray handles through P/Invoke calls into
 * libmx.dll. The To-Mx helpers allocate a double array, fill its real data buffer and return the
 * raw pointer, or IntPtr.Zero when the native call throws. The caller owns that pointer and frees
 * it with Destroy or by wrapping it in MatlabMatrix. The Mx-To helpers read an existing array
 * after checking its class and shape, and throw ApplicationException on a mismatch. Native data is
 * column-major, so the matrix converters loop over columns first.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.Win32;

namespace PririRa.Analysis.MatlabWrapper
{
    [ClassInterface(ClassInterfaceType.None)]
    public class CMatlabWrapper
    {
        public CMatlabWrapper()
        {
        }
        /// <summary>
        /// Passed to mxCreateDoubleMatrix; the helpers here only ever request mxREAL.
        /// </summary>
        public enum mxComplexity
        {
            mxREAL = 0,
            mxCOMPLEX = 1
        };

        /// <summary>
        /// Returned by mxGetClassID; the readers accept DOUBLE, and also INT32 in
        /// MxVectorToIntegerArray.
        /// </summary>
        public enum mxClassID
        {
            UNKNOWN = 0,
            CELL = 1,
            STRUCT = 2,
            OBJECT = 3,
            CHAR = 4,
            SPARSE = 5,
            DOUBLE = 6,
            SINGLE = 7,
            INT8 = 8,
            UINT8 = 9,
            INT16 = 10,
            UINT16 = 11,
            INT32 = 12,
            UINT32 = 13,
            INT64 = 14,
            UINT64 = 15,
            FUNCTION = 16,
            OPAQUE = 17
        };

        #region Matlab Wrappers

        #region libmx.dll

        /// <summary>
        /// mxGetN gives the column count and mxGetM the row count, both read as int here.
        /// </summary>
        [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int mxGetN(IntPtr pa);
        [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int mxGetM(IntPtr pa);
        [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
        internal extern static int mxDestroyArray(IntPtr pa);
        /// <summary>
        /// Callers pass the row count first and the column count second, whatever the parameter
        /// names say.
        /// </summary>
        [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
        internal extern static IntPtr mxCreateDoubleMatrix(int n, int m, mxComplexity c);
        [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
        internal extern static IntPtr mxCreateScalarDouble(double data);
        [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
        public extern static IntPtr mxCreateString(string str);

        [DllImport("libmx.dll", CallingConvention = CallingConvention.Cdecl)]
        internal extern static mxClassID mxGetClassID(IntPtr pa);

		[DllImport("libmx.dll", CallingConvention=CallingConvention.Cdecl)]
		public extern static IntPtr mxGetData(IntPtr pa);
		
		[DllImport("libmx.dll", CallingConvention=CallingConvention.Cdecl)]
		internal extern static IntPtr mxGetPr(IntPtr pa);

		#endregion

        #endregion Matlab Wrappers

        /// <summary>
        /// Any exception from the native call, such as the DLL failing to load, becomes
        /// IntPtr.Zero, so callers must test the result.
        /// </summary>
        public static unsafe IntPtr StringToMxString(string data)
        {
            IntPtr str;

            try
            {
                str = mxCreateString(data);
            }
            catch
            {
                return IntPtr.Zero;
            }
            return str;
        }

        /// <summary>
        /// The int is widened to double, so the result is a double-class scalar, not an int32 one.
        /// </summary>
        public static IntPtr IntegerToMxScalar(int data)
        {
            return DoubleToMxScalar(data);
        }

        public static unsafe IntPtr DoubleToMxScalar(double data)
        {
            IntPtr pdata;
            double* dbldata;

            try
            {
                pdata = mxCreateScalarDouble(data);
            }
            catch
            {
                return IntPtr.Zero;
            }

            // Writes the value again through the real-data pointer, and only when allocation
            // succeeded, so a zero pointer is returned untouched.
            if (pdata != IntPtr.Zero)
            {
                dbldata = (double*)mxGetPr(pdata).ToPointer();
                *dbldata = data;
            }

            return pdata;
        }

        /// <summary>
        /// Copies each int into a double so the result is a 1×N double row vector.
        /// </summary>
        public static IntPtr IntegerArrayToMxVector(int[] data)
        {
            double[] db = new double[data.Length];
            for (int i = 0; i < data.Length; i++)
                db[i] = data[i];
            return DoubleArrayToMxVector(db);
        }

        public static IntPtr DoubleArrayToMxVector(double[] data)
        {
            // A null array throws NullReferenceException here, before the try block.
            int nelem = data.Length;
            IntPtr pdata;

            try
            {
                pdata = mxCreateDoubleMatrix(1, nelem, mxComplexity.mxREAL);
            }
            catch
            {
                return IntPtr.Zero;
            }

            // An empty input still yields a valid 1×0 array; the copy is skipped because there is
            // nothing to write.
            if (pdata != IntPtr.Zero && data.Length > 0)
            {
                Marshal.Copy(data, 0, mxGetPr(pdata), data.Length);
            }

            return pdata;
        }

        /// <summary>
        /// Same as IntegerArrayToMxVector but produces an N×1 column vector.
        /// </summary>
        public static IntPtr IntegerArrayToMxColVector(int[] data)
        {
            double[] db = new double[data.Length];
            for (int i = 0; i < data.Length; i++)
                db[i] = data[i];
            return DoubleArrayToMxColVector(db);
        }

        public static IntPtr DoubleArrayToMxColVector(double[] data)
        {
            int nelem = data.Length;
            IntPtr pdata;

            try
            {
                pdata = mxCreateDoubleMatrix(nelem, 1, mxComplexity.mxREAL);
            }
            catch
            {
                return IntPtr.Zero;
            }

            if (pdata != IntPtr.Zero && data.Length > 0)
            {
                Marshal.Copy(data, 0, mxGetPr(pdata), data.Length);
            }

            return pdata;
        }

        /// <summary>
        /// Element [row, col] of the .NET array goes to offset col*m+row in the native buffer.
        /// Example: {{1,2},{3,4}} is written as 1, 3, 2, 4.
        /// </summary>
        public static unsafe IntPtr DoubleMatrixToMxMatrix(double[,] fromMatrix)
        {
            int m = fromMatrix.GetLength(0);
            int n = fromMatrix.GetLength(1);
            IntPtr mxMatrix;

            try
            {
                mxMatrix = mxCreateDoubleMatrix(m, n, mxComplexity.mxREAL);
            }
            catch
            {
                return IntPtr.Zero;
            }

            double* ptr;

            if (mxMatrix != IntPtr.Zero)
            {
                ptr = (double*)mxGetPr(mxMatrix).ToPointer();
                // This is column first normally!
                for (int i = 0; i < n; i++)
                    for (int j = 0; j < m; j++)
                        *ptr++ = fromMatrix[j, i];
            }

            return mxMatrix;
        }

        /// <summary>
        /// Rejects anything other than a 1×1 double array before reading the first element of its
        /// data buffer.
        /// </summary>
        public static unsafe double MxScalarToDouble(IntPtr data)
        {
            mxClassID classId = mxGetClassID(data);

            if (classId != mxClassID.DOUBLE)
            {
                throw (new ApplicationException("Wrong type in matlab matrix. Should be double"));
            }

            if (mxGetM(data) != 1 || mxGetN(data) != 1)
                throw (new ApplicationException("Wrong size of data. Should be a scalar"));

            double* dbldata = (double*)mxGetData(data).ToPointer();

            return *dbldata;
        }

        public static unsafe int[] MxVectorToIntegerArray(IntPtr data)
        {
            int m = mxGetM(data);
            int n = mxGetN(data);
            mxClassID classId = mxGetClassID(data);
            int[] outdata;

            // A 1×1 array takes this first branch and yields one element. An array with a zero
            // dimension falls through to the empty case, and an array with both dimensions above 1
            // is rejected. Shape is checked before class, so a wrongly shaped array of any class
            // reports the size error.
            if (n == 1 && m > 0) // Column vector
            {
                outdata = new int[m];
            }
            else if (n > 0 && m == 1) // row vector
            {
                outdata = new int[n];
            }
            else if (m == 0 || n == 0)
            {
                outdata = new int[0];
            }
            else
            {
                throw (new ApplicationException("Wrong size of data. Should be a an array"));
            }

            double* dbldata;
            int* intdata;

            // Doubles are rounded with Math.Round's default midpoint rule, which rounds to even:
            // 2.5 becomes 2 and 3.5 becomes 4.
            if (classId == mxClassID.DOUBLE)
            {
                IntPtr idata = mxGetData(data);
                dbldata = (double*)idata.ToPointer();
                for (int i = 0; i < outdata.Length; i++)
                    outdata[i] = (int)Math.Round(*dbldata++);
            }
            else if (classId == mxClassID.INT32)
            {
                intdata = (int*)mxGetData(data).ToPointer();
                for (int i = 0; i < outdata.Length; i++)
                    outdata[i] = *intdata++;
            }
            else
            {
                throw (new ApplicationException("Wrong type in matlab matrix. Should be double or int32"));
            }

            return outdata;
        }

        /// <summary>
        /// Unlike the integer reader, this checks the class before the shape, and it copies doubles
        /// unchanged.
        /// </summary>
        public static unsafe double[] MxVectorToDoubleArray(IntPtr data)
        {
            int m = mxGetM(data);
            int n = mxGetN(data);
            mxClassID classId = mxGetClassID(data);

            if (classId != mxClassID.DOUBLE)
            {
                throw (new ApplicationException("Wrong type in matlab matrix. Should be double"));
            }

            double[] outdata;

            if (n == 1 && m > 0) // Column vector
            {
                outdata = new double[m];
            }
            else if (n > 0 && m == 1) // row vector
            {
                outdata = new double[n];
            }
            else if (m == 0 || n == 0)
            {
                outdata = new double[0];
            }
            else
            {
                throw (new ApplicationException("Wrong size of data. Should be a an array"));
            }

            double* dbldata = (double*)mxGetData(data).ToPointer();
            for (int i = 0; i < outdata.Length; i++)
                outdata[i] = *dbldata++;


            return outdata;
        }

        /// <summary>
        /// Takes any m×n double array with no shape limit, and undoes DoubleMatrixToMxMatrix.
        /// Example: a 2×2 buffer 1, 3, 2, 4 comes back as {{1,2},{3,4}}.
        /// </summary>
        public static unsafe double[,] MxMatrixToDoubleMatrix(IntPtr data)
        {
            int m = mxGetM(data);
            int n = mxGetN(data);
            mxClassID classId = mxGetClassID(data);

            if (classId != mxClassID.DOUBLE)
            {
                throw (new ApplicationException("Wrong type in matlab matrix. Should be double"));
            }

            double[,] outdata = new double[m, n];

            double* dbldata = (double*)mxGetData(data).ToPointer();
            for (int x = 0; x < n; x++)
                for (int y = 0; y < m; y++)
                    outdata[y, x] = *dbldata++;

            return outdata;
        }

        /// <summary>
        /// Frees a pointer returned by one of the To-Mx helpers when it was not handed to
        /// MatlabMatrix, which frees its own.
        /// </summary>
        public static void Destroy(IntPtr pa)
        {
            mxDestroyArray(pa);
        }

    }
}
