/*
 * Keeps a process-wide map from string keys to DataGrid text columns, so code that holds only a
 * key can set that column's sort arrow. Setting the attached key on a column registers the column
 * through the change callback. SetSortDirection later finds the column by that key and does
 * nothing for an unknown key.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common

{
    public class DataGridColumnSortDirectionTracker : DependencyObject
    {
        /// <summary>
        /// Static, so keys are shared by every grid in the process, and a second column given the
        /// same key replaces the first in the map.
        /// </summary>
        private static readonly ConcurrentDictionary<string, DataGridTextColumn> TrackedColumns =
            new ConcurrentDictionary<string, DataGridTextColumn>();

        public static readonly DependencyProperty GloballyUniqueColumnKeyProperty =
            DependencyProperty.RegisterAttached("GloballyUniqueColumnKey", typeof(string), typeof(DataGrid),
                new FrameworkPropertyMetadata(GloballyUniqueColumnKey_PropertyChanged));

        public static void SetGloballyUniqueColumnKey(DataGridTextColumn element, string value)
        {
            element.SetValue(GloballyUniqueColumnKeyProperty, value);
        }

        public static string GetGloballyUniqueColumnKey(DataGridTextColumn element)
        {
            return (string)element.GetValue(GloballyUniqueColumnKeyProperty);
        }

        private static void GloballyUniqueColumnKey_PropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            if(!(d is DataGridTextColumn column))
            {
                return;
            }

            // The old key is removed first, so renaming a column's key from "Name" to "Title"
            // leaves only "Title" mapped. Setting the key to null or empty only unregisters the
            // column.
            var globallyUniqueColumnKey_old = e.OldValue as string;
            var globallyUniqueColumnKey_new = e.NewValue as string;
            if(!string.IsNullOrEmpty(globallyUniqueColumnKey_old))
            {
                TrackedColumns.TryRemove(globallyUniqueColumnKey_old, out _);
            }

            if(string.IsNullOrEmpty(globallyUniqueColumnKey_new))
            {
                return;
            }

            TrackedColumns[globallyUniqueColumnKey_new] = column;
        }

        public static void SetSortDirection(string globallyUniqueColumnKey, ListSortDirection? sortDirection)
        {
            if(!TrackedColumns.TryGetValue(globallyUniqueColumnKey, out var column))
            {
                return;
            }

            column.SortDirection = sortDirection;
        }
    }
}
