/*
 * Adds and removes the shell registration for three file extensions. Each extension key under
 * HKEY_CLASSES_ROOT points to a key named by its description, and that key's Shellex\IconHandler
 * holds one fixed CLSID. The same CLSID is also listed under HKEY_LOCAL_MACHINE's Shell
 * Extensions\Approved key. Failures are traced with their exception type and rethrown, so the
 * installer sees them. Separate helpers read an application path from the first value of a
 * registry key.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;


namespace PyroMarkLauncher
{
    public class RegistryWriter
    {
        /// <summary>
        /// Runs before the first use of any member. Trace.Listeners is process-wide, so clearing it
        /// and adding the file listener sends every Trace call in the process to the log. The file
        /// name is relative and resolves against the working directory.
        /// </summary>
        static RegistryWriter()
        {
            //create log-file
            System.Diagnostics.Trace.AutoFlush = true;
            
            System.Diagnostics.Trace.Listeners.Clear();

            //instead add a TraceListener (DefaultTraceListener would write to console & GUI which toally bores the user)
            System.Diagnostics.Trace.Listeners.Add(new TextWriterTraceListener("PyroMarkLauncherInstall.log"));
        }

        /// <summary>
        /// Registers the file with the current user
        /// </summary>
        /// <exception cref="Exception">Registry access failed</exception>
        public static void EditRegistry()
        {
            try
            {
                RegisterFileType(".pyro", "PyroMark File", ShellexIconHandlerGuid);
                RegisterFileType(".pyrorun", "PyroMark Run File", ShellexIconHandlerGuid);
                RegisterFileType(".pyrosetup", "PyroMark Assay File", ShellexIconHandlerGuid);
                
                // A missing Approved key gives null here and is only traced, while an exception
                // from OpenSubKey, such as denied access, is rethrown.
                RegistryKey approvedShellExt = null;
                try
                {
                    approvedShellExt = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved\", true);
                }
                catch (System.Exception e)
                {
                    Trace.WriteLine(string.Format("PyroMarkLauncher: Editing registry failed with an exception of type {0}.", e.GetType()));
                    throw;
                }


                if (approvedShellExt == null)
                {
                    Trace.WriteLine("PyroMarkLauncher: Could not open subkey in registry.");
                }
                else {
                    approvedShellExt.SetValue(ShellexIconHandlerGuid, "Shell-extension for pyro-sequencing files");
                    approvedShellExt.Close();
                    Trace.WriteLine("PyroMarkLauncher: Editing registry succeeded!");
                }
            }
            catch (System.Exception)
            {
                Trace.WriteLine("PyroMarkLauncher: Editing registry failed!");
                throw;
            }


        }

        /// <summary>
        /// The existence check scans all subkey names case-insensitively instead of opening the key
        /// directly. With Purge the key named by the extension's default value is also deleted.
        /// Install passes false, so that key survives and RegisterFileType rewrites it.
        /// </summary>
        private static void UnregisterFileType(string FileExtension, bool Purge)
        {

            try
            {
                bool extensionExists = false;


                //check if entry exists (must be in loop as Registry.ClassesRoot.OpenSubKey(FileExtension,false) does not find .pyro instead .pyrorun & .pyrosetup were found
                foreach (string subkey in Registry.ClassesRoot.GetSubKeyNames())
                {
                    if (FileExtension.ToUpper().Equals(subkey.ToUpper()))
                    {
                        extensionExists = true;
                        break;
                    }
                }

                //remove if entry exists
                if (extensionExists)
                {
                    if (Purge)
                    {

                        // For example, ".pyrorun" holds "PyroMark Run File", so the whole
                        // "PyroMark Run File" tree is removed before the ".pyrorun" key itself.
                        string oldKeyName = (string)Registry.ClassesRoot.OpenSubKey(FileExtension).GetValue("");
                        if (!string.IsNullOrEmpty(oldKeyName))
                            Registry.ClassesRoot.DeleteSubKeyTree(oldKeyName);

                    }

                    Registry.ClassesRoot.DeleteSubKeyTree(FileExtension);
                }
            }
            catch (System.Exception e)
            {
                Trace.WriteLine(string.Format("PyroMarkLauncher: Un-registering file-type failed with an exception of type {0}.", e.GetType()));
                throw;
            }

        }

        /// <summary>
        /// Resulting layout for ".pyrorun": HKCR\.pyrorun defaults to "PyroMark Run File", and
        /// HKCR\PyroMark Run File defaults to the same text and holds Shellex\IconHandler, whose
        /// default is the GUID. Any earlier extension key is deleted first, so stale values under
        /// it do not remain.
        /// </summary>
        private static void RegisterFileType(string FileExtension, string description, string GUID)
        {
            UnregisterFileType(FileExtension, false);


            RegistryKey regKey = null;

            try
            {
                regKey = Registry.ClassesRoot.CreateSubKey(FileExtension);
                regKey.SetValue("", description);

                // The description text doubles as the key name, so two extensions with the same
                // description would share one key.
                regKey = Registry.ClassesRoot.CreateSubKey(description);
                regKey.SetValue("", description);


                regKey = regKey.CreateSubKey("Shellex");
                regKey = regKey.CreateSubKey("IconHandler");

                regKey.SetValue("", GUID);

                regKey.Close();
                
            }
            catch (System.Exception e)
            {
                Trace.WriteLine(string.Format("PyroMarkLauncher: Registering file-type failed with an exception of type {0}.", e.GetType()));
                throw;
            }
        }

        /// <summary>
        /// Reverses EditRegistry. Purging deletes each description-named key along with its
        /// extension key, and DeleteValue with false does not throw when the approval value is
        /// already gone.
        /// </summary>
        public static void RemoveRegistryChanges()
        {
            UnregisterFileType(".pyro", true);
            UnregisterFileType(".pyrorun", true);
            UnregisterFileType(".pyrosetup", true);

            RegistryKey approvedShellExt = null;
            try
            {
                approvedShellExt = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Shell Extensions\Approved\", true);
                approvedShellExt.DeleteValue(ShellexIconHandlerGuid, false);
                approvedShellExt.Close();
                Trace.WriteLine("PyroMarkLauncher: Removing registry entries succeeded!");
            }
            catch (System.Exception e)
            {
                Trace.WriteLine(string.Format("PyroMarkLauncher: Editing registry failed with an exception of type {0}.", e.GetType()));
                throw;
            }
        }


        /// <summary>
        /// Reads the key through the registry view that matches the process bitness and returns the
        /// data of its first value. Any exception is swallowed and gives null, for example an
        /// IndexOutOfRangeException from a key that has no values.
        /// </summary>
        public static string GetPathFromRegistry(string regKey)
        {
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(regKey);
                if (key != null)
                {
                    string name = key.GetValueNames()[0];
                    return key.GetValue(name).ToString();
                }
            }
            catch (Exception ex) { }

            return null;
        }

        /// <summary>
        /// Forces the 32-bit view whatever the process bitness is. The contract is otherwise the
        /// same: the first value's data, or null on a missing key or any exception.
        /// </summary>
        public static string GetPathFromRegistry_x86(string regKey)
        {
            try
            {
                String installPath = string.Empty;
                RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                RegistryKey key = localKey.OpenSubKey(regKey);
                if (key != null)
                {
                    string name = key.GetValueNames()[0];
                    installPath = key.GetValue(name).ToString();
                    return installPath;
                }
            }
            catch (Exception ex) { }

            return null;
        }

        /// <summary>
        /// Forces the 64-bit view. On a 32-bit operating system, OpenBaseKey returns the 32-bit
        /// view instead.
        /// </summary>
        public static string GetPathFromRegistry_x64(string regKey)
        {
            try
            {
                String installPath = string.Empty;
                RegistryKey localKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                RegistryKey key = localKey.OpenSubKey(regKey);
                if (key != null)
                {
                    string name = key.GetValueNames()[0];
                    installPath = key.GetValue(name).ToString();
                    return installPath;
                }
            }
            catch (Exception ex) { }

            return null;
        }

        /// <summary>
        /// Install and uninstall both use this value, in the IconHandler default and as the
        /// Approved value name, so removal only finds entries written with the same string.
        /// </summary>
        private static string ShellexIconHandlerGuid = "{D7E077F1-CDF0-4F57-87A6-9E046C321E80}";

    }
}
