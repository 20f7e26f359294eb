/*
 * Entry point that starts one of the installed applications. With no argument it starts the first
 * application found, checking Q24, then QCpG, then Q96. With a file argument it lets DecisionLogic
 * pick the application from the file's contents and starts it with the quoted file path. When
 * nothing can be started, it shows a message through PyroLauncherExceptionForm, or a MessageBox
 * for the no-argument case.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using PyroMarkLauncher.Properties;

namespace PyroMarkLauncher
{

    static class Program
    {

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                PyroLauncherExceptionForm form = new PyroLauncherExceptionForm();
                
                if(args.Length <1 || args == null || args[0] == null)
                {
                    string path = Applications.GetPyroMarkQ24ApplicationPath();
                    if(path != null)
                        System.Diagnostics.Process.Start(path);
                    else
                    {
                        path = Applications.GetQCpGApplicationPath();
                        if(path != null)
                            System.Diagnostics.Process.Start(path);
                        else
                        {
                            path = Applications.GetPyroMarkQ96ApplicationPath();
                            if (path != null)
                                System.Diagnostics.Process.Start(path);
                            else
                                MessageBox.Show("No Application available to open file with. You need to install Q-CpG, PyroMark Q24 or PyroMark Q96", "Pyro Application Selector");
                        }
                    }
                    return;
                }
                FileReader reader = new FileReader(args[0]);
                DecisionLogic decisionLogic = new DecisionLogic(reader);

                string appName = "";
                PyroFileVersion fileVersion = PyroFileVersion.Unknown;

                try
                {
                    string startApplicationPath = decisionLogic.GetStartApplication(ref appName, ref fileVersion);

                    // The quotes keep a file path that contains spaces together as one argument
                    // for the started application.
                    if(startApplicationPath != null && startApplicationPath != "")
                        System.Diagnostics.Process.Start(startApplicationPath, "\"" + args[0] + "\"");
                    else
                    {
                        string msg = "";
                        // An unrecognised version means the file itself was not understood. Any
                        // other version with an empty path means no matching application was
                        // found.
                        if(fileVersion == PyroFileVersion.Unknown)
                            msg = "Unknown file type! File could not be opened.";
                        else
                            msg = "An error ocurred while loading " + appName + ".";

                        form.ShowModal(msg);
                    }
                }
                catch
                {
                    // appName is a ref argument, so any name DecisionLogic assigned before the
                    // failure is kept here. A failure while reading the version leaves appName
                    // empty, which gives the generic text.
                    string message = "";
                    if(appName != "")
                        message = "An error ocurred while loading " + appName + ".";
                    else
                        message = "An error ocurred while loading PyroMark Software.";

                    form.ShowModal(message);
                }

                
            }
            catch(Exception ex)
            {
                // This outer handler covers failures outside the inner try, such as Process.Start
                // in the no-argument branch, and shows the full exception text.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
