using System.Windows.Controls;
using SeldeVan.Waf.ApciDbUpdate.Client.Domain;
using SeldeVan.Waf.ApciDbUpdate.Client.Factories;
using SeldeVan.Waf.ApciDbUpdate.Client.ViewModels;
using SeldeVan.Waf.ApciDbUpdate.Client.Views;

namespace SeldeVan.Waf.ApciDbUpdate.Client
{
    /// <summary>
    /// The entry the host calls: starts an update of the APCI databases asked for by the user (forced) and returns
    /// the control that shows its progress.
    /// </summary>
    public class Main
    {
        public UserControl Start()
        {
            var manager = new ApciDbUpdateManager(new ApciDbUpdateServiceFactory());
            var viewModel = new GeneralUpdateProgressViewModel(new DbUpdateEventPropagater(manager, true));
            var control = new UpdateProgressUserControl(viewModel);
            viewModel.Start();
            return control;
        }
    }
}
