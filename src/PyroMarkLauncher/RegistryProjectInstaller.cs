/*
 * Installer class picked up through RunInstaller(true). It writes the file associations during
 * install and removes them during uninstall, in each case before calling the base class.
 */
using System.Collections.Generic;
using System.Configuration.Install;
using System.ComponentModel;

namespace PyroMarkLauncher
{
  [RunInstaller(true)]
  public class RegistryProjectInstaller : Installer
  {

      public override void Uninstall(System.Collections.IDictionary stateSaver)
      {
          RegistryWriter.RemoveRegistryChanges();

         base.Uninstall(stateSaver);
      }

      public override void Install(System.Collections.IDictionary stateSaver)
      {
          RegistryWriter.EditRegistry();

          base.Install(stateSaver);

      }


    }
}
