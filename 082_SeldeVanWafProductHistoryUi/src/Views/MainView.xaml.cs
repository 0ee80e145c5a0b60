/*
 * The product history screen the host creates: it builds MainViewViewModel (which resolves its
 * repositories and services from the "ProductHistoryUi" container) and is the one instance the
 * view models reach through Instance. The host refreshes it when the selected product changes,
 * closes it (CloseContent) and prints it (IPrintable, with the product history header and the
 * default footer).
 */
using System.Printing;
using System.Windows.Controls;
using System.Windows.Documents;
using SeldeVan.Baf.Utility.Interfaces.Printing;
using SeldeVan.Waf.Printing;
using SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
    public partial class MainView : UserControl, IPrintable
    {
        private const string GradeXApplicationId = "GradeX";

        public MainView()
        {
            InitializeComponent();
            Instance = this;
            DataContext = new MainViewViewModel();
        }

        /// <summary>
        /// The product history screen shown now (the last one created).
        /// </summary>
        public static MainView Instance { get; private set; }

        public PageOrientation PageOrientation => PageOrientation.Portrait;

        private MainViewViewModel ViewModel => (MainViewViewModel)DataContext;

        public void Refresh()
        {
            ViewModel.Refresh();
        }

        public bool CloseContent()
        {
            return ViewModel.CloseContent();
        }

        public IDocumentPaginatorSource GetPrintableContent()
        {
            return ViewModel.GetFlowDocument();
        }

        /// <summary>
        /// Prints the product history with its own page header and the default footer.
        /// </summary>
        public void Print()
        {
            new PrintHelper().Print(GetPrintableContent(), ViewModel.GetProductHistoryHeader(), ViewModel.GetProductHistoryFooter());
        }

        /// <summary>
        /// Replays a recorded operation in GradeX (opened as a business service by the host).
        /// </summary>
        internal void ShowGradeX(string replayId, string replayFile)
        {
            var methodInputData = string.Format("<replayId>{0}</replayId><replayFile>{1}</replayFile>",
                System.Security.SecurityElement.Escape(replayId), System.Security.SecurityElement.Escape(replayFile));
            DependencyInjection.Resolve<IUiActionServiceProxy>().OpenBusinessService(GradeXApplicationId, "StartReplay", methodInputData, false, true, true);
        }
    }
}
