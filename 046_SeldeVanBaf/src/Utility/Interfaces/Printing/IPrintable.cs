namespace SeldeVan.Baf.Utility.Interfaces.Printing
{
	using System.Windows.Documents;
	using System.Printing;

	/// <summary>
	/// Defines print object.
	/// </summary>
	public interface IPrintable
	{
		/// <summary>
		/// Gets page orientation.
		/// </summary>
		PageOrientation PageOrientation { get; }

		/// <summary>
		/// Gets printable content.
		/// </summary>
		/// <returns>Printable content</returns>
		IDocumentPaginatorSource GetPrintableContent();
	}
}
