using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.ComponentModel;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface IParameterFilteringViewModel : INotifyPropertyChanged
    {
        IUserAuthorization UserAuthorization { set; }

        void RefreshStates();

        string SelectedCodeOrName { get; set; }
        IFunctionGroup SelectedFunctionGroup { get; set; }
        INode SelectedNode { get; set; }
        ParameterState? SelectedParameterState { get; set; }
        ParameterType? SelectedParameterType { get; set; }
        FilterOption SelectedFilter { get; set; }
        ObservableCollection<IParameterItem> ParametersToFilter { get; set; }
        ObservableCollection<IBindableToList> FilteredParameters { get; }
        IEnumerable<ParameterState> ParameterStates { get; }
        IEnumerable<ParameterType> ParameterTypes { get; }
        IEnumerable<INode> Nodes { get; }
        IEnumerable<IFunctionGroup> FunctionGroups { get; }
        IEnumerable<FilterOption> FilterOptions { get; }
    }
}
