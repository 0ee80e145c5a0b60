/*
 * Two states, with Idle as the default zero value.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels
{
	public enum ProcessingStatus
	{
		Idle,
		Processing
	}
}
