/*
 * Prints a body text as a one-paragraph FlowDocument, with the header and footer added by
 * PrintingHelper, once the user confirms the print dialog; any failure shows an error box and is
 * logged.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using log4net;
using SeldeVan.Installer.HelperClasses;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
	internal class PrintingManager
	{
		#region Fields

		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#endregion Fields

		#region Methods

		public void Print(string header, string body, string footer, string description)
		{
			try
			{
				var flowDocument = new FlowDocument();
				var printDialog = new PrintDialog();
				var section = new Section();
				var paragraph = new Paragraph();

				paragraph.Inlines.Add(body);
				section.Blocks.Add(paragraph);
				flowDocument.Blocks.Add(section);
				// Thickness order is left, top, right, bottom: 80, 200, 100 and 50
				// device-independent units.
				flowDocument.PagePadding = new Thickness(80, 200, 100, 50);

				var helper = new PrintingHelper(header, flowDocument, footer);

				var print = printDialog.ShowDialog();

				// ShowDialog returns a nullable bool, so cancelling or closing the dialog (false
				// or null) prints nothing.
				if(print == true)
				{
					printDialog.PrintDocument(helper, "License Agreement for Tech Tool " + description);
				}
			}
			catch (Exception exception)
			{
				MessageBox.Show("Could not print the license agreement.", "Print error", MessageBoxButton.OK, MessageBoxImage.Error);
			    Log.Error(exception);
			}
		}

		#endregion Methods
	}
}
