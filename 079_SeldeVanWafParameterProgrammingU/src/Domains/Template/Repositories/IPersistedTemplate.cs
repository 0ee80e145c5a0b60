/*
 * The stored form of a template: name, last saver and save time, business area, measurement system
 * and items, all read-only.
 */
using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories
{
    public interface IPersistedTemplate
    {
        string Name { get; }
        string LastSavedBy { get; }
        DateTime LastSavedAt { get; }
        string BusinessArea { get; }
        MeasurementSystem MeasurementSystem { get; }
        IEnumerable<ITemplateItem> Items { get; }
    }
}
