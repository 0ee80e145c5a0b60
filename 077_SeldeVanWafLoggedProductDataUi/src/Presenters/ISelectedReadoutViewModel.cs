/*
 * View model contract for the dialog that picks nodes for a selected readout. It lists selectable
 * entries and the chosen nodes, and supplies a title and header text. It exposes confirm and
 * cancel both as commands and as methods, plus flags for which one was pressed, and raises Close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.LoggedProductData.Ui.Presenters
{
    public interface ISelectedReadoutViewModel
    {
        #region Events
        event EventHandler Close;
        #endregion

        #region Properties
        bool IsOkPressed { get; }

        bool IsCancelPressed { get; }

        List<SelectableMid> Mids { get; }

        List<Node> SelectedMids { get; }

        string SelectBoxTitle { get; }

        string SelectBoxHeaderText { get; }

        ICommand ConfirmCommand { get; }

        ICommand CancelCommand { get; }

        
        #endregion

        #region Methods
        void Confirm();

        void Cancel();
        #endregion
    }
}
