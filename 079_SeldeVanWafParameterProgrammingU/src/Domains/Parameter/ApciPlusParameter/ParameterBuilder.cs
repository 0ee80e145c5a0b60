/*
 * Turns product-service parameters, parameter exceptions and an optional context of related
 * parameters into domain parameters for display. Build first turns each input into build items
 * keyed by code, pairing each with an APCI entity from the factory. It then derives an APCI
 * parameter context and a factory bound to that context. Each build item gets a permission and a
 * domain parameter from the contextual factory, and main items then get relations that point at
 * main or related domain parameters. Only main and inconsistent parameters with at least Read
 * permission that are visible are returned; related ones serve only as relation targets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torronix.ApciPlus.Architecture.Entities;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter
{
    using Parameter = SeldeVan.Waf.ProductService.Services.Parameter;
    using ParameterContext = Torronix.ApciPlus.Architecture.Entities.ParameterContext;
    using IParameter = Torronix.ApciPlus.Architecture.Entities.IParameter;
    using ParameterRelation = SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.ParameterRelation;

    internal class ParameterBuilder : IParameterBuilder
    {
        private readonly ReadProductParametersResponse response;
        private readonly IProduct product;
        private readonly IParameterFactory parameterFactory;
        /// <summary>
        /// Build-time state, assigned by Build and read by the helpers; null until Build runs.
        /// </summary>
        private IDictionary<string, ParameterBuildItem> mainList;
        private IDictionary<string, ParameterBuildItem> relatedList;
        private IDictionary<string, InconsistentBuildItem> inconsistentList;
        private ParameterContext context;
        private IParameterFactory contextualFactory;

        /// <summary>
        /// Per-code working state for a normal or related parameter: the service parameter and its
        /// APCI entity, plus the permission, domain parameter and relations that Build fills in.
        /// </summary>
        private sealed class ParameterBuildItem
        {
            public ParameterPermission Permission;
            public Parameter PsParameter;
            public IParameter ApciParameter;
            public IInternalParameter DomainParameter;
            public readonly List<IParameterRelation> Relations = new List<IParameterRelation>();
        }

        /// <summary>
        /// Per-code working state for a parameter exception; it can map to several inconsistent
        /// APCI nodes, of which only the first decides the permission.
        /// </summary>
        private sealed class InconsistentBuildItem
        {
            public ParameterPermission Permission;
            public ParameterException PsException;
            public IInternalParameter DomainParameter;
            public readonly List<InconsistentNode> ApciParameter = new List<InconsistentNode>();
        }

        /// <summary>
        /// Only stores the inputs; no conversion happens until Build is called.
        /// </summary>
        public ParameterBuilder(IEnumerable<Parameter> parameters, IEnumerable<ParameterException> parameterExceptions, ProductService.Services.ParameterContext parameterContext, 
            IProduct product, IEnumerable<string> tea2ChassisSpecificParameterCodes, IParameterFactory parameterFactory)
        {
            this.parameters = parameters;
            this.parameterExceptions = parameterExceptions;
            this.parameterContext = parameterContext;
            this.product = product;
            this.parameterFactory = parameterFactory;
            this.tea2ChassisSpecificParameterCodes = tea2ChassisSpecificParameterCodes;
        }

        public IEnumerable<IInternalParameter> Build()
        {
            Tracer.TraceVerboseEntered();

            // All three dictionaries must exist before GetParameterContext, which reads each of
            // them to assemble the APCI context.
            mainList = GetBuildItems(parameters);
            inconsistentList = GetBuildItems(parameterExceptions);
            relatedList = GetBuildItems(parameterContext);
            context = GetParameterContext(parameterContext);
            // Domain parameters for every list are created through this context-bound factory, so
            // the context has to be built first.
            contextualFactory = parameterFactory.WithContext(context);

            foreach (var item in mainList)
            {
                item.Value.Permission = GetParameterPermission(item.Value.ApciParameter);
                item.Value.DomainParameter = contextualFactory.Create(item.Value.PsParameter, item.Value.ApciParameter, product, 
                    tea2ChassisSpecificParameterCodes, item.Value.Permission == ParameterPermission.ReadWrite);
            }

            // Related parameters also get domain parameters, because BuildRelations links main
            // items to them.
            foreach (var item in relatedList)
            {
                item.Value.Permission = GetParameterPermission(item.Value.ApciParameter);
                item.Value.DomainParameter = contextualFactory.Create(
                    item.Value.PsParameter, item.Value.ApciParameter, product, tea2ChassisSpecificParameterCodes, item.Value.Permission == ParameterPermission.ReadWrite);
            }

            foreach (var item in inconsistentList)
            {
                // Assumes each exception produced at least one node; the first node's parameter
                // supplies the permission.
                item.Value.Permission = GetParameterPermission(item.Value.ApciParameter.First().Parameter);
                item.Value.DomainParameter = contextualFactory.Create(
                    item.Value.PsException, item.Value.ApciParameter, product, tea2ChassisSpecificParameterCodes, item.Value.Permission == ParameterPermission.ReadWrite);
            }

            // Runs only after every domain parameter exists, since each relation stores the other
            // item's DomainParameter.
            foreach (var item in mainList)
            {
                BuildRelations(item.Value);
                item.Value.DomainParameter.Relations = item.Value.Relations;
            }

            // Only items whose permission compares at least Read are kept; related items never
            // reach the result.
            var result = mainList.Where(t => t.Value.Permission >= ParameterPermission.Read).Select(t => t.Value.DomainParameter).ToList();
            result.AddRange(inconsistentList.Where(t => t.Value.Permission >= ParameterPermission.Read).Select(t => t.Value.DomainParameter));

            Tracer.TraceVerboseLeaving();

            // The visibility filter is a deferred Where, so IsVisible is read each time the caller
            // enumerates the result.
            return result.Where(p => p.IsVisible);
        }

        /// <summary>
        /// Maps an APCI parameter to Hide, Read or ReadWrite; write access without read access
        /// still gives Hide.
        /// </summary>
        private ParameterPermission GetParameterPermission(IParameter parameter)
        {
            var hasAccessRead = false;
            var hasAccessWrite = false;

            // Tea2Plus parameters take their access from presentation flags: ReadWrite grants
            // write and EcuView grants read, so a parameter flagged ReadWrite but not EcuView ends
            // as Hide.
            var tea2PlusParameter = parameter as Torronix.ApciPlus.Tea2Plus.Entities.Tea2PlusParameter;
            if (tea2PlusParameter != null)
            {
                hasAccessWrite = tea2PlusParameter.PresentationFlags.HasFlag(Torronix.ApciPlus.Tea2Plus.Entities.PresentationFlags.ReadWrite);
                hasAccessRead = tea2PlusParameter.PresentationFlags.HasFlag(Torronix.ApciPlus.Tea2Plus.Entities.PresentationFlags.EcuView);
            }
            else
            {
                // Any access mode other than ReadOnly or ReadWrite leaves both flags false and
                // yields Hide.
                switch (parameter.AccessMode)
                {
                    case AccessModeType.ReadOnly:
                        hasAccessRead = true;
                        break;

                    case AccessModeType.ReadWrite:
                        hasAccessRead = true;
                        hasAccessWrite = true;
                        break;
                }
            }
            
            if (hasAccessRead && hasAccessWrite)
            {
                return ParameterPermission.ReadWrite;
            }

            if (hasAccessRead)
            {
                return ParameterPermission.Read;
            }

            return ParameterPermission.Hide;
        }

        /// <summary>
        /// Adds a relation for each context relation that names this item's code. The other code is
        /// looked up first among main items and then among related ones, and codes found in neither
        /// are skipped.
        /// </summary>
        private void BuildRelations(ParameterBuildItem item)
        {
            // Here the item is the greater side, so the lesser parameter is recorded with
            // GreaterThan; for Greater "A" and Less "B", item A gets a GreaterThan relation to B's
            // domain parameter.
            foreach (var relation in context.Relations.Where(i => i.Greater.Equals(item.PsParameter.Code)))
            {
                if (!AddRelation(relation.Less, item, ParameterRelationType.GreaterThan, mainList))
                {
                    AddRelation(relation.Less, item, ParameterRelationType.GreaterThan, relatedList);
                }
            }

            // Mirror case: the item is the lesser side, so the greater parameter is recorded with
            // LessThan.
            foreach (var relation in context.Relations.Where(i => i.Less.Equals(item.PsParameter.Code)))
            {
                if (!AddRelation(relation.Greater, item, ParameterRelationType.LessThan, mainList))
                {
                    AddRelation(relation.Greater, item, ParameterRelationType.LessThan, relatedList);
                }
            }
        }

        /// <summary>
        /// Returns false without changes when the code is missing from the lookup, which lets the
        /// caller fall back to the next dictionary.
        /// </summary>
        private bool AddRelation(string otherCode, ParameterBuildItem item, ParameterRelationType relationType, IDictionary<string, ParameterBuildItem> lookup)
        {
            ParameterBuildItem lessThanItem;
            if (!lookup.TryGetValue(otherCode, out lessThanItem))
            {
                return false;
            }

            item.Relations.Add(new ParameterRelation(lessThanItem.DomainParameter, relationType));

            return true;
        }

        /// <summary>
        /// The context receives the related list's APCI parameters as its first argument, and the
        /// main parameters plus each exception's first inconsistent node as its second.
        /// </summary>
        private ParameterContext GetParameterContext(ProductService.Services.ParameterContext parameterContext)
        {
            var relations = GetRelations(parameterContext);

            var related = new List<IParameter>(mainList.Select(i => i.Value.ApciParameter));
            related.AddRange(inconsistentList.Select(i => i.Value.ApciParameter.First().Parameter));

            var nonRelated = new List<IParameter>(relatedList.Select(i => i.Value.ApciParameter));

            return new ParameterContext(nonRelated, related, relations);
        }

        /// <summary>
        /// A missing service context yields an empty relation list; otherwise each Greater/Less
        /// pair is copied into an APCI Relation.
        /// </summary>
        private static IList<Relation> GetRelations(ProductService.Services.ParameterContext parameterContext)
        {
            if (parameterContext == null)
            {
                return new List<Relation>();
            }

            return new List<Relation>(parameterContext.Relations.Select(relation =>
                new Relation(relation.Greater, relation.Less)));
        }

        /// <summary>
        /// A null sequence gives an empty dictionary. Items are keyed by exception code through
        /// Add, so a repeated code throws ArgumentException instead of being skipped.
        /// </summary>
        private IDictionary<string, InconsistentBuildItem> GetBuildItems(IEnumerable<ParameterException> exceptions)
        {
            if (exceptions == null)
            {
                return new Dictionary<string, InconsistentBuildItem>();
            }

            var list = new Dictionary<string, InconsistentBuildItem>();
            foreach (var exception in exceptions)
            {
                var apciList = parameterFactory.CreateApciParameter(exception);

                var item = new InconsistentBuildItem
                {
                    PsException = exception
                };
                item.ApciParameter.AddRange(apciList);

                list.Add(exception.Code, item);
            }
            return list;
        }

        /// <summary>
        /// A null context means there are no related parameters, which gives an empty dictionary.
        /// </summary>
        private IDictionary<string, ParameterBuildItem> GetBuildItems(ProductService.Services.ParameterContext parameterContext)
        {
            if (parameterContext == null)
            {
                return new Dictionary<string, ParameterBuildItem>();
            }

            return GetBuildItems(parameterContext.RelatedParameters);
        }

        /// <summary>
        /// Parameters for which the factory returns no APCI entity are left out, and for a repeated
        /// code only the first parameter is kept.
        /// </summary>
        private IDictionary<string, ParameterBuildItem> GetBuildItems(IEnumerable<Parameter> parameters)
        {
            var list = new Dictionary<string, ParameterBuildItem>();
            foreach (var parameter in parameters)
            {
                var apci = parameterFactory.CreateApciParameter(parameter);
                if (apci != null)
                {
                    var item = new ParameterBuildItem
                    {
                        PsParameter = parameter,
                        ApciParameter = apci,
                    };

                    if (!list.ContainsKey(parameter.Code))
                    {
                        list.Add(parameter.Code, item);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Inputs captured by the constructor and consumed by Build.
        /// </summary>
        private readonly IEnumerable<Parameter> parameters;
        private readonly IEnumerable<ParameterException> parameterExceptions;
        private readonly IEnumerable<string> tea2ChassisSpecificParameterCodes;
        private readonly ProductService.Services.ParameterContext parameterContext;
    }
}
