/*
 * Main view model contract: exposes the administration view model and an operation number, starts
 * edit, view or simulator mode from an input string, raises Closing, and is disposable.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Views;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    internal interface IMainViewModel : IDisposable
    {
        IParameterAdministrationViewModel AdministrationViewModel { get; }
        string OperationNumber { get; set; }
        bool IsViewMode { get; }
        void EditParameters(string input);
        void ViewParameters(string input);
        void RunSimulatorMode(string input);
        event EventHandler Closing;
    }
}
