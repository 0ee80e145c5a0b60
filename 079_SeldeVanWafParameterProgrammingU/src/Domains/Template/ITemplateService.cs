/*
 * Manages templates for the user authorization and current product given to its factory. It lists
 * templates, fetches one by name, creates, duplicates, saves, deletes, imports from a file and
 * exports to a path. It also turns a parameter into a template item and checks a new template
 * name.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template
{
    internal interface ITemplateService
    {
        IEnumerable<ITemplate> GetTemplates();
        ITemplate GetTemplate(string name);
        ITemplate Create();
        ITemplate Duplicate(ITemplate original, string userId);
        void Save(ITemplate template, string userId);
        void Delete(ITemplate template);
        ITemplate Import(string filename);
        void Export(ITemplate template, string path);
        ITemplateItem CreateTemplateItem(IParameter source);
        bool IsNewTemplateNameValid(string name, ITemplate template);
    }

    internal interface ITemplateServiceFactory
    {
        ITemplateService Create(IUserAuthorization userAuthorization, IProduct currentProduct);
    }
}
