/*
 * Wraps a domain template for editing, validating its name and mirroring its parameter list.
 * Setting Name validates it, stores it and writes it to the domain template. The validation result
 * is published through NameValidationResult but does not block the change. Adding or removing list
 * items updates both Items and the domain template, and the domain Saved event refreshes the
 * last-saved properties.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template
{
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
    using System;
    using System.Collections.ObjectModel;
    using Domains = Domains.Template;

    internal class Template : NotifyPropertyChanged, ITemplate
    {
        private Domains.ITemplateService templateService;
        private string name;
        private TemplateNameValidationResult nameValidationResult;

        public Domains.ITemplate Source { get; private set; }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                // Setting the same name again does nothing, not even revalidation.
                if (name != value)
                {
                    Validate(value);
                    name = value;
                    Source.Name = value;
                    RaisePropertyChanged(() => Name);
                }
            }
        }

        public TemplateNameValidationResult NameValidationResult
        {
            get
            {
                return nameValidationResult;
            }

            // Raises PropertyChanged on every assignment, even when the result is unchanged.
            private set
            {
                nameValidationResult = value;
                RaisePropertyChanged(() => NameValidationResult);
            }
        }

        public string LastSavedBy
        {
            get
            {
                return Source.LastSavedBy;
            }
        }

        public DateTime LastSavedAt
        {
            get
            {
                return Source.LastSavedAt;
            }
        }

        public ObservableCollection<ITemplateParameterListItem> Items { get; private set; }

        public Template(Domains.ITemplate source, Domains.ITemplateService templateService)
        {
            this.templateService = templateService;

            Source = source;
            // The backing field is set directly so the constructor does not write the name back to
            // Source; Validate is then called explicitly.
            name = Source.Name;

            Validate(name);

            // Items starts empty and is filled only through AddParameterToList.
            Items = new ObservableCollection<ITemplateParameterListItem>();
            Source.Saved += OnSourceSaved;
        }

        public void AddParameterToList(ITemplateParameterListItem listItem, Domains.ITemplateItem templateItem)
        {
            Tracer.TraceVerboseEntered();

            // Duplicate adds are ignored, and templateItem reaches the domain only when listItem
            // was not already present, which keeps both lists in step.
            if (!Items.Contains(listItem))
            {
                Items.Add(listItem);
                Source.AddTemplateItem(templateItem);
            }

            Tracer.TraceVerboseLeaving();
        }

        public void RemoveParameterFromList(ITemplateParameterListItem listItem)
        {
            Tracer.TraceVerboseEntered();

            if (Items.Contains(listItem))
            {
                Items.Remove(listItem);
                // The domain removal is keyed by the item's Code, not by the object.
                Source.RemoveTemplateItem(listItem.Code);
            }

            Tracer.TraceVerboseLeaving();
        }

        public TemplateNameValidationResult Validate(string name)
        {
            // Names must be 3 to 30 characters long. For example, a two-character name gives
            // OutOfRange before uniqueness is checked, and a 12-character name the service rejects
            // gives MustBeUnique.
            if (string.IsNullOrEmpty(name) || name.Length < 3 || name.Length > 30)
            {
                NameValidationResult = TemplateNameValidationResult.OutOfRange;
            }
            else if (!templateService.IsNewTemplateNameValid(name, Source))
            {
                NameValidationResult = TemplateNameValidationResult.MustBeUnique;
            }
            else
            {
                NameValidationResult = TemplateNameValidationResult.Valid;
            }

            return NameValidationResult;
        }

        public override string ToString()
        {
            return string.Format("Template '{0}' (# of Items: {1})", Name, Items.Count);
        }

        private void OnSourceSaved(object sender, EventArgs e)
        {
            RaisePropertyChanged(() => LastSavedAt);
            RaisePropertyChanged(() => LastSavedBy);
        }
    }
}
