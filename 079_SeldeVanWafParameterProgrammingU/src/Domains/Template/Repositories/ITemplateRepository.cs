/*
 * Persists templates, optionally to a given path, and removes them by template or by name. It
 * retrieves all templates, one by path or one by name, and checks whether a name exists.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories
{
    internal interface ITemplateRepository
    {
        void Persist(ITemplate template, string path = null);
        void Remove(ITemplate template);
        void Remove(string templateName);
        IEnumerable<IPersistedTemplate> RetrieveAll();        
        IPersistedTemplate Retrieve(string path);
        IPersistedTemplate RetrieveByName(string name);
        bool VerifyTemplateExists(string name);
    }
}
