using System;
using System.Collections.ObjectModel;
using SybeNia.Common.Entities;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
	/// <summary>
	/// This interface contains properties and operations for the Comment (Work Order | Recent Work Order) dialog.
    /// </summary>    
    public interface IWorkOrderNumberViewModel
    {
		/// <summary>
		/// Occurs when [confirm update command executed].
		/// </summary>
		event EventHandler ConfirmUpdateCommandExecuted;

        bool HasWorkOrderNumber { get; }

        System.Windows.Input.ICommand OkButtonClickedCommand { get; }

        /// <summary>
        /// Gets or sets the collection of recent work orders.
        /// </summary>
        ObservableCollection<SeldeVan.Waf.ProductHistory.Services.RecentWorkOrder> RecentWorkOrders { get; set; }

        SeldeVan.Waf.ProductHistory.Services.RecentWorkOrder SelectedRecentOrder { set; }

        string WorkOrderNote { get; set; }

        string WorkOrderNumber { get; set; }

        bool ShouldDisplayInlineMessage { get; set; }

    }
}
