namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value.Factories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

    /// <summary>
    /// A factory to create <see cref="ITemplateValue"/> instances.
    /// </summary>
    internal class TemplateValueFactory : ITemplateValueFactory
    {
        /// <summary>
        /// Creates a new instance of the <see cref="ITemplateValue"/> interface based on the specified <see cref="IParameter"/>.
        /// </summary>
        /// <param name="source">An <see cref="IParameter"/> to base the <see cref="ITemplateValue"/> on.</param>
        /// <returns>The newly instantiated and initialized instance of the <see cref="ITemplateValue"/> interface.</returns>
        public ITemplateValue CreateTemplateValue(IParameter source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            return this.CreateTemplateValue(source.Value);
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ITemplateValue"/> interface based on the specified <see cref="IValue"/>.
        /// </summary>
        /// <param name="source">An <see cref="IValue"/> to base the <see cref="ITemplateValue"/> on.</param>
        /// <returns>The newly instantiated and initialized instance of the <see cref="ITemplateValue"/> interface.</returns>
        private ITemplateValue CreateTemplateValue(IValue source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (source is INumericValue)
            {
                var parameter = (INumericValue)source;
                return new DoubleTemplateValue(parameter.Unit.Id, parameter.Unit.Caption) { Value = source.HasValue ? parameter.Value : parameter.Minimum };
            }

            if (source is IStringValue)
            {
                return new StringTemplateValue { Value = source.HasValue ? ((IStringValue)source).Value : string.Empty };
            }

            if (source is IEnumValue)
            {
                var defaultItem = ((IEnumValue)source).Items.FirstOrDefault();
                return new IntegerTemplateValue { Value = source.HasValue ? ((IEnumValue)source).Value : (defaultItem != null ? defaultItem.Value : 0) };
            }

            if (source is IBooleanValue)
            {
                return new BooleanTemplateValue { Value = source.HasValue && ((IBooleanValue)source).Value };
            }

            if (source is IComplexValue)
            {
                return this.CreateComplexTemplateValue(source as IComplexValue);
            }

            throw new ArgumentException("source.Value has an invalid value type.");
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ITemplateValue"/> interface based on the specified <see cref="IComplexValue"/>.
        /// </summary>
        /// <param name="source">An <see cref="IComplexValue"/> to base the <see cref="ITemplateValue"/> on.</param>
        /// <returns>The newly instantiated and initialized instance of the <see cref="ITemplateValue"/> interface.</returns>
        private ITemplateValue CreateComplexTemplateValue(IComplexValue source)
        {
            var items = new List<ComplexTemplateValueItem>();

            if (source is IArrayValue)
            {
                var sources = ((IArrayValue)source).Value;
                for (var i = 0; i < sources.Count(); i++)
                {
                    items.Add(new ComplexTemplateValueItem { Value = this.CreateTemplateValue(sources.ElementAt(i)) as TemplateValue, Identifier = i.ToString() });
                }
            }
            else if (source is IStructValue)
            {
                foreach (var member in ((IStructValue)source).Value)
                {
                    items.Add(new ComplexTemplateValueItem { Value = this.CreateTemplateValue(member.Value) as TemplateValue, Identifier = member.Caption });
                }
            }

            return new ComplexTemplateValue { Items = items };
        }
    }
}
