using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IProgrammingReviewViewModel : INotifyPropertyChanged, IViewModel
    {
        event EventHandler ProgrammingFinished;

        ICommand ProgramCommand { get; }
        bool IsChargeable { get; }
        bool IsChargeabilityAccepted { get; set; }
        string ChargeabilityConditions { get; }
        ICommand BackCommand { get; }
        bool IsWritingError { get; }
        IEnumerable<IProgrammingReviewListItem> Parameters { get; }

        void Program();
    }
}
