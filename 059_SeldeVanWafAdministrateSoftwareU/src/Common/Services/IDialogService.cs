using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Services
{
	/// <summary>
	/// Provides a service for displaying dialogs modally.
	/// </summary>
	[Trace]
	public interface IDialogService
	{
		/// <summary>
		/// Displays the dialog modally.
		/// </summary>
		/// <param name="dataContext">The <see cref="System.Windows.FrameworkElement.DataContext">data context</see> of the dialog.</param>
		/// <returns>True if the user accepted the dialog, otherwise false.</returns>
		bool ShowDialog(object dataContext);

		/// <summary>
		/// Closes the displayed dialog.
		/// </summary>
		void CloseDialog();
	}
}
