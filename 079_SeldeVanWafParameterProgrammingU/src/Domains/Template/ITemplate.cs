/*
 * A template of parameter items for a business area and measurement system. It has a name and an
 * original name, who last saved it and when, an editable flag, adding items and removing them by
 * code, and a Saved event.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template
{
    internal interface ITemplate
    {
        bool IsEditable { get; }
        string Name { get; set; }
        string OriginalName { get; }
        string LastSavedBy { get; }
        DateTime LastSavedAt { get; }
        string BusinessArea { get; }
        MeasurementSystem MeasurementSystem { get; }
        ICollection<ITemplateItem> Items { get; }
        void Save(string lastSavedBy);
        void AddTemplateItem(ITemplateItem item);
        void RemoveTemplateItem(string code);
        event EventHandler Saved;
    }

    /// <summary>
    /// Each item pairs a parameter code with a template value.
    /// </summary>
    public interface ITemplateItem
    {
        string Code { get; }
        Value.ITemplateValue Value { get; }
    }
}
