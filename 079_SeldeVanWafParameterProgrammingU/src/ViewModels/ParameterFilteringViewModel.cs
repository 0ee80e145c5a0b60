namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using Adapters.Parameter;
    using Adapters.Parameter.Factories;
    using Baf.Ui.Common;
    using Domains.Authorization;

    /// <summary>
    /// Filters the parameters to list: by code or name, state, type, and by control unit (one row per node value)
    /// or by function group (one row per parameter).
    /// </summary>
    internal class ParameterFilteringViewModel : NotifyPropertyChanged, IParameterFilteringViewModel
    {
        private readonly IParameterItemFactory parameterItemFactory;
        private ObservableCollection<IParameterItem> parametersToFilter;
        private string selectedCodeOrName;
        private IFunctionGroup selectedFunctionGroup;
        private INode selectedNode;
        private ParameterState? selectedParameterState;
        private ParameterType? selectedParameterType;
        private FilterOption selectedFilter = FilterOption.FunctionGroup;

        public ParameterFilteringViewModel(IParameterItemFactory parameterItemFactory, IUserAuthorization userAuthorization)
        {
            this.parameterItemFactory = parameterItemFactory;
            this.UserAuthorization = userAuthorization;
            this.FilteredParameters = new ObservableCollection<IBindableToList>();
            this.ParametersToFilter = new ObservableCollection<IParameterItem>();
        }

        public IUserAuthorization UserAuthorization { private get; set; }

        public ObservableCollection<IBindableToList> FilteredParameters { get; private set; }

        public ObservableCollection<IParameterItem> ParametersToFilter
        {
            get { return this.parametersToFilter; }
            set
            {
                if (this.parametersToFilter != null)
                {
                    this.parametersToFilter.CollectionChanged -= this.OnParametersToFilterChanged;
                }

                this.parametersToFilter = value ?? new ObservableCollection<IParameterItem>();
                this.parametersToFilter.CollectionChanged += this.OnParametersToFilterChanged;
                this.OnParametersToFilterChanged(this, null);
            }
        }

        public string SelectedCodeOrName
        {
            get { return this.selectedCodeOrName; }
            set { this.selectedCodeOrName = value; this.Refilter(() => this.SelectedCodeOrName); }
        }

        public IFunctionGroup SelectedFunctionGroup
        {
            get { return this.selectedFunctionGroup; }
            set { this.selectedFunctionGroup = value; this.Refilter(() => this.SelectedFunctionGroup); }
        }

        public INode SelectedNode
        {
            get { return this.selectedNode; }
            set { this.selectedNode = value; this.Refilter(() => this.SelectedNode); }
        }

        public ParameterState? SelectedParameterState
        {
            get { return this.selectedParameterState; }
            set { this.selectedParameterState = value; this.Refilter(() => this.SelectedParameterState); }
        }

        public ParameterType? SelectedParameterType
        {
            get { return this.selectedParameterType; }
            set { this.selectedParameterType = value; this.Refilter(() => this.SelectedParameterType); }
        }

        public FilterOption SelectedFilter
        {
            get { return this.selectedFilter; }
            set { this.selectedFilter = value; this.Refilter(() => this.SelectedFilter); }
        }

        public IEnumerable<ParameterState> ParameterStates
        {
            get { return Enum.GetValues(typeof(ParameterState)).Cast<ParameterState>().Where(s => s != ParameterState.None); }
        }

        public IEnumerable<ParameterType> ParameterTypes
        {
            get { return Enum.GetValues(typeof(ParameterType)).Cast<ParameterType>(); }
        }

        public IEnumerable<INode> Nodes { get; private set; }

        public IEnumerable<IFunctionGroup> FunctionGroups { get; private set; }

        public IEnumerable<FilterOption> FilterOptions
        {
            get { return Enum.GetValues(typeof(FilterOption)).Cast<FilterOption>(); }
        }

        public void RefreshStates()
        {
            this.Filter();
        }

        private void OnParametersToFilterChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            this.Nodes = this.parametersToFilter
                .SelectMany(p => p.Source.NodeValues.Select(v => this.parameterItemFactory.CreateParameterNodeListItem(p, v).Node))
                .GroupBy(n => n.Code).Select(g => g.First()).OrderBy(n => n.FullName).ToList();
            this.FunctionGroups = this.parametersToFilter
                .SelectMany(p => p.FunctionGroups)
                .GroupBy(g => g.Caption).Select(g => g.First()).OrderBy(g => g.Caption).ToList();
            this.RaisePropertyChanged(() => this.Nodes);
            this.RaisePropertyChanged(() => this.FunctionGroups);
            this.Filter();
        }

        private void Refilter<T>(System.Linq.Expressions.Expression<Func<T>> property)
        {
            this.RaisePropertyChanged(property);
            this.Filter();
        }

        private void Filter()
        {
            var parameters = this.parametersToFilter.Where(this.Matches).ToList();
            IEnumerable<IBindableToList> rows;
            if (this.SelectedFilter == FilterOption.Node)
            {
                rows = parameters
                    .SelectMany(p => p.Source.NodeValues.Select(v => this.parameterItemFactory.CreateParameterNodeListItem(p, v)))
                    .Where(r => this.SelectedNode == null || r.Node.Code == this.SelectedNode.Code)
                    .Cast<IBindableToList>()
                    .ToList();
            }
            else
            {
                rows = parameters
                    .Where(p => this.SelectedFunctionGroup == null || p.FunctionGroups.Any(g => g.Caption == this.SelectedFunctionGroup.Caption))
                    .Select(p => (IBindableToList)this.parameterItemFactory.CreateParameterListItem(p))
                    .ToList();
            }

            this.FilteredParameters.Clear();
            foreach (var row in rows)
            {
                this.FilteredParameters.Add(row);
            }
        }

        private bool Matches(IParameterItem parameter)
        {
            if (!string.IsNullOrEmpty(this.SelectedCodeOrName)
                && (parameter.Code ?? string.Empty).IndexOf(this.SelectedCodeOrName, StringComparison.OrdinalIgnoreCase) < 0
                && (parameter.Caption ?? string.Empty).IndexOf(this.SelectedCodeOrName, StringComparison.OrdinalIgnoreCase) < 0)
            {
                return false;
            }

            if (this.SelectedParameterState.HasValue && (parameter.ParameterState & this.SelectedParameterState.Value) == 0)
            {
                return false;
            }

            return !this.SelectedParameterType.HasValue || parameter.ParameterType == this.SelectedParameterType.Value;
        }
    }
}
