/*
 * Exposes the Window members a dialog needs: DataContext, Owner, modal ShowDialog and its nullable
 * result. Callers can show dialogs without a concrete window type.
 */
using System;
using System.Windows;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Services;
namespace SeldeVan.Waf.ProductHistory.Ui.Views {
    internal interface IDialog {
        object DataContext { get; set; }
        Nullable<bool> DialogResult { get; }
        Nullable<bool> ShowDialog();
        Window Owner { get; set; }
    }
}
