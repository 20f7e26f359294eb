using System;
using System.Windows.Forms;
//------------------------------------------------
namespace Sellezo.PyroSmart.Application
{
   /// <summary>
   /// Class incorporating the PyroSmart's application bootstrap
   /// and main operation entry-point.
   /// </summary>
   class PyroSmartApplication
   {
      /// <summary>
      /// The main entry point for the application.
      /// </summary>
      [STAThread]
      static void Main(string[] args)
      {
         // Main is marked STAThread because Windows Forms needs a single-threaded apartment, and
         // the runner is created on this thread.
         SingleInstanceApp instanceApp = new SingleInstanceApp();
         // Command-line arguments are passed on unchanged, and no other startup step follows in
         // Main.
         instanceApp.Run(args);
      }
   }
}
//------------------------------------------------
