/*
 * Turns domain values into view-model value adapters, and template values into template adapters.
 * CreateValue tests a value against the numeric, string, enum, boolean and complex interfaces in
 * turn and picks an adapter. It caches the result per value object and recurses through
 * CreateComplexParameterValue for arrays and structs. CreateTemplateValue walks a template value
 * the same way. It pairs each template node with the matching parameter adapter, so integer and
 * complex templates can reuse that adapter's options and items. The cache lives as long as the
 * factory, so repeated requests for the same value object return the same adapter unless useCache
 * is false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value.Factories
{
    internal class ParameterValueFactory : IParameterValueFactory
    {
        /// <summary>
        /// Keyed by the domain value object with the dictionary's default equality. It holds every
        /// adapter built with useCache, including UnsupportedParameterValue fallbacks and nested
        /// array or struct members.
        /// </summary>
        private readonly IDictionary<IValue, IParameterValue> parameterValueCache = new Dictionary<IValue, IParameterValue>();

        public IParameterValue CreateValue(IParameter source, bool useCache = true, bool useStaticLimits = false)
        {
            Tracer.TraceVerboseEntered();
            if (source == null)
            {
                Tracer.TraceVerboseLeaving();
                throw new ArgumentNullException("source");
            }

            // An inconsistent parameter gets a fresh InconsistentParameterValue that never enters
            // the cache. Only consistent parameters reach the value-based overload.
            if (!source.IsConsistent)
            {
                Tracer.TraceVerboseLeaving();
                return new InconsistentParameterValue();
            }

            IParameterValue result = CreateValue(source.Value, useCache, useStaticLimits);
            Tracer.TraceVerboseLeaving();
            return result;
        }

        public IParameterValue CreateValue(IValue source, bool useCache = true, bool useStaticLimits = false)
        {
            if(source == null)
            {
                throw new ArgumentNullException("source");
            }

            // A cache hit returns the stored adapter as is, even if useStaticLimits differs from
            // the call that built it.
            if (useCache && parameterValueCache.ContainsKey(source))
            {
                return parameterValueCache[source];
            }

            // Stays in place when none of the type checks below match.
            IParameterValue parameterValue = new UnsupportedParameterValue();

            // These checks are separate ifs, not else-ifs, so a value matching several interfaces
            // ends up with the adapter of the last matching check.
            if (source is INumericValue)
            {
                parameterValue = new ScalarParameterValue((INumericValue)source, useStaticLimits);
            }
            if (source is IStringValue)
            {
                // Password values are string values too, so the password check must sit inside the
                // string branch to pick the masked adapter.
                parameterValue = source is IPasswordValue ?
                                     (IParameterValue)new PasswordParameterValue((IPasswordValue)source, useStaticLimits)
                                     : new StringParameterValue((IStringValue)source, useStaticLimits);
            }
            if (source is IEnumValue)
            {
                var items = ((IEnumValue)source).Items;
                // Each enum item becomes an option carrying its caption and underlying value.
                // ParameterValueWithOptions later matches the source's current value against these
                // values.
                var convertedItems = items.Select(item => new ParameterValueOption(item.Caption, item.Value));
                parameterValue = new ParameterValueWithOptions((IEnumValue)source, convertedItems.ToList());
            }
            if (source is IBooleanValue)
            {
                // Booleans are shown as a two-option choice with localized captions, true first.
                var options = new List<IParameterValueOption> { new ParameterValueOption(Ui.Common.Resources.UiTexts.strTrue, true), new ParameterValueOption(Ui.Common.Resources.UiTexts.strFalse, false) };
                parameterValue = new ParameterValueWithOptions((IBooleanValue)source, options);
            }
            if (source is IComplexValue)
            {
                parameterValue = CreateComplexParameterValue(source as IComplexValue, useCache);
            }

            // Stores the adapter only once. Nested calls for inner values may already have filled
            // other keys, but never this source's own key.
            if (useCache && !parameterValueCache.ContainsKey(source))
            {
                parameterValueCache.Add(source, parameterValue);
            }
            return parameterValue;
        }

        /// <summary>
        /// Builds one item per array element or struct member and returns a ComplexParameterValue
        /// over them. A source that is neither array nor struct yields one with no items.
        /// </summary>
        private IParameterValue CreateComplexParameterValue(IComplexValue source, bool useCache)
        {
            Tracer.TraceVerboseEntered();
            var valueItems = new List<IComplexParameterValueItem>();

            if(source is IArrayValue)
            {
                IValue[] arrayValues = ((IArrayValue)source).Value.ToArray();
                for (int index = 0; index < arrayValues.Count(); index++)
                {
                    // Inner values are always built with static limits, so each member's limits
                    // are captured when the member adapter is created.
                    var innerParameterValue = CreateValue(arrayValues.ElementAt(index), useCache, true);
                    if (innerParameterValue is UnsupportedParameterValue)
                    {
                        // One unsupported member makes the whole complex value unsupported. The
                        // member's own placeholder is returned and then cached for the outer
                        // source as well.
                        return innerParameterValue;
                    }
                    // Array items are captioned by position, for example "0", "1", "2" for three
                    // elements, so their captions are always distinct.
                    valueItems.Add(new ComplexParameterValueItem(innerParameterValue, index.ToString()));
                }
            }
            else if(source is IStructValue)
            {
                foreach (IStructMember structValueItem in ((IStructValue)source).Value)
                {
                    IParameterValue innerParameterValue = CreateValue(structValueItem.Value, useCache, true);
                    if (innerParameterValue is UnsupportedParameterValue)
                    {
                        return innerParameterValue;
                    }
                    // Struct items take the member caption. That caption is what
                    // CreateTemplateValue later matches against template identifiers.
                    valueItems.Add(new ComplexParameterValueItem(innerParameterValue, structValueItem.Caption));
                }
            }

            // Only struct members can collide here. Two members both captioned "Speed" give 1
            // distinct caption for 2 items and throw.
            if (valueItems.Select(para => para.Caption).Distinct().Count() != valueItems.Count)
            {
                Tracer.TraceVerboseLeaving();
                throw new ComplexParameterWithDuplicateCaptionException();
            }

            var result = new ComplexParameterValue(valueItems, source);
            Tracer.TraceVerboseLeaving();
            return result;
        }

        public ITemplateParameterValue CreateTemplateValue(ITemplateValue templateValue, IParameterValue parameterValue = null)
        {
            if (templateValue == null)
            {
                throw new ArgumentNullException("templateValue");
            }

            if (templateValue is IStringTemplateValue)
            {
                // Int32.MaxValue as the length limit means the length check in
                // StringTemplateParameterValue passes for any string.
                return new StringTemplateParameterValue((IStringTemplateValue)templateValue, Int32.MaxValue);
            }
            if (templateValue is IDoubleTemplateValue)
            {
                // The paired adapter is passed only if it is scalar; otherwise the template
                // adapter receives null.
                return new DoubleTemplateParameterValue((IDoubleTemplateValue)templateValue, parameterValue as IScalarParameterValue);
            }
            if (templateValue is IBooleanTemplateValue)
            {
                var options = new List<IParameterValueOption> { new ParameterValueOption(Ui.Common.Resources.UiTexts.strTrue, true), new ParameterValueOption(Ui.Common.Resources.UiTexts.strFalse, false) };
                return new TemplateParameterValueWithOptions((IBooleanTemplateValue)templateValue, options);
            }
            if (templateValue is IIntegerTemplateValue)
            {
                IEnumerable<IParameterValueOption> options = null;
                var integerTemplateValue = templateValue as IIntegerTemplateValue;
                // When the paired adapter offers options, such as enum captions, the integer
                // template reuses them. Otherwise its single option is the number itself, for
                // example caption "5" with value 5.
                if (parameterValue is IParameterValueWithOptions)
                {
                    options = ((IParameterValueWithOptions)parameterValue).Options;
                }
                else
                {
                    options = new List<IParameterValueOption>
                                  {
                                      new ParameterValueOption(integerTemplateValue.Value.ToString(), integerTemplateValue.Value)
                                  };
                }
                return new TemplateParameterValueWithOptions(integerTemplateValue, options);
            }
            if (templateValue is IComplexTemplateValue)
            {
                var valueItems = new List<IComplexTemplateParameterValueItem>();
                var complexParameter = parameterValue as IComplexParameterValue;
                foreach (IComplexTemplateValueItem valueItem in (templateValue as IComplexTemplateValue).Items)
                {
                    // Template items are matched to parameter items by identifier equal to
                    // caption. A missing match, or no complex adapter at all, passes null down so
                    // the nested template is built without a partner.
                    var item = complexParameter == null ? null : complexParameter.Items.FirstOrDefault(c => c.Caption == valueItem.Identifier);
                    valueItems.Add(new ComplexTemplateParameterValueItem(CreateTemplateValue(valueItem.Value, item == null ? null : item.Value), valueItem.Identifier));
                }
                return new ComplexTemplateParameterValue(valueItems);
            }

            // Template kinds not handled above produce null rather than an exception.
            return null;
        }
    }
}
