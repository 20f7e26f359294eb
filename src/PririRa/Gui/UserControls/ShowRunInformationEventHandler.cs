/*
 * Callback signature that receives the RunBO whose information is to be shown.
 */
namespace PririRa.Gui.UserControls {
	using PririRa.BusinessLayer.BusinessObjects;


	public delegate void ShowRunInformationEventHandler(RunBO run_doc);
}
