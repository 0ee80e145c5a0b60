/*
 * Adds GridView columns to a ListView from a bound collection of column descriptions through the
 * attached DynamicColumns property. Each description becomes one column whose cells bind through
 * an indexer to the description's key, so row objects need an indexer that accepts that key.
 * Columns are added only when the property value itself changes; changes inside the same
 * collection are not observed.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    #endregion

    /// <summary>
    /// List view extension class
    /// </summary>
    public class ListViewExtension
    {
        #region Constants and Fields

        /// <summary>
        /// The dynamic columns.
        /// </summary>
        public static readonly DependencyProperty DynamicColumnsProperty = DependencyProperty.RegisterAttached(
            "DynamicColumns", typeof(IEnumerable<IDynamicColumn>), typeof(ListViewExtension), new FrameworkPropertyMetadata(null, OnDynamicColumnsChanged));
        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Gets the dynamic columns value.
        /// </summary>
        /// <param name="d">dependency object</param>
        /// <returns>IEnumerable of IDynamicColumn object</returns>
        public static IEnumerable<IDynamicColumn> GetDynamicColumns(DependencyObject d)
        {
            return (IEnumerable<IDynamicColumn>)d.GetValue(DynamicColumnsProperty);
        }

        /// <summary>
        /// Set dynamic columns property. 
        /// </summary>
        /// <param name="dependencyObject">Dependency object </param>
        /// <param name="value">IEnumerable object of IDynamicColumn </param>
        public static void SetDynamicColumns(DependencyObject dependencyObject, IEnumerable<IDynamicColumn> value)
        {
            dependencyObject.SetValue(DynamicColumnsProperty, value);
        }

        /// <summary>
        /// Dynamic columns changed event
        /// </summary>
        /// <param name="dependencyObject">Dependency object </param>
        /// <param name="e">Dependency Property Changed event property</param>
        private static void OnDynamicColumnsChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            var listView = dependencyObject as ListView;
            var columns = e.NewValue as IEnumerable<IDynamicColumn>;
            if (listView == null)
            {
                // Attaching the property to anything other than a ListView throws, even when the
                // new value is null, because this check runs first.
                throw new ArgumentNullException("dependencyObject");
            }

            if (columns == null)
            {
                return;
            }

            // A ListView whose View is not a GridView is left unchanged.
            var gridView = listView.View as GridView;
            if (gridView == null)
            {
                return;
            }

            // Columns are only ever appended, never cleared, so assigning a second collection adds
            // its columns after those already present.
            foreach (var dynamicColumn in columns)
            {
                // For example, a description with DisplayMemberBinding "Mileage" yields the
                // binding path [Mileage], read from each row through its indexer.
                gridView.Columns.Add(
                    new GridViewColumn
                    {
                        Header = dynamicColumn.Header,
                        DisplayMemberBinding = new Binding(string.Format("[{0}]", dynamicColumn.DisplayMemberBinding))
                    });
            }
        }
        #endregion
    }
}
