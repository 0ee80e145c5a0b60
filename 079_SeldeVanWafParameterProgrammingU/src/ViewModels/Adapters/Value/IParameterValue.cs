namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value
{
    using System;
    using System.ComponentModel;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Modeling Project", "Microsoft Visual Studio 2013 Ultimate")]
    internal partial interface IParameterValue : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// This event should be raised if the value changes its type due to initialization or change of limits.
        /// </summary>
        event EventHandler MustBeRecreated;

        /// <summary>
        /// Raises the MustBeRecreated event.
        /// </summary>
        void RaiseMustBeRecreated();

        /// <summary>
        /// Refreshes the value and all its depending values.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Sets the value of this instance to the given one.
        /// </summary>
        /// <param name="value">Value to set.</param>
        void SetValue(IParameterValue value);

        /// <summary>
        /// Sets the value of this instance to the given one.
        /// </summary>
        /// <param name="value">Value to set.</param>
        void SetValueFromTemplate(ITemplateParameterValue value);
    }
}
