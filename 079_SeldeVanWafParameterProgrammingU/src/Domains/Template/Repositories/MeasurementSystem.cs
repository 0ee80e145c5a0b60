/*
 * A serializable measurement system for templates, which, unlike the domain enum, has no Unknown
 * member.
 */
using System;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories
{
    [Serializable]
    public enum MeasurementSystem
    {
        Metric,
        US
    }
}
