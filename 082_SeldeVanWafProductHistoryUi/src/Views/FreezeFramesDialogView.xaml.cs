/*
 * A modal dialog window that merges a shared style dictionary before its XAML loads and takes its
 * language from the current culture. It exposes DataContext, DialogResult and Owner through an
 * explicit IDialog implementation. DialogResult is read-only there.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
  /// <summary>
  /// Interaction logic for FreezeFramesDialogView.xaml
  /// </summary>
  public partial class FreezeFramesDialogView : IFreezeFramesDialogView, IDialog
  {
    #region Constructors

    public FreezeFramesDialogView()
    {
      ResourceDictionary resourceDictionary = new ResourceDictionary() { Source = new Uri("/SeldeVan.Waf.ProductHistory.Ui;component/Views/Resources/StylesDictionary.xaml", UriKind.Relative) };
      // Merged before InitializeComponent so the StaticResource lookups in the XAML can find these
      // styles.
      this.Resources.MergedDictionaries.Add(resourceDictionary);

      this.Language = XmlLanguage.GetLanguage(Thread.CurrentThread.CurrentCulture.Name);
      InitializeComponent();
    }

    #endregion

    #region Public methods
      
    public bool? ShowDialog()
    {
      // Owning the dialog by the main window keeps it above that window while it is modal.
      this.Owner = Application.Current.MainWindow;
      return base.ShowDialog();
    }

    #endregion

    #region IDialog members

    object IDialog.DataContext
    {
      get { return this.DataContext; }
      set { this.DataContext = value; }
    }

    bool? IDialog.DialogResult
    {
      get { return this.DialogResult; }
    }

    Window IDialog.Owner
    {
      get { return this.Owner; }
      set { this.Owner = value; }
    }

    #endregion
  }
}
