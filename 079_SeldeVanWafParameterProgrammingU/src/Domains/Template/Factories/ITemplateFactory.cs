/*
 * Converts working templates to persisted ones and back, and creates new templates from a business
 * area, a measurement system and items. It also copies a template under a new name and wraps a
 * template in an ITemplateWrapper. Every call that yields a working template takes the user
 * authorization.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Factories
{
    internal interface ITemplateFactory
    {
        IPersistedTemplate Create(ITemplate source);
        ITemplate Create(string businessArea, Repositories.MeasurementSystem measurement, IEnumerable<ITemplateItem> items, IUserAuthorization userAuthorization);
        ITemplate CreateCopy(ITemplate template, string newName, IUserAuthorization userAuthorization);
        ITemplate Create(IPersistedTemplate source, IUserAuthorization userAuthorization);
        ITemplateWrapper CreateTemplateWrapper(ITemplate template);
    }
}
