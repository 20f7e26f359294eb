/*
 * Builds, copies, compares, writes and classifies PyroSmartDO containers, each meant to hold one
 * part: a run, run setup, run info, well setup or instrument setup. The parameterless creators
 * make an empty container through CreatePyroSmartDO and attach a fresh part from the matching
 * services class. The overloads that take an existing part put it in such a container and return
 * the result of Clone, an XML serialize-then-load round trip, instead of the container that holds
 * the caller's object. Equals and Clone both build on the MemoryStream that XMLSerialize returns,
 * and GetPyroSmartDOType reports which part a container carries.
 */
using System;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using System.IO;
using System.Xml.Serialization;

namespace PririRa.DataLayer.Services
{
    public class PyroSmartDOServices
    {
        #region Constructors

        public PyroSmartDOServices()
        {
        }
        #endregion

        #region Static methods
   
        /// <summary>
        /// Every public creator starts from this empty container, so any default set-up for a new
        /// PyroSmartDO belongs here.
        /// </summary>
        private static PyroSmartDO CreatePyroSmartDO()
        {
            PyroSmartDO so = new PyroSmartDO();            
            return so;
        }

        public static PyroSmartDO CreatePyroSmartDORun()
        {
            PyroSmartDO so = CreatePyroSmartDO();
            CRun obj = RunServices.CreateRun();
            so.Run = obj;
            return so;
        }

        public static PyroSmartDO CreatePyroSmartDOWellSetup()
        {
            PyroSmartDO so = CreatePyroSmartDO();
            CWellSetup obj = WellSetupServices.CreateWellSetup();
            so.WellSetup = obj;
            return so;
        }

        public static PyroSmartDO CreatePyroSmartDOInstrumentSetup()
        {
            PyroSmartDO so = CreatePyroSmartDO();
            CInstrumentSetup obj = InstrumentSetupServices.CreateInstrumentSetup();
            so.InstrumentSetup = obj;
            return so;
        }

        public static PyroSmartDO CreatePyroSmartDORunInfo()
        {
            PyroSmartDO so = CreatePyroSmartDO();
            CRunInfo obj = RunInfoServices.CreateRunInfo();
            so.RunInfo = obj;
            return so;
        }

        public static PyroSmartDO CreatePyroSmartDORunSetup()
        {
            PyroSmartDO so = CreatePyroSmartDO();
            CRunSetup obj = RunSetupServices.CreateRunSetup();
            so.RunSetup = obj;
            return so;
        }

        /// <summary>
        /// The default well setup made by the parameterless overload is overwritten at once; only
        /// its container is kept, and the caller receives the round-tripped copy rather than that
        /// container.
        /// </summary>
        public static PyroSmartDO CreatePyroSmartDOWellSetup(CWellSetup wellSetup)
        {
            PyroSmartDO so = CreatePyroSmartDOWellSetup();
            so.WellSetup = wellSetup;
           
            PyroSmartDO newso = Clone(so);
            so = null;

            return newso;
        }

        /// <summary>
        /// Hands the lookup to RunSetupServices.GetWellSetup; what comes back for an unknown well
        /// name is decided there, not here.
        /// </summary>
        public static PyroSmartDO CreatePyroSmartDOWellSetup(CRunSetup runSetup, string wellName)
        {
            return RunSetupServices.GetWellSetup(runSetup, wellName);
        }

        /// <summary>
        /// Returns null when the run or its RunSetup is null; otherwise it looks the well up by
        /// name in the run's setup.
        /// </summary>
        public static PyroSmartDO CreatePyroSmartDOWellSetup(CRun run, string wellName)
        {
           if (run != null && run.RunSetup != null)
           {
              return CreatePyroSmartDOWellSetup(run.RunSetup, wellName);
           }
           return null;
        }

        public static PyroSmartDO CreatePyroSmartDORunSetup(CRunSetup runSetup)
        {
            PyroSmartDO so = CreatePyroSmartDORunSetup();
            so.RunSetup = runSetup;

            PyroSmartDO newso = Clone(so);
            so = null;

            return newso;
        }

