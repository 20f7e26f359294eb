/*
 * Saves a run setup document to a file in a per-test temporary folder and loads it back, and
 * checks that a file naming an unknown schema version is refused on load.
 */
using System;
using System.IO;
using PririRa.DataLayer.FileAccessor;
using PririRa.DataLayer.RunObjects.PyroSmartDO_1_2;
using PririRa.DataLayer.Services;
using PririRa.Exceptions;
using Xunit;

namespace PyroSmart.Tests
{
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, created in
        /// the constructor and deleted with its contents in Dispose.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "datalayer-" + Guid.NewGuid().ToString("N"));

        public DataLayerTests() { Directory.CreateDirectory(_dir); }

        public void Dispose() { Directory.Delete(_dir, true); }

        [Fact]
        public void RunSetupFileSavesAndLoadsBack()
        {
            string path = Path.Combine(_dir, "setup.pyrorun");
            PyroSmartDO runSetup = PyroSmartDOServices.CreatePyroSmartDORunSetup();
            runSetup.RunSetup.Name = "Q24 run";
            using (PyroSmartFA fa = new PyroSmartFA(runSetup))
            {
                Assert.True(fa.Save(path));
            }

            using (PyroSmartFA loaded = new PyroSmartFA())
            {
                Assert.True(loaded.Load(path));
                Assert.Equal(PyroSmartDOServices.PyroSmartDOType.RunSetup, loaded.PyroSmartDOType);
                Assert.Equal("Q24 run", loaded.PyroSmartDO.RunSetup.Name);
                Assert.Equal(path, loaded.FilePath);
            }
        }

        [Fact]
        public void FileOfUnknownVersionIsRefused()
        {
            string path = Path.Combine(_dir, "old.pyrorun");
            // The root's namespace names a schema version other than the ones the loader accepts.
            File.WriteAllText(path, "<PyroSmartDO xmlns=\"PyroSmartDO_0_9.xsd\" />");
            using (PyroSmartFA fa = new PyroSmartFA())
            {
                Exception ex = Assert.ThrowsAny<Exception>(() => fa.Load(path));
                // Load fails with some exception whose inner exception is the
                // UnsupportedStateException.
                Assert.IsType<UnsupportedStateException>(ex.InnerException);
            }
        }
    }
}
