namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value.Factories
{
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value;

    /// <summary>
    /// Defines methods to create IParameterValue instances.
    /// </summary>
    internal interface IParameterValueFactory
    {
        /// <summary>
        /// Creates a new IParameterValue instance from given IParameter instance with the help of the source IValue.
        /// </summary>
        /// <param name="source">Source instance.</param>
        /// <param name="useCache">Indicates whether the created IParameterValue should cache values or not.</param>
        /// <param name="useStaticLimits">Indicates whether the limits should be static or not.</param>
        /// <returns>Created IParameterValue instance.</returns>
        IParameterValue CreateValue(IParameter source, bool useCache = true, bool useStaticLimits = false);

        /// <summary>
        /// Creates a new IParameterValue instance of the given IValue instance.
        /// </summary>
        /// <param name="source">Source instance.</param>
        /// <param name="useCache">Indicates whether the created IParameterValue should cache values or not.</param>
        /// <param name="useStaticLimits">Indicates whether the limits should be static or not.</param>
        /// <returns>Created IParameterValue instance.</returns>
        IParameterValue CreateValue(IValue source, bool useCache = true, bool useStaticLimits = false);

        /// <summary>
        /// Creates a new ITemplateParameterValue instance of the given ITemplateValue instance.
        /// </summary>
        /// <param name="templateValue">Source template value.</param>
        /// <param name="parameterValue">Source parameter value.</param>
        /// <returns>Created ITemplateParameterValue instance.</returns>
        ITemplateParameterValue CreateTemplateValue(ITemplateValue templateValue, IParameterValue parameterValue = null);
    }
}
