using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.Diagnostics;

namespace PyroMarkLauncherSetupHelpInstaller
{
    /// <summary>
    /// Installer implementation in accordance with instructions of MSDN: 
    /// How to: Walkthrough: Creating an MSI Custom Action.
    /// </summary>
    [RunInstaller(true)]
    public class ShellInstallLauncher : Installer
    {
        #region Constructor

        /// <summary>
        /// Static constructor of the <see cref="ShellInstallLauncher"/>.
        /// </summary>
        static ShellInstallLauncher()
        {
            // Add tracing and make automatic flush.
            Trace.AutoFlush = true;
            // Clearing the listeners drops the default listener, so trace output goes only to the
            // log file named below, which is given as a relative path.
            Trace.Listeners.Clear();
            Trace.Listeners.Add(new TextWriterTraceListener("PyroMarkLauncherSetupHelpInstall.log"));
        }
        #endregion

        #region methods

        /// <summary>
        /// This method surely runs after the Committing and if
        /// installation completed without any error.
        /// 
        /// Starts the installation of the passed MSI package.
        /// </summary>
        /// <param name="stateSaver">
        /// It takes contains data fetched and modified/created on other
        /// stages of the installation. For example, it stores 
        /// the path to the binary and this information can be used
        /// by other Installer class execution stages.
        /// </param>
        public override void Commit(IDictionary stateSaver)
        {
            // Gets the path to the MSI package to install.
            string vdir = Context.Parameters["VDir"];

            // Gets the path to the setup file which was executed
            // for this installation.
            string setupFilePath = Context.Parameters["assemblypath"];

            // Do anything only if the package path was passed.
            if (false == string.IsNullOrEmpty(vdir))
            {
                // Correct the current directory path to avoid possible
                // missfunction because of the 'Program Files' folder.
                Directory.SetCurrentDirectory(
                    Environment.GetFolderPath(
                    Environment.SpecialFolder.DesktopDirectory));

                // Double quotes are removed so that the package path cannot end the quoted
                // argument early. For example, a VDir of C:\pkg\"my".msi becomes /i
                // "C:\pkg\my.msi" /quiet.
                string arg = String.Format(
                    "/i \"{0}\" /quiet",
                    vdir.Replace("\"", string.Empty));
                // Any exception from starting msiexec or from deleting the state file reaches the
                // single catch below and fails the commit.
                try
                {
                    // The attempt is logged before the start, so the log holds the argument even
                    // when Process.Start throws.
                    Trace.WriteLine(
                        string.Format(
                        "ShellInstallLauncher: Starting process 'msiexec.exe' with argument '{0}'...",
                        arg));
                    // Install the passed package quietly via MSI.
                    Process.Start("msiexec.exe", arg);

                    // If setup file was passed, it allows
                    // us to remove the installation state 
                    // because it will not be needed anymore.

                    if (false == string.IsNullOrEmpty(setupFilePath))
                    {
                        // Replace the extension with 
                        // the proper extension.
                        string stateFileName =
                            Path.ChangeExtension(
                            setupFilePath,
                            "InstallState");
                        // The state file sits beside the setup assembly with its extension
                        // replaced. For example, C:\app\Setup.dll maps to
                        // C:\app\Setup.InstallState.
                        FileInfo stateInfo = new FileInfo(stateFileName);

                        // Check if the state file is exists 
                        // on this path.
                        if (stateInfo.Exists)
                        {
                            // Deletion happens right after msiexec is launched, without waiting
                            // for it, so the state file is removed whether or not the follow-up
                            // package later succeeds.
                            stateInfo.Delete();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The message and the argument are logged before the rethrow. The bare throw
                    // keeps the original stack trace, and the exception fails the commit step.
                    Trace.WriteLine(
                        string.Format(
                        "ShellInstallLauncher: Starting process 'msiexec.exe' with argument '{0}' failed with error '{1}'!",
                        // Pass the exception
                        // message as error information.
                        arg, ex.Message));

                    // Throw this exception again.
                    throw;
                }
            }
            // If VDir parameter is not passes, 
            // handle this as a error.
            else
            {
                // This branch is reached when VDir is missing or empty. The InstallException makes
                // the installation fail instead of finishing without the follow-up package.
                Trace.WriteLine(
                    "ShellInstallLauncher: Virtual directory information is not passed!");
                // Throw an installation exception.
                throw new InstallException("Virtual directory information is not passed.");
            }
        }

        /// <summary>
        /// Idempotent.
        /// </summary>
        /// <param name="stateSaver">
        /// It takes contains data fetched and modified/created on other
        /// stages of the installation. For example, it stores 
        /// the path to the binary and this information can be used
        /// by other Installer class execution stages.
        /// </param>
        public override void Install(IDictionary stateSaver)
        {
            // This step only writes to the log. The catch keeps a logging failure from aborting
            // the installation.
            try
            {
                Trace.WriteLine("ShellInstallLauncher: Installation succeeded.");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(
                    string.Format(
                    "ShellInstallLauncher: Installation failed with error '{0}'!",
                    // Pass the exception
                    // message as error information.
                    ex.Message));
            }
        }

        /// <summary>
        /// Logs the rollback of the installation.
        /// </summary>
        /// <param name="stateSaver">
        /// It takes contains data fetched and modified/created on other
        /// stages of the installation. For example, it stores 
        /// the path to the binary and this information can be used
        /// by other Installer class execution stages.
        /// </param>
        public override void Rollback(IDictionary stateSaver)
        {
            // Rollback only writes to the log. Any exception is caught so that the rollback itself
            // never throws from here.
            try
            {
                Trace.WriteLine("ShellInstallLauncher: Rollback succeeded.");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(
                    string.Format(
                    "ShellInstallLauncher: Rollback failed with error '{0}'!",
                    // Pass the exception
                    // message as error information.
                    ex.Message));
            }
        }

        /// <summary>
        /// Logs the removal of the installation.
        /// </summary>
        /// <param name="stateSaver">
        /// It takes contains data fetched and modified/created on other
        /// stages of the installation. For example, it stores 
        /// the path to the binary and this information can be used
        /// by other Installer class execution stages.
        /// </param>
        public override void Uninstall(IDictionary stateSaver)
        {
            // Uninstall only writes to the log. Exceptions are caught and logged, so removal is
            // not aborted by this class.
            try
            {
                Trace.WriteLine("ShellInstallLauncher: Removing succeeded.");
            }
            catch (Exception ex)
            {
                Trace.WriteLine(
                    string.Format(
                    "ShellInstallLauncher: Removing failed with error '{0}'!",
                    // Pass the exception
                    // message as error information.
                    ex.Message));
            }
        }
        #endregion
    }
}
