/*
 * View model contract that lists the template parameters in FailedParameters with the template
 * name. It tells whether continuing is allowed, offers Continue and Cancel as commands and
 * methods, and has a CloseAction that takes a nullable bool result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    internal interface ITemplateProgrammingValidationViewModel : IViewModel, INotifyPropertyChanged
    {
        IEnumerable<ITemplateParameterListItem> FailedParameters { get; }
        string TemplateName { get; }
        bool CanContinue { get; }
        Action<bool?> CloseAction { get; set; }

        ICommand ContinueCommand { get; }
        ICommand CancelCommand { get; }
        
        void Continue();
        void Cancel();
    }
}