        public static PyroSmartDO CreatePyroSmartDOInstrumentSetup(CInstrumentSetup instrumentSetup)
        {
            PyroSmartDO so = CreatePyroSmartDOInstrumentSetup();
            so.InstrumentSetup = instrumentSetup;

            PyroSmartDO newso = Clone(so);
            so = null;

            return newso;
        }

        /// <summary>
        /// Tests the backing field __InstrumentSetup rather than the InstrumentSetup property, so
        /// null is returned whenever no instrument setup is stored.
        /// </summary>
        public static PyroSmartDO CreatePyroSmartDOInstrumentSetup(CRunSetup runSetup)
        {
            if (runSetup != null && runSetup.__InstrumentSetup != null)
            {
                return CreatePyroSmartDOInstrumentSetup(runSetup.InstrumentSetup);
            }
            return null;
        }

        /// <summary>
        /// Returns null for a null run, a null RunSetup, or a run setup without an instrument
        /// setup, the last case coming from the overload it calls.
        /// </summary>
        public static PyroSmartDO CreatePyroSmartDOInstrumentSetup(CRun run)
        {
            if (run != null && run.RunSetup != null)
            {
                return CreatePyroSmartDOInstrumentSetup(run.RunSetup);
            }
            return null;
        }

        public static PyroSmartDO CreatePyroSmartDORunInfo(CRunInfo runInfo)
        {
            PyroSmartDO so = CreatePyroSmartDORunInfo();
            so.RunInfo = runInfo;

            PyroSmartDO newso = Clone(so);
            so = null;

            return newso;
        }

        /// <summary>
        /// Compares two run objects and checks to see if they are equal. 
        /// The comparison is made using the xml serialized form of the objects.  
        /// To improve performance the check is made using the raw stream to see 
        /// if they are equal rather than verifying that they contain equivalent data.  
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        /// <returns></returns>
        public static bool Equals(PyroSmartDO obj1, PyroSmartDO obj2)
        {
            // Two nulls count as equal; exactly one null counts as unequal, and in both cases
            // nothing is serialized.
            if (obj1 == null)
            {
                return (obj2 == null);
            }
            else if (obj2 == null)
            {
                return false;
            }

            using (MemoryStream ms1 = XMLSerialize(obj1))
            {
                using (MemoryStream ms2 = XMLSerialize(obj2))
                {
                    return Equals(ms1, ms2);
                }
            }
        }

        /// <summary>
        /// Compares two streams byte by byte in 8096-byte chunks after a length check. A length
        /// mismatch sets equal to false, so the loop never runs. Two 10000-byte streams are read as
        /// 8096 bytes and then 1904 bytes, and each pass compares only the buffSize bytes the first
        /// read returned.
        /// </summary>
        private static bool Equals(MemoryStream mStream1, MemoryStream mStream2)
        {
            byte[] buffer1 = new byte[8096];
            byte[] buffer2 = new byte[8096];
            bool equal = true;

            //after serializing the position will be after the end of the stream
            //to perform a comparision move back to the begining of the stream
            if (mStream1.Length != mStream2.Length)
            {
                equal = false;
            }
            // Without these seeks the first Read would return 0, the loop would be skipped, and
            // any two streams of equal length would be reported equal.
            mStream1.Seek(0, SeekOrigin.Begin);
            mStream2.Seek(0, SeekOrigin.Begin);
  
            int buffSize = 0;
            while (equal &&
                (buffSize = mStream1.Read(buffer1, 0, 8096)) != 0)
            {
                // Its return value is not checked; since the lengths already match, a MemoryStream
                // read here yields the same count as the read from the first stream.
                mStream2.Read(buffer2, 0, 8096);

                for (int i = 0; i < buffSize; i++)
                {
                    if (buffer1[i] != buffer2[i])
                    {
                        equal = false;
                        break;
                    }
                }
            }
            
            return equal;
        }

        public static MemoryStream XMLSerialize(PyroSmartDO smartObj)
        {
            MemoryStream mStream = null;

            // This is only the starting capacity; the MemoryStream grows past 10240 bytes when the
            // XML is larger.
            int dsize = 10240;  // Initial size = 10K
            mStream = new MemoryStream(dsize);

            XmlSerializer s = new XmlSerializer(typeof(PyroSmartDO));
            // After Serialize the stream's position sits at its end, so callers must rewind before
            // reading, as Clone and Equals do; the caller also owns the returned stream and must
            // dispose it.
            s.Serialize(mStream, smartObj);

            s = null;
            return mStream;
        }

