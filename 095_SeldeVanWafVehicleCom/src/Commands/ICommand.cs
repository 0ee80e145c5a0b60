/*
 * Contract shared by the request and fault-clearing commands: callers can cancel an asynchronous
 * run and read or set an integer priority.
 */
namespace SeldeVan.Waf.VehicleCom.Commands
{
	public interface ICommand
	{
		void CancelAsync();

		int Priority { get; set; }
	}
}
