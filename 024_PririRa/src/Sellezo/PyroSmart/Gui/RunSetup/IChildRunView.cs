/*
 * Child run view that receives its run name and setup controller.
 */
namespace Sellezo.PyroSmart.Gui.RunSetup
{
    public interface IChildRunView : Sellezo.PyroSmart.Gui.Base.IChildView
    {
        void SetRunName(string text);
        void SetController(RunSetupController controller);
    }
}
