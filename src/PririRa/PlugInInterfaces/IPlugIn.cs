/*
 * Identifies a plug-in by name, author, versions and description, and lets the host dispose it.
 */
namespace PririRa.PlugInInterfaces {
    public interface IPlugIn {

        string Name { get; }

        string Description { get; }

        string Author { get; }

        string Version { get; }

        string RequiredHostVersion { get; }

        void Dispose();
    }
}
