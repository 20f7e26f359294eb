/*
 * Callback that receives the name of a newly created file.
 */
namespace PririRa.Gui.Base
{
    public delegate void NewFileCreated(string name);
}
