namespace SeldeVan.Waf.ReportHistory.Ui.Views
{
    /// <summary>
    /// The report details shown in a popup window; its DataContext is a loaded DetailsViewModel.
    /// </summary>
    public partial class Details
    {
        public Details()
        {
            InitializeComponent();
        }
    }
}
