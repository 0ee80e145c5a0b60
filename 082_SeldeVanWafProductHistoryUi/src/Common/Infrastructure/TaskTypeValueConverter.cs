/*
 * Returns a localized label for a TaskTypes value by looking up the resource named "str" plus the
 * enum name. Labels are cached per converter instance. The cache is cleared whenever the current
 * UI culture differs from the culture it was filled under, so after a language switch the labels
 * are looked up again. The converter is one-way.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Windows;
    using System.Windows.Data;

    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Common.Resources;

    [ValueConversion(typeof(string), typeof(string))]
    public class TaskTypeValueConverter : IValueConverter
    {
        private readonly Dictionary<TaskTypes, string> _cache = new Dictionary<TaskTypes, string>();

        private CultureInfo _currentUiCulture;

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Compares against CultureInfo.CurrentUICulture rather than the culture argument,
            // which is the binding's culture and is not necessarily the resource language.
            if (_currentUiCulture == null || !_currentUiCulture.Equals(CultureInfo.CurrentUICulture))
            {
                _cache.Clear();
                _currentUiCulture = CultureInfo.CurrentUICulture;
            }

            var taskType = (TaskTypes)value;

            if (!_cache.ContainsKey(taskType))
            {
                // A missing resource makes GetString return null, and that null is cached too, so
                // the lookup is not retried until the culture changes.
                return _cache[taskType] = GetLabelFor(taskType);
            }

            return _cache[taskType];
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DependencyProperty.UnsetValue;
        }

        private string GetLabelFor(TaskTypes taskType)
        {
            // For example, TaskTypes.HardwareHistory looks up the resource strHardwareHistory.
            var resourceName = "str" + taskType;

            return UiTexts.ResourceManager.GetString(resourceName);
        }
    }
}
