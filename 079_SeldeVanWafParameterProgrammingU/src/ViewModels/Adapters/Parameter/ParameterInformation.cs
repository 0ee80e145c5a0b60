/*
 * Adds a parameter's description, nodes and related parameters to a value item, and keeps its
 * range status current when limits change. The constructor builds nodes and relations through the
 * factories and then wires two handlers. When a related parameter's value changes, the scalar
 * value refreshes its limits. A Minimum or Maximum change then recomputes IsInRange and
 * ParameterState.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using System.Collections.Generic;
    using System.Linq;
    using Parameter.Factories;
    using Value;
    using Value.Factories;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;

    internal class ParameterInformation : ParameterValueItem, IParameterInformation
    {
        public string Description
        {
            get { return Source.Description; }
        }

        public IEnumerable<INode> Nodes { get; private set; }

        public IEnumerable<IRelationListItem> Relations { get; private set; }

        public ParameterInformation(IParameterItem source, IParameterValue value, INodeFactory nodeFactory,
            IFunctionGroupFactory functionGroupFactory, IParameterValueFactory parameterValueFactory,
            IParameterItemFactory parameterItemFactory, IEqualityComparer<IParameterValue> parameterValueEqualityComparer)
            : base(source.Source, source.OriginalValue, value, functionGroupFactory, parameterValueFactory,
            source.IsRestricted, source.IsReadOnly, parameterValueEqualityComparer)
        {
            // Nodes and Relations are deferred LINQ projections, so each enumeration calls the
            // factories again and yields new objects.
            this.Nodes = Source.NodeValues.Select(nv => nodeFactory.CreateNode(nv.Node));
            this.Relations = Source.Relations.Select(r => parameterItemFactory.CreateRelationListItem(r));

            ListenToLimitChanges(value);
        }

        private void ListenToLimitChanges(IParameterValue parameterValue)
        {
            // The limit handler is attached once per relation, so with N relations it runs N times
            // for each limit change. If there are no relations, or the value is not scalar,
            // nothing is wired.
            foreach (IRelationListItem relation in Relations)
            {
                var scalarValue = parameterValue as IScalarParameterValue;
                if (scalarValue != null)
                {
                    scalarValue.PropertyChanged += (sender, args) =>
                        {
                            if (args.PropertyName == "Minimum" || args.PropertyName == "Maximum")
                            {
                                IsInRange = !IsOutOfRange();
                                ParameterState = GetParameterState();
                            }
                        };

                    relation.Parameter.Value.PropertyChanged += (sender, args) =>
                        {
                            if (args.PropertyName == "Value")
                            {
                                scalarValue.RefreshLimits();
                            }
                        };
                }
            }
        }
    }
}
