/*
 * Builds templates and converts them between their in-memory and persisted forms. The user
 * authorization is passed into every in-memory template. Copies reuse the main creation method and
 * then rename the result. Wrappers receive this factory so they can build further templates.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Factories
{
    using System.Collections.Generic;
    using System.Linq;

    using SeldeVan.Waf.Common.ExtensionMethods;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories;

    internal class TemplateFactory : ITemplateFactory
    {
        public IPersistedTemplate Create(ITemplate source)
        {
            // Only items that are TemplateItem instances are persisted. Items of any other
            // ITemplateItem type are dropped.
            return new PersistedTemplate(source.Name, source.LastSavedBy, source.LastSavedAt, source.BusinessArea, source.MeasurementSystem, source.Items.OfType<TemplateItem>().ToList());
        }

        public ITemplate Create(string businessArea, MeasurementSystem measurement, IEnumerable<ITemplateItem> items, IUserAuthorization userAuthorization)
        {
            return new Template(businessArea, measurement, items, userAuthorization);
        }

        public ITemplate CreateCopy(ITemplate template, string newName, IUserAuthorization userAuthorization)
        {
            // Each item goes through ReflectionCopy before it is handed on. The new name is set
            // after construction, so the copy first takes the default name the constructor
            // assigns.
            var target = this.Create(template.BusinessArea, template.MeasurementSystem, template.Items.Select(i => (ITemplateItem)i.ReflectionCopy()), userAuthorization);
            target.Name = newName;
            return target;
        }

        public ITemplate Create(IPersistedTemplate source, IUserAuthorization userAuthorization)
        {
            // Keeps the stored name and last-saved details, unlike the unsaved overload above.
            return new Template(source.Name, source.LastSavedBy, source.LastSavedAt, source.BusinessArea, source.MeasurementSystem, source.Items, userAuthorization);
        }

        public ITemplateWrapper CreateTemplateWrapper(ITemplate template)
        {
            // The wrapper gets this factory as well as the template.
            return new TemplateWrapper(template, this);
        }
    }
}
