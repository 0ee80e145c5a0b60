/*
 * The node selection of a selected readout: the product's physical nodes that hold LPD
 * parameters, each with a tick; OK keeps the ticked nodes, Cancel none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.LoggedProductData.Ui.Presenters
{
    public class SelectedReadoutViewModel : ISelectedReadoutViewModel
    {
        public SelectedReadoutViewModel(IProductManager productManager)
        {
            if (productManager == null)
            {
                throw new ArgumentNullException("productManager");
            }

            Mids = productManager.GetPhysicalNodes().Select(node => new SelectableMid(node)).ToList();
            ConfirmCommand = new DelegateCommand(Confirm);
            CancelCommand = new DelegateCommand(Cancel);
        }

        public event EventHandler Close;

        public bool IsOkPressed { get; private set; }

        public bool IsCancelPressed { get; private set; }

        public List<SelectableMid> Mids { get; private set; }

        public List<Node> SelectedMids
        {
            get { return Mids.Where(mid => mid.IsSelected).Select(mid => mid.Node).ToList(); }
        }

        public string SelectBoxTitle
        {
            get { return Texts.strSelectNodesTitle; }
        }

        public string SelectBoxHeaderText
        {
            get { return Texts.lblSelectedReadoutHeaderText; }
        }

        public ICommand ConfirmCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public void Confirm()
        {
            IsOkPressed = true;
            OnClose();
        }

        public void Cancel()
        {
            IsCancelPressed = true;
            OnClose();
        }

        private void OnClose()
        {
            var handler = Close;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
