/*
 * Finds where each launchable application is installed by reading a path from a fixed Windows
 * Installer component key under HKEY_LOCAL_MACHINE. GetPathFromRegistry tries the 32-bit registry
 * view first and then the 64-bit view. GetQCpGApplicationPath instead calls
 * RegistryWriter.GetPathFromRegistry directly, so it reads only the view that matches the process.
 * Callers treat a null result as "not installed".
 */
using System;
using PyroMarkLauncher;

namespace PyroMarkLauncher
{
    public class Applications
    {
        public static String GetPyroMarkQ24ApplicationPath()
        {
            return GetPathFromRegistry(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Components\76952A1FF6E5905A91C54534D05F5AE4\");
        }

        public static String GetQCpGApplicationPath()
        {
          return RegistryWriter.GetPathFromRegistry(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Components\B16E6D4266E9556D92EEC9D3FB268671\");
        }

        public static String GetPyroMarkQ96ApplicationPath()
        {
            return GetPathFromRegistry(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Components\FE21317AD056CD61BF4C4914F6C1226A\");
        }

        /// <summary>
        /// If the 32-bit view gives null or an empty string, the 64-bit view is asked. The method
        /// returns null only when both views miss.
        /// </summary>
        public static String GetPathFromRegistry(string regKey)
        {
            String installPath = string.Empty;

            installPath = RegistryWriter.GetPathFromRegistry_x86(regKey);
            
            if (string.IsNullOrEmpty(installPath))
                installPath = RegistryWriter.GetPathFromRegistry_x64(regKey);

            return installPath;
        }
    }

    public enum ApplicationType
    {
        PyroMarkCpG, PyroMarkQ24, PyroMarkQ96, Unknown
    }

    public enum PyroFileType
    {
        PyroRun, AssaySetup, Instrument, Unknown
    }
    public enum PyroFileVersion
    {
        OneDotZero, OneDotOne, Unknown
    }
}
