/*
 * Contract for a modal dialog whose members match those of a WPF Window, so a Window can implement
 * it directly.
 */
using System.Windows;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    public interface IDialog
    {
        bool? DialogResult { get; }
        bool? ShowDialog();
        void Close();
    }
}
