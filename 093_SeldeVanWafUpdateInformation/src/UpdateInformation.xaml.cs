/*
 * Hosts the update-information view: the constructor sets an UpdateInformationPresenter as
 * DataContext, and the XAML binds to it through Presenter. Choosing an unviewed version in the
 * combo box marks it viewed and refreshes the list so its item template redraws. The close button
 * raises CloseButtonClick and then closes or detaches the control, and printing renders an
 * embedded XAML template against the same DataContext.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using SeldeVan.Baf.Utility.Interfaces.Printing;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Printing;
using SeldeVan.Waf.UpdateInformation.Entities;
using SeldeVan.Waf.UpdateInformation.Presenters;

namespace SeldeVan.Waf.UpdateInformation
{
  /// <summary>
  /// Interaction logic for UpdateInformation.xaml
  /// </summary>
  public partial class UpdateInformation : UserControl, IComponentConnector, IPrintable
  {
    public delegate void CloseButtonClickEventHandler(object sender);

    /// <summary>
    /// False when no business services were passed; such an instance skips InitializeComponent and
    /// never creates a presenter.
    /// </summary>
    private bool available;

    private ResourceManager resourceManager;

    /// <summary>
    /// Gets the resource manager.
    /// </summary>
    private ResourceManager ResourceManager
    {
      get
      {
        if (resourceManager == null)
        {
          resourceManager = new ResourceManager("SeldeVan.Waf.UpdateInformation.Resources.UpdateInfoTexts", typeof(UpdateInformation).Assembly);
        }
        return resourceManager;
      }
    }

    /// <summary>
    /// Gets the presenter.
    /// </summary>
    public IUpdateInformationPresenter Presenter
    {
      get
      {
        return (IUpdateInformationPresenter) this.DataContext;
      }
    }

    /// <summary>
    /// Gets a value indicating whether this <see cref="UpdateInformation"/> is available.
    /// </summary>
    public bool Available
    {
      get
      {
        return this.available;
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateInformation"/> class.
    /// </summary>
    /// <param name="businessServiceList">The business service list.</param>
    public UpdateInformation(string businessServiceList)
    {
      if (string.IsNullOrEmpty(businessServiceList))
      {
        available = false;
        return;
      }
      available = true;
      this.DataContext = new UpdateInformationPresenter();
      InitializeComponent();
      // The style is read after InitializeComponent has loaded the resources; FindResource throws
      // if waf:TabItem cannot be found in the element tree or application resources.
      var style = (Style)this.Resources["CustomTabItemStyle"];
      //Change to inherit default style as base style
      style.BasedOn = this.FindResource("waf:TabItem") as Style;
    }

    public event CloseButtonClickEventHandler CloseButtonClick;

    protected virtual void OnCloseButtonClick(object sender)
    {
      if (this.CloseButtonClick != null)
      {
        this.CloseButtonClick(sender);
      }
    }

    /// <summary>
    /// Subscribers run before the control closes, so they still see it inside its host.
    /// </summary>
    private void closeButton_Click(object sender, RoutedEventArgs e)
    {
      this.OnCloseButtonClick(sender);
      this.Close();
    }
    
    private void Close()
    {
      // Inside a Window the whole window closes, inside a Panel only this control is removed, and
      // any other parent leaves it in place; exceptions are swallowed so the click never fails.
      try
      {
        var parent = this.Parent as Window;
        if (parent!=null)
        {
          parent.Close();
        }
        else
        {
          var layOut = this.Parent as Panel;
          if (layOut != null)
          {
            layOut.Children.Remove(this);
          }          
        }
      }
      catch
      {
        //Do nothing
      }
    }

    private void printButton_Click(object sender, RoutedEventArgs e)
    {      
      PrintHelper helper = new PrintHelper();
      helper.SetMargin(new Thickness(0.5));
      helper.Print(this);
    }

    private void versionComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      Tracer.TraceVerboseEntered();
      if (e.AddedItems.Count > 0)
      {
        // Items are the Entities.Version objects that the presenter puts into Versions.
        var added = (Entities.Version)e.AddedItems[0];
        if (added != null)
        {
          // The flag is set and persisted only once; re-selecting an already viewed version does
          // nothing.
          if (!added.Viewed)
          {
            added.Viewed = true;
            this.Presenter.SetVersionAsViewed(added);

            //Refresh the Version combobox items to force update the data template.
            var original = (ComboBox)e.OriginalSource;
            // Refresh regenerates the items so templates bound to Viewed redraw; the default view
            // of an ObservableCollection is a ListCollectionView, which makes the cast hold.
            var view = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(original.ItemsSource);
            view.Refresh();
          }
        }
      }
      
      Tracer.TraceVerboseLeaving();
    }

    /// <summary>
    /// Gets the printable content.
    /// </summary>
    /// <returns>IDocumentPaginatorSource</returns>
    public IDocumentPaginatorSource GetPrintableContent()
    {
      Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SeldeVan.Waf.UpdateInformation.UpdateInformationPrinter.xaml");
      FlowDocument document = new FlowDocument();
      // The template is rendered with the DataContext so its bindings resolve against the
      // presenter.
      document = PrintHelper.RenderFlowDocumentTemplate(stream, this.DataContext);
      return document;
    }

    /// <summary>
    /// Gets the page orientation.
    /// </summary>
    /// <returns>PageOrientation</returns>
    public System.Printing.PageOrientation PageOrientation
    {
      get
      {
        return System.Printing.PageOrientation.Portrait;
      }
    }
  }
}
