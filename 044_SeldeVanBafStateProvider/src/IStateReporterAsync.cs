using SeldeVan.Baf.Common.States;

namespace SeldeVan.Baf.StateProvider
{
	public interface IStateReporterAsync
	{
		/// <summary>
		/// Report the state to the state provider (state store) asynchronously.
		/// </summary>
		/// <param name="state">A copy of the state</param>
		void ReportAsync(IState state);
	}
}
