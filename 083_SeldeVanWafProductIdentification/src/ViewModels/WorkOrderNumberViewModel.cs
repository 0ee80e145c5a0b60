using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Common.States;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    /// <summary>
    /// The work order number and note of the selected product: picked from the recent work orders or typed in;
    /// confirmed into the product, the product history session and the work order state.
    /// </summary>
    public class WorkOrderNumberViewModel : NotifyPropertyChanged, IWorkOrderNumberViewModel
    {
        private readonly IEswpsProduct product;
        private readonly IProductHistoryManager productHistoryManager;
        private readonly IStateProvider stateProvider;
        private ObservableCollection<RecentWorkOrder> recentWorkOrders;
        private string workOrderNumber;
        private string workOrderNote;
        private bool shouldDisplayInlineMessage;
        private ICommand okButtonClickedCommand;

        public WorkOrderNumberViewModel(IEswpsProduct product, IProductHistoryManager productHistoryManager, IStateProvider stateProvider)
        {
            this.product = product;
            this.productHistoryManager = productHistoryManager;
            this.stateProvider = stateProvider;

            if (product.WorkOrder != null)
            {
                this.workOrderNumber = product.WorkOrder.WorkOrderNumber;
                this.workOrderNote = product.WorkOrder.UserNote;
            }

            IList<RecentWorkOrder> recent = productHistoryManager.GetRecentWorkOrders(product);
            this.recentWorkOrders = new ObservableCollection<RecentWorkOrder>(recent ?? new List<RecentWorkOrder>());
        }

        public event EventHandler ConfirmUpdateCommandExecuted;

        public bool HasWorkOrderNumber
        {
            get { return this.product.WorkOrder != null && !string.IsNullOrEmpty(this.product.WorkOrder.WorkOrderNumber); }
        }

        public ObservableCollection<RecentWorkOrder> RecentWorkOrders
        {
            get { return this.recentWorkOrders; }
            set
            {
                this.recentWorkOrders = value;
                this.RaisePropertyChanged("RecentWorkOrders");
            }
        }

        public RecentWorkOrder SelectedRecentOrder
        {
            set
            {
                if (value != null)
                {
                    this.WorkOrderNumber = value.WorkOrderNo;
                }
            }
        }

        public string WorkOrderNumber
        {
            get { return this.workOrderNumber; }
            set
            {
                this.workOrderNumber = value;
                this.RaisePropertyChanged("WorkOrderNumber");
            }
        }

        public string WorkOrderNote
        {
            get { return this.workOrderNote; }
            set
            {
                this.workOrderNote = value;
                this.RaisePropertyChanged("WorkOrderNote");
            }
        }

        public bool ShouldDisplayInlineMessage
        {
            get { return this.shouldDisplayInlineMessage; }
            set
            {
                this.shouldDisplayInlineMessage = value;
                this.RaisePropertyChanged("ShouldDisplayInlineMessage");
            }
        }

        public ICommand OkButtonClickedCommand
        {
            get
            {
                return this.okButtonClickedCommand ?? (this.okButtonClickedCommand = new DelegateCommand(this.ExecuteOkButtonClickedCommand, this.CanExecuteOkButtonClickedCommand));
            }
        }

        private bool CanExecuteOkButtonClickedCommand(object obj)
        {
            return !string.IsNullOrWhiteSpace(this.workOrderNumber);
        }

        private void ExecuteOkButtonClickedCommand(object obj)
        {
            Tracer.TraceVerboseEntered(this.workOrderNumber);

            this.product.WorkOrder = new WorkOrder(this.workOrderNumber.Trim(), this.workOrderNote);
            this.productHistoryManager.SetWorkOrderNumber(this.product);
            this.stateProvider.Report(new WorkOrderState(this.product.WorkOrder.WorkOrderNumber));

            this.ConfirmUpdateCommandExecuted?.Invoke(this, EventArgs.Empty);
            Tracer.TraceVerboseLeaving();
        }
    }
}
