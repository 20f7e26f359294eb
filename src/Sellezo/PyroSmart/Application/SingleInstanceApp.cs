/*
 * Runs the program as a single-instance Windows Forms application on the Visual Basic application
 * framework. The constructor turns on single-instance mode and registers the event handlers. The
 * framework then calls OnCreateMainForm, which applies the saved UI culture, records product and
 * version data, and stops if more than one installed version is found. Otherwise it shows a splash
 * screen for three seconds and creates MainForm. A later launch is redirected to this process
 * through StartupNextInstance, whose handler marshals the first new argument onto the main form's
 * thread for MainForm.OpenDocument.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;
using PririRa.Utils;
using System.Reflection;
using PririRa.Exceptions;
using System.Threading;
using System.Globalization;
using PririRa.Gui;
using Sellezo.PyroSmart.MainApplication;
using PririRa.Gui.Utils;
using Sellezo.PyroSmart.MainApplication.Properties;

/// <summary>
/// Class to limit the number of running instances of the PyroSmart software
/// to one and one only.
/// Infrastructure for this class is implemented in the VisualBasic base class.
/// </summary>

namespace Sellezo.PyroSmart.Application
{
   public delegate void OpenMainFormDelegate(string fileName);
   public delegate void OpenFileEventHandler(string file);

	class SingleInstanceApp : WindowsFormsApplicationBase
   {
      /// <summary>
      /// Static, so it can be raised without a reference to the instance; the constructor
      /// subscribes the single-string overload below.
      /// </summary>
      public static event OpenFileEventHandler OpenDocEvent;

      public SingleInstanceApp()
      {
         // A second launch then hands its command line to this running process and exits instead
         // of opening another window.
         IsSingleInstance = true;
         this.EnableVisualStyles = true;
         System.Windows.Forms.Application.EnableVisualStyles();
         // The application ends when MainForm closes, even if other forms are still open.
         this.ShutdownStyle = ShutdownMode.AfterMainFormCloses;
         // Occurs when the next instance of a MultipleUse application is started.
         // Enables the application to control its behavior when another instance
         // of the application is started by the user.
         StartupNextInstance += new
            StartupNextInstanceEventHandler(this.SIApp_StartupNextInstance);
         // defines the function to handle opening of a pass as an argument.
         OpenDocEvent += new OpenFileEventHandler(this.SingleInstanceApp_OpenDocEvent);
         Startup += new StartupEventHandler(this.SingleInstanceApp_Startup);
      }

      private void SingleInstanceApp_Startup(object sender, StartupEventArgs e)
      {

      }

      private void SingleInstanceApp_OpenDocEvent(string file)
      {
         SIApp_StartupNextInstance(null, null );
      }

      /// <summary>
      /// Uses Invoke to run MainForm.OpenDocument for the first argument on the form's thread; an
      /// empty array throws IndexOutOfRangeException.
      /// </summary>
      private void SingleInstanceApp_OpenDocEvent(string[] commandLineArgs)  
      {
         OpenMainFormDelegate openMainFormDelegate = (this.MainForm as MainForm).OpenDocument; 
         this.MainForm.Invoke(openMainFormDelegate, new object[] { commandLineArgs[0] });
      }

      /// <summary>
      /// The framework runs this before the message loop, and the form assigned to MainForm here is
      /// the one the application runs; the early return below leaves MainForm unset.
      /// </summary>
      protected override void OnCreateMainForm()
      {
         try
         {
            // Change the application culture to the value specified in the
            // application settings
            MainApplicationSettings settings = MainApplicationSettings.Value;
            // An unknown culture name throws CultureNotFoundException, an ArgumentException and so
            // a SystemException, which is caught at the end of this method.
            CultureInfo newCulture =
               new CultureInfo(settings.CurrentUICulture);
            settings.CurrentUICulture = settings.CurrentUICulture;
            settings.Save();
            // Only this thread's UI culture changes, so resources for the splash and MainForm,
            // created afterwards, load in the saved language.
            Thread.CurrentThread.CurrentUICulture = newCulture;

            // Must run before the splash, whose title and build label read
            // ApplicationInfo.ProductNameAndVersionString and RevisionVersion.
            ApplicationInfo.Instance(GetProductName(),
               GetMajorVersion(), GetMinorVersion(),
               GetBuildVersion(), GetRevisionVersion());

            bool productDatabaseInstancesAreConsistentWithInstallerInfo =
            PyroSmart_MSI_Installation_Info.ConfirmThatAtMostOnePyroSmartVersionIsInstalled();

            // When the check fails, the message is shown and nothing further, including MainForm,
            // is created.
            if (!productDatabaseInstancesAreConsistentWithInstallerInfo)
            {
               PyroSmartMessageBox.Show(LocalizedUserMessages.MoreThanOneVersionIsInstalled,
                  ApplicationInfo.ProductName);

               return;
            }

            SplashForm mySplashForm = new SplashForm();
            mySplashForm.Show();
            mySplashForm.SetProductTitle(
               ApplicationInfo.ProductNameAndVersionString);
            mySplashForm.Refresh();
            int milliseconds = 3000;
            // The UI thread is blocked for 3000 ms and pumps no messages, so the Refresh above is
            // what gets the splash painted before the wait.
            Thread.Sleep(milliseconds);
            mySplashForm.Close();

            UnhandledExceptionManager.AddHandler();

            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.DoEvents();
            base.MainForm = new MainForm();

            // To make sure this works on all language versions, we will make the
            // assumption that if we have just one operand in the call that it
            // could be a *.pde file.
            if (CommandLineArgs.Count == 1)
            {
               // With exactly one argument, treated as a document path, Process.Start opens it
               // through the shell's file association rather than through MainForm directly.
               String[] args = new String[CommandLineArgs.Count];
               CommandLineArgs.CopyTo(args, 0);
               System.Diagnostics.Process.Start(args[0]);
            }
         }
         catch (SystemException se)
         {
            // Only SystemException and its subclasses are caught, and the user sees just the stack
            // trace; other exceptions propagate to the framework.
            PyroSmartMessageBox.Show(se.StackTrace);
         }
      }

		/// <summary>
		/// Runs in the first instance; eventArgs.CommandLine holds the later launch's arguments and
		/// only the first is used. The work runs on the UI thread through Invoke, and an exception
		/// from OpenDocument becomes a localized message naming the file.
		/// </summary>
		protected void SIApp_StartupNextInstance(object sender, StartupNextInstanceEventArgs eventArgs)
      {
         if (eventArgs.CommandLine.Count > 0)          
         {
            String[] commandLineArgs = new String[eventArgs.CommandLine.Count];
            eventArgs.CommandLine.CopyTo(commandLineArgs, 0);
            this.MainForm.Invoke(new MethodInvoker(
               delegate()
               {
                  try
                  {
                     (this.MainForm as MainForm).OpenDocument(commandLineArgs[0]);
                  }
                  catch (Exception x)
                  {
                     string message =
                        string.Format(LocalizedUserMessages.FailedToOpenFileMessage,
                           commandLineArgs[0], x.Message);
                     PyroSmartMessageBox.Show(message, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                  }
               }
               )
            );
         }
		}

      private static string GetProductNameAndVersion()
      {
         return GetProductName() + " " + GetVersionString();
      }

      /// <summary>
      /// Returns the Product value of the first AssemblyProductAttribute on the executing assembly,
      /// or a localized placeholder when none is declared.
      /// </summary>
      private static string GetProductName()
      {
         foreach( Object att in
            Assembly.GetExecutingAssembly().GetCustomAttributes(
            typeof(AssemblyProductAttribute), false))
         {
            AssemblyProductAttribute aatt =
               (AssemblyProductAttribute)att;
            return aatt.Product;
         }
         return LocalizedUserMessages.NoNameIsSpecifiedPlaceHolder;
      }
      //------------------------------------------------
      private static string GetVersionString()
      {
         // All the version getters read the executing assembly's own version, so they report the
         // same four numbers.
         Version version = Assembly.GetExecutingAssembly().GetName().Version;
         return String.Format("v{0}.{1}.{2}",
            version.Major, version.Minor, version.Build);
      }

      //------------------------------------------------
      private static int GetMajorVersion()
      {
         Version version = Assembly.GetExecutingAssembly().GetName().Version;
         return version.Major;
      }
      //------------------------------------------------
      private static int GetMinorVersion()
      {
         Version version = Assembly.GetExecutingAssembly().GetName().Version;
         return version.Minor;
      }
      //------------------------------------------------
      private static int GetBuildVersion()
      {
         Version version = Assembly.GetExecutingAssembly().GetName().Version;
         return version.Build;
      }
      //------------------------------------------------
      private static int GetRevisionVersion()
      {
         Version version = Assembly.GetExecutingAssembly().GetName().Version;
         return version.Revision;
      }
      //------------------------------------------------
   }
}
