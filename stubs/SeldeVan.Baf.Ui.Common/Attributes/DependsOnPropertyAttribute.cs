/*
 * Stand-in for SeldeVan.Baf.Ui.Common.Attributes.DependsOnPropertyAttribute (the maker's UI framework):
 * marks a computed property whose change notification follows another property's
 * (read by NotifyPropertyChanged.RaisePropertyChanged).
 */
using System;

namespace SeldeVan.Baf.Ui.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public sealed class DependsOnPropertyAttribute : Attribute
    {
        public DependsOnPropertyAttribute(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; }
    }
}
