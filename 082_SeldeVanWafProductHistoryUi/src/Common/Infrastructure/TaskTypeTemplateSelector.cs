/*
 * Picks the data template for a task item by the runtime type of its view model, mapping each of
 * seven view model types to one template property set from XAML. The checks run in a fixed order
 * and the first match wins. A template property that was never set returns null for its view model
 * type, and any other item goes to the base selector.
 */
namespace SeldeVan.Waf.ProductHistory.Ui.Common.Infrastructure
{
    using System.Windows;
    using System.Windows.Controls;

    using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

    /// <summary>
    /// TaskTypeTemplateSelector class
    /// </summary>
    /// <seealso cref="System.Windows.Controls.DataTemplateSelector" />
    public class TaskTypeTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets dtc read out template.
        /// </summary>
        public DataTemplate DtcReadOutTemplate { get; set; }

        /// <summary>
        /// Gets or sets dtc clean up template.
        /// </summary>
        public DataTemplate DtcCleanUpTemplate { get; set; }

        /// <summary>
        /// Gets or sets product operations template.
        /// </summary>
        public DataTemplate ProductOperationsTemplate { get; set; }

        /// <summary>
        /// Gets or sets ECU template.
        /// </summary>
        public DataTemplate EcuTemplate { get; set; }

        /// <summary>
        /// Gets or sets symptom template.
        /// </summary>
        public DataTemplate SymptomTemplate { get; set; }

        /// <summary>
        /// Gets or sets notes template.
        /// </summary>
        public DataTemplate NotesTemplate { get; set; }

        /// <summary>
        /// Gets or sets stored parameter template.
        /// </summary>
        public DataTemplate StoredParameterTemplate { get; set; }

        /// <summary>
        /// Selects the template to display in the selector
        /// </summary>
        /// <param name="item">The object</param>
        /// <param name="container">The control replacement</param>
        /// <returns>Selected template</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // These are type tests, so an instance of a class derived from one of these view
            // models also gets that view model's template.
            if (item is ProductOperationsViewViewModel)
            {
                return this.ProductOperationsTemplate;
            }

            if (item is DtcReadOutViewViewModel)
            {
                return this.DtcReadOutTemplate;
            }

            if (item is DtcCleanUpViewViewModel)
            {
                return this.DtcCleanUpTemplate;
            }

            if (item is EcuInformationViewViewModel)
            {
                return this.EcuTemplate;
            }

            if (item is SymptomsViewViewModel)
            {
                return this.SymptomTemplate;
            }

            if (item is NotesViewViewModel)
            {
                return this.NotesTemplate;
            }

            if (item is StoredParameterViewModel)
            {
                return this.StoredParameterTemplate;
            }

            // Unmatched items, including null, fall back to the base DataTemplateSelector, which
            // receives null in place of the item; the base implementation returns null by default.
            return base.SelectTemplate(null, container);
        }
    }
}
