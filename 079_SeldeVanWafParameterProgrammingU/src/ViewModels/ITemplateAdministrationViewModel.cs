using System;
using System.CodeDom.Compiler;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.ComponentModel;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    [GeneratedCode("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal interface ITemplateAdministrationViewModel : IViewModel, INotifyPropertyChanged
    {
        ICommand CreateTemplateCommand { get; }
        ICommand ImportTemplateCommand { get; }
        ICommand ExportTemplateCommand { get; }
        ICommand DuplicateTemplateCommand { get; }
        ICommand DeleteTemplateCommand { get; }
        ICommand EditTemplateCommand { get; }
        ICommand ApplyTemplateCommand { get; }
        ObservableCollection<ITemplate> Templates { get; set; }
        Action CloseAction { get; set; }
        ITemplate SelectedTemplate { get; set; }
		
        void ApplyTemplate(ITemplate template);
        void CreateTemplate();
        void DeleteTemplate(ITemplate template);
        void DuplicateTemplate(ITemplate template);
        void EditTemplate(ITemplate template);
        void ExportTemplate(ITemplate template);
        void ImportTemplate();
    }
}
