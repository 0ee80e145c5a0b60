/*
 * The details of one work session, opened from a task row's note button: the session is read
 * through the product session repository and shown by SessionDetailsViewViewModel.
 */
using System;
using SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure;
using SeldeVan.Waf.ProductHistory.Ui.Repositories;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
    internal partial class SessionDetailsView
    {
        public SessionDetailsView(Guid sessionId)
        {
            InitializeComponent();
            var productSession = DependencyInjection.Resolve<IProductSessionRepository>().GetSession(sessionId);
            DataContext = new SessionDetailsViewViewModel(DependencyInjection.Resolve<ISessionInfoRepository>(), productSession);
        }
    }
}
