namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows.Input;
    using Adapters.Parameter;
    using Adapters.Parameter.Factories;
    using Adapters.Template;
    using Adapters.Value;
    using Baf.Ui.Common;
    using Baf.Utility.Interfaces.UserMessage;
    using Baf.Utility.Tracing;
    using Common.Resources;
    using Domains.Authorization;
    using Domains.Parameter;
    using Domains.Template;
    using Domains.Template.Exceptions;
    using Factories;
    using Views.Manager;
    using Views.Services;
    using Waf.Ui.Common.Entities.UserMessage;
    using ITemplate = Adapters.Template.ITemplate;
    using Template = Adapters.Template.Template;

    /// <summary>
    /// The parameter templates of the product's business area and measurement system: create, edit, duplicate,
    /// delete, import, export, and apply a template's values to the product's parameters.
    /// </summary>
    internal class TemplateAdministrationViewModel : NotifyPropertyChanged, ITemplateAdministrationViewModel
    {
        private readonly IParameterService parameterService;
        private readonly ITemplateService templateService;
        private readonly IAuthorizationService authorizationService;
        private readonly IUserAuthorization userAuthorization;
        private readonly IImportExportDialogService importExportDialogService;
        private readonly IViewModelFactory viewModelFactory;
        private readonly IParameterItemFactory parameterItemFactory;
        private readonly IViewManager viewManager;
        private readonly IProduct product;
        private readonly ObservableCollection<IParameterItem> availableParameters;
        private readonly bool isSimulatedMode;
        private readonly bool isReadOnly;
        private ObservableCollection<ITemplate> templates;
        private ITemplate selectedTemplate;

        public TemplateAdministrationViewModel(IParameterService parameterService, ITemplateService templateService, IAuthorizationService authorizationService,
            IUserAuthorization userAuthorization, IImportExportDialogService importExportDialogService, IViewModelFactory viewModelFactory,
            IParameterItemFactory parameterItemFactory, IViewManager viewManager, IProduct product, ObservableCollection<IParameterItem> availableParameters,
            bool isSimulatedMode, bool isReadOnly)
        {
            this.parameterService = parameterService;
            this.templateService = templateService;
            this.authorizationService = authorizationService;
            this.userAuthorization = userAuthorization;
            this.importExportDialogService = importExportDialogService;
            this.viewModelFactory = viewModelFactory;
            this.parameterItemFactory = parameterItemFactory;
            this.viewManager = viewManager;
            this.product = product;
            this.availableParameters = availableParameters ?? new ObservableCollection<IParameterItem>();
            this.isSimulatedMode = isSimulatedMode;
            this.isReadOnly = isReadOnly;

            this.CreateTemplateCommand = new DelegateCommand(this.CreateTemplate);
            this.ImportTemplateCommand = new DelegateCommand(this.ImportTemplate);
            this.ExportTemplateCommand = new DelegateCommand(() => this.ExportTemplate(this.SelectedTemplate), () => this.SelectedTemplate != null);
            this.DuplicateTemplateCommand = new DelegateCommand(() => this.DuplicateTemplate(this.SelectedTemplate), () => this.SelectedTemplate != null);
            this.DeleteTemplateCommand = new DelegateCommand(() => this.DeleteTemplate(this.SelectedTemplate), () => this.SelectedTemplate != null && this.SelectedTemplate.Source.IsEditable);
            this.EditTemplateCommand = new DelegateCommand(() => this.EditTemplate(this.SelectedTemplate), () => this.SelectedTemplate != null && this.SelectedTemplate.Source.IsEditable);
            this.ApplyTemplateCommand = new DelegateCommand(() => this.ApplyTemplate(this.SelectedTemplate), () => this.SelectedTemplate != null && !this.isReadOnly);

            this.Templates = new ObservableCollection<ITemplate>(this.templateService.GetTemplates().Select(this.Wrap));
        }

        public ICommand CreateTemplateCommand { get; private set; }
        public ICommand ImportTemplateCommand { get; private set; }
        public ICommand ExportTemplateCommand { get; private set; }
        public ICommand DuplicateTemplateCommand { get; private set; }
        public ICommand DeleteTemplateCommand { get; private set; }
        public ICommand EditTemplateCommand { get; private set; }
        public ICommand ApplyTemplateCommand { get; private set; }
        public Action CloseAction { get; set; }

        public ObservableCollection<ITemplate> Templates
        {
            get { return this.templates; }
            set
            {
                this.templates = value;
                this.RaisePropertyChanged(() => this.Templates);
            }
        }

        public ITemplate SelectedTemplate
        {
            get { return this.selectedTemplate; }
            set
            {
                this.selectedTemplate = value;
                this.RaisePropertyChanged(() => this.SelectedTemplate);
            }
        }

        public void CreateTemplate()
        {
            this.EditTemplate(this.Wrap(this.templateService.Create()));
        }

        public void EditTemplate(ITemplate template)
        {
            var availableItems = this.availableParameters.Select(p => this.parameterItemFactory.CreateParameterListItem(p)).ToList();
            var editViewModel = this.viewModelFactory.CreateEditTemplateViewModel(template, availableItems, this.userAuthorization, this.product);
            editViewModel.EditCommitted += t =>
            {
                if (!this.Templates.Contains(t))
                {
                    this.Templates.Add(t);
                }

                this.SelectedTemplate = t;
                this.viewManager.NavigateBack();
            };
            editViewModel.EditCancelled += t => this.viewManager.NavigateBack();
            this.viewManager.NavigateTo(editViewModel);
        }

        public void DuplicateTemplate(ITemplate template)
        {
            var copy = this.Wrap(this.templateService.Duplicate(template.Source, this.userAuthorization.UserId));
            this.Templates.Add(copy);
            this.SelectedTemplate = copy;
        }

        public void DeleteTemplate(ITemplate template)
        {
            if (!this.viewManager.ShowUserMessageDialog(UserMessageType.Question, UiTexts.hdrDeleteSelectedTemplate, UiTexts.msgDeleteSelectedTemplate, new YesNoButtonDefinition()))
            {
                return;
            }

            this.templateService.Delete(template.Source);
            this.Templates.Remove(template);
            this.SelectedTemplate = null;
        }

        public void ExportTemplate(ITemplate template)
        {
            var path = this.importExportDialogService.ShowExportDialog(template.Name);
            if (!string.IsNullOrEmpty(path))
            {
                this.templateService.Export(template.Source, path);
            }
        }

        public void ImportTemplate()
        {
            var fileName = this.importExportDialogService.ShowImportDialog();
            if (string.IsNullOrEmpty(fileName))
            {
                return;
            }

            try
            {
                var imported = this.Wrap(this.templateService.Import(fileName));
                this.Templates.Add(imported);
                this.SelectedTemplate = imported;
            }
            catch (TemplateValidationFailBaseException ex)
            {
                Tracer.TraceException(ex);
                this.viewManager.ShowUserMessageDialog(UserMessageType.Warning, UiTexts.hdrTemplateCannotBeImported, UiTexts.msgTemplateCannotBeImported, ButtonDefinition.Close);
            }
        }

        public void ApplyTemplate(ITemplate template)
        {
            Tracer.TraceVerboseEntered();
            if (this.isReadOnly)
            {
                this.viewManager.ShowUserMessageDialog(UserMessageType.Warning, UiTexts.msgCannotApplyTemplateLackOfAuthority_Hdr, UiTexts.msgCannotApplyTemplateLackOfAuthority, ButtonDefinition.Close);
                return;
            }

            var items = template.Source.Items
                .Select(i => this.Validate(this.parameterItemFactory.CreateTemplateParameterListItem(i, this.availableParameters.FirstOrDefault(p => p.Code == i.Code))))
                .ToList();
            var failed = items.Where(i => i.ValidationResult != ValidationResult.Valid).ToList();
            if (failed.Any())
            {
                var canContinue = failed.Count < items.Count;
                var validation = this.viewModelFactory.CreateTemplateProgrammingValidationViewModel(failed, template.Name, canContinue);
                if (!this.viewManager.ShowDialog(validation) || !canContinue)
                {
                    return;
                }
            }

            foreach (var item in items.Where(i => i.ValidationResult == ValidationResult.Valid))
            {
                item.BaseParameter.SetValueFromTemplate((ITemplateParameterValue)item.Value);
            }

            this.CloseAction?.Invoke();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// A template value can be applied to a parameter the product has, that is not chassis specific, is writable
        /// and whose value fits the parameter's limits.
        /// </summary>
        internal ITemplateParameterListItem Validate(ITemplateParameterListItem item)
        {
            var templateValue = item.Value as ITemplateParameterValue;
            if (!item.ExistsInProduct || item.BaseParameter.IsReadOnly || item.BaseParameter.IsRestricted)
            {
                item.ValidationResult = ValidationResult.NotAvailable;
            }
            else if (item.BaseParameter.IsChassisSpecific)
            {
                item.ValidationResult = ValidationResult.ChassisSpecific;
            }
            else if (templateValue == null || !templateValue.IsValid)
            {
                item.ValidationResult = ValidationResult.OutOfRange;
            }
            else
            {
                item.ValidationResult = ValidationResult.Valid;
            }

            return item;
        }

        private ITemplate Wrap(Domains.Template.ITemplate source)
        {
            var template = new Template(source, this.templateService);
            foreach (var item in source.Items)
            {
                template.Items.Add(this.parameterItemFactory.CreateTemplateParameterListItem(item, this.availableParameters.FirstOrDefault(p => p.Code == item.Code), item.Code));
            }

            return template;
        }
    }
}
