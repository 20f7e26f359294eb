using System.Linq;

namespace PyroMarkLauncher
{
    public class DecisionLogic
    {
        private FileReader _fileReader;
        public DecisionLogic(FileReader fileReader)
        {
            _fileReader = fileReader;
        }

        /// <summary>
        /// Returns the path of the program to start, or null or "" when none fits. It also reports
        /// the detected version and the program name for use in messages.
        /// </summary>
        public string GetStartApplication(ref string appName, ref PyroFileVersion fileVersion)
        {
            string startPath = "";
            ApplicationType fileType = ApplicationType.Unknown;
            

            //get stuff from file
            fileVersion = _fileReader.GetFileVersion();
            PyroFileType pyroFileType = _fileReader.GetFileType();


            // For version 1.0 files the plate layout is never read. Q96 is preferred, and Q-CpG is
            // the fallback.
            if (fileVersion == PyroFileVersion.OneDotZero)
            {
                //version 1.0
                fileType = ApplicationType.PyroMarkQ96;
                appName = "PyroMark Q96";

                //always try to open with q96 first
                startPath = Applications.GetPyroMarkQ96ApplicationPath();
                //if PyroMark is not installed, use QCpG to start 
                if (startPath == null)
                {
                    fileType = ApplicationType.PyroMarkCpG;
                    appName = "PyroMark Q-CpG";
                    startPath = Applications.GetQCpGApplicationPath();
                }
            }
            else
            {
                //version 1.1 or unknown
                string pyroMarkQ24Path = Applications.GetPyroMarkQ24ApplicationPath();
                string pyroMarkQ96Path = Applications.GetPyroMarkQ96ApplicationPath();

                // If neither Q96 nor Q24 is installed, this returns "" even when Q-CpG is
                // installed. Q-CpG is only considered for 1.0 files.
                if(pyroMarkQ96Path == null && pyroMarkQ24Path == null)
                {
                    appName = "PyroMark Q96 and PyroMark Q24";
                    return startPath;
                }


                // An Unknown version falls through to the final return with startPath still "". The
                // caller then shows "Unknown file type".
                if (fileVersion == PyroFileVersion.OneDotOne)
                {
                    // Only run files are routed by plate layout. If that layout's program is not
                    // installed, null is returned and the other program is not tried.
                    if (pyroFileType == PyroFileType.PyroRun)
                    {

                        //find appication type in content
                        fileType = _fileReader.GetApplicationType();

                        //open with PyroMark if PyroMark installed
                        if (fileType == ApplicationType.PyroMarkQ96)
                        {
                            appName = "PyroMark Q96";
                            startPath = pyroMarkQ96Path;
                        }

                        //open with pyro Mark Q24 if application is installed
                       if (fileType == ApplicationType.PyroMarkQ24)
                       {
                           appName = "PyroMark Q24";
                           startPath = pyroMarkQ24Path;
                       }
                    }
                    else
                    {
                        //start generic PyroMark software
                        appName = "PyroMark Q96";
                        startPath = pyroMarkQ96Path;
                        //use Q24
                        if(startPath == null)
                        {
                            appName = "PyroMark Q24";
                            startPath = pyroMarkQ24Path;
                        }
                        
                    }
                }
            }
            return startPath;

        }
    }
}
