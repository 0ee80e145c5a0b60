/*
 * Builds view-model adapters from domain parameters, templates and relations. CreateParameterItem
 * is the cached entry point: it creates one ParameterItem per domain parameter, keeps it in a
 * dictionary for the factory's lifetime, and on later calls only refreshes its authorization
 * flags. The other Create methods wrap an existing item with a value newly built by the value
 * factory and pass along the shared function-group, node and value factories and the value
 * comparer. ParameterInformation and InconsistentParameter also receive this factory so they can
 * create further items. Most public methods wrap their work in verbose entry and exit traces.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Comparers;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Value.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Exceptions;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories
{
    internal class ParameterItemFactory : IParameterItemFactory
    {
        #region Fields

        private readonly IFunctionGroupFactory functionGroupFactory;
        private readonly INodeFactory nodeFactory;
        private readonly IParameterValueFactory parameterValueFactory;
        private readonly IEqualityComparer<IParameterValue> parameterValueEqualityComparer;
        #endregion

        /// <summary>
        /// Wires the concrete factories and ParameterValueEqualityComparer for callers that supply
        /// no dependencies.
        /// </summary>
        public ParameterItemFactory()
            : this(
                new FunctionGroupFactory(), new NodeFactory(),
                new ParameterValueFactory(), new ParameterValueEqualityComparer())
        {
        }


        /// <summary>
        /// Keyed by the domain parameter using the dictionary's default equality for IParameter.
        /// Entries are never removed, so items live as long as the factory.
        /// </summary>
        private readonly IDictionary<Domains.Parameter.IParameter, IParameterItem> parameterItemCache =
            new Dictionary<Domains.Parameter.IParameter, IParameterItem>();

        #region Ctor

        public ParameterItemFactory(IFunctionGroupFactory functionGroupFactory
            , INodeFactory nodeFactory, IParameterValueFactory valueFactory
            , IEqualityComparer<IParameterValue> parameterValueEqualityComparer)
        {
            this.functionGroupFactory = functionGroupFactory;
            this.nodeFactory = nodeFactory;
            parameterValueFactory = valueFactory;
            this.parameterValueEqualityComparer = parameterValueEqualityComparer;
        }

        #endregion

        #region Methods

        public IParameterItem CreateParameterItem(Domains.Parameter.IParameter source
            , IParameterAuthorization authorization = null)
        {
            try
            {
                Tracer.TraceVerboseEntered(source.Code);
                // Without an authorization, the item is neither restricted nor read-only, unless
                // the parameter itself is not writable.
                var isParameterRestricted = authorization != null && authorization.IsProductRestricted;
                // && binds tighter than ||, so this reads as (authorization grants only Read) or
                // (source is not writable). Example: with a null authorization and IsWritable
                // false, the result is read-only.
                var isReadOnly = authorization != null && authorization.Permission == ParameterPermission.Read ||
                                 !source.IsWritable;

                // A cached item keeps its original value. Only its flags are refreshed, and only
                // when an authorization is passed, so a call without one leaves the earlier flags
                // in place.
                if (parameterItemCache.ContainsKey(source))
                {
                    var cachedParam = parameterItemCache[source];
                    if (authorization != null)
                    {
                        cachedParam.UpdateAuthorization(isParameterRestricted, isReadOnly);
                    }
                    return cachedParam;
                }

                var parameterValue = parameterValueFactory.CreateValue(source);
                var parameter = new ParameterItem(source, parameterValue, functionGroupFactory, parameterValueFactory
                    , isParameterRestricted
                    , isReadOnly);
                Tracer.TraceVerbose("Created instance of ParameterItem (Code: '{0}', ParameterType: '{1}', IsValid: '{2}')"
                    , parameter.Code, parameter.ParameterType, parameter.IsValid);
                // The item is cached only after construction succeeds, so a parameter whose value
                // creation threw is not cached and is attempted again on the next call.
                parameterItemCache.Add(source, parameter);
                return parameter;
            }
            catch (UnexpectedParameterTypeException)
            {
                // Both known failures are logged as warnings and rethrown with the original stack.
                // Any other exception passes through without a warning.
                Tracer.TraceWarning("Could not create instance of ParameterAdapter (Code: '{0}'), unexpected ParameterType: '{1}'"
                    , source.Code, source.Type);
                throw;
            }
            catch (ComplexParameterWithDuplicateCaptionException)
            {
                Tracer.TraceWarning(
                    "Could not create instance of ParameterAdapter (Code: '{0}'), Complex Parameter With Duplicate Caption Exist: '{1}'"
                    , source.Code, source.Type);
                throw;
            }
            finally
            {
                // Runs on every exit, including the rethrows above.
                Tracer.TraceVerboseLeaving();
            }
        }

        public IParameterListItem CreateParameterListItem(IParameterItem source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            Tracer.TraceVerboseEntered(source.Code);

            // The value is rebuilt from the domain source on each call rather than taken from the
            // item.
            var parameterValue = parameterValueFactory.CreateValue(source.Source);
            var item = CreateParameterListItem(source, parameterValue);

            Tracer.TraceVerboseLeaving();

            return item;
        }

        private IParameterListItem CreateParameterListItem(IParameterItem source
            , IParameterValue value)
        {
            return new ParameterListItem(source, value, functionGroupFactory, parameterValueFactory, parameterValueEqualityComparer);
        }

        public IParameterInformation CreateParameterInformation(IParameterItem source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            Tracer.TraceVerboseEntered(source.Code);

            var value = parameterValueFactory.CreateValue(source.Source);
            // Passes this factory in so the information view can create further items through the
            // same cache.
            var item = new ParameterInformation(source, value, nodeFactory, functionGroupFactory, parameterValueFactory
                , this, parameterValueEqualityComparer);

            Tracer.TraceVerboseLeaving();

            return item;
        }

        public IInconsistentParameter CreateInconsistentParameter(IParameterItem source)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            Tracer.TraceVerboseEntered(source.Code);

            var item = new InconsistentParameter(source, functionGroupFactory, parameterValueFactory, this);

            Tracer.TraceVerboseLeaving();

            return item;
        }

        public IParameterNodeListItem CreateParameterNodeListItem(IParameterItem source
            , INodeValue nodeValue)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            Tracer.TraceVerboseEntered(source.Code);

            if (nodeValue == null)
            {
                throw new ArgumentNullException(nameof(nodeValue));
            }

            // The value is built from the node's own value, not from the parameter's source, so
            // each node row carries its node-level value.
            var value = parameterValueFactory.CreateValue(nodeValue.Value);

            var item = new ParameterNodeListItem(
                nodeFactory.CreateNode(nodeValue.Node),
                CreateParameterListItem(source, value));

            Tracer.TraceVerboseLeaving();

            return item;
        }

        public IProgrammingReviewListItem CreateProgrammingReviewListItem(IParameterItem source, string commercialPartNo)
        {
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            Tracer.TraceVerboseEntered(source.Code);

            var value = parameterValueFactory.CreateValue(source.Source);
            var item = new ProgrammingReviewListItem(source, value, commercialPartNo, functionGroupFactory, parameterValueFactory
                , parameterValueEqualityComparer);

            Tracer.TraceVerboseLeaving();

            return item;
        }

        public IRelationListItem CreateRelationListItem(IParameterRelation source)
        {
            RelationType relationType;
            // GreaterThan maps to Minimum and LessThan to Maximum. Any other relation type throws
            // UnexpectedRelationTypeException before any item is created.
            switch (source.RelationType)
            {
                case ParameterRelationType.GreaterThan:
                    relationType = RelationType.Minimum;
                    break;
                case ParameterRelationType.LessThan:
                    relationType = RelationType.Maximum;
                    break;
                default:
                    throw new UnexpectedRelationTypeException();
            }

            // The related parameter goes through the cached CreateParameterItem without
            // authorization, so an item that already exists keeps its flags.
            return new RelationListItem(
                CreateParameterListItem(CreateParameterItem(source.RelatedParameter)),
                relationType);
        }

        public ITemplateParameterListItem CreateTemplateParameterListItem(Domains.Template.ITemplateItem item
            , IParameterItem parameter, string fallbackCaption = null)
        {
            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            Tracer.TraceVerboseEntered(item.Code);

            // The parameter is optional. When it is null, there is no adapter and the template
            // value is created with a null parameter value.
            var adapter = parameter != null ? CreateParameterListItem(parameter) : null;
            ITemplateParameterValue value = parameterValueFactory.CreateTemplateValue(item.Value, adapter?.Value);
            string caption = adapter?.Caption;
            // Example: with an adapter caption of "" and no fallback, the caption becomes an empty
            // string, never null.
            if (string.IsNullOrEmpty(caption))
            {
                caption = fallbackCaption ?? string.Empty;
            }

            var adapterItem = new TemplateParameterListItem(item.Code, caption, value, adapter);
            Tracer.TraceVerboseLeaving();
            return adapterItem;
        }

        #endregion
    }
}
