namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using Adapters.Parameter;
    using Adapters.Parameter.Factories;
    using Adapters.Template;
    using Baf.Ui.Common;
    using Baf.Utility.Interfaces.UserMessage;
    using Common.Resources;
    using Domains.Authorization;
    using Domains.Parameter;
    using Domains.Template;
    using Factories;
    using Views.Manager;
    using Waf.Ui.Common.Entities.UserMessage;
    using ITemplate = Adapters.Template.ITemplate;

    /// <summary>
    /// Editing a template: moving the product's parameters (with their current values) into or out of it, naming
    /// it and saving it. Chassis specific parameters cannot be put in a template.
    /// </summary>
    internal class EditTemplateViewModel : NotifyPropertyChanged, IEditTemplateViewModel
    {
        private readonly IEnumerable<IParameterListItem> allParameters;
        private readonly IParameterItemFactory parameterItemFactory;
        private readonly ITemplateService templateService;
        private readonly IViewManager viewManager;
        private readonly IViewModelFactory viewModelFactory;
        private readonly IUserAuthorization userAuthorization;
        private readonly IProduct currentProduct;
        private bool isChanged;

        public EditTemplateViewModel(ITemplate template, IEnumerable<IParameterListItem> availableParameters, IParameterItemFactory parameterItemFactory,
            ITemplateService templateService, IViewManager viewManager, IViewModelFactory viewModelFactory, IUserAuthorization userAuthorization, IProduct currentProduct)
        {
            this.Template = template;
            this.allParameters = availableParameters.ToList();
            this.parameterItemFactory = parameterItemFactory;
            this.templateService = templateService;
            this.viewManager = viewManager;
            this.viewModelFactory = viewModelFactory;
            this.userAuthorization = userAuthorization;
            this.currentProduct = currentProduct;

            this.RemovedChassisSpecificParameters = this.allParameters.Any(p => p.IsChassisSpecific);
            var inTemplate = new HashSet<string>(template.Source.Items.Select(i => i.Code));
            this.Template.Items.Clear();
            foreach (var item in template.Source.Items)
            {
                this.Template.Items.Add(this.parameterItemFactory.CreateTemplateParameterListItem(item, this.allParameters.FirstOrDefault(p => p.Code == item.Code), item.Code));
            }

            this.AvailableParameters = new ObservableCollection<IParameterItem>(this.allParameters.Where(p => !p.IsChassisSpecific && !inTemplate.Contains(p.Code)));

            this.SaveTemplateCommand = new DelegateCommand(this.SaveTemplate, () => this.Template.NameValidationResult == TemplateNameValidationResult.Valid);
            this.AddParameterToTemplateCommand = new DelegateCommand(p => this.AddParameterToTemplate(p as IParameterItem), p => p is IParameterItem);
            this.RemoveParameterFromTemplateCommand = new DelegateCommand(p => this.RemoveParameterFromTemplate(p as ITemplateParameterListItem), p => p is ITemplateParameterListItem);
            this.AddAllParametersToTemplateCommand = new DelegateCommand(this.AddAllParametersToTemplate);
            this.RemoveAllParametersFromTemplateCommand = new DelegateCommand(this.RemoveAllParametersFromTemplate);
        }

        public event TemplateChangedEventHandler EditCancelled;
        public event TemplateChangedEventHandler EditCommitted;

        public ICommand SaveTemplateCommand { get; private set; }
        public ICommand AddParameterToTemplateCommand { get; private set; }
        public ICommand RemoveParameterFromTemplateCommand { get; private set; }
        public ICommand AddAllParametersToTemplateCommand { get; private set; }
        public ICommand RemoveAllParametersFromTemplateCommand { get; private set; }
        public ObservableCollection<IParameterItem> AvailableParameters { get; private set; }
        public bool RemovedChassisSpecificParameters { get; private set; }
        public ITemplate Template { get; private set; }

        public void AddParameterToTemplate(IParameterItem parameter)
        {
            var templateItem = this.templateService.CreateTemplateItem(parameter.Source);
            var listItem = this.parameterItemFactory.CreateTemplateParameterListItem(templateItem, parameter);
            this.Template.AddParameterToList(listItem, templateItem);
            this.AvailableParameters.Remove(parameter);
            this.isChanged = true;
        }

        public void RemoveParameterFromTemplate(ITemplateParameterListItem parameter)
        {
            this.Template.RemoveParameterFromList(parameter);
            var available = this.allParameters.FirstOrDefault(p => p.Code == parameter.Code && !p.IsChassisSpecific);
            if (available != null && !this.AvailableParameters.Contains(available))
            {
                this.AvailableParameters.Add(available);
            }

            this.isChanged = true;
        }

        public void AddAllParametersToTemplate()
        {
            foreach (var parameter in this.AvailableParameters.ToList())
            {
                this.AddParameterToTemplate(parameter);
            }
        }

        public void RemoveAllParametersFromTemplate()
        {
            foreach (var item in this.Template.Items.ToList())
            {
                this.RemoveParameterFromTemplate(item);
            }
        }

        public void SaveTemplate()
        {
            if (this.Template.Validate(this.Template.Name) != TemplateNameValidationResult.Valid)
            {
                return;
            }

            this.templateService.Save(this.Template.Source, this.userAuthorization.UserId);
            this.isChanged = false;
            this.EditCommitted?.Invoke(this.Template);
        }

        public bool TryClose()
        {
            if (this.isChanged
                && !this.viewManager.ShowUserMessageDialog(UserMessageType.Question, UiTexts.hdrExitWithoutSavingTemplate, UiTexts.msgExitWithoutSavingTemplate, new YesNoButtonDefinition()))
            {
                return false;
            }

            this.EditCancelled?.Invoke(this.Template);
            return true;
        }
    }
}