        public static void XMLSerialize(PyroSmartDO smartObj, string path)
        {
            FileStream fStream = null; 

            try
            {
                // FileMode.Create replaces an existing file, and the finally block closes the file
                // even when serialization throws, which can leave a partly written file behind.
                fStream = new FileStream(path, FileMode.Create);
                XMLSerialize(smartObj,path,fStream);
            }
            finally
            {
                if (fStream != null)
                {
                    fStream.Close();
                    fStream.Dispose();
                    fStream = null;
                }
            }
        }

        /// <summary>
        /// Writes at the stream's current position and flushes, but never closes the stream; the
        /// caller keeps ownership of it.
        /// </summary>
        public static void XMLSerialize(PyroSmartDO smartObj, string path, FileStream fStream)
        {
            XmlSerializer s = null;
            try
            {
                s = new XmlSerializer(typeof(PyroSmartDO));
                s.Serialize(fStream, smartObj);
                fStream.Flush(); 
            }
            finally
            {
                if (s != null)
                {
                    s = null;
                }
            }
        }

        [Obsolete]
        public static PyroSmartDO XMLDeserialize(string path)
        {
            FileStream fStream = null;
            PyroSmartDOLoader loader = null;

            try
            {
                // FileShare.Read lets other readers open the file while it is loaded; the finally
                // block closes it even when loading throws.
                fStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                loader = new PyroSmartDOLoader();
                PyroSmartDO smartObj = loader.XmlDeserialize(fStream);
                return smartObj;
            }
            finally
            {
                if (fStream != null)
                {
                    fStream.Close();
                    fStream.Dispose();
                    fStream = null;
                }

                if (loader != null)
                {
                    loader = null;
                }
            }
        }

        /// <summary>
        /// Produces the copy by serializing to memory and loading the bytes back through
        /// PyroSmartDOLoader.
        /// </summary>
        public static PyroSmartDO Clone(PyroSmartDO smartObj)
        {
            MemoryStream stream = XMLSerialize(smartObj);
            // XMLSerialize leaves the position at the end, so without this rewind the loader would
            // start reading past the data.
            stream.Position = 0;
   
            PyroSmartDOLoader loader = new PyroSmartDOLoader();
            PyroSmartDO clone = loader.XmlDeserialize(stream);

            return clone;
        }

        /// <summary>
        /// Checks the backing fields in a fixed order (Run, RunInfo, RunSetup, WellSetup,
        /// InstrumentSetup), and the first non-null one wins. A container holding both a RunSetup
        /// and a WellSetup reports RunSetup; a null container or one with no part set reports None.
        /// </summary>
        public static PyroSmartDOType GetPyroSmartDOType(PyroSmartDO smartObj)
        {

            if (smartObj == null)
            {
                return PyroSmartDOType.None;
            }

            if (smartObj.__Run != null)
            {
                return PyroSmartDOType.Run;
            }

            if (smartObj.__RunInfo != null)
            {
                return PyroSmartDOType.RunInfo;
            }
            if (smartObj.__RunSetup != null)
            {
                return PyroSmartDOType.RunSetup;
            }
            if (smartObj.__WellSetup != null)
            {
                return PyroSmartDOType.WellSetup;
            }
            if (smartObj.__InstrumentSetup != null)
            {
                return PyroSmartDOType.InstrumentSetup;
            }

            return PyroSmartDOType.None;
        }

        /// <summary>
        /// Declaration order runs from None = 0 through WellSetup = 5 and differs from the order in
        /// which GetPyroSmartDOType checks the fields.
        /// </summary>
        public enum PyroSmartDOType
        {
            /// <summary>
            /// None is 0, so it is also the default value of an uninitialised PyroSmartDOType.
            /// </summary>
            None = 0,
            Run,
            RunSetup,
            RunInfo,
            InstrumentSetup,
            WellSetup
        }

        #endregion Static methods
   }
}
