/*
 * Manages instrument parameter files for one loaded document. Files are kept in a read-only
 * application folder and a per-user data folder that is created on demand.
 * OpenInstrumentParameters or LoadInstrumentParameters fills the shared document field, and every
 * property, save, copy and rename call works on that field. So one of the two loaders must run
 * first. Property setters set the Dirty flag, and SaveDocument clears it. Each save path closes
 * the document after writing it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Sellezo.PyroSmart.BusinessLayer;
using Sellezo.PyroSmart.BusinessLayer.Interfaces;
using Sellezo.PyroSmart.Analysis;
using Sellezo.PyroSmart.BusinessLayer.BusinessObjects;
using Sellezo.PyroSmart.Gui.Run;
using Sellezo.PyroSmart.Gui.Properties;
using Sellezo.PyroSmart.Instrument.PyroMark.Client;
using Sellezo.PyroSmart.Instrument.PyroMark.Client.Exceptions;
using Sellezo.PyroSmart.Instrument.PyroMark.Client.Interfaces;
using Sellezo.PyroSmart.Instrument.PyroMark.ClientBindingHelper;
using Sellezo.PyroSmart.Utils;

namespace Sellezo.PyroSmart.Gui.InstrumentMethodManagement
{
    internal class InstrumentMethodManagementController
    {
        #region Fields


        /// <summary>
        /// The document currently being edited. It is replaced on each open or load and closed by
        /// SaveDocumentAs and CopyToUserParameters.
        /// </summary>
        IInstrumentSetup document;
        /// <summary>
        /// Set to true by the pressure and pulse-time setters, but not by Note or Name. It is reset
        /// by the loaders and by SaveDocument.
        /// </summary>
        bool dirty = false;
        #endregion

        #region Constructors

        public InstrumentMethodManagementController()
        {
        }

        #endregion

        #region Properties

        public bool Dirty
        {
            get { return dirty; }
            set { dirty = value; }
        }

        /// <summary>
        /// Opens the instrument parameters with the given name
        /// </summary>
        /// <returns>True if the parameters could be opened, otherwise false</returns>
        public bool OpenInstrumentParameters(string name, bool readOnly)
        {
            // If no file exists for the name in the chosen folder, path is String.Empty and is
            // still passed to the factory.
            string path = GetDocumentFileNameAndFullPath(name, readOnly);

            bool success = false;
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            document = (IInstrumentSetup)factory.Copy(path);
            // Dirty is reset before the null check, so a failed open also leaves the controller
            // not dirty.
            Dirty = false;
            if (document != null)
            {
                success = true;
            }
            return success;
        }
        /// <summary>
        /// Loads from an explicit path instead of a name. It reports success only when the
        /// factory returned a document.
        /// </summary>
        public bool LoadInstrumentParameters(string path)
        {
            bool success = false;
            PyroSmartBOFactory factory = PyroSmartBOFactory.Instance();
            document = (IInstrumentSetup)factory.Copy(path);
            Dirty = false;

            success = document != null;
            return success;
        }

        public static bool ExistsInUserFolder(string name)
        {
            // Despite its name, this returns true when the name exists in either the user folder
            // or the default application folder.
            return (ExistsInFolder(name, GetUserInstrumentParametersDirectoryName()) ||
                    ExistsInFolder(name, GetDefaultInstrumentParametersDirectoryName()));
        }

        private static bool ExistsInFolder(string name, string folder)
        {
            string fileName = name + Resources.InstrumentParameterExtention;

            string path = Path.Combine(folder, fileName);

            return File.Exists(path);
        }
        public string CopyToNewMethod()
        {
            string folder = GetUserInstrumentParametersDirectoryName();

            // The new name is the current name plus "(", a part from GetNewUnusedFileName, and a
            // closing ")". The ")" and extension passed in are the suffix that helper checks
            // against, and the ")" is appended again here because the helper's result does not
            // include it.
            string name = FileOperations.GetNewUnusedFileName(folder, this.Name+"(", ")" + Resources.InstrumentParameterExtention) + ")";

            string fullName = Path.Combine(folder, name) + Resources.InstrumentParameterExtention;
            // SaveDocumentAs closes the current document after writing the copy. The returned name
            // has no extension.
            SaveDocumentAs(fullName);

            return name;
        }

        public decimal ReagentPressure
        {
            get { return (decimal)document.ReagentPressure; }
            set
            {
                Dirty = true;
                // The decimal-to-int cast drops the fraction toward zero, so 400.7 is stored as
                // 400.
                document.ReagentPressure = (int)value;
                // The priming pressure is always forced to match the reagent pressure, so the two
                // cannot be set separately through this controller.
                document.ReagentPrimingPressure = (int)value;
            }
        }

        public decimal NucleotidePressure
        {
            get { return (decimal)document.NucleotidePressure; }
            set
            {
                Dirty = true;
                document.NucleotidePressure = (int)value;
                document.NucleotidePrimingPressure = (int)value;
            }
        }
        public decimal NucleotidePulseTime
        {
            get { return (decimal)document.NucleotidePulseTime; }
            set
            {
                Dirty = true;
                // Stored as float, so the decimal value set here can read back with a small
                // rounding difference.
                document.NucleotidePulseTime = (float)value;
            }
        }

        public decimal SubstratePulseTime
        {
            get { return (decimal)document.SubstratePulseTime; }
            set
            {
                Dirty = true;
                document.SubstratePulseTime = (float)value;
            }
        }

        public decimal EnzymePulseTime
        {
            get { return (decimal)document.EnzymemixPulseTime; }
            set
            {
                Dirty = true;
                document.EnzymemixPulseTime = (float)value;
            }
        }

        public string Note
        {
            get { return document.Note; }
            // Unlike the other setters, changing the note does not mark the controller dirty.
            set { document.Note = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns file names without extension from one folder, or null if any exception occurs,
        /// for example when the default folder is missing.
        /// </summary>
        public static string[] GetInstrumentParameters(bool fromDefaultLocation)
        {
            try
            {
                string folder;
                if (fromDefaultLocation)
                {
                    folder = GetDefaultInstrumentParametersDirectoryName();
                }
                else
                {
                    // Getting the user folder creates it if it is absent, so listing user
                    // parameters never fails on a missing user folder.
                    folder = GetUserInstrumentParametersDirectoryName();
                }

                string[] paths = Directory.GetFiles(folder, "*" + Resources.InstrumentParameterExtention);
                if (paths != null)
                {
                    for (int i = 0; i < paths.Length; i++)
                    {
                        paths[i] = Path.GetFileNameWithoutExtension(paths[i]);
                    }
                }
                return paths;
            }
            catch (Exception)
            {
                //Intentionally ignore
            }
            return null;
        }
        public static string[] GetInstrumentParameters()
        {
            // A null result from either folder is treated as an empty list, so a failure in one
            // folder still returns the other folder's names.
            string[] paths = GetInstrumentParameters(true) ?? new string[0];
            string[] paths2 = GetInstrumentParameters(false) ?? new string[0];


            List<string> result = new List<string>(paths.Length + paths2.Length);

            // Default-folder names are added first. A user file with the same name therefore
            // appears only once, and String.Contains-style equality is case-sensitive, so "A" and
            // "a" are both kept.
            foreach (string s in paths)
            {
                if (!result.Contains(s) && !String.IsNullOrEmpty(s))
                {

                    result.Add(s);
                }
            }
            foreach (string s in paths2)
            {
                if (!result.Contains(s) && !String.IsNullOrEmpty(s))
                {

                    result.Add(s);
                }
            }

            return result.ToArray();
        }

        public static string GetDefaultInstrumentParametersDirectoryName()
        {
            // Resolves under the application's base directory, so these files ship with the
            // program.
            string appFolder = AppDomain.CurrentDomain.BaseDirectory;
            string initFolder = Path.Combine(appFolder, Resources.InstrumentParameterFolder);

            return initFolder;
        }


        private static string GetUserInstrumentParametersDirectoryName()
        {
            // Application.UserAppDataPath is per user and per application. The folder is created
            // on every call if it is missing.
            string appFolder = Application.UserAppDataPath;
            string initFolder = Path.Combine(appFolder, Resources.InstrumentParameterFolder);

            if (!Directory.Exists(initFolder))
            {
                Directory.CreateDirectory(initFolder);
            }

            return initFolder;
        }

        private static string GetDocumentFileName(string name)
        {
            string fileName = name + Resources.InstrumentParameterExtention;

            return fileName;
        }

        /// <summary>
        /// readOnly selects the default folder, and otherwise the user folder is used. It returns
        /// String.Empty when the file is not there, and it never falls back to the other folder.
        /// </summary>
        public static string GetDocumentFileNameAndFullPath(string name, bool readOnly)
        {
            string fileName = GetDocumentFileName(name);

            string fullPath;

            if (readOnly)
            {
                fullPath = Path.Combine(GetDefaultInstrumentParametersDirectoryName(), fileName);
                if (File.Exists(fullPath)) { return fullPath; }
            }
            else
            {
                fullPath = Path.Combine(GetUserInstrumentParametersDirectoryName(), fileName);
                if (File.Exists(fullPath)) { return fullPath; }
            }
            return String.Empty;
        }

        /// <summary>
        /// Always builds the user-folder path without checking existence. It serves as the
        /// destination when renaming.
        /// </summary>
        public static string GetDocumentFileNameAndFullPath(string name)
        {
            string fileName = GetDocumentFileName(name);

            string fullPath = Path.Combine(GetUserInstrumentParametersDirectoryName(), fileName);

            return fullPath;
        }

        /// <summary>
        /// Saves the document in the user folder under the document name. 
        /// </summary>
        public void SaveDocument()
        {

            // The path comes from the document's own Name, so changing Name before saving writes
            // to a different file.
            string fullPath = Path.Combine(GetUserInstrumentParametersDirectoryName(), GetDocumentFileName(document.Name));
            SaveDocumentAs(fullPath);
            // Cleared only after the save call returns; if saving throws, the flag stays set.
            dirty = false;
        }

        /// <summary>
        /// Saves the document to the location specified and closes it.
        /// </summary>
        /// <param name="fullPath">The full path of the document to save</param>
        public void SaveDocumentAs(string fullPath)
        {
            // Stamps the current user as creator on every save, before the file is written.
            document.CreatedBy = PyroSmartUser.Instance().Name;
            PyroSmartBOFactory.Instance().Save(document, fullPath);
            document.Close();
        }
        /// <summary>
        /// Same target as SaveDocument, but it leaves CreatedBy unchanged and does not clear the
        /// dirty flag.
        /// </summary>
        public void CopyToUserParameters()
        {
            string fullPath = Path.Combine(GetUserInstrumentParametersDirectoryName(), GetDocumentFileName(document.Name));
            PyroSmartBOFactory.Instance().Save(document, fullPath);

            document.Close();
        }

        public void DeleteDocument(string nameToDelete)
        {
            // Only deletes from the user folder. A missing file yields an empty path for
            // File.Delete.
            File.Delete(GetDocumentFileNameAndFullPath(nameToDelete, false));
        }
        public void Rename(string oldName, string newName)
        {
            // The file is moved first and the in-memory name is updated only if the move succeeds.
            // The target name comes from the overload that performs no existence check.
            File.Move(GetDocumentFileNameAndFullPath(oldName, false), GetDocumentFileNameAndFullPath(newName));
            document.Name = newName;
        }

        public string Name
        {
            get { return document.Name; }
            set { document.Name = value; }
        }


        /// <summary>
        /// Writes fixed values through the public setters. As a result, Dirty becomes true and both
        /// priming pressures follow their pressures: the nucleotide pressure and its priming
        /// pressure become 625, and the reagent pressure and its priming pressure become 400.
        /// </summary>
        public void Revert()
        {
            string name=Name;
            decimal enzymePulseTime=60;
            decimal substratePulseTime=54;
            decimal pressure=625;
            decimal reagentPressure=400;
            decimal nucleotidePulseTime=4.3M;
            
            string note=string.Empty;

            this.SubstratePulseTime = substratePulseTime;
            this.EnzymePulseTime = enzymePulseTime;
            this.NucleotidePulseTime = nucleotidePulseTime;
            this.NucleotidePressure = pressure;
            this.ReagentPressure = reagentPressure;
            this.Note = note;            
        }
        #endregion
    }
}
